/*
 * Checks that starting the core through MainController serves pages on the local ports, and that
 * the Windows system proxy in the current user's Internet Settings follows both the global setting
 * and the core's state. The constructor signs in, selects the first node and loads the server list
 * before each test. Dispose stops the core afterwards, so a running core does not carry into the
 * next test.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using v2rayN.Controller;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class ConnectTests : IDisposable
    {
        private readonly StandIns m_Stand;

        public ConnectTests(StandIns stand)
        {
            m_Stand = stand;
            // xUnit builds a new instance for every test, so this runs before each one; the
            // asserts end the test here if sign-in or the server list fails, instead of letting
            // Start fail later for an unrelated reason.
            UserInfo.GetInstance().Reset();
            UserInfo.GetInstance().selectindex = 0;
            ConInfo.GetInstance().SetProxy(true);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().Update(e)).Item1);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
        }

        public void Dispose()
        {
            MainController.GetInstance().Stop();
        }

        /// <summary>
        /// Reads a value from the per-user Internet Settings key, where Windows keeps ProxyEnable
        /// (1 on, 0 off) and ProxyServer; GetValue returns null if the value is absent.
        /// </summary>
        private static object SystemProxy(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
            {
                return key.GetValue(name);
            }
        }

        [Fact]
        public void ConnectCarriesPagesAndTheSystemProxyFollowsTheGlobalSetting()
        {
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => MainController.GetInstance().Start(e)).Item1);
            Assert.Equal(State.Running, MainController.GetInstance().GetState());
            Assert.Contains("page through the node", m_Stand.Fetch(false));
            Assert.Contains("page through the node", m_Stand.Fetch(true));
            Assert.Equal(1, SystemProxy("ProxyEnable"));
            Assert.Equal("127.0.0.1:" + (ConInfo.GetInstance().socks5_port + 1), SystemProxy("ProxyServer"));

            // Global off: the system proxy is unset, the local ports still serve.
            ConInfo.GetInstance().SetProxy(false);
            // Each change of the setting is followed by ChangeSysAgent(true), and the registry is
            // read only after that call.
            PanelController.GetInstance().ChangeSysAgent(true);
            Assert.Equal(0, SystemProxy("ProxyEnable"));
            Assert.Contains("page through the node", m_Stand.Fetch(false));

            ConInfo.GetInstance().SetProxy(true);
            PanelController.GetInstance().ChangeSysAgent(true);
            Assert.Equal(1, SystemProxy("ProxyEnable"));
            // Stopping the core unsets the system proxy even though global is on again, and the
            // panel no longer reports the core as started.
            MainController.GetInstance().Stop();
            Assert.Equal(State.Stop, MainController.GetInstance().GetState());
            Assert.False(PanelController.GetInstance().IsStartV2ray());
            Assert.Equal(0, SystemProxy("ProxyEnable"));
        }

        [Fact]
        public void ACoreThatCannotListenReportsFailureAndLeavesNoSystemProxy()
        {
            // Occupying socks5_port on loopback before Start leaves the core unable to listen; the
            // finally block frees the port so later tests can bind it.
            TcpListener taken = new TcpListener(IPAddress.Loopback, ConInfo.GetInstance().socks5_port);
            taken.Start();
            try
            {
                Tuple<ResultType, string> result = StandIns.Call(e => MainController.GetInstance().Start(e));
                // A failed start must report Connect_Error, fall back to State.Stop and leave
                // ProxyEnable at 0 rather than pointing the system at a port nothing serves.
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
