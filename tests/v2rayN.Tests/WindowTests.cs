using System.IO;
using System.Linq;
using v2rayN.Controller;
using v2rayN.Forms;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class WindowTests
    {
        private readonly StandIns m_Stand;

        public WindowTests(StandIns stand)
        {
            m_Stand = stand;
            // The fixture is shared by the whole collection, so an earlier test's connection,
            // account and route choice are cleared here.
            stand.NewGuestWindowState();
        }

        /// <summary>Starts as a new device and waits for the main page.</summary>
        private Window StartToMain()
        {
            Window window = new Window();
            // The start page signs the device in as a guest first; MainForm in front means that
            // sign-in finished.
            window.WaitFor<MainForm>();
            return window;
        }

        [Fact]
        public void TheStartSignsInAndReachesTheMainPage()
        {
            using (Window window = new Window())
            {
                // Right after Show, the loading page is expected in front, before the sign-in
                // reply arrives.
                Assert.IsType<LoadingForm>(window.Top());
                window.WaitFor<MainForm>();
                Assert.NotEqual("", UserInfo.GetInstance().uuid);
                // Only one page stays in the panel, so the loading page is replaced rather than
                // left under the main page.
                Assert.Equal(1, window.Ui(() => window.Panel.Controls.Count));
            }
        }

        [Fact]
        public void WithTheServiceDownTheLoadingPageOffersRetry()
        {
            // With the API stopped, the sign-in request fails and the loading page reports
            // Request_Error in a message dialog.
            m_Stand.Api.Stop();
            try
            {
                using (Window window = new Window())
                {
                    LoadingForm loading = window.WaitFor<LoadingForm>();
                    Assert.Equal(MessageInfo.Request_Error, window.CloseMessage());
                    DSkin.Controls.DSkinButton retry = Window.Get<DSkin.Controls.DSkinButton>(loading, "btnRetry");
                    Assert.True(window.Ui(() => retry.Visible));

                    m_Stand.Api.Start();
                    window.Click(retry);
                    window.WaitFor<MainForm>();
                }
            }
            finally
            {
                m_Stand.Api.Start();
            }
        }

        [Fact]
        public void ConnectFromTheMainPageReachesTheNode()
        {
            using (Window window = StartToMain())
            {
                MainForm main = window.WaitFor<MainForm>();
                window.Click(Window.Get<DSkin.Controls.DSkinButton>(main, "btnConnect"));
                // Connecting is asynchronous; Until polls the controller state on the UI thread
                // until it reports Running.
                window.Until(() => MainController.GetInstance().GetState() == State.Running);
                // Fetching through the SOCKS inbound reaches the loopback page, so its text shows
                // that traffic passed through the node.
                Assert.Contains("page through the node", m_Stand.Fetch(true));
                window.Until(() => Window.Get<DSkin.Controls.DSkinLabel>(main, "lbState").Text == "已连接");

                // While running, the same button disconnects.
                window.Click(Window.Get<DSkin.Controls.DSkinButton>(main, "btnConnect"));
                window.Until(() => MainController.GetInstance().GetState() == State.Stop);
            }
        }

        [Fact]
        public void PickingARouteOfAnotherAreaRestartsTheConnectionOnIt()
        {
            using (Window window = StartToMain())
            {
                MainForm main = window.WaitFor<MainForm>();
                // Zeroed delays make the later check show that the route picker measured every
                // route again.
                ServerInfo.GetInstance().GetItems().ForEach(item => item.delay = 0);
                window.Click(Window.Get<DSkin.Controls.DSkinButton>(main, "btnConnect"));
                window.Until(() => MainController.GetInstance().GetState() == State.Running);

                window.Click(Window.Get<DSkin.Controls.DSkinButton>(main, "btnArea"));
                AreaForm area = window.WaitFor<AreaForm>();
                DSkin.Controls.DSkinListBox areas = Window.Get<DSkin.Controls.DSkinListBox>(area, "ScrollList");
                // The row is found by area name rather than by position in the list.
                int jp = window.Ui(() => areas.Items.Cast<View.ListViewArea>().ToList().FindIndex(row => row.GetAreaName() == "日本"));
                window.ClickRow(areas, jp);

                // The route picker measures each route and shows its delay on its row.
                ListForm list = window.WaitFor<ListForm>();
                DSkin.Controls.DSkinListBox routes = Window.Get<DSkin.Controls.DSkinListBox>(list, "ScrollList");
                window.Until(() => routes.Items.Cast<View.ListViewChild>().All(row => Window.Get<long>(row, "m_nDelay") > 0));
                Assert.True(ServerInfo.GetInstance().GetItems().All(item => item.delay > 0));
                window.ClickRow(routes, 0);
                window.WaitFor<MainForm>();
                // selectindex indexes the full route list, so the first Japan row maps to 2, not
                // 0.
                Assert.Equal(2, UserInfo.GetInstance().selectindex);
                // Waiting for the cipher in the written config tells the restarted connection
                // apart from the one still running on the old route.
                window.Until(() => MainController.GetInstance().GetState() == State.Running
                    && File.ReadAllText(Utils.GetTempPath("config.json")).Contains("chacha20-poly1305"));
                Assert.Contains("page through the node", m_Stand.Fetch(true));
                Assert.Equal("日本 01", window.Ui(() => Window.Get<DSkin.Controls.DSkinLabel>(main, "lbRoute").Text));
                MainController.GetInstance().Stop();
            }
        }

        [Fact]
        public void AVipRouteForAGuestOpensTheShopAndKeepsTheSelection()
        {
            using (Window window = StartToMain())
            {
                MainForm main = window.WaitFor<MainForm>();
                window.Click(Window.Get<DSkin.Controls.DSkinButton>(main, "btnArea"));
                AreaForm area = window.WaitFor<AreaForm>();
                window.ClickRow(Window.Get<DSkin.Controls.DSkinListBox>(area, "ScrollList"), 0);
                ListForm list = window.WaitFor<ListForm>();
                // The hk area lists the free route, then the VIP one.
                window.ClickRow(Window.Get<DSkin.Controls.DSkinListBox>(list, "ScrollList"), 1);
                window.WaitFor<ShopForm>();
                // A guest who picks a VIP route gets the shop, and the earlier route and area stay
                // selected.
                Assert.Equal(0, UserInfo.GetInstance().selectindex);
                Assert.Equal("hk", UserInfo.GetInstance().selectarea);
            }
        }
    }
}
