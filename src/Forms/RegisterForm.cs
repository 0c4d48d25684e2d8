/*
 * Runs the account sign-up screen: the user enters an email or phone number, asks for a
 * verification code, then submits it with a password and an optional invite code. Input goes to
 * UserInfoController, and every reply comes back through a callback that uses Invoke to reach the
 * UI thread, skipped once the form is disposed. A successful sign-up starts a chain of calls:
 * server list, then config info, then the parent switches to the main form, and the waiting
 * indicator stays up until that chain ends or fails. After a code is requested, a one-second timer
 * hides the request button and shows a countdown label in its place. Several fields use gray
 * placeholder strings as their text, so validation compares against those strings as well as
 * checking for empty input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    public partial class RegisterForm : BaseForm
    {
        #region System.Windows.Forms
        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended window style, so Windows paints this form and its
        /// child controls together with double buffering. This cuts flicker when the stacked
        /// skinned controls are repositioned or redrawn.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }
        #endregion

        #region 变量

        /// <summary>
        /// Owning container, used for navigation (OnBack, ShowForm, RemoveAll) and as the owner of
        /// every message box.
        /// </summary>
        public PanelForm m_Parent = null;
        private string ErrorTitle = "注册失败";
        private string VerifyErrorTitle = "验证码发送失败";
        private string MsgTitle = "提示";
        private string m_strEmailNumberPlaceHolder = "输入注册邮箱";
        private string m_strPhoneNumberPlaceHolder = "输入注册手机号";
        private string m_strPasswdPlaceHolder = "输入密码,4-32位字符";
        private string m_strVerifyCodePlaceHolder = "输入验证码";
        private string m_strInviteCodePlaceHolder = "输入邀请码（选填）";
        private string m_strSwitchPhoneText = "使用手机号码注册";
        private string m_strSwitchEmailText = "使用邮箱注册";
        private string m_strResend = "重新发送";
        /// <summary>
        /// Picks the placeholder text and MaxLength in ResetInputText. The register calls do not
        /// read it; they choose email or phone by whether the input contains "@".
        /// </summary>
        private LoginType m_nRegisterType = LoginType.LoginByEmail;
        /// <summary>
        /// Seconds left in the resend countdown. StartTimer resets it to 59 and OnTimer decrements
        /// it.
        /// </summary>
        private int m_SecMax = 59;
        private int m_SecMin = 0;
        /// <summary>
        /// Holds at most one countdown timer; StartTimer and StopTimer both stop it and clear this
        /// reference.
        /// </summary>
        private Timer m_VerifyTimer = null;
        #endregion

        #region UI事件
        public RegisterForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();
            // Load runs after construction, so FormLoad's StopTimer always starts the form with
            // the code button visible and the countdown label hidden.
            this.Load += new System.EventHandler(this.FormLoad);
        }
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // Prevents OnResize from using the controls before InitializeComponent has created
            // them.
            if (RegisterBtn != null)
            {
                int orgX = 0;
                int orgY = 0;

                // Centers the button horizontally. With a form width of 400 and a button width of
                // 360, x = (400 - 360) / 2 = 20.
                orgX = (int)(0.5 * (this.Width - RegisterBtn.Width));
                orgY = RegisterBtn.Location.Y;
                this.RegisterBtn.Location = new Point(orgX, orgY);

                // Utils.orgX is both the left margin of each row background and the vertical gap
                // between rows. Each row sits at y = previous y + previous height + Utils.orgX.
                int x = Utils.orgX;
                int y = 165;
                orgX = x;
                orgY = y;
                imgAccount.Location = new Point(orgX, orgY);
                orgX = (this.imgAccount.Location.X + 40);
                // Text boxes are inset 40 px from the row image and centered vertically in it.
                // With a 48 px row at y 165 and a 22 px box, y = 165 + (48 - 22) / 2 = 178.
                orgY = (this.imgAccount.Location.Y + (imgAccount.Height - InputText.Height) / 2);
                this.InputText.Location = new Point(orgX, orgY);

                y = y + imgAccount.Height;
                y += Utils.orgX;
                this.imgVerify.Location = new Point(x, y);
                orgX = (this.imgVerify.Location.X + 40);
                orgY = (this.imgVerify.Location.Y + (imgVerify.Height - this.VerifyCodeText.Height) / 2);
                this.VerifyCodeText.Location = new Point(orgX, orgY);

                // Right-aligns the code button inside the verification row, inset by Utils.orgX
                // from the row's right edge.
                orgX = (this.imgVerify.Location.X + imgVerify.Width - VerifyCodeBtn.Width - Utils.orgX);
                orgY = (this.imgVerify.Location.Y + (imgVerify.Height - VerifyCodeBtn.Height) / 2);
                this.VerifyCodeBtn.Location = new Point(orgX, orgY);
                // Centers the countdown label on the code button so the two take the same spot.
                // StartTimer and StopTimer swap their visibility.
                orgX = (this.VerifyCodeBtn.Location.X + (VerifyCodeBtn.Width - VerifyTimer.Width) / 2);
                orgY = (this.VerifyCodeBtn.Location.Y + (VerifyCodeBtn.Height - VerifyTimer.Height) / 2);
                this.VerifyTimer.Location = new Point(orgX, orgY);

                y = y + imgVerify.Height;
                y += Utils.orgX;
                this.imgPasswd.Location = new Point(x, y);
                orgX = (this.imgPasswd.Location.X + 40);
                orgY = (this.imgPasswd.Location.Y + (imgPasswd.Height - PasswdText.Height) / 2);
                this.PasswdText.Location = new Point(orgX, orgY);

                // The eye toggle is right-aligned inside the password row, the same way as the
                // code button.
                orgX = (this.imgPasswd.Location.X + imgPasswd.Width - imgEye.Width - Utils.orgX);
                orgY = (this.imgPasswd.Location.Y + (imgPasswd.Height - imgEye.Height) / 2);
                this.imgEye.Location = new Point(orgX, orgY);

                y = y + imgPasswd.Height;
                y += Utils.orgX;
                this.imgInvite.Location = new Point(x, y);
                orgX = (this.imgInvite.Location.X + 40);
                orgY = (this.imgInvite.Location.Y + (imgInvite.Height - InviteCodeText.Height) / 2);
                this.InviteCodeText.Location = new Point(orgX, orgY);
            }

        }
        public void FormLoad(object sender, EventArgs e)
        {
            this.StopTimer();
        }
        private void ResetInputText()
        {
            if (m_nRegisterType == LoginType.LoginByEmail)
            {
                this.InputText.Text = m_strEmailNumberPlaceHolder;
                this.InputText.MaxLength = 100;
            }
            else
            {
                this.InputText.Text = m_strPhoneNumberPlaceHolder;
                // Limits phone input to 11 characters, against 100 for email. Text set from code,
                // like the placeholder, is not cut by MaxLength.
                this.InputText.MaxLength = 11;
            }
           
            this.InputText.ForeColor = Color.Gray;
        }
        private void ResetPwdText()
        {
            this.PasswdText.ForeColor = Color.Gray;
            this.PasswdText.Text = m_strPasswdPlaceHolder;
            // Clears the mask so the placeholder reads as plain text. OnPasswdTextMouseClick sets
            // '*' again once the user starts typing.
            this.PasswdText.PasswordChar = '\0';
        }
        private void ResetVerifyCodeText()
        {
            this.VerifyCodeText.ForeColor = Color.Gray;
            this.VerifyCodeText.Text = m_strVerifyCodePlaceHolder;
        }
        private void ResetInviteCodeText()
        {
            this.InviteCodeText.ForeColor = Color.Gray;
            this.InviteCodeText.Text = m_strInviteCodePlaceHolder;
        }
        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }
        private void LoginBtn_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.LoginForm);
        }
        private void SwitchBtn_Click(object sender, EventArgs e)
        {
            // Toggles between the two LoginType values, then resets the input box so the
            // placeholder and length limit match the new mode.
            if (m_nRegisterType == LoginType.LoginByPhone)
            {
                m_nRegisterType = LoginType.LoginByEmail;
            }
            else
            {
                m_nRegisterType = LoginType.LoginByPhone;
            }
            ResetInputText();
        }
        private void VerifyCodeBtn_Click(object sender, EventArgs e)
        {
            // Rejects an empty input or an untouched placeholder. Any other text is sent to the
            // server without checking its format.
            if (InputText.Text.Length <= 0 || InputText.Text == m_strEmailNumberPlaceHolder || InputText.Text == m_strPhoneNumberPlaceHolder)
            {
                ShowMessage(m_Parent, "请正确填写邮箱", null);
                return;
            }
            ShowWaiting("发送验证码");
            // The countdown starts before the request is sent, so the button is hidden at once and
            // cannot be clicked twice. OnRegisterVerifyCodeEvent stops it again if sending fails.
            StartTimer();

            // Routing depends only on the "@" character: "a@b" takes the email call and
            // "13800000000" the phone call, whatever m_nRegisterType holds.
            if (InputText.Text.Contains("@"))
            {
                UserInfoController.GetInstance().RegisterEmailVerifyCode(InputText.Text, this.OnRegisterVerifyCodeEvent);
            }
            else
            {
                UserInfoController.GetInstance().RegisterPhoneVerifyCode(InputText.Text, this.OnRegisterVerifyCodeEvent);
            }

        }
        private void RegisterBtn_Click(object sender, EventArgs e)
        {
            if (InputText.Text.Length <= 0 || InputText.Text == m_strEmailNumberPlaceHolder || InputText.Text == m_strPhoneNumberPlaceHolder)
            {
                ShowMessage(m_Parent, "请正确填写邮箱或手机", null);
                return;
            }
            // The same 4 to 32 range as the PasswdText MaxLength of 32; the placeholder is no password.
            if (PasswdText.Text == m_strPasswdPlaceHolder || PasswdText.Text.Length < 4 || PasswdText.Text.Length > 32)
            {
                ShowMessage(m_Parent, "请正确填写密码", null);
                return;
            }
            // VerifyCodeText has a MaxLength of 6, so only exactly six characters pass. The
            // placeholder "输入验证码" is five characters, so it fails this check too.
            if (VerifyCodeText.Text.Length < 6)
            {
                ShowMessage(m_Parent, "请正确填写验证码", null);
                return;
            }

            ShowWaiting("正在注册");
            if (InputText.Text.Contains("@"))
            {
                // An invite code still showing its placeholder is sent as an empty string, which
                // makes the field optional.
                UserInfoController.GetInstance().RegisterByEmail(InputText.Text, PasswdText.Text, VerifyCodeText.Text, InviteCodeText.Text == m_strInviteCodePlaceHolder ? "" : InviteCodeText.Text, this.OnRegisterEvent);
            }
            else
            {
                UserInfoController.GetInstance().RegisterByPhone(InputText.Text, PasswdText.Text, VerifyCodeText.Text, InviteCodeText.Text == m_strInviteCodePlaceHolder ? "" : InviteCodeText.Text, this.OnRegisterEvent);

            }
        }
        /// <summary>
        /// Placeholder handlers. A click clears placeholder text and switches to white input text;
        /// a mouse leave with empty text restores the gray placeholder through the matching Reset
        /// method.
        /// </summary>
        protected void OnInputTextMouseClick(object sender, EventArgs e)
        {
            if (InputText.Text == m_strEmailNumberPlaceHolder || InputText.Text == m_strPhoneNumberPlaceHolder)
            {
                InputText.Text = "";
            }
            InputText.ForeColor = System.Drawing.Color.White;
        }
        protected void OnInputTextMouseLeave(object sender, EventArgs e)
        {
            if (InputText.Text == "")
            {
                ResetInputText();
            }
        }
        protected void OnPasswdTextMouseClick(object sender, EventArgs e)
        {
            if (PasswdText.Text == m_strPasswdPlaceHolder)
            {
                PasswdText.Text = "";
            }
            PasswdText.ForeColor = System.Drawing.Color.White;
            // Masks the password once the user interacts with the field, since ResetPwdText
            // cleared the mask to show the placeholder.
            PasswdText.PasswordChar = '*';
        }
        protected void OnPasswdTextMouseLeave(object sender, EventArgs e)
        {
            if (PasswdText.Text == "")
            {
                ResetPwdText();
            }
        }
        protected void OnVerifyCodeTextMouseClick(object sender, EventArgs e)
        {
            if (VerifyCodeText.Text == m_strVerifyCodePlaceHolder)
            {
                VerifyCodeText.Text = "";
            }
            VerifyCodeText.ForeColor = System.Drawing.Color.White;
        }
        protected void OnVerifyCodeTextMouseLeave(object sender, EventArgs e)
        {
            if (VerifyCodeText.Text == "")
            {
                ResetVerifyCodeText();
            }
        }
        protected void OnInviteCodeTextMouseClick(object sender, EventArgs e)
        {
            if (InviteCodeText.Text == m_strInviteCodePlaceHolder)
            {
                InviteCodeText.Text = "";
            }
            InviteCodeText.ForeColor = System.Drawing.Color.White;
        }
        protected void OnInviteCodeTextMouseLeave(object sender, EventArgs e)
        {
            if (InviteCodeText.Text == "")
            {
                ResetInviteCodeText();
            }
        }
        private void StartTimer()
        {
            // Stops any running countdown before creating a new one, so a repeat request never
            // leaves two timers ticking on the same counter.
            if (m_VerifyTimer != null)
            {
                m_VerifyTimer.Stop();
                m_VerifyTimer = null;
            }
            m_SecMax = 59;
            // Shows the full 59 seconds at once, because the first Tick only arrives after the
            // 1000 ms interval.
            VerifyTimer.Text = string.Format("{0}({1}s)", m_strResend, m_SecMax);
            m_VerifyTimer = new System.Windows.Forms.Timer();
            m_VerifyTimer.Interval = 1000;
            m_VerifyTimer.Tick += new System.EventHandler(OnTimer);
            m_VerifyTimer.Start();

            VerifyTimer.Visible = true;
            VerifyCodeBtn.Visible = false;
        }
        private void StopTimer()
        {
            if (m_VerifyTimer != null)
            {
                m_VerifyTimer.Stop();
                m_VerifyTimer = null;
            }
            VerifyTimer.Visible = false;
            VerifyCodeBtn.Visible = true;
        }
        private void OnTimer(object sender, EventArgs e)
        {
            m_SecMax -= 1;
            // The label shows 58 down to 1 on later ticks. The 59th tick brings the counter to 0,
            // and StopTimer shows the button again.
            if (m_SecMax > 0)
            {
                VerifyTimer.Text = string.Format("{0}({1}s)", m_strResend, m_SecMax);
            }
            else
            {
                StopTimer();
            }
        }
        #endregion

        #region 接口响应
        private void OnRegisterEvent(ResultType nResult, string strMsg)
        {
            // The controller may call back on another thread, so the UI work is marshaled with
            // Invoke. The IsDisposed check skips it if the form has already closed.
            if (!this.IsDisposed)
                this.Invoke((MethodInvoker)delegate (){
                    if (nResult == ResultType.Succeed)
                    {
                        // 获取服务器列表
                        ListController.GetInstance().GetServerList(this.OnServerListEvent);
                    }
                    else
                    {
                        HideWaiting();
                        ShowMessage(m_Parent, strMsg, null);
                    }
                });

        }
        private void OnServerListEvent(ResultType eResult, string strMsg)
        {
            if (eResult == ResultType.Succeed)
            {
                // Runs on whatever thread delivered the callback, without Invoke or a disposal
                // check. Only the failure branch touches UI, so only that branch is marshaled.
                ConfigController.GetInstance().GetConfigInfo(this.OnConInfoEvent);
            }
            else
            {
                if (!this.IsDisposed)
                {
                    this.Invoke((Action)delegate ()
                    {
                        HideWaiting();
                        ShowMessage(m_Parent, strMsg, null);
                    });
                }
            }

        }
        private void OnRegisterVerifyCodeEvent(ResultType eType, string strMsg)
        {
            if (!this.IsDisposed)
            {
                this.Invoke((Action)delegate ()
                {
                    HideWaiting();
                    if (eType == ResultType.Succeed)
                    {
                        // On success the countdown keeps running, so the user must wait before
                        // asking again. On failure it stops at once so the button comes back.
                        ShowMessage(m_Parent, strMsg, null);
                    }
                    else
                    {
                        StopTimer();
                        ShowMessage(m_Parent, strMsg, null);
                    }
                });
            }
        }
        private void OnConInfoEvent(ResultType eResult, string strMsg)
        {
            if (!this.IsDisposed)
            {
                this.Invoke((Action)delegate ()
                {

                    if (eResult == ResultType.Succeed)
                    {
                        // Clears the parent's forms before showing the main form, ending the
                        // sign-up flow.
                        m_Parent.RemoveAll();
                        m_Parent.ShowForm(FormType.MainForm);
                    }
                    else
                    {
                        HideWaiting();
                        ShowMessage(m_Parent, strMsg, null);
                    }
                });
            }
        }
        #endregion

        private void imgEye_Click(object sender, EventArgs e)
        {
            // Uses the mask character as the state. '*' means hidden, so a click shows the text
            // and the open-eye image; otherwise it hides the text again.
            if (PasswdText.PasswordChar == '*')
            {
                imgEye.Image = global::v2rayN.Properties.Resources.img_eye1;
                PasswdText.PasswordChar = '\0';
            }
            else
            {
                imgEye.Image = global::v2rayN.Properties.Resources.img_eye2;
                PasswdText.PasswordChar = '*';
            }
        }
    }
}
