using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using v2rayN.Controller;
using v2rayN.Handler;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class ConnectTests : IDisposable
    {
        private readonly HttpListener m_Page = new HttpListener();
        private readonly int m_PagePort;

        public ConnectTests(StandIns stand)
        {
            // A small loopback page to fetch through the proxy.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            m_PagePort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_Page.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", m_PagePort));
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

            UserInfo.GetInstance().Reset();
            UserInfo.GetInstance().selectindex = 0;
            ConInfo.GetInstance().SetProxy(true);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().Update(e)).Item1);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
        }

        public void Dispose()
        {
            MainController.GetInstance().Stop();
            m_Page.Stop();
        }

        private static object SystemProxy(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>Fetches the page through the HTTP inbound, or through the SOCKS inbound.</summary>
        private string Fetch(bool socks)
        {
            int port = ConInfo.GetInstance().socks5_port + (socks ? 0 : 1);
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = client.GetStream();
                string target = string.Format("http://127.0.0.1:{0}/", m_PagePort);
                if (socks)
                {
                    byte[] reply = new byte[10];
                    stream.Write(new byte[] { 5, 1, 0 }, 0, 3);
                    stream.Read(reply, 0, 2);
                    stream.Write(new byte[] { 5, 1, 0, 1, 127, 0, 0, 1, (byte)(m_PagePort >> 8), (byte)m_PagePort }, 0, 10);
                    stream.Read(reply, 0, 10);
                    Assert.Equal(0, reply[1]);
                    target = "/";
                }
                byte[] request = Encoding.ASCII.GetBytes("GET " + target + " HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n");
                stream.Write(request, 0, request.Length);
                stream.ReadTimeout = 10000;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void ConnectCarriesPagesAndTheSystemProxyFollowsTheGlobalSetting()
        {
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => MainController.GetInstance().Start(e)).Item1);
            Assert.Equal(State.Running, MainController.GetInstance().GetState());
            Assert.Contains("page through the node", Fetch(false));
            Assert.Contains("page through the node", Fetch(true));
            Assert.Equal(1, SystemProxy("ProxyEnable"));
            Assert.Equal("127.0.0.1:" + (ConInfo.GetInstance().socks5_port + 1), SystemProxy("ProxyServer"));

            // Global off: the system proxy is unset, the local ports still serve.
            ConInfo.GetInstance().SetProxy(false);
            PanelController.GetInstance().ChangeSysAgent(true);
            Assert.Equal(0, SystemProxy("ProxyEnable"));
            Assert.Contains("page through the node", Fetch(false));

            ConInfo.GetInstance().SetProxy(true);
            PanelController.GetInstance().ChangeSysAgent(true);
            Assert.Equal(1, SystemProxy("ProxyEnable"));
            MainController.GetInstance().Stop();
            Assert.Equal(State.Stop, MainController.GetInstance().GetState());
            Assert.False(PanelController.GetInstance().IsStartV2ray());
            Assert.Equal(0, SystemProxy("ProxyEnable"));
        }

        [Fact]
        public void ARestartAfterTheSelectionChangesUsesTheNewNode()
        {
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => MainController.GetInstance().Start(e)).Item1);
            UserInfo.GetInstance().selectindex = 2;
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => MainController.GetInstance().Start(e)).Item1);

            string config = File.ReadAllText(Utils.GetTempPath("config.json"));
            Assert.Contains(ServerInfo.GetInstance().GetItem(2).method, config);
            Assert.DoesNotContain(ServerInfo.GetInstance().GetItem(0).method, config);
            Assert.Contains("page through the node", Fetch(false));
        }

        [Fact]
        public void ASpeedTestFillsTheDelay()
        {
            long measured = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            new SpeedtestHandler(1, (index, delay) => { measured = index == 1 ? delay : 0; done.Set(); });
            Assert.True(done.WaitOne(10000));
            Assert.True(measured > 0);
            Assert.Equal(measured, ServerInfo.GetInstance().GetItem(1).delay);
        }

        [Fact]
        public void ACoreThatCannotListenReportsFailureAndLeavesNoSystemProxy()
        {
            TcpListener taken = new TcpListener(IPAddress.Loopback, ConInfo.GetInstance().socks5_port);
            taken.Start();
            try
            {
                Tuple<ResultType, string> result = StandIns.Call(e => MainController.GetInstance().Start(e));
                Assert.Equal(ResultType.Failed, result.Item1);
                Assert.Equal(MessageInfo.Connect_Error, result.Item2);
                Assert.Equal(State.Stop, MainController.GetInstance().GetState());
                Assert.False(PanelController.GetInstance().IsStartV2ray());
                Assert.Equal(0, SystemProxy("ProxyEnable"));
            }
            finally
            {
                taken.Stop();
            }
        }
    }
}
