/*
 * Drives the program's windows through the Window helper to check the shop, payment, orders,
 * settings, links, iOS guide, update dialog and tray against the StandIns service. Most tests open
 * a Window in a using block, find forms with WaitFor, reach controls by name through Get, and poll
 * with Until for changes that arrive asynchronously; reads and clicks that must run on the UI
 * thread go through Ui. The constructor resets the shared guest, forced-update and global-proxy
 * state before every test, and tests that change lasting settings restore them at their end. The
 * tray exit test runs ExitProbe in a separate mono process, because that exit ends the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DSkin.Controls;
using Microsoft.Win32;
using v2rayN.Controller;
using v2rayN.Forms;
using v2rayN.Mode;
using Xunit;

namespace v2rayN.Tests
{
    [Collection("stand-ins")]
    public class ShopAndSettingsTests
    {
        private readonly StandIns m_Stand;

        /// <summary>
        /// xUnit builds a new instance for every test, so this resets singletons an earlier test
        /// may have changed: a fresh guest window state, no forced update, and global proxy on.
        /// </summary>
        public ShopAndSettingsTests(StandIns stand)
        {
            m_Stand = stand;
            stand.NewGuestWindowState();
            ConInfo.GetInstance().forceupdate = false;
            ConInfo.GetInstance().SetProxy(true);
        }

        /// <summary>
        /// Reaches a form's named control or field through Window.Get, so tests can use members the
        /// forms do not expose.
        /// </summary>
        private static T Get<T>(object page, string name)
        {
            return Window.Get<T>(page, name);
        }

        /// <summary>
        /// Same per-user Internet Settings read as in the connect tests; ProxyEnable is 1 when the
        /// system proxy is on and 0 when off.
        /// </summary>
        private static object SystemProxy(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// Opens the shop from the main page's ShopMenu and returns only once btnBuy is visible, so
        /// callers start from a shop whose buy button can be clicked.
        /// </summary>
        private ShopForm OpenShop(Window window)
        {
            window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "ShopMenu"));
            ShopForm shop = window.WaitFor<ShopForm>();
            window.Until(() => Get<DSkinButton>(shop, "btnBuy").Visible);
            return shop;
        }

        [Fact]
        public void TheShopShowsEachPlanAGuestBuyLogsInAndASignedInBuyOpensThePaymentQrCode()
        {
            using (Window window = new Window())
            {
                ShopForm shop = OpenShop(window);
                // For each of four device counts, GetItem(num, 1), (num, 3) and (num, 12) give the
                // prices expected on the month, quarter and year buttons; Until waits on the
                // quarter text first because the buttons may update after the click, and the other
                // two texts are then read once.
                foreach (int num in new[] { 1, 2, 4, 10 })
                {
                    window.Click(Get<DSkinButton>(shop, "btnNum" + num));
                    window.Until(() => Get<DSkinButton>(shop, "btnQuarter").Text == string.Format("CNY {0}元/季", ShopInfo.GetInstance().GetItem(num, 3).price));
                    Assert.Equal(string.Format("CNY {0}元/月", ShopInfo.GetInstance().GetItem(num, 1).price), window.Ui(() => Get<DSkinButton>(shop, "btnMonth").Text));
                    Assert.Equal(string.Format("CNY {0}元/年", ShopInfo.GetInstance().GetItem(num, 12).price), window.Ui(() => Get<DSkinButton>(shop, "btnYear").Text));
                }

                // As a guest, buying opens LoginForm instead of a payment page.
                window.Click(Get<DSkinButton>(shop, "btnBuy"));
                window.WaitFor<LoginForm>();

                // After signing up, the shop is shown again directly through the panel, so the
                // next buy runs as a signed-in user.
                m_Stand.SignUp("shopper@test.local", "secret1");
                window.Ui(() => window.Panel.ShowForm(FormType.ShopForm));
                shop = window.WaitFor<ShopForm>();
                window.Click(Get<DSkinButton>(shop, "btnNum4"));
                window.Click(Get<DSkinButton>(shop, "btnBuy"));
                BuyForm buy = window.WaitFor<BuyForm>();
                Assert.Equal("4台12个月VIP套餐", window.Ui(() => Get<DSkinLabel>(buy, "lbContent").Text));
                // The QR image is copied into a Bitmap on the UI thread, decoded with ZXing and
                // must equal PayInfo.qrcode, which in turn must contain the order's trade number.
                System.Drawing.Bitmap qrcode = window.Ui(() => new System.Drawing.Bitmap(Get<DSkinPictureBox>(buy, "imgQrCode").Image));
                Assert.Equal(PayInfo.GetInstance().qrcode, new ZXing.BarcodeReader().Decode(qrcode).Text);
                Assert.Contains(PayInfo.GetInstance().tradeno, PayInfo.GetInstance().qrcode);
            }
        }

        [Fact]
        public void ThePaymentPageStaysUnpaidUntilTheTestPaysThenShowsPaidAndTheNewClass()
        {
            // Signs up before the window opens, so the shop opens for a signed-in user and btnBuy
            // leads straight to BuyForm.
            m_Stand.SignUp("payer@test.local", "secret1");
            using (Window window = new Window())
            {
                ShopForm shop = OpenShop(window);
                window.Click(Get<DSkinButton>(shop, "btnBuy"));
                BuyForm buy = window.WaitFor<BuyForm>();
                DSkinLabel status = Get<DSkinLabel>(buy, "lbStatus");

                // Waits 4.5 seconds with nothing paid: the status must still show the unpaid
                // prompt and the user's class must still be 0, so the page does not report payment
                // on its own.
                System.Threading.Thread.Sleep(4500);
                Assert.Equal("请使用支付宝扫码支付", window.Ui(() => status.Text));
                Assert.Equal(0, UserInfo.GetInstance().userclass);

                // Marks the order paid on the service side; the page must then switch to its paid
                // text, and the user must be class 1 with a VIP expiry more than 11 months ahead,
                // which leaves a month of slack below a year.
                StandIns.PayAsTest(PayInfo.GetInstance().tradeno);
                window.Until(() => status.Text == "支付成功");
                Assert.Equal(1, UserInfo.GetInstance().userclass);
                Assert.True(DateTime.Parse(UserInfo.GetInstance().vipexpire) > DateTime.Now.AddMonths(11));
            }
        }

        [Fact]
        public void TheOrdersPageShowsTheEmptyTipThenTheOrdersMade()
        {
            m_Stand.SignUp("orders@test.local", "secret1");
            using (Window window = new Window())
            {
                ShopForm shop = OpenShop(window);
                window.Click(Get<DSkinLabel>(shop, "lbOrder"));
                OrderForm orders = window.WaitFor<OrderForm>();
                // A newly signed-up user has no orders, so the list starts with lbTips visible;
                // BackBtn returns to the shop.
                window.Until(() => Get<DSkinLabel>(orders, "lbTips").Visible);
                window.Click(Get<PictureBox>(orders, "BackBtn"));

                // Buying with the default selection creates one order; after OrderForm is shown
                // again through the panel, the list must hold exactly that order, with the tip
                // hidden.
                window.Click(Get<DSkinButton>(window.WaitFor<ShopForm>(), "btnBuy"));
                window.WaitFor<BuyForm>();
                window.Ui(() => window.Panel.ShowForm(FormType.OrderForm));
                orders = window.WaitFor<OrderForm>();
                window.Until(() => Get<DSkinListBox>(orders, "ScrollList").Items.Count == 1 && !Get<DSkinLabel>(orders, "lbTips").Visible);
                Assert.Equal("1台12个月VIP套餐", OrderInfo.GetInstance().items[0].content);
            }
        }

        [Fact]
        public void SettingsSwitchTheGlobalProxyAndAutoRunAndStoreTheLocalPort()
        {
            // The original port is kept so the end of the test can restore and save it.
            int port = ConInfo.GetInstance().socks5_port;
            using (Window window = new Window())
            {
                MainForm main = window.WaitFor<MainForm>();
                // Connects first, so the global switch below acts on a running core and the
                // registry reflects each change.
                window.Click(Get<DSkinButton>(main, "btnConnect"));
                window.Until(() => MainController.GetInstance().GetState() == State.Running);
                window.Click(Get<DSkinPictureBox>(main, "SettingMenu"));
                SettingForm setting = window.WaitFor<SettingForm>();
                // The tray's global item lives on the panel; both the setting and this check mark
                // must follow every click of btnGlobalProxy.
                ToolStripMenuItem trayGlobal = Get<ToolStripMenuItem>(window.Panel, "MenuItemGlobal");

                window.Click(Get<DSkinButton>(setting, "btnGlobalProxy"));
                window.Until(() => !ConInfo.GetInstance().globalproxy && !trayGlobal.Checked);
                Assert.Equal(0, SystemProxy("ProxyEnable"));
                window.Click(Get<DSkinButton>(setting, "btnGlobalProxy"));
                window.Until(() => ConInfo.GetInstance().globalproxy && trayGlobal.Checked);
                Assert.Equal(1, SystemProxy("ProxyEnable"));

                // Two clicks of btnAutoStart must first flip the autorun state and then return it
                // to what it was, leaving the machine as found.
                bool autorun = Utils.IsAutoRun();
                window.Click(Get<DSkinButton>(setting, "btnAutoStart"));
                window.Until(() => Utils.IsAutoRun() != autorun);
                window.Click(Get<DSkinButton>(setting, "btnAutoStart"));
                window.Until(() => Utils.IsAutoRun() == autorun);

                // Cancel, empty input and what is no number leave the port; OK stores it for the
                // next connection.
                foreach (string input in new[] { "cancel", "", "abc", "18341" })
                {
                    // Rounds run in order: "cancel" types 18342 but presses btnCancel, the empty
                    // and "abc" inputs are confirmed with btnOk, and only the last round, "18341",
                    // is expected to change socks5_port; the first three must leave the original
                    // value.
                    window.Click(Get<DSkinButton>(setting, "btnPort"));
                    EditBoxForm edit = null;
                    // The edit box is taken from Application.OpenForms as the first visible
                    // EditBoxForm, since the test has no other handle on it.
                    window.Until(() => (edit = Application.OpenForms.OfType<EditBoxForm>().FirstOrDefault(f => f.Visible)) != null);
                    window.Type(Get<DSkinTextBox>(edit, "txtEdit"), input == "cancel" ? "18342" : input);
                    // Clicked on the UI thread and waited for, so an exception in its handler fails here.
                    window.Ui(() => Get<DSkinButton>(edit, input == "cancel" ? "btnCancel" : "btnOk").PerformClick());
                    window.Until(() => !edit.Visible);
                    Assert.Equal(input == "18341" ? 18341 : port, ConInfo.GetInstance().socks5_port);
                }
                // After the loop the label shows the stored port, and a second Start followed by
                // Fetch(true) must still deliver the page with 18341 in place.
                Assert.Equal("18341", window.Ui(() => Get<DSkinLabel>(setting, "txtPort").Text));
                Assert.Equal(ResultType.Succeed, StandIns.Call(e => MainController.GetInstance().Start(e)).Item1);
                Assert.Contains("page through the node", m_Stand.Fetch(true));

                window.Click(Get<DSkinPictureBox>(setting, "imgAboutNext"));
                window.WaitFor<AboutForm>();
            }
            // Save is called so the restored port also replaces the stored 18341.
            ConInfo.GetInstance().socks5_port = port;
            ConInfo.GetInstance().Save();
        }

        [Fact]
        public void EveryLinkRowOpensItsConfiguredUrl()
        {
            // Clears the log of opened URLs so only this test's clicks are counted.
            File.Delete(m_Stand.OpenedLog);
            ConInfo c = ConInfo.GetInstance();
            List<string> expected = new List<string>();
            using (Window window = new Window())
            {
                window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "SettingMenu"));
                SettingForm setting = window.WaitFor<SettingForm>();
                // Each click appends the URL it must open to expected, starting with btnAbout and
                // the website URL.
                window.Click(Get<DSkinButton>(setting, "btnAbout"));
                expected.Add(c.win_websiteurl);

                window.Click(Get<DSkinPictureBox>(setting, "imgAboutNext"));
                AboutForm about = window.WaitFor<AboutForm>();
                // Indexed by row number; indexes 0 and 6 are null and never used, since the rows
                // visited are 1, 2, 3, 4, 7 and 5. Each row has four controls named prefix plus
                // row, e.g. row 7 is dSkinButton7, dSkinPictureBox7, txt7 and imgNext7, each
                // expected to open c.telegram.
                string[] aboutUrls = { null, c.facebook, c.twitter, c.instagram, c.pinterest, c.contact_telegram, null, c.telegram };
                foreach (int row in new[] { 1, 2, 3, 4, 7, 5 })
                {
                    foreach (string name in new[] { "dSkinButton", "dSkinPictureBox", "txt", "imgNext" })
                    {
                        window.Click(Get<Control>(about, name + row));
                        expected.Add(aboutUrls[row]);
                    }
                }

                window.Ui(() => window.Panel.ShowForm(FormType.DownloadForm));
                DownloadForm download = window.WaitFor<DownloadForm>();
                // Download rows 1 to 5 map to the iOS, Android, Windows, Mac and general download
                // URLs, again with four controls per row.
                string[] downloadUrls = { null, c.ios_downloadurl, c.android_downloadurl, c.win_downloadurl, c.mac_downloadurl, c.downloadurl };
                for (int row = 1; row <= 5; row++)
                {
                    foreach (string name in new[] { "btnDownload", "txt", "lb", "imgNext" })
                    {
                        window.Click(Get<Control>(download, name + row));
                        expected.Add(downloadUrls[row]);
                    }
                }
                // Expects 1 + 6×4 + 5×4 = 45 lines; opening is asynchronous, so this waits up to
                // 30 seconds for the log to reach that count.
                window.Until(() => File.Exists(m_Stand.OpenedLog) && File.ReadAllLines(m_Stand.OpenedLog).Length >= expected.Count, 30000, "the opened URLs");
            }
            // Both sides are sorted, so the order of logging does not matter, only that each URL
            // was opened as often as it was clicked; an empty configured URL fails the second
            // assert.
            Assert.Equal(expected.OrderBy(u => u), File.ReadAllLines(m_Stand.OpenedLog).OrderBy(u => u));
            Assert.DoesNotContain("", expected);
        }

        [Fact]
        public void TheIosGuideDownloadsAndShowsTheImage()
        {
            // Deleting the img directory forces the image to be downloaded rather than found on
            // disk.
            string dir = Utils.GetPath("img");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            using (Window window = new Window())
            {
                window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "AccountMenu"));
                window.Click(Get<DSkinButton>(window.WaitFor<AccountForm>(), "btnIOS"));
                IOSForm ios = window.WaitFor<IOSForm>();
                // The guide's image appears asynchronously; once it does, the appstore image file
                // must exist.
                window.Until(() => Get<DSkinPictureBox>(ios, "imgIOS").Image != null);
                Assert.True(File.Exists(Utils.GetImgFile("appstore")));
            }
        }

        [Fact]
        public void TheUpdateDialogShowsForANewVersionOnceAndAForcedOneStays()
        {
            // Marks 1.0.0 as the known and already read version; opening the window must then
            // bring up the dialog for the service's 2.0.0.
            VersionInfo.GetInstance().Update("1.0.0");
            VersionInfo.GetInstance().read = true;
            using (Window window = new Window())
            {
                UpdateForm update = null;
                window.Until(() => (update = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault(f => f.Visible)) != null);
                Assert.Equal("2.0.0", VersionInfo.GetInstance().version);
                Assert.True(window.Ui(() => Get<View.ButtonEx>(update, "btnClose").Visible));
                // btnClose is a ButtonEx clicked by invoking Control's protected OnMouseClick on
                // the UI thread, which raises MouseClick as a real left click would; closing the
                // dialog must mark the version read.
                window.Ui(() => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Get<View.ButtonEx>(update, "btnClose"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) }));
                window.Until(() => !update.Visible);
                Assert.True(VersionInfo.GetInstance().read);

                // Read: a new main page asks again and shows nothing.
                window.Ui(() => window.Panel.ShowForm(FormType.MainForm));
                // Waits 1.5 seconds for a dialog that must not appear, then checks that no
                // UpdateForm is visible.
                System.Threading.Thread.Sleep(1500);
                Assert.False(window.Ui(() => Application.OpenForms.OfType<UpdateForm>().Any(f => f.Visible)));

                // Forced: shown although read, with no close, and closing it is refused.
                ConInfo.GetInstance().forceupdate = true;
                // With forceupdate set, showing MainForm again must bring the dialog back although
                // the version is read.
                window.Ui(() => window.Panel.ShowForm(FormType.MainForm));
                window.Until(() => (update = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault(f => f.Visible)) != null);
                Assert.False(window.Ui(() => Get<View.ButtonEx>(update, "btnClose").Visible));
                // Close on a forced dialog must leave it visible.
                window.Ui(() => update.Close());
                Assert.True(window.Ui(() => update.Visible));
            }
        }

        [Fact]
        public void TheTrayTogglesTheGlobalProxyAndRestoresAndSessionEndUnsetsTheSystemProxy()
        {
            using (Window window = new Window())
            {
                MainForm main = window.WaitFor<MainForm>();
                window.Click(Get<DSkinButton>(main, "btnConnect"));
                window.Until(() => MainController.GetInstance().GetState() == State.Running);
                ToolStripMenuItem trayGlobal = Get<ToolStripMenuItem>(window.Panel, "MenuItemGlobal");
                // PerformClick runs the handler synchronously on the UI thread, so the setting,
                // check mark and registry are read right after it without waiting.
                window.Ui(() => trayGlobal.PerformClick());
                Assert.False(ConInfo.GetInstance().globalproxy);
                Assert.False(window.Ui(() => trayGlobal.Checked));
                Assert.Equal(0, SystemProxy("ProxyEnable"));
                window.Ui(() => trayGlobal.PerformClick());
                Assert.Equal(1, SystemProxy("ProxyEnable"));

                // The close box hides the window; a left click on the tray icon brings it back,
                // with the newest page still in front.
                window.Click(Get<DSkinPictureBox>(main, "NoticeBtn"));
                window.WaitFor<NoticeForm>();
                // Close on the panel must hide it rather than end it; invoking the private
                // NotifyPanel_MouseClick with a left-button MouseEventArgs acts as a click on the
                // tray icon.
                window.Ui(() => window.Panel.Close());
                Assert.False(window.Ui(() => window.Panel.Visible));
                window.Ui(() => window.Panel.GetType().GetMethod("NotifyPanel_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window.Panel, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
                Assert.True(window.Ui(() => window.Panel.Visible));
                // Window.Top gives the front page, which must be NoticeForm, while MainForm stays
                // second in the panel's Controls.
                Assert.IsType<NoticeForm>(window.Top());
                Assert.Same(main, window.Ui(() => window.Panel.Controls[1]));

                // The session-end message is passed to the private WndProc through reflection;
                // WndProc takes the Message by ref, so Invoke writes the updated Message back into
                // args, where Result must be 1 and the system proxy must be unset.
                Message end = Message.Create(IntPtr.Zero, 0x0011, IntPtr.Zero, IntPtr.Zero);
                object[] args = { end };
                window.Ui(() => window.Panel.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Panel, args));
                Assert.Equal(new IntPtr(1), ((Message)args[0]).Result);
                Assert.Equal(0, SystemProxy("ProxyEnable"));
            }
        }

        [Fact]
        public void TheTrayExitStopsTheCoreAndEndsTheProgram()
        {
            // The sign-in, server list and config requests must succeed before the probe process
            // is launched.
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().Update(e)).Item1);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => ConfigController.GetInstance().GetConfigInfo(e)).Item1);
            // Runs the test assembly under mono, whose entry point ExitProbe.Main shows the panel,
            // connects, prints the result and clicks the tray's exit item.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Utils.GetPath(Path.GetFileName(typeof(ExitProbe).Assembly.Location)) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (System.Diagnostics.Process probe = System.Diagnostics.Process.Start(start))
            {
                // ExitProbe.Main itself returns 1 after Application.Run, so exit code 0 shows that
                // the exit item ended the process before Run returned; the probe is given 30
                // seconds.
                Assert.True(probe.WaitForExit(30000));
                string output = probe.StandardOutput.ReadToEnd() + probe.StandardError.ReadToEnd();
                Assert.Contains("connected: Succeed", output);
                Assert.Equal(0, probe.ExitCode);
            }
            // The core went with it: nothing listens on the local port any more.
            Assert.Throws<System.Net.Sockets.SocketException>(() => new System.Net.Sockets.TcpClient("127.0.0.1", ConInfo.GetInstance().socks5_port));
        }
    }
}
