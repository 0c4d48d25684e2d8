/*
 * Calls the controllers directly against the service run by StandIns and checks what they store in
 * the UserInfo, ServerInfo, ConInfo and VersionInfo singletons: guest sign-in, the server list and
 * the user's selection, the config and version, the appstore image download, and how failures are
 * reported when the service is down. One test runs its own HttpListener to check which cookie
 * HttpClient keeps and sends back. Each test starts from UserInfo.Reset, and Ok fails with the
 * result's message so a failing request shows why.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using v2rayN.Controller;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class ControllerTests
    {
        private readonly StandIns m_Stand;

        public ControllerTests(StandIns stand)
        {
            m_Stand = stand;
            UserInfo.GetInstance().Reset();
        }

        private static void Ok(Tuple<ResultType, string> result)
        {
            Assert.True(result.Item1 == ResultType.Succeed, result.Item2);
        }

        [Fact]
        public void AutomaticSignInMakesTheDeviceAGuest()
        {
            // The first Update must produce a non-empty uuid and mark the login as automatic.
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            string uuid = UserInfo.GetInstance().uuid;
            Assert.NotEqual("", uuid);
            Assert.Equal(UserInfo.Logintype.Auto, UserInfo.GetInstance().logintype);

            // The same device signs in as the same guest again.
            UserInfo.GetInstance().Reset();
            // Reset clears the stored user, yet the next Update must return the earlier uuid.
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            Assert.Equal(uuid, UserInfo.GetInstance().uuid);

            // A refresh that returns after another sign-in does not bring the guest back.
            Ok(StandIns.Call(e =>
            {
                // The token is written in the same delegate right after Update is started; the
                // final assert shows the reply to Update leaves that token in place.
                UserInfoController.GetInstance().Update(e);
                UserInfo.GetInstance().token = "signed-in-meanwhile";
            }));
            Assert.Equal("signed-in-meanwhile", UserInfo.GetInstance().token);
        }

        [Fact]
        public void ServerListFillsServersAndAreasAndDropsASelectionAboveTheUsersClass()
        {
            Ok(StandIns.Call(e => UserInfoController.GetInstance().Update(e)));
            // Index 3 is selected before the list is loaded, so loading the list has to judge that
            // selection against the guest's class.
            UserInfo.GetInstance().selectindex = 3;
            Ok(StandIns.Call(e => ListController.GetInstance().GetServerList(e)));

            // The service returns 4 servers in 2 areas, 2 of them under the area key "2".
            Assert.Equal(4, ServerInfo.GetInstance().Count());
            Assert.Equal(2, ServerInfo.GetInstance().GetAreas().Count);
            Assert.Equal(2, ServerInfo.GetInstance().GetAreas()["2"].count);
            // Node 3 is a VIP node: a guest falls back to the first node of its class.
            Assert.Equal(0, UserInfo.GetInstance().selectindex);
            Assert.Equal("hk", UserInfo.GetInstance().selectarea);

            // Index 2 lies within the guest's class, so it is kept and its area "jp" is taken.
            UserInfo.GetInstance().selectindex = 2;
            Ok(StandIns.Call(e => ListController.GetInstance().GetServerList(e)));
            Assert.Equal(2, UserInfo.GetInstance().selectindex);
            Assert.Equal("jp", UserInfo.GetInstance().selectarea);
        }

        [Fact]
        public void ConfigFillsConInfoAndMarksANewVersionUnread()
        {
            // An old version marked read; after GetConfigInfo the service's 2.0.0 replaces it and
            // read is cleared, so the update counts as unseen again.
            VersionInfo.GetInstance().Update("1.0.0");
            VersionInfo.GetInstance().read = true;
            Ok(StandIns.Call(e => ConfigController.GetInstance().GetConfigInfo(e)));

            Assert.Equal("http://localhost/share", ConInfo.GetInstance().shareurl);
            Assert.Equal("http://localhost/", ConInfo.GetInstance().win_websiteurl);
            Assert.Equal("2.0.0", VersionInfo.GetInstance().version);
            Assert.False(VersionInfo.GetInstance().read);
        }

        [Fact]
        public void AppstoreZipIsDownloadedAndUnpacked()
        {
            // Deleting the img directory first means LoadConfig has to fetch the zip again;
            // afterwards the png must be unpacked there and the downloaded appstore.zip removed.
            string dir = Utils.GetPath("img");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Ok(StandIns.Call(e => LoadingController.GetInstance().LoadConfig(e)));
            Assert.True(File.Exists(Path.Combine(dir, "appstore.png")));
            Assert.False(File.Exists(Utils.GetPath("appstore.zip")));
        }

        [Fact]
        public void TheSessionCookieKeepsOnlyTheServicesFieldsAndIsSentBack()
        {
            // A service that sets a session cookie with its attributes, and notes the cookie it gets.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // the HttpListener to take.
            free.Start();
            string url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            // Holds the Cookie header of the latest request; it is written on the listener thread
            // and read only after both requests have completed.
            string sent = null;
            using (HttpListener service = new HttpListener())
            {
                service.Prefixes.Add(url);
                service.Start();
                // A background thread, so a listener still blocked in GetContext does not keep the
                // test process alive.
                new Thread(() =>
                {
                    // Serves exactly two requests and answers each with a cookie carrying path and
                    // HttpOnly attributes; the header recorded last belongs to the second request,
                    // which shows what HttpClient sent back.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext context = service.GetContext();
                        sent = context.Request.Headers["Cookie"];
                        context.Response.AppendHeader("Set-Cookie", "uid=7; path=/; HttpOnly");
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
                // Each request waits up to 15 seconds for SendString's callback before the next is
                // sent, so the second request goes out only after the first reply and its cookie
                // were received.
                for (int i = 0; i < 2; i++)
                {
                    ManualResetEvent done = new ManualResetEvent(false);
                    HttpClient.GetInstance().SendString("cookie", url, "", (sender, type, e) => done.Set());
                    Assert.True(done.WaitOne(15000));
                }
            }
            // Only name and value survive, written as "uid=7;": the path and HttpOnly attributes
            // must not be echoed back.
            Assert.Equal("uid=7;", sent);
        }

        [Fact]
        public void AnUnreachableServiceReportsFailed()
        {
            // Stopping the API makes each controller call fail; the finally restarts it because
            // the other tests in the collection share this service.
            m_Stand.Api.Stop();
            try
            {
                Assert.Equal(ResultType.Failed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
                Assert.Equal(ResultType.Failed, StandIns.Call(e => ConfigController.GetInstance().GetConfigInfo(e)).Item1);
                Tuple<ResultType, string> result = StandIns.Call(e => UserInfoController.GetInstance().Update(e));
                Assert.Equal(ResultType.Failed, result.Item1);
                // The sign-in failure carries Request_Error as its message.
                Assert.Equal(MessageInfo.Request_Error, result.Item2);
                Assert.Equal(ResultType.Failed, StandIns.Call(e => LoadingController.GetInstance().LoadConfig(e)).Item1);
            }
            finally
            {
                m_Stand.Api.Start();
            }
        }
    }
}
