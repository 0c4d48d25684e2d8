namespace v2rayN.Forms
{
	partial class ResetPwdForm : BaseForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetPwdForm));
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.InputText = new DSkin.Controls.DSkinTextBox();
            this.VerifyCodeText = new DSkin.Controls.DSkinTextBox();
            this.PasswdText = new DSkin.Controls.DSkinTextBox();
            this.VerifyTimer = new DSkin.Controls.DSkinLabel();
            this.ResetPwdBtn = new DSkin.Controls.DSkinButton();
            this.VerifyCodeBtn = new DSkin.Controls.DSkinButton();
            this.imgAccount = new DSkin.Controls.DSkinPictureBox();
            this.imgVerify = new DSkin.Controls.DSkinPictureBox();
            this.imgPasswd = new DSkin.Controls.DSkinPictureBox();
            this.imgEye = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.btn_back};
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // InputText
            // 
            this.InputText.BackColor = System.Drawing.Color.White;
            this.InputText.BitmapCache = false;
            this.InputText.BorderColor = System.Drawing.Color.Black;
            this.InputText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InputText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.Location = new System.Drawing.Point(65, 204);
            this.InputText.MaxLength = 100;
            this.InputText.Name = "InputText";
            this.InputText.Size = new System.Drawing.Size(282, 22);
            this.InputText.TabIndex = 1;
            this.InputText.TransparencyKey = System.Drawing.Color.Empty;
            this.InputText.WaterFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.WaterText = "邮箱/手机";
            this.InputText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // VerifyCodeText
            // 
            this.VerifyCodeText.BackColor = System.Drawing.Color.White;
            this.VerifyCodeText.BitmapCache = false;
            this.VerifyCodeText.BorderColor = System.Drawing.Color.Black;
            this.VerifyCodeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VerifyCodeText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeText.Location = new System.Drawing.Point(65, 279);
            this.VerifyCodeText.MaxLength = 6;
            this.VerifyCodeText.Name = "VerifyCodeText";
            this.VerifyCodeText.Size = new System.Drawing.Size(167, 22);
            this.VerifyCodeText.TabIndex = 2;
            this.VerifyCodeText.TransparencyKey = System.Drawing.Color.Empty;
            this.VerifyCodeText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeText.WaterText = "验证码";
            this.VerifyCodeText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // PasswdText
            // 
            this.PasswdText.BackColor = System.Drawing.Color.White;
            this.PasswdText.BitmapCache = false;
            this.PasswdText.BorderColor = System.Drawing.Color.Black;
            this.PasswdText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PasswdText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.ForeColor = System.Drawing.Color.Black;
            this.PasswdText.Location = new System.Drawing.Point(65, 362);
            this.PasswdText.MaxLength = 32;
            this.PasswdText.Name = "PasswdText";
            this.PasswdText.PasswordChar = '*';
            this.PasswdText.Size = new System.Drawing.Size(282, 22);
            this.PasswdText.TabIndex = 3;
            this.PasswdText.TransparencyKey = System.Drawing.Color.Empty;
            this.PasswdText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.WaterText = "新密码";
            this.PasswdText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // VerifyTimer
            // 
            this.VerifyTimer.BackColor = System.Drawing.Color.White;
            this.VerifyTimer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyTimer.ForeColor = System.Drawing.Color.Gray;
            this.VerifyTimer.Location = new System.Drawing.Point(239, 280);
            this.VerifyTimer.Name = "VerifyTimer";
            this.VerifyTimer.Size = new System.Drawing.Size(96, 21);
            this.VerifyTimer.TabIndex = 6;
            this.VerifyTimer.Text = "重新发送(59s)";
            // 
            // ResetPwdBtn
            // 
            this.ResetPwdBtn.ButtonBorderWidth = 1;
            this.ResetPwdBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetPwdBtn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResetPwdBtn.HoverColor = System.Drawing.Color.Empty;
            this.ResetPwdBtn.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.ResetPwdBtn.Location = new System.Drawing.Point(20, 492);
            this.ResetPwdBtn.Name = "ResetPwdBtn";
            this.ResetPwdBtn.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.ResetPwdBtn.PressColor = System.Drawing.Color.Empty;
            this.ResetPwdBtn.PressedImage = global::v2rayN.Properties.Resources.app_btn2;
            this.ResetPwdBtn.Radius = 10;
            this.ResetPwdBtn.ShowButtonBorder = true;
            this.ResetPwdBtn.Size = new System.Drawing.Size(360, 50);
            this.ResetPwdBtn.TabIndex = 7;
            this.ResetPwdBtn.Text = "重置密码";
            this.ResetPwdBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ResetPwdBtn.TextPadding = 0;
            this.ResetPwdBtn.Click += new System.EventHandler(this.ResetPwdBtn_Click);
            // 
            // VerifyCodeBtn
            // 
            this.VerifyCodeBtn.ButtonBorderColor = System.Drawing.Color.White;
            this.VerifyCodeBtn.ButtonBorderWidth = 1;
            this.VerifyCodeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.VerifyCodeBtn.EffectColor = System.Drawing.Color.White;
            this.VerifyCodeBtn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeBtn.HoverColor = System.Drawing.Color.Empty;
            this.VerifyCodeBtn.HoverImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.VerifyCodeBtn.Location = new System.Drawing.Point(237, 278);
            this.VerifyCodeBtn.Name = "VerifyCodeBtn";
            this.VerifyCodeBtn.NormalImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.VerifyCodeBtn.PressColor = System.Drawing.Color.Empty;
            this.VerifyCodeBtn.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.VerifyCodeBtn.Radius = 10;
            this.VerifyCodeBtn.ShowButtonBorder = true;
            this.VerifyCodeBtn.Size = new System.Drawing.Size(100, 25);
            this.VerifyCodeBtn.TabIndex = 8;
            this.VerifyCodeBtn.Text = "获取验证码";
            this.VerifyCodeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VerifyCodeBtn.TextPadding = 0;
            this.VerifyCodeBtn.Click += new System.EventHandler(this.VerifyCodeBtn_Click);
            // 
            // imgAccount
            // 
            this.imgAccount.Image = global::v2rayN.Properties.Resources.img_account_bg;
            this.imgAccount.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_account_bg};
            this.imgAccount.Location = new System.Drawing.Point(20, 189);
            this.imgAccount.Name = "imgAccount";
            this.imgAccount.Size = new System.Drawing.Size(360, 48);
            this.imgAccount.TabIndex = 9;
            this.imgAccount.Text = "dSkinPictureBox1";
            // 
            // imgVerify
            // 
            this.imgVerify.Image = global::v2rayN.Properties.Resources.img_verifycode;
            this.imgVerify.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_verifycode};
            this.imgVerify.Location = new System.Drawing.Point(20, 265);
            this.imgVerify.Name = "imgVerify";
            this.imgVerify.Size = new System.Drawing.Size(360, 48);
            this.imgVerify.TabIndex = 10;
            this.imgVerify.Text = "dSkinPictureBox2";
            // 
            // imgPasswd
            // 
            this.imgPasswd.Image = global::v2rayN.Properties.Resources.img_passwd_bg;
            this.imgPasswd.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_passwd_bg};
            this.imgPasswd.Location = new System.Drawing.Point(20, 349);
            this.imgPasswd.Name = "imgPasswd";
            this.imgPasswd.Size = new System.Drawing.Size(360, 48);
            this.imgPasswd.TabIndex = 10;
            this.imgPasswd.Text = "dSkinPictureBox2";
            // 
            // imgEye
            // 
            this.imgEye.BackColor = System.Drawing.Color.White;
            this.imgEye.Image = global::v2rayN.Properties.Resources.img_eye2;
            this.imgEye.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_eye2};
            this.imgEye.Location = new System.Drawing.Point(339, 362);
            this.imgEye.Name = "imgEye";
            this.imgEye.Size = new System.Drawing.Size(25, 16);
            this.imgEye.TabIndex = 11;
            this.imgEye.Text = "dSkinPictureBox1";
            this.imgEye.Click += new System.EventHandler(this.imgEye_Click);
            // 
            // ResetPwdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.login_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.imgEye);
            this.Controls.Add(this.VerifyTimer);
            this.Controls.Add(this.VerifyCodeBtn);
            this.Controls.Add(this.ResetPwdBtn);
            this.Controls.Add(this.PasswdText);
            this.Controls.Add(this.VerifyCodeText);
            this.Controls.Add(this.InputText);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.imgPasswd);
            this.Controls.Add(this.imgVerify);
            this.Controls.Add(this.imgAccount);
            this.DoubleClickMaximized = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.HaloSize = 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "ResetPwdForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        #region 声明变量
        private string ErrorTitle = "重置失败";
        private string VerifyErrorTitle = "验证码发送失败";
        private string m_strInputPlaceHolder = "输入邮箱或手机号";
        private string m_strPasswdPlaceHolder = "输入密码,4-32位字符";
        private string m_strVerifyCodePlaceHolder = "输入验证码";
        private int m_SecMax = 59;
        private string MsgTitle = "提示";
        private string m_strResend = "重新发送";
        private System.Windows.Forms.Timer m_VerifyTimer = null;
        #endregion

        public PanelForm m_Parent;

        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinTextBox InputText;
        private DSkin.Controls.DSkinTextBox VerifyCodeText;
        private DSkin.Controls.DSkinTextBox PasswdText;
        private DSkin.Controls.DSkinLabel VerifyTimer;
        private DSkin.Controls.DSkinButton ResetPwdBtn;
        private DSkin.Controls.DSkinButton VerifyCodeBtn;
        private DSkin.Controls.DSkinPictureBox imgAccount;
        private DSkin.Controls.DSkinPictureBox imgVerify;
        private DSkin.Controls.DSkinPictureBox imgPasswd;
        private DSkin.Controls.DSkinPictureBox imgEye;
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;

                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }
    }
}
