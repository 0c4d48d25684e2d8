/*
 * Signs a user in and, on success, loads the data the main page needs before opening it.
 * LoginBtn_Click checks the input, shows a waiting state and picks email or phone login by the
 * presence of '@'. The callbacks then form a chain: a successful login requests the server list, a
 * successful list requests the config info, and the last success clears the parent's pages and
 * shows MainForm. Any failed step stops the chain, hides the waiting state and shows that step's
 * message. Closing the page removes all three callbacks from EventObserver.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;

namespace v2rayN.Forms
{
    /// <summary>
    /// Login by email or phone and password. A login loads the server list and the config like
    /// RegisterForm, then opens the main page. Rows are placed in code on load.
    /// </summary>
    public class LoginForm : BaseForm
    {
        private PanelForm m_Parent;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.Controls.DSkinPictureBox imgAccount;
        private DSkin.Controls.DSkinTextBox InputText;
        private DSkin.Controls.DSkinPictureBox imgPasswd;
        private DSkin.Controls.DSkinTextBox PasswdText;
        private DSkin.Controls.DSkinButton LoginBtn;
        private DSkin.Controls.DSkinLabel lbRegister;
        private DSkin.Controls.DSkinLabel lbResetPwd;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds the composited extended window style so the form and its children are painted
        /// together with double buffering.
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

        public LoginForm(PanelForm parent) : base()
        {
            InitializeComponent();
            m_Parent = parent;

            Load += new System.EventHandler(this.FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // Centres the title across the form and on the back button's row, the same way as the
            // other pages.
            lbTitle.Location = new Point((this.Width - lbTitle.Width) / 2, BackBtn.Location.Y + (BackBtn.Height - lbTitle.Height) / 2);

            // Rows start at a fixed y of 165; Utils.orgX serves both as the left margin and as the
            // vertical gap, and the gap is doubled before the login button.
            int y = 165;
            imgAccount.Location = new Point(Utils.orgX, y);
            // The text box sits 40 in from the row image and is centred in its height: (48 − 22) /
            // 2 puts it 13 below the row's top.
            InputText.Location = new Point(imgAccount.Location.X + 40, y + (imgAccount.Height - InputText.Height) / 2);
            y += imgAccount.Height + Utils.orgX;
            imgPasswd.Location = new Point(Utils.orgX, y);
            PasswdText.Location = new Point(imgPasswd.Location.X + 40, y + (imgPasswd.Height - PasswdText.Height) / 2);
            y += imgPasswd.Height + Utils.orgX * 2;
            LoginBtn.Location = new Point((this.Width - LoginBtn.Width) / 2, y);
            y += LoginBtn.Height + Utils.orgX;
            lbRegister.Location = new Point(Utils.orgX, y);
            // Register goes at the left margin, and reset-password is right-aligned by its own
            // AutoSize width on the same row.
            lbResetPwd.Location = new Point(this.Width - Utils.orgX - lbResetPwd.Width, y);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removes every callback the login chain may hand out, whichever step it had reached.
            EventObserver.GetInstance().Remove(OnLoginEvent);
            EventObserver.GetInstance().Remove(OnServerListEvent);
            EventObserver.GetInstance().Remove(OnConInfoEvent);
            base.OnClosed(e);
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        private void lbRegister_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.RegisterForm);
        }

        private void lbResetPwd_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.ResetPwdForm);
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked for the account; the password must be 4 to 32 characters,
            // so 3 fails and 32 passes, which matches the box's MaxLength of 32.
            if (InputText.Text.Length <= 0)
            {
                ShowMessage(m_Parent, "请正确填写邮箱或手机", null);
                return;
            }
            if (PasswdText.Text.Length < 4 || PasswdText.Text.Length > 32)
            {
                ShowMessage(m_Parent, "请正确填写密码", null);
                return;
            }

            // Only ShowFailed hides the waiting state; the successful path instead clears the
            // parent's pages.
            ShowWaiting("正在登录");
            // Any '@' selects email login, so 'a@b' goes to LoginByEmail and a digits-only entry
            // goes to LoginByPhone.
            if (InputText.Text.Contains("@"))
            {
                UserInfoController.GetInstance().LoginByEmail(InputText.Text, PasswdText.Text, OnLoginEvent);
            }
            else
            {
                UserInfoController.GetInstance().LoginByPhone(InputText.Text, PasswdText.Text, OnLoginEvent);
            }
        }

        /// <summary>
        /// The first step of the chain: login, then server list, then config info, then the main
        /// screen.
        /// </summary>
        private void OnLoginEvent(ResultType eResult, string strMsg)
        {
            if (eResult == ResultType.Succeed)
            {
                // Runs directly in the callback, without Invoke, since it touches no controls.
                ListController.GetInstance().GetServerList(OnServerListEvent);
            }
            else
            {
                ShowFailed(strMsg);
            }
        }

        private void OnServerListEvent(ResultType eResult, string strMsg)
        {
            if (eResult == ResultType.Succeed)
            {
                ConfigController.GetInstance().GetConfigInfo(OnConInfoEvent);
            }
            else
            {
                ShowFailed(strMsg);
            }
        }

        private void OnConInfoEvent(ResultType eResult, string strMsg)
        {
            // Failure is checked first so the last step reports its message the same way as the
            // earlier ones.
            if (eResult != ResultType.Succeed)
            {
                ShowFailed(strMsg);
            }
            else if (!this.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    // RemoveAll runs before ShowForm, so the main page is opened on a cleared
                    // parent.
                    m_Parent.RemoveAll();
                    m_Parent.ShowForm(FormType.MainForm);
                }));
            }
        }

        private void ShowFailed(string strMsg)
        {
            // The IsDisposed check skips the message if the page is already gone; Invoke moves
            // HideWaiting and the message onto the form's thread.
            if (!this.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    HideWaiting();
                    ShowMessage(m_Parent, strMsg, null);
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.imgAccount = new DSkin.Controls.DSkinPictureBox();
            this.InputText = new DSkin.Controls.DSkinTextBox();
            this.imgPasswd = new DSkin.Controls.DSkinPictureBox();
            this.PasswdText = new DSkin.Controls.DSkinTextBox();
            this.LoginBtn = new DSkin.Controls.DSkinButton();
            this.lbRegister = new DSkin.Controls.DSkinLabel();
            this.lbResetPwd = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(44, 24);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "登 录";
            this.imgAccount.Image = global::v2rayN.Properties.Resources.img_account_bg;
            this.imgAccount.Name = "imgAccount";
            this.imgAccount.Size = new System.Drawing.Size(360, 48);
            this.imgAccount.TabIndex = 2;
            this.InputText.BackColor = System.Drawing.Color.White;
            this.InputText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InputText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.ForeColor = System.Drawing.Color.Black;
            this.InputText.MaxLength = 100;
            this.InputText.Name = "InputText";
            this.InputText.Size = new System.Drawing.Size(293, 22);
            this.InputText.TabIndex = 3;
            this.InputText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.WaterText = "输入邮箱或手机号";
            this.imgPasswd.Image = global::v2rayN.Properties.Resources.img_passwd_bg;
            this.imgPasswd.Name = "imgPasswd";
            this.imgPasswd.Size = new System.Drawing.Size(360, 48);
            this.imgPasswd.TabIndex = 4;
            this.PasswdText.BackColor = System.Drawing.Color.White;
            this.PasswdText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PasswdText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.ForeColor = System.Drawing.Color.Black;
            this.PasswdText.MaxLength = 32;
            this.PasswdText.Name = "PasswdText";
            this.PasswdText.PasswordChar = '*';
            this.PasswdText.Size = new System.Drawing.Size(293, 22);
            this.PasswdText.TabIndex = 5;
            this.PasswdText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.WaterText = "输入密码";
            this.LoginBtn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginBtn.ForeColor = System.Drawing.Color.White;
            this.LoginBtn.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.LoginBtn.PressedImage = global::v2rayN.Properties.Resources.app_btn2;
            this.LoginBtn.Size = new System.Drawing.Size(360, 50);
            this.LoginBtn.TabIndex = 6;
            this.LoginBtn.Text = "登 录";
            this.LoginBtn.Click += new System.EventHandler(this.LoginBtn_Click);
            this.lbRegister.AutoSize = true;
            this.lbRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRegister.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRegister.ForeColor = System.Drawing.Color.White;
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.TabIndex = 7;
            this.lbRegister.Text = "注册账号";
            this.lbRegister.Click += new System.EventHandler(this.lbRegister_Click);
            this.lbResetPwd.AutoSize = true;
            this.lbResetPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbResetPwd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbResetPwd.ForeColor = System.Drawing.Color.White;
            this.lbResetPwd.Name = "lbResetPwd";
            this.lbResetPwd.TabIndex = 8;
            this.lbResetPwd.Text = "忘记密码";
            this.lbResetPwd.Click += new System.EventHandler(this.lbResetPwd_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.login_bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbResetPwd);
            this.Controls.Add(this.lbRegister);
            this.Controls.Add(this.LoginBtn);
            this.Controls.Add(this.PasswdText);
            this.Controls.Add(this.imgPasswd);
            this.Controls.Add(this.InputText);
            this.Controls.Add(this.imgAccount);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.BackBtn);
            this.DoubleClickMaximized = false;
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
