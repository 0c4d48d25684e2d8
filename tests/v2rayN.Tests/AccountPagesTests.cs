using System;
using System.Drawing;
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
    public class AccountPagesTests
    {
        private readonly StandIns m_Stand;

        public AccountPagesTests(StandIns stand)
        {
            m_Stand = stand;
            stand.NewGuestWindowState();
        }

        private static T Get<T>(object page, string name)
        {
            return Window.Get<T>(page, name);
        }

        /// <summary>From the main page, opens the account page through its tab.</summary>
        private AccountForm OpenAccount(Window window)
        {
            window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "AccountMenu"));
            return window.WaitFor<AccountForm>();
        }

        private LoginForm OpenLogin(Window window)
        {
            window.Click(Get<DSkinButton>(OpenAccount(window), "btnLogin"));
            return window.WaitFor<LoginForm>();
        }

        /// <summary>
        /// Only types and clicks; it does not wait for the answer, so each caller waits for the
        /// main page or closes the message itself.
        /// </summary>
        private void Login(Window window, LoginForm login, string account, string passwd)
        {
            window.Type(Get<DSkinTextBox>(login, "InputText"), account);
            window.Type(Get<DSkinTextBox>(login, "PasswdText"), passwd);
            window.Click(Get<DSkinButton>(login, "LoginBtn"));
        }

        private string RegisterPhone(string phone, string passwd)
        {
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().RegisterPhoneVerifyCode(phone, e)).Item1);
            string code = m_Stand.Api.Codes[phone];
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().RegisterByPhone(phone, passwd, code, "", e)).Item1);
            return code;
        }

        /// <summary>
        /// Clicks `button` with the web API stopped as soon as the `step` request has answered,
        /// before the page's own callback, registered later, gets it; so the page's next step
        /// fails. Closes the message and starts the web API again.
        /// </summary>
        private void FailTheStepAfter(Window window, string step, Control button)
        {
            // Kept in a variable so that the same delegate instance can be handed to Remove in the
            // finally block.
            Action<ResultType, string> stop = (type, msg) => m_Stand.Api.Stop();
            EventObserver.GetInstance().Add(step, stop);
            try
            {
                window.Click(button);
                window.CloseMessage();
            }
            finally
            {
                // Runs even when the click or the message fails, so later steps and tests still
                // find a running web API and no leftover stop callback.
                EventObserver.GetInstance().Remove(stop);
                m_Stand.Api.Start();
            }
        }

        [Fact]
        public void TheAccountPageShowsTheGuestThenTheSignedInClassAndExpiry()
        {
            m_Stand.SignUp("vip@test.local", "secret1");
            PayInfo.GetInstance().id = 1;
            string tradeno = StandIns.Call(e => BuyController.GetInstance().GetQrCode(e)).Item2;
            // Marks the order paid, which gives the account class 1 and an expiry some months
            // ahead, before the window opens.
            StandIns.PayAsTest(tradeno);
            // Clears the signed-in state, so the window opens as a guest and the VIP data can only
            // come from the later login.
            UserInfo.GetInstance().Reset();

            using (Window window = new Window())
            {
                AccountForm account = OpenAccount(window);
                Assert.Equal("游客", window.Ui(() => Get<DSkinLabel>(account, "lbAccount").Text));
                Assert.True(window.Ui(() => Get<DSkinButton>(account, "btnLogin").Visible && Get<DSkinButton>(account, "btnRegister").Visible));

                window.Click(Get<DSkinButton>(account, "btnLogin"));
                Login(window, window.WaitFor<LoginForm>(), "vip@test.local", "secret1");
                account = OpenAccount(window);
                // Polls until the label shows the account instead of reading it once.
                window.Until(() => Get<DSkinLabel>(account, "lbAccount").Text == "vip@test.local");
                Assert.Equal("VIP会员", window.Ui(() => Get<DSkinLabel>(account, "lbClass").Text));
                Assert.Contains(UserInfo.GetInstance().vipexpire, window.Ui(() => Get<DSkinLabel>(account, "lbExpire").Text));
                // Without this check the Contains above would pass on an empty expiry, since every
                // string contains "".
                Assert.NotEqual("", UserInfo.GetInstance().vipexpire);
                Assert.False(window.Ui(() => Get<DSkinButton>(account, "btnLogin").Visible));
            }
        }

        [Fact]
        public void LoginByEmailAndByPhoneReachTheMainPageAndAWrongPasswordStays()
        {
            m_Stand.SignUp("login@test.local", "secret1");
            // The phone account gives the test a second login type; its code is consumed here, so
            // only the password is needed later.
            RegisterPhone("13800000001", "secret3");
            UserInfo.GetInstance().Reset();

            using (Window window = new Window())
            {
                LoginForm login = OpenLogin(window);
                Login(window, login, "login@test.local", "wrong1");
                Assert.Equal("账号或密码错误", window.CloseMessage());
                Assert.Same(login, window.Top());

                Login(window, login, "login@test.local", "secret1");
                window.WaitFor<MainForm>();
                Assert.Equal(UserInfo.Logintype.LoginByEmail, UserInfo.GetInstance().logintype);

                // ShowForm is called through window.Ui so the panel is switched on the window's
                // own thread, as WinForms controls require.
                window.Ui(() => window.Panel.ShowForm(FormType.LoginForm));
                Login(window, window.WaitFor<LoginForm>(), "13800000001", "secret3");
                window.WaitFor<MainForm>();
                Assert.Equal(UserInfo.Logintype.LoginByPhone, UserInfo.GetInstance().logintype);
                Assert.Equal("13800000001", UserInfo.GetInstance().account);
            }
        }

        [Fact]
        public void RegisterChecksTheFormCountsDownAndRegistersByEmailAndByPhone()
        {
            using (Window window = new Window())
            {
                window.Click(Get<DSkinButton>(OpenAccount(window), "btnRegister"));
                RegisterForm register = window.WaitFor<RegisterForm>();
                DSkinTextBox input = Get<DSkinTextBox>(register, "InputText");
                DSkinTextBox passwd = Get<DSkinTextBox>(register, "PasswdText");
                DSkinTextBox code = Get<DSkinTextBox>(register, "VerifyCodeText");
                DSkinButton send = Get<DSkinButton>(register, "VerifyCodeBtn");
                DSkinButton registerBtn = Get<DSkinButton>(register, "RegisterBtn");

                window.Click(send);
                Assert.Equal("请正确填写邮箱", window.CloseMessage());
                window.Click(registerBtn);
                Assert.Equal("请正确填写邮箱或手机", window.CloseMessage());

                window.Type(input, "new@test.local");
                window.Click(send);
                Assert.Equal("验证码已发送", window.CloseMessage());
                // A sent code hides the send button and shows the countdown label in its place.
                Assert.True(window.Ui(() => Get<DSkinLabel>(register, "VerifyTimer").Visible && !send.Visible));
                string sent = m_Stand.Api.Codes["new@test.local"];

                window.Type(passwd, "abc");
                window.Type(code, sent);
                window.Click(registerBtn);
                Assert.Equal("请正确填写密码", window.CloseMessage());
                window.Type(passwd, "secret1");
                window.Type(code, "123");
                window.Click(registerBtn);
                Assert.Equal("请正确填写验证码", window.CloseMessage());

                // A registration whose server list or config then fails takes the waiting sign down.
                foreach (string step in new[] { EventObserver.RequestType_UpdateServerInfo, EventObserver.RequestType_Register })
                {
                    string address = step.ToLower() + "@test.local";
                    window.Type(input, address);
                    window.Click(send);
                    Assert.Equal("验证码已发送", window.CloseMessage());
                    window.Type(passwd, "secret1");
                    window.Type(code, m_Stand.Api.Codes[address]);
                    FailTheStepAfter(window, step, registerBtn);
                    // The private loading dialog field is null once the failed step has taken it
                    // down.
                    Assert.Null(window.Ui(() => Get<LoadDialog>(register, "m_LoadDialog")));

                    // The next case on a new page, whose callbacks come after the next stop.
                    window.Click(Get<DSkinPictureBox>(register, "BackBtn"));
                    window.Ui(() => window.Panel.ShowForm(FormType.RegisterForm));
                    register = window.WaitFor<RegisterForm>();
                    input = Get<DSkinTextBox>(register, "InputText");
                    passwd = Get<DSkinTextBox>(register, "PasswdText");
                    code = Get<DSkinTextBox>(register, "VerifyCodeText");
                    send = Get<DSkinButton>(register, "VerifyCodeBtn");
                    registerBtn = Get<DSkinButton>(register, "RegisterBtn");
                }

                // The new page starts with empty fields, so all three are filled again; the code
                // is the one saved before the loop.
                window.Type(input, "new@test.local");
                window.Type(passwd, "secret1");
                window.Type(code, sent);
                window.Click(registerBtn);
                window.WaitFor<MainForm>();
                Assert.Equal("new@test.local", UserInfo.GetInstance().account);

                window.Ui(() => window.Panel.ShowForm(FormType.RegisterForm));
                register = window.WaitFor<RegisterForm>();
                window.Type(Get<DSkinTextBox>(register, "InputText"), "13900000002");
                window.Click(Get<DSkinButton>(register, "VerifyCodeBtn"));
                Assert.Equal("验证码已发送", window.CloseMessage());
                window.Type(Get<DSkinTextBox>(register, "PasswdText"), "secret1");
                window.Type(Get<DSkinTextBox>(register, "VerifyCodeText"), m_Stand.Api.Codes["13900000002"]);
                window.Click(Get<DSkinButton>(register, "RegisterBtn"));
                window.WaitFor<MainForm>();
                Assert.Equal(UserInfo.Logintype.LoginByPhone, UserInfo.GetInstance().logintype);
            }
        }

        [Fact]
        public void ResetPasswordThenTheNewPasswordLogsIn()
        {
            m_Stand.SignUp("forgot@test.local", "secret1");
            UserInfo.GetInstance().Reset();

            using (Window window = new Window())
            {
                window.Click(Get<DSkinLabel>(OpenLogin(window), "lbResetPwd"));
                ResetPwdForm reset = null;
                // A reset whose config or server list then fails takes the waiting sign down; each
                // case on a new page, whose callbacks come after the stop. The last reset goes on.
                foreach (string step in new[] { EventObserver.RequestType_UpdateServerInfo, EventObserver.RequestType_ResetPwd, "" })
                {
                    reset = window.WaitFor<ResetPwdForm>();
                    window.Type(Get<DSkinTextBox>(reset, "InputText"), "forgot@test.local");
                    window.Click(Get<DSkinButton>(reset, "VerifyCodeBtn"));
                    Assert.Equal("验证码已发送", window.CloseMessage());
                    // Every pass sets the same new password, so it does not matter how many
                    // earlier resets went through before their step failed.
                    window.Type(Get<DSkinTextBox>(reset, "PasswdText"), "secret2");
                    window.Type(Get<DSkinTextBox>(reset, "VerifyCodeText"), m_Stand.Api.Codes["forgot@test.local"]);
                    // The last, empty step skips the failure and leaves this page filled in for
                    // the click after the loop.
                    if (step.Length > 0)
                    {
                        FailTheStepAfter(window, step, Get<DSkinButton>(reset, "ResetPwdBtn"));
                        Assert.Null(window.Ui(() => Get<LoadDialog>(reset, "m_LoadDialog")));
                        window.Click(Get<DSkinPictureBox>(reset, "BackBtn"));
                        window.Click(Get<DSkinLabel>(window.WaitFor<LoginForm>(), "lbResetPwd"));
                    }
                }
                // reset is the page from the last pass, whose fields still hold the latest code.
                window.Click(Get<DSkinButton>(reset, "ResetPwdBtn"));
                window.WaitFor<MainForm>();
            }
            UserInfo.GetInstance().Reset();
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("forgot@test.local", "secret2", e)).Item1);
        }

        [Fact]
        public void LogoutStopsTheCoreAndSignsInAgainAsAGuest()
        {
            m_Stand.SignUp("logout@test.local", "secret1");
            // Loads the server list so the connect button has a server to start the core with.
            Assert.Equal(ResultType.Succeed, StandIns.Call(e => ListController.GetInstance().GetServerList(e)).Item1);
            string uuid = UserInfo.GetInstance().uuid;

            using (Window window = new Window())
            {
                MainForm main = window.WaitFor<MainForm>();
                window.Click(Get<DSkinButton>(main, "btnConnect"));
                // The connection starts asynchronously; the test waits for the Running state
                // before logging out.
                window.Until(() => MainController.GetInstance().GetState() == State.Running);
                window.Click(Get<DSkinPictureBox>(main, "SettingMenu"));
                SettingForm setting = window.WaitFor<SettingForm>();
                DSkinButton logout = Get<DSkinButton>(setting, "btnLogout");
                Assert.True(window.Ui(() => logout.Visible));

                window.Click(logout);
                window.WaitFor<MainForm>();
                Assert.False(PanelController.GetInstance().IsStartV2ray());
                Assert.Equal(UserInfo.Logintype.Auto, UserInfo.GetInstance().logintype);
                // After logout the client signs in again as a guest, which gets its own uuid, so
                // it is neither empty nor the signed-up account's uuid.
                Assert.NotEqual("", UserInfo.GetInstance().uuid);
                Assert.NotEqual(uuid, UserInfo.GetInstance().uuid);
                // A zero ProxyEnable under the current user's Internet Settings key means the
                // system proxy is off again.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
                {
                    Assert.Equal(0, key.GetValue("ProxyEnable"));
                }
            }
        }

        [Fact]
        public void TheShareQrCodeAndTheCopiedLinkCarryTheInviteCode()
        {
            m_Stand.SignUp("share@test.local", "secret1");

            using (Window window = new Window())
            {
                window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "ShareBtn"));
                string link = string.Format("{0}?invitecode={1}", ConInfo.GetInstance().shareurl, UserInfo.GetInstance().invitecode);
                // Guards against an empty share URL, which would leave a link starting with "?"
                // that both sides could still agree on.
                Assert.StartsWith("http://", link);
                ShareForm share = window.WaitFor<ShareForm>();
                // The image is copied on the window's thread, so ZXing can decode the copy off
                // that thread.
                Bitmap qrcode = window.Ui(() => new Bitmap(Get<DSkinPictureBox>(share, "PicQrcode").Image));
                Assert.Equal(link, new ZXing.BarcodeReader().Decode(qrcode).Text);

                window.Click(Get<DSkinLabel>(share, "btnCopy"));
                Assert.Equal("邀请链接已复制到剪贴板", window.CloseMessage());
                // The clipboard is read through window.Ui, on the window's own thread.
                Assert.Equal(link, window.Ui(() => Clipboard.GetText()));
            }
        }

        [Fact]
        public void InviteRecordsShowTheEmptyTipThenTheServicesRows()
        {
            m_Stand.SignUp("gifts@test.local", "secret1");
            string invitecode = UserInfo.GetInstance().invitecode;

            using (Window window = new Window())
            {
                window.Click(Get<DSkinButton>(OpenAccount(window), "btnGift"));
                GiftForm gifts = window.WaitFor<GiftForm>();
                // A new account has no invite records, so the page shows its empty tip.
                window.Until(() => Get<DSkinLabel>(gifts, "lbTips").Visible);
                window.Click(Get<PictureBox>(gifts, "BackBtn"));
                window.WaitFor<AccountForm>();

                m_Stand.SignUp("giftee@test.local", "secret1", invitecode);
                Assert.Equal(ResultType.Succeed, StandIns.Call(e => UserInfoController.GetInstance().LoginByEmail("gifts@test.local", "secret1", e)).Item1);
                window.Click(Get<DSkinButton>(window.WaitFor<AccountForm>(), "btnGift"));
                gifts = window.WaitFor<GiftForm>();
                DSkinListBox list = Get<DSkinListBox>(gifts, "ScrollList");
                window.Until(() => list.Items.Count == 1 && !Get<DSkinLabel>(gifts, "lbTips").Visible);
            }
        }

        [Fact]
        public void ANoticeRowOpensItsDetail()
        {
            using (Window window = new Window())
            {
                window.Click(Get<DSkinPictureBox>(window.WaitFor<MainForm>(), "NoticeBtn"));
                NoticeForm notices = window.WaitFor<NoticeForm>();
                DSkinListBox list = Get<DSkinListBox>(notices, "ScrollList");
                window.Until(() => list.Items.Count == 2);

                // Index 1 is the second row; its title and text are checked on the detail page.
                window.ClickRow(list, 1);
                NoticeDetailForm detail = window.WaitFor<NoticeDetailForm>();
                Assert.Equal("维护通知", window.Ui(() => Get<DSkinLabel>(detail, "lbTitle").Text));
                Assert.Equal("香港线路将于本周六凌晨维护一小时。", window.Ui(() => Get<DSkin.DirectUI.DuiTextBox>(detail, "dSkinTextBox1").Text));
            }
        }
    }
}
