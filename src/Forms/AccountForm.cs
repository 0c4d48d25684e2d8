using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    /// <summary>
    /// Account tab hosted by a PanelForm: guest or signed-in state, class and VIP expiry, login and
    /// register for a guest, and rows for invite records, orders and the iOS guide. Rows are placed
    /// in code on load.
    /// </summary>
    public class AccountForm : BaseForm
    {
        private PanelForm m_Parent;
        private DSkin.Controls.DSkinPictureBox AccountMenu;
        private DSkin.Controls.DSkinPictureBox ShopMenu;
        private DSkin.Controls.DSkinPictureBox ConnectMenu;
        private DSkin.Controls.DSkinPictureBox SettingMenu;
        private DSkin.Controls.DSkinPictureBox DownloadMenu;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.Controls.DSkinPictureBox imgFace;
        private DSkin.Controls.DSkinLabel lbAccount;
        private DSkin.Controls.DSkinLabel lbClass;
        private DSkin.Controls.DSkinLabel lbExpire;
        private DSkin.Controls.DSkinButton btnLogin;
        private DSkin.Controls.DSkinButton btnRegister;
        private DSkin.Controls.DSkinButton btnGift;
        private DSkin.Controls.DSkinButton btnOrder;
        private DSkin.Controls.DSkinButton btnIOS;
        private System.ComponentModel.IContainer components = null;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }

        public AccountForm(PanelForm parent) : base()
        {
            InitializeComponent();
            m_Parent = parent;

            Load += new System.EventHandler(this.FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            lbTitle.Location = new Point((this.Width - lbTitle.Width) / 2, 10);

            int y = Utils.orgY;
            imgFace.Location = new Point(Utils.orgX, y);
            lbAccount.Location = new Point(imgFace.Location.X + imgFace.Width + Utils.orgX, y);
            lbClass.Location = new Point(lbAccount.Location.X, y + imgFace.Height / 3);
            lbExpire.Location = new Point(lbAccount.Location.X, y + imgFace.Height * 2 / 3);
            y += imgFace.Height + Utils.splitHeight;

            btnLogin.Location = new Point(Utils.orgX, y);
            btnRegister.Location = new Point(this.Width - Utils.orgX - btnRegister.Width, y);
            y += btnLogin.Height + Utils.splitHeight;

            btnGift.Location = new Point(0, y);
            y += btnGift.Height;
            btnOrder.Location = new Point(0, y);
            y += btnOrder.Height;
            btnIOS.Location = new Point(0, y);

            UpdateUI();
            StartDelayEvent(100);
        }

        public override void DelayEvent()
        {
            if (!this.IsDisposed)
            {
                UserInfoController.GetInstance().Update(OnUserEvent);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            EventObserver.GetInstance().Remove(OnUserEvent);
            base.OnClosed(e);
        }

        private void OnUserEvent(ResultType eResult, string strMsg)
        {
            if (!this.IsDisposed && eResult == ResultType.Succeed)
            {
                this.Invoke(new Action(UpdateUI));
            }
        }

        /// <summary>
        /// A guest gets login and register; a signed-in account shows its class and VIP expiry.
        /// </summary>
        private void UpdateUI()
        {
            UserInfo user = UserInfo.GetInstance();
            bool guest = user.logintype == UserInfo.Logintype.Auto;
            lbAccount.Text = guest ? "游客" : user.account;
            lbClass.Text = user.userclass > 0 ? "VIP会员" : "免费用户";
            lbExpire.Text = user.vipexpire.Length > 0 ? string.Format("VIP到期时间 {0}", user.vipexpire) : "未开通VIP";
            imgFace.Image = guest ? Resources.img_face_free : user.userclass > 0 ? Resources.img_face_vip : Resources.img_face_account;
            btnLogin.Visible = guest;
            btnRegister.Visible = guest;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.LoginForm);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.RegisterForm);
        }

        private void btnGift_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.GiftForm);
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.OrderForm);
        }

        private void btnIOS_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.IOSForm);
        }

        private void ShopMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.ShopForm);
            m_Parent.OnBack(this);
        }

        private void ConnectMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.MainForm);
            m_Parent.OnBack(this);
        }

        private void SettingMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.SettingForm);
            m_Parent.OnBack(this);
        }

        private void DownloadMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.DownloadForm);
            m_Parent.OnBack(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DSkin.Controls.DSkinButton RowButton(string name, string text, int tabIndex, EventHandler click)
        {
            DSkin.Controls.DSkinButton button = new DSkin.Controls.DSkinButton();
            button.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            button.ForeColor = System.Drawing.Color.White;
            button.Name = name;
            button.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            button.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            button.Size = new System.Drawing.Size(400, 55);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.AccountMenu = new DSkin.Controls.DSkinPictureBox();
            this.ShopMenu = new DSkin.Controls.DSkinPictureBox();
            this.ConnectMenu = new DSkin.Controls.DSkinPictureBox();
            this.SettingMenu = new DSkin.Controls.DSkinPictureBox();
            this.DownloadMenu = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.imgFace = new DSkin.Controls.DSkinPictureBox();
            this.lbAccount = new DSkin.Controls.DSkinLabel();
            this.lbClass = new DSkin.Controls.DSkinLabel();
            this.lbExpire = new DSkin.Controls.DSkinLabel();
            this.btnLogin = new DSkin.Controls.DSkinButton();
            this.btnRegister = new DSkin.Controls.DSkinButton();
            this.btnGift = RowButton("btnGift", "邀请记录", 14, this.btnGift_Click);
            this.btnOrder = RowButton("btnOrder", "我的订单", 15, this.btnOrder_Click);
            this.btnIOS = RowButton("btnIOS", "iOS 使用教程", 16, this.btnIOS_Click);
            this.SuspendLayout();
            this.AccountMenu.Image = global::v2rayN.Properties.Resources.main_btn_account2;
            this.AccountMenu.Location = new System.Drawing.Point(0, 576);
            this.AccountMenu.Name = "AccountMenu";
            this.AccountMenu.Size = new System.Drawing.Size(80, 64);
            this.AccountMenu.TabIndex = 3;
            this.ShopMenu.Image = global::v2rayN.Properties.Resources.main_btn_shop;
            this.ShopMenu.Location = new System.Drawing.Point(80, 576);
            this.ShopMenu.Name = "ShopMenu";
            this.ShopMenu.Size = new System.Drawing.Size(80, 64);
            this.ShopMenu.TabIndex = 4;
            this.ShopMenu.Click += new System.EventHandler(this.ShopMenu_Click);
            this.ConnectMenu.Image = global::v2rayN.Properties.Resources.main_btn_connect;
            this.ConnectMenu.Location = new System.Drawing.Point(160, 576);
            this.ConnectMenu.Name = "ConnectMenu";
            this.ConnectMenu.Size = new System.Drawing.Size(80, 64);
            this.ConnectMenu.TabIndex = 5;
            this.ConnectMenu.Click += new System.EventHandler(this.ConnectMenu_Click);
            this.SettingMenu.Image = global::v2rayN.Properties.Resources.main_btn_setting;
            this.SettingMenu.Location = new System.Drawing.Point(240, 576);
            this.SettingMenu.Name = "SettingMenu";
            this.SettingMenu.Size = new System.Drawing.Size(80, 64);
            this.SettingMenu.TabIndex = 6;
            this.SettingMenu.Click += new System.EventHandler(this.SettingMenu_Click);
            this.DownloadMenu.Image = global::v2rayN.Properties.Resources.main_btn_download;
            this.DownloadMenu.Location = new System.Drawing.Point(320, 576);
            this.DownloadMenu.Name = "DownloadMenu";
            this.DownloadMenu.Size = new System.Drawing.Size(80, 64);
            this.DownloadMenu.TabIndex = 7;
            this.DownloadMenu.Click += new System.EventHandler(this.DownloadMenu_Click);
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(44, 24);
            this.lbTitle.TabIndex = 8;
            this.lbTitle.Text = "账 号";
            this.imgFace.Name = "imgFace";
            this.imgFace.Size = new System.Drawing.Size(80, 80);
            this.imgFace.TabIndex = 9;
            this.lbAccount.AutoSize = true;
            this.lbAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAccount.ForeColor = System.Drawing.Color.White;
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.TabIndex = 10;
            this.lbClass.AutoSize = true;
            this.lbClass.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClass.ForeColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this.lbClass.Name = "lbClass";
            this.lbClass.TabIndex = 11;
            this.lbExpire.AutoSize = true;
            this.lbExpire.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExpire.ForeColor = System.Drawing.Color.Gray;
            this.lbExpire.Name = "lbExpire";
            this.lbExpire.TabIndex = 12;
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormalImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.btnLogin.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.btnLogin.Size = new System.Drawing.Size(170, 50);
            this.btnLogin.TabIndex = 12;
            this.btnLogin.Text = "登 录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnRegister.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = global::v2rayN.Properties.Resources.app_btn_s1;
            this.btnRegister.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.btnRegister.Size = new System.Drawing.Size(170, 50);
            this.btnRegister.TabIndex = 13;
            this.btnRegister.Text = "注 册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.btnIOS);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.btnGift);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lbExpire);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.lbAccount);
            this.Controls.Add(this.imgFace);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.DownloadMenu);
            this.Controls.Add(this.SettingMenu);
            this.Controls.Add(this.ConnectMenu);
            this.Controls.Add(this.ShopMenu);
            this.Controls.Add(this.AccountMenu);
            this.DoubleClickMaximized = false;
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "AccountForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
