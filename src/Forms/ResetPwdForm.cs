/*
 * Lets a user reset a password by email or phone. The account text is checked, a verification code
 * is requested, and a 59-second countdown temporarily replaces the send button; then the account,
 * new password and code are submitted. A successful reset starts a chain of asynchronous calls
 * (reset, then server list, then config info), where each callback starts the next. Only when the
 * last one succeeds does the parent drop its forms and show the main form. Every callback returns
 * early if the form is disposed and routes UI work through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    public partial class ResetPwdForm : BaseForm
    {
        /// <summary>
        /// The parent handles navigation (OnBack, RemoveAll, ShowForm) and is passed to
        /// ShowMessage, so every handler below depends on it being set.
        /// </summary>
        public ResetPwdForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();
            this.Load += new EventHandler(FormLoad);
        }
        /// <summary>
        /// Stopping the timer first means no Tick runs on the closed form. Unregistering the four
        /// handlers from the shared EventObserver keeps late results from reaching it.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            StopTimer();
            EventObserver.GetInstance().Remove(OnResetPwdEvent);
            EventObserver.GetInstance().Remove(OnServerListEvent);
            EventObserver.GetInstance().Remove(OnConInfoEvent);
            EventObserver.GetInstance().Remove(OnResetPwdVerifyCodeEvent);
            base.OnClosed(e);
        }
        public void FormLoad(object sender, EventArgs e)
        {
            // The designer leaves the countdown label visible with sample text, so it is hidden
            // here and only the send button shows at first.
            VerifyTimer.Visible = false;

       }
        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetPosition();
        }
        /// <summary>
        /// Centres the reset button horizontally, for example (400 - 360) / 2 = 20. It then stacks
        /// the account, verify and password rows from y = 165, each 48 high plus a Utils.orgX gap.
        /// With a gap of 20 the rows sit at 165, 233 and 301.
        /// </summary>
        private void SetPosition()
        {
            // Guards calls that arrive before InitializeComponent has assigned the controls, since
            // OnResize calls this.
            if(ResetPwdBtn != null)
            {
                int x = (int)(0.5 * (this.Width - ResetPwdBtn.Width));
                int y = ResetPwdBtn.Location.Y;
                ResetPwdBtn.Location = new Point(x, y);

                int orgX = Utils.orgX;
                int orgY = 165;

                x = orgX;
                y = orgY;
                imgAccount.Location = new Point(x, y);

                x = imgAccount.Location.X + 40;
                // Indents the text box 40 pixels into its background row and centres it
                // vertically: (48 - 22) / 2 = 13.
                y = imgAccount.Location.Y + (imgAccount.Height - InputText.Height) / 2;
                InputText.Location = new Point(x, y);

                orgY += imgAccount.Height;
                orgY += Utils.orgX;
                imgVerify.Location = new Point(orgX, orgY);

                x = imgVerify.Location.X + 40;
                y = imgVerify.Location.Y + (imgVerify.Height - VerifyCodeText.Height) / 2;
                VerifyCodeText.Location = new Point(x, y);

                x = imgVerify.Location.X + imgVerify.Width - VerifyCodeBtn.Width - Utils.orgX;
                y = imgVerify.Location.Y + (imgVerify.Height - VerifyCodeBtn.Height) / 2;
                VerifyCodeBtn.Location = new Point(x, y);

                // Centres the countdown label over the send button's spot, so the two can swap in
                // place when visibility toggles.
                x = VerifyCodeBtn.Location.X + (VerifyCodeBtn.Width - VerifyTimer.Width) / 2;
                y = VerifyCodeBtn.Location.Y + (VerifyCodeBtn.Height - VerifyTimer.Height) / 2;
                VerifyTimer.Location = new Point(x, y);

                orgY += imgVerify.Height;
                orgY += Utils.orgX;
                imgPasswd.Location = new Point(orgX, orgY);

                x = imgPasswd.Location.X + 40;
                y = imgPasswd.Location.Y + (imgPasswd.Height - PasswdText.Height) / 2;
                PasswdText.Location = new Point(x, y);

                // Right-aligns the eye icon inside the password row, keeping a Utils.orgX margin
                // from the row's right edge.
                x = imgPasswd.Location.X + imgPasswd.Width - imgEye.Width - Utils.orgX;
                y = imgPasswd.Location.Y + (imgPasswd.Height - imgEye.Height) / 2;
                imgEye.Location = new Point(x, y);
            }
        }
        private void ResetInputText()
        {
            InputText.Text = m_strInputPlaceHolder;
            InputText.MaxLength = 100;
            InputText.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Clearing PasswordChar lets the gray placeholder text read normally instead of showing as
        /// asterisks.
        /// </summary>
        private void ResetPwdText()
        {
            PasswdText.ForeColor = Color.Gray;
            PasswdText.Text = m_strPasswdPlaceHolder;
            PasswdText.PasswordChar = '\0';
        }
        private void ResetVerifyCodeText()
        {
            VerifyCodeText.ForeColor = Color.Gray;
            VerifyCodeText.Text = m_strVerifyCodePlaceHolder;
        }
        private void VerifyCodeBtn_Click(object sender, EventArgs e)
        {
            // Input passes if it contains "@" or is at least 11 characters long. A 10-character
            // string without "@" is rejected; any text with "@" goes the email route below.
            if (!InputText.Text.Contains("@") && InputText.Text.Length < 11)
            {
                ShowMessage(m_Parent, "请正确填写邮箱或手机号码", null);
                return;
            }

            // The countdown starts before the server replies. A failed send is undone by StopTimer
            // in OnResetPwdVerifyCodeEvent.
            ShowWaiting("发送验证码");
            StartTimer();

            if (InputText.Text.Contains("@") == true)
            {
                Controller.UserInfoController.GetInstance().EmailResetPwdVerifyCode(InputText.Text, OnResetPwdVerifyCodeEvent);
            }
            else
            {
                Controller.UserInfoController.GetInstance().PhoneResetPwdVerifyCode(InputText.Text, OnResetPwdVerifyCodeEvent);
            }
        }
        /// <summary>
        /// Discards any running timer first so two never tick at once, and always restarts the
        /// count from 59.
        /// </summary>
        private void StartTimer()
        {
            if(m_VerifyTimer != null)
            {
                m_VerifyTimer.Stop();
                m_VerifyTimer = null;
            }
            m_SecMax = 59;
            VerifyTimer.Text = string.Format("{0}({1}s)", m_strResend, m_SecMax);

            m_VerifyTimer = new Timer();
            m_VerifyTimer.Interval = 1000;
            m_VerifyTimer.Tick += new EventHandler(OnTimer);
            m_VerifyTimer.Start();

            VerifyTimer.Visible = true;
            VerifyCodeBtn.Visible = false;
            SetPosition();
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
            SetPosition();
        }
        private void OnTimer(object sender, EventArgs e)
        {
            // Decrements before checking, so the first tick shows 58s. When the count reaches 0,
            // StopTimer brings the send button back, about 59 seconds after the start.
            m_SecMax--;
            if(m_SecMax > 0)
            {
                VerifyTimer.Text = string.Format("{0}({1}s)", m_strResend, m_SecMax);
            }
            else
            {
                VerifyTimer.Visible = false;
                StopTimer();
            }
        }
        /// <summary>
        /// First link of the reset chain. On success the waiting indicator stays up, because it is
        /// only hidden on a failure or replaced by the final form switch.
        /// </summary>
        private void OnResetPwdEvent(ResultType nResult, string strMsg)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                if (nResult == ResultType.Succeed)
                {
                    Controller.ListController.GetInstance().GetServerList(OnServerListEvent);
                }
                else
                {
                    HideWaiting();
                    ShowMessage(m_Parent, strMsg, null);
                }
            }));
        }
        private void OnServerListEvent(ResultType eResult, string strMsg)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // GetConfigInfo is called straight from this callback's thread. Only the failure UI is
            // marshalled through Invoke.
            if (eResult == ResultType.Succeed)
            {
                Controller.ConfigController.GetInstance().GetConfigInfo(OnConInfoEvent);
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    HideWaiting();
                    ShowMessage(m_Parent, strMsg, null);
                }));
            }
        }
        private void OnConInfoEvent(ResultType eResult, string strMsg)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
                if (eResult == ResultType.Succeed)
                {
                    // Removes the parent's existing forms before showing the main form, so none of
                    // them stay behind it.
                    m_Parent.RemoveAll();
                    m_Parent.ShowForm(FormType.MainForm);
                }
                else
                {
                    HideWaiting();
                    ShowMessage(m_Parent, strMsg, null);
                }
            }));
        }
        private void OnResetPwdVerifyCodeEvent(ResultType eType, string strMsg)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
                HideWaiting();
                // On success the countdown keeps running, so a resend stays blocked until it ends.
                // On failure it is stopped so the user can retry at once.
                if (eType == ResultType.Succeed)
                {
                    ShowMessage(m_Parent, strMsg, null);
                }
                else
                {
                    StopTimer();
                    ShowMessage(m_Parent, strMsg, null);
                }
            }));
        }
                     
        private void ResetPwdBtn_Click(object sender, EventArgs e)
        {
            if (!InputText.Text.Contains("@") && InputText.Text.Length < 11)
            {
                ShowMessage(m_Parent, "请正确填写邮箱或手机号码", null);
                return;
            }
            // The password must not be the placeholder and must be at least 4 characters. The
            // designer caps it at 32.
            if (PasswdText.Text == m_strPasswdPlaceHolder || PasswdText.Text.Length < 4)
            {
                ShowMessage(m_Parent, "请正确填写密码", null);
                return;
            }
            // With MaxLength 6 on this box, this check effectively requires exactly 6 characters.
            if (VerifyCodeText.Text.Length < 6)
            {
                ShowMessage(m_Parent, "请正确填写验证码", null);
                return;
            }

            ShowWaiting("正在加载");

            if (InputText.Text.Contains("@")==true)
            {
                Controller.UserInfoController.GetInstance().EmailResetPwd(InputText.Text, PasswdText.Text, VerifyCodeText.Text, OnResetPwdEvent);
            }
            else
            {
                Controller.UserInfoController.GetInstance().PhoneResetPwd(InputText.Text, PasswdText.Text, VerifyCodeText.Text, OnResetPwdEvent);
            }
        }
        /// <summary>
        /// Clears the placeholder only if it is still shown, so typed text survives repeated
        /// clicks.
        /// </summary>
        protected void OnInputTextMouseClick(object sender, EventArgs e)
        {
            if (InputText.Text == m_strInputPlaceHolder)
            {
                InputText.Text = "";
            }
            InputText.ForeColor = Color.White;
        }
        /// <summary>
        /// Restores the placeholder only when the box was left empty.
        /// </summary>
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
            PasswdText.ForeColor = Color.White;
            // Masking is switched on only when real input begins, because ResetPwdText turned it
            // off for the placeholder.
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
            VerifyCodeText.ForeColor = Color.White;
        }
        protected void OnVerifyCodeTextMouseLeave(object sender, EventArgs e)
        {
            if (VerifyCodeText.Text == "")
            {
                ResetVerifyCodeText();
            }
        }

        /// <summary>
        /// Toggles masking based on the current PasswordChar. img_eye1 is shown while the password
        /// is readable and img_eye2 while it is masked.
        /// </summary>
        private void imgEye_Click(object sender, EventArgs e)
        {
            if (PasswdText.PasswordChar == '*')
            {
                imgEye.Image = Resources.img_eye1;
                PasswdText.PasswordChar = '\0';
            }
            else
            {
                imgEye.Image = Resources.img_eye2;
                PasswdText.PasswordChar = '*';
            }
        }
    }
}
