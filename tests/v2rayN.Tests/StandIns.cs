using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using StubServer;
using v2rayN.Mode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace v2rayN.Tests
{
    /// <summary>
    /// Starts from no stored state, with the web API stand-in on the tests' ApiUrl (with the
    /// test-only pay path) and the node stand-in on their NodePort.
    /// </summary>
    public class StandIns : IDisposable
    {
        public ApiServer Api;
        public NodeStandIn Node;
        public int PagePort;
        private readonly HttpListener m_Page = new HttpListener();

        public string OpenedLog;

        public StandIns()
        {
            // The browser: stubs/bin/xdg-open logs each URL it is given.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "bin")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            OpenedLog = Utils.GetPath("xdg-open.log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", OpenedLog);
            foreach (string file in Directory.GetFiles(Utils.GetPath(""), "gui*.json"))
            {
                File.Delete(file);
            }
            Node = new NodeStandIn(int.Parse(ConfigurationManager.AppSettings["NodePort"]));
            Node.Restart(new string[0], new string[0]);
            Api = new ApiServer(new Uri(ConfigurationManager.AppSettings["ApiUrl"]).Port, true);
            Api.OnAccountsChanged = Node.Restart;
            Api.Start();

            // A small loopback page to fetch through the proxy.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            PagePort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_Page.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", PagePort));
            m_Page.Start();
            new Thread(() =>
            {
                while (m_Page.IsListening)
                {
                    try
                    {
                        HttpListenerResponse response = m_Page.GetContext().Response;
                        byte[] body = Encoding.UTF8.GetBytes("page through the node");
                        response.OutputStream.Write(body, 0, body.Length);
                        response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Fetches the page through the HTTP inbound, or through the SOCKS inbound.</summary>
        public string Fetch(bool socks)
        {
            // A connection the node drops while it restarts for a new account is tried again.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return FetchOnce(socks);
                }
                catch (IOException) when (attempt < 3)
                {
                }
            }
        }

        private string FetchOnce(bool socks)
        {
            int port = ConInfo.GetInstance().socks5_port + (socks ? 0 : 1);
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = client.GetStream();
                string target = string.Format("http://127.0.0.1:{0}/", PagePort);
                if (socks)
                {
                    byte[] reply = new byte[10];
                    stream.Write(new byte[] { 5, 1, 0 }, 0, 3);
                    stream.Read(reply, 0, 2);
                    stream.Write(new byte[] { 5, 1, 0, 1, 127, 0, 0, 1, (byte)(PagePort >> 8), (byte)PagePort }, 0, 10);
                    stream.Read(reply, 0, 10);
                    Assert.Equal(0, reply[1]);
                    target = "/";
                }
                byte[] request = Encoding.ASCII.GetBytes("GET " + target + " HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n");
                stream.Write(request, 0, request.Length);
                stream.ReadTimeout = 5000;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        public void Dispose()
        {
            Api.Stop();
            Node.Stop();
            m_Page.Stop();
        }

        /// <summary>
        /// Before a window test: not connected, the device a guest again, the first route, and
        /// the service's version already read, so no update dialog comes up unasked.
        /// </summary>
        public void NewGuestWindowState()
        {
            Controller.MainController.GetInstance().Stop();
            UserInfo.GetInstance().Reset();
            UserInfo.GetInstance().selectindex = 0;
            VersionInfo.GetInstance().Update("2.0.0");
            VersionInfo.GetInstance().read = true;
        }

        /// <summary>Registers and signs in an account by email, with the code the stand-in sent.</summary>
        public void SignUp(string email, string passwd, string invitecode = "")
        {
            Assert.Equal(ResultType.Succeed, Call(e => Controller.UserInfoController.GetInstance().RegisterEmailVerifyCode(email, e)).Item1);
            string code = Api.Codes[email];
            Assert.Equal(ResultType.Succeed, Call(e => Controller.UserInfoController.GetInstance().RegisterByEmail(email, passwd, code, invitecode, e)).Item1);
        }

        /// <summary>The test's own call that marks an order paid.</summary>
        public static void PayAsTest(string tradeno)
        {
            using (WebClient client = new WebClient())
            {
                client.UploadString(ConfigurationManager.AppSettings["ApiUrl"] + "/test/pay", "tradeno=" + tradeno);
            }
        }

        /// <summary>Runs one controller call and waits for the result it reports.</summary>
        public static Tuple<ResultType, string> Call(Action<Action<ResultType, string>> request)
        {
            Tuple<ResultType, string> result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Action<ResultType, string> callback = (type, msg) => { result = Tuple.Create(type, msg); done.Set(); };
            request(callback);
            Assert.True(done.WaitOne(15000), "no result reported");
            EventObserver.GetInstance().Remove(callback);
            return result;
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
