namespace v2rayN.Forms
{
    partial class RegisterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm));
            this.imgEye = new DSkin.Controls.DSkinPictureBox();
            this.RegisterBtn = new DSkin.Controls.DSkinButton();
            this.VerifyTimer = new DSkin.Controls.DSkinLabel();
            this.VerifyCodeText = new DSkin.Controls.DSkinTextBox();
            this.InviteCodeText = new DSkin.Controls.DSkinTextBox();
            this.PasswdText = new DSkin.Controls.DSkinTextBox();
            this.InputText = new DSkin.Controls.DSkinTextBox();
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.VerifyCodeBtn = new DSkin.Controls.DSkinButton();
            this.imgInvite = new DSkin.Controls.DSkinPictureBox();
            this.imgPasswd = new DSkin.Controls.DSkinPictureBox();
            this.imgVerify = new DSkin.Controls.DSkinPictureBox();
            this.imgAccount = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // imgEye
            // 
            this.imgEye.BackColor = System.Drawing.Color.White;
            this.imgEye.Image = global::v2rayN.Properties.Resources.img_eye2;
            this.imgEye.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_eye2};
            this.imgEye.Location = new System.Drawing.Point(326, 323);
            this.imgEye.Name = "imgEye";
            this.imgEye.Size = new System.Drawing.Size(25, 16);
            this.imgEye.TabIndex = 9;
            this.imgEye.Text = "dSkinPictureBox1";
            this.imgEye.Click += new System.EventHandler(this.imgEye_Click);
            // 
            // RegisterBtn
            // 
            this.RegisterBtn.ButtonBorderWidth = 1;
            this.RegisterBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RegisterBtn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RegisterBtn.HoverColor = System.Drawing.Color.Empty;
            this.RegisterBtn.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.RegisterBtn.Location = new System.Drawing.Point(20, 492);
            this.RegisterBtn.Name = "RegisterBtn";
            this.RegisterBtn.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.RegisterBtn.PressColor = System.Drawing.Color.Empty;
            this.RegisterBtn.PressedImage = null;
            this.RegisterBtn.Radius = 10;
            this.RegisterBtn.ShowButtonBorder = true;
            this.RegisterBtn.Size = new System.Drawing.Size(360, 50);
            this.RegisterBtn.TabIndex = 6;
            this.RegisterBtn.Text = "注册";
            this.RegisterBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RegisterBtn.TextPadding = 0;
            this.RegisterBtn.Click += new System.EventHandler(this.RegisterBtn_Click);
            // 
            // VerifyTimer
            // 
            this.VerifyTimer.BackColor = System.Drawing.Color.White;
            this.VerifyTimer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyTimer.ForeColor = System.Drawing.Color.Black;
            this.VerifyTimer.Location = new System.Drawing.Point(260, 253);
            this.VerifyTimer.Name = "VerifyTimer";
            this.VerifyTimer.Size = new System.Drawing.Size(96, 21);
            this.VerifyTimer.TabIndex = 5;
            this.VerifyTimer.Text = "重新发送(59s)";
            // 
            // VerifyCodeText
            // 
            this.VerifyCodeText.BackColor = System.Drawing.Color.White;
            this.VerifyCodeText.BitmapCache = false;
            this.VerifyCodeText.BorderColor = System.Drawing.Color.Black;
            this.VerifyCodeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VerifyCodeText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeText.ForeColor = System.Drawing.Color.Black;
            this.VerifyCodeText.Location = new System.Drawing.Point(65, 252);
            this.VerifyCodeText.MaxLength = 6;
            this.VerifyCodeText.Name = "VerifyCodeText";
            this.VerifyCodeText.Size = new System.Drawing.Size(187, 22);
            this.VerifyCodeText.TabIndex = 2;
            this.VerifyCodeText.TransparencyKey = System.Drawing.Color.Empty;
            this.VerifyCodeText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeText.WaterText = "验证码";
            this.VerifyCodeText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // InviteCodeText
            // 
            this.InviteCodeText.BackColor = System.Drawing.Color.White;
            this.InviteCodeText.BitmapCache = false;
            this.InviteCodeText.BorderColor = System.Drawing.Color.Black;
            this.InviteCodeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InviteCodeText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InviteCodeText.ForeColor = System.Drawing.Color.Black;
            this.InviteCodeText.Location = new System.Drawing.Point(65, 400);
            this.InviteCodeText.MaxLength = 8;
            this.InviteCodeText.Name = "InviteCodeText";
            this.InviteCodeText.Size = new System.Drawing.Size(293, 22);
            this.InviteCodeText.TabIndex = 4;
            this.InviteCodeText.TransparencyKey = System.Drawing.Color.Empty;
            this.InviteCodeText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InviteCodeText.WaterText = "邀请码(选填)";
            this.InviteCodeText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // PasswdText
            // 
            this.PasswdText.BackColor = System.Drawing.Color.White;
            this.PasswdText.BitmapCache = false;
            this.PasswdText.BorderColor = System.Drawing.Color.Black;
            this.PasswdText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PasswdText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.ForeColor = System.Drawing.Color.Black;
            this.PasswdText.Location = new System.Drawing.Point(65, 326);
            this.PasswdText.MaxLength = 32;
            this.PasswdText.Name = "PasswdText";
            this.PasswdText.PasswordChar = '*';
            this.PasswdText.Size = new System.Drawing.Size(293, 22);
            this.PasswdText.TabIndex = 3;
            this.PasswdText.TransparencyKey = System.Drawing.Color.Empty;
            this.PasswdText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswdText.WaterText = "密码(4-32位字符)";
            this.PasswdText.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // InputText
            // 
            this.InputText.BackColor = System.Drawing.Color.White;
            this.InputText.BitmapCache = false;
            this.InputText.BorderColor = System.Drawing.Color.Black;
            this.InputText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InputText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.ForeColor = System.Drawing.Color.Black;
            this.InputText.Location = new System.Drawing.Point(60, 178);
            this.InputText.MaxLength = 100;
            this.InputText.Name = "InputText";
            this.InputText.Size = new System.Drawing.Size(293, 22);
            this.InputText.TabIndex = 1;
            this.InputText.TransparencyKey = System.Drawing.Color.Empty;
            this.InputText.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InputText.WaterText = "邮箱/手机";
            this.InputText.WaterTextOffset = new System.Drawing.Point(0, 0);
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
            this.BackBtn.TabIndex = 2;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // VerifyCodeBtn
            // 
            this.VerifyCodeBtn.ButtonBorderWidth = 1;
            this.VerifyCodeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.VerifyCodeBtn.Font = new System.Drawing.Font("微软雅黑 Light", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.VerifyCodeBtn.HoverColor = System.Drawing.Color.Empty;
            this.VerifyCodeBtn.HoverImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.VerifyCodeBtn.Location = new System.Drawing.Point(258, 252);
            this.VerifyCodeBtn.Name = "VerifyCodeBtn";
            this.VerifyCodeBtn.NormalImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.VerifyCodeBtn.PressColor = System.Drawing.Color.Empty;
            this.VerifyCodeBtn.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.VerifyCodeBtn.Radius = 10;
            this.VerifyCodeBtn.ShowButtonBorder = true;
            this.VerifyCodeBtn.Size = new System.Drawing.Size(100, 25);
            this.VerifyCodeBtn.TabIndex = 7;
            this.VerifyCodeBtn.Text = "获取验证码";
            this.VerifyCodeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VerifyCodeBtn.TextPadding = 0;
            this.VerifyCodeBtn.Click += new System.EventHandler(this.VerifyCodeBtn_Click);
            // 
            // imgInvite
            // 
            this.imgInvite.Image = global::v2rayN.Properties.Resources.img_invitecode;
            this.imgInvite.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_invitecode};
            this.imgInvite.Location = new System.Drawing.Point(20, 387);
            this.imgInvite.Name = "imgInvite";
            this.imgInvite.Size = new System.Drawing.Size(360, 48);
            this.imgInvite.TabIndex = 8;
            this.imgInvite.Text = "dSkinPictureBox1";
            // 
            // imgPasswd
            // 
            this.imgPasswd.Image = global::v2rayN.Properties.Resources.img_passwd_bg;
            this.imgPasswd.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_passwd_bg};
            this.imgPasswd.Location = new System.Drawing.Point(20, 311);
            this.imgPasswd.Name = "imgPasswd";
            this.imgPasswd.Size = new System.Drawing.Size(360, 48);
            this.imgPasswd.TabIndex = 8;
            this.imgPasswd.Text = "dSkinPictureBox1";
            // 
            // imgVerify
            // 
            this.imgVerify.Image = global::v2rayN.Properties.Resources.img_verifycode;
            this.imgVerify.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_verifycode};
            this.imgVerify.Location = new System.Drawing.Point(20, 239);
            this.imgVerify.Name = "imgVerify";
            this.imgVerify.Size = new System.Drawing.Size(360, 48);
            this.imgVerify.TabIndex = 8;
            this.imgVerify.Text = "dSkinPictureBox1";
            // 
            // imgAccount
            // 
            this.imgAccount.Image = global::v2rayN.Properties.Resources.img_account_bg;
            this.imgAccount.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_account_bg};
            this.imgAccount.Location = new System.Drawing.Point(20, 165);
            this.imgAccount.Name = "imgAccount";
            this.imgAccount.Size = new System.Drawing.Size(360, 48);
            this.imgAccount.TabIndex = 8;
            this.imgAccount.Text = "dSkinPictureBox1";
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.login_bg;
            this.CaptionHeight = 4;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.imgEye);
            this.Controls.Add(this.RegisterBtn);
            this.Controls.Add(this.VerifyTimer);
            this.Controls.Add(this.VerifyCodeText);
            this.Controls.Add(this.InviteCodeText);
            this.Controls.Add(this.PasswdText);
            this.Controls.Add(this.InputText);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.VerifyCodeBtn);
            this.Controls.Add(this.imgInvite);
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
            this.Name = "RegisterForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinTextBox InputText;
        private DSkin.Controls.DSkinTextBox PasswdText;
        private DSkin.Controls.DSkinTextBox VerifyCodeText;
        private DSkin.Controls.DSkinTextBox InviteCodeText;
        private DSkin.Controls.DSkinLabel VerifyTimer;
        private DSkin.Controls.DSkinButton RegisterBtn;
        private DSkin.Controls.DSkinButton VerifyCodeBtn;
        private DSkin.Controls.DSkinPictureBox imgAccount;
        private DSkin.Controls.DSkinPictureBox imgVerify;
        private DSkin.Controls.DSkinPictureBox imgPasswd;
        private DSkin.Controls.DSkinPictureBox imgInvite;
        private DSkin.Controls.DSkinPictureBox imgEye;
    }
}
