/*
 * Builds the settings screen shown inside a PanelForm: global proxy and start-at-boot switches,
 * the local SOCKS5 port, an about row, the version and a logout button. FormLoad stacks the rows
 * from the Utils origin and syncs each switch image with the state it reflects. Click handlers
 * write to the ConInfo, UserInfo and PanelController singletons and then refresh the matching
 * control. Menu clicks ask the parent to show another form and then pass this one to OnBack.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Google.Protobuf;
using v2rayN.Handler;
using v2rayN.Mode;
using v2rayN.Properties;
using v2rayN.Controller;

namespace v2rayN.Forms
{
    /// <summary>
    /// Holds no settings of its own; every value shown is read back from the shared singletons.
    /// </summary>
    public class SettingForm : BaseForm
    {
        /// <summary>
        /// The host panel, used for tab switching, dialogs, logout and the tray menu refresh; it is
        /// set once in the constructor.
        /// </summary>
        private PanelForm m_Parent;
        private DSkin.Controls.DSkinPictureBox AccountMenu;
        private DSkin.Controls.DSkinPictureBox ShopMenu;
        private DSkin.Controls.DSkinPictureBox ConnectMenu;
        private DSkin.Controls.DSkinPictureBox SettingMenu;
        private DSkin.Controls.DSkinPictureBox DownloadMenu;
        private DSkin.Controls.DSkinLabel lbSetting;
        private DSkin.Controls.DSkinPictureBox imgSelect1;
        private DSkin.Controls.DSkinPictureBox imgSelect2;
        private DSkin.Controls.DSkinButton btnPort;
        private DSkin.Controls.DSkinLabel lbGlobalProxy;
        private DSkin.Controls.DSkinLabel lbAutoStart;
        private DSkin.Controls.DSkinLabel lbPort;
        private DSkin.Controls.DSkinButton btnLogout;
        private DSkin.Controls.DSkinButton btnGlobalProxy;
        private DSkin.Controls.DSkinButton btnAutoStart;
        private DSkin.Controls.DSkinLabel txtPort;
        private DSkin.Controls.DSkinLabel lbAbout;
        private DSkin.Controls.DSkinPictureBox imgAboutNext;
        private DSkin.Controls.DSkinButton btnAbout;
        private DSkin.Controls.DSkinPictureBox imgPortNext;
        private DSkin.Controls.DSkinPictureBox imgSelect3;
        private DSkin.Controls.DSkinLabel lbVersion;
        private DSkin.Controls.DSkinLabel txtVersion;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the window and its children bottom-to-top in one
        /// double-buffered pass, which reduces flicker from the many overlapping skinned controls.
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

        /// <summary>
        /// InitializeComponent must run first, because FormLoad lays out and fills the controls it
        /// creates.
        /// </summary>
        public SettingForm(PanelForm parent) : base()
        {
            InitializeComponent();
            m_Parent = parent;

            Load += new System.EventHandler(this.FormLoad);
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            // Every tab switch shows the target form first and only then hands this form to
            // OnBack.
            m_Parent.ShowForm(FormType.MainForm);
            m_Parent.OnBack(this);
        }

        private void AccountMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.AccountForm);
            m_Parent.OnBack(this);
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

        private void DownloadMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.DownloadForm);
            m_Parent.OnBack(this);
        }

        /// <summary>
        /// Overwrites the designer positions with a single vertical stack. Each row is a 55-pixel
        /// background image, and its label and switch are centred inside it with integer division.
        /// For example, (55 - 21) / 2 = 17 pixels down for a 21-pixel label.
        /// </summary>
        public void FormLoad(object sender, EventArgs e)
        {
            txtPort.Text = string.Format("{0}", ConInfo.GetInstance().socks5_port);

            // Centres the title; with a width of 400 and a title 44 wide, x = 178.
            int x = (this.Width - lbSetting.Width) / 2;
            int y = 10;
            lbSetting.Location = new Point(x, y);

            x = Utils.orgX;
            y = Utils.orgY;
            imgSelect1.Location = new Point(0, y);

            y = Utils.orgY + (imgSelect1.Height - lbGlobalProxy.Height) / 2;
            lbGlobalProxy.Location = new Point(Utils.orgX, y);

            // The global proxy switch is right-aligned against Utils.selectWidth, while the rows
            // below use the form width.
            x = Utils.selectWidth - btnGlobalProxy.Width - Utils.orgX;
            y = Utils.orgY + (imgSelect1.Height - btnGlobalProxy.Height) / 2;
            btnGlobalProxy.Location = new Point(x, y);

            y = Utils.orgY + (imgSelect1.Height);
            imgSelect2.Location = new Point(0, y);

            lbAutoStart.Location = new Point(Utils.orgX, y + (imgSelect2.Height - lbAutoStart.Height) / 2);
            x = (this.Width - Utils.orgX - btnAutoStart.Width);
            btnAutoStart.Location = new Point(x, y + (imgSelect2.Height - btnAutoStart.Height) / 2);

            y += imgSelect2.Height;

            btnPort.Location = new Point(0, y);
            lbPort.Location = new Point(Utils.orgX, y + (btnPort.Height - lbPort.Height) / 2);
            x = (this.Width - Utils.orgX - imgPortNext.Width);
            imgPortNext.Location = new Point(x, y + (btnPort.Height - imgPortNext.Height) / 2);
            // Puts the port text flush left of the arrow, so it depends on imgPortNext having been
            // placed first.
            txtPort.Location = new Point(imgPortNext.Location.X - txtPort.Width, y + (btnPort.Height - txtPort.Height) / 2);
            y += btnPort.Height;


            // Leaves a gap of orgX pixels between the port row and the about row.
            y += Utils.orgX;
            btnAbout.Location = new Point(0, y);
            lbAbout.Location = new Point(Utils.orgX, y + (btnAbout.Height - lbAbout.Height) / 2);
            x = (this.Width - Utils.orgX - imgAboutNext.Width);
            y = btnAbout.Location.Y + (btnAbout.Height - imgAboutNext.Height) / 2;
            imgAboutNext.Location = new Point(x, y);

            txtVersion.Text = "1.0.6";

            // y was reused for the arrow, so it is recomputed from the about button's bottom edge.
            y = btnAbout.Location.Y + btnAbout.Height;
            imgSelect3.Location = new Point(0, y);

            y = imgSelect3.Location.Y + (imgSelect3.Height - lbVersion.Height) / 2;
            lbVersion.Location = new Point(Utils.orgX, y);
            x = (this.Width - Utils.orgX - txtVersion.Width);
            txtVersion.Location = new Point(x, y);

            SetGlobalProxy();
            SetAutoRun();


            // The logout button is shown only when logintype is above zero.
            if (UserInfo.GetInstance().logintype > 0)
            {
                btnLogout.Visible = true;
            }
            else
            {
                btnLogout.Visible = false;
            }

        }

        /// <summary>
        /// Returns early if the form is already disposed; otherwise it asks UserInfoController to
        /// refresh with a null argument.
        /// </summary>
        public override void DelayEvent()
        {

            if (this.IsDisposed)
            {
                return;
            }

            UserInfoController.GetInstance().Update(null);
        }

        /// <summary>
        /// Flips the stored flag before redrawing. If v2ray is running, the system proxy is applied
        /// again so the new mode takes effect. The parent's menu is updated last so it matches the
        /// form.
        /// </summary>
        private void btnGlobalProxy_Click(object sender, EventArgs e)
        {
            ConInfo.GetInstance().SetProxy(!ConInfo.GetInstance().globalproxy);
            SetGlobalProxy();
            if (PanelController.GetInstance().IsStartV2ray())
            {
                PanelController.GetInstance().ChangeSysAgent(true);
            }

            m_Parent.UpdateGlobalProxyMenu();
        }

        /// <summary>
        /// switch1 means off and switch2 means on. Both normal and hover images are set so hovering
        /// never shows the other state.
        /// </summary>
        private void SetGlobalProxy()
        {
            if (!ConInfo.GetInstance().globalproxy)
            {
                btnGlobalProxy.NormalImage = Resources.btn_switch1;
                btnGlobalProxy.HoverImage = Resources.btn_switch1;
            }
            else
            {
                btnGlobalProxy.NormalImage = Resources.btn_switch2;
                btnGlobalProxy.HoverImage = Resources.btn_switch2;
            }
        }

        /// <summary>
        /// The image is rebuilt from Utils.IsAutoRun after the write, so it shows what IsAutoRun
        /// reports rather than the value requested.
        /// </summary>
        private void btnAutoStart_Click(object sender, EventArgs e)
        {
            Utils.SetAutoRun(!Utils.IsAutoRun());

            SetAutoRun();
        }
        private void SetAutoRun()
        {
            if (Utils.IsAutoRun())
            {
                btnAutoStart.NormalImage = Resources.btn_switch2;
                btnAutoStart.HoverImage = Resources.btn_switch2;
            }
            else
            {
                btnAutoStart.NormalImage = Resources.btn_switch1;
                btnAutoStart.HoverImage = Resources.btn_switch1;
            }
        }

        /// <summary>
        /// Stops v2ray before clearing the user state. The parent drops all its forms before
        /// showing the loading screen, so this form is not kept.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (PanelController.GetInstance().IsStartV2ray())
            {
                PanelController.GetInstance().StopV2ray();
            }
            UserInfo.GetInstance().Reset();

            m_Parent.RemoveAll();
            m_Parent.ShowForm(FormType.LoadingForm);
        }

        /// <summary>
        /// Opens the configured website in the browser, while the arrow next to it opens AboutForm
        /// instead.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_websiteurl);
        }


        /// <summary>
        /// The row, its text and its arrow all open the same port prompt with the same callback.
        /// </summary>
        private void btnPort_Click(object sender, EventArgs e)
        {
            EditBoxForm.ShowDialog(m_Parent, "请填入端口号(1-65535)", OnSetPortHandle);
        }

        /// <summary>
        /// Receives the dialog result and the entered text. "8080" is saved, while "0", "70000" or
        /// "abc" change nothing.
        /// </summary>
        void OnSetPortHandle(ResultType type, string msg)
        {
            if (type == ResultType.Succeed)
            {
                // A cancelled dialog, empty input or anything but a port of 1-65535 leaves the
                // port unchanged. The value is saved before the label is refreshed.
                int port;
                if (int.TryParse(msg, out port) && port >= 1 && port <= 65535)
                {
                    ConInfo.GetInstance().socks5_port = port;
                    ConInfo.GetInstance().Save();

                    // Reads the port back from ConInfo, so the label shows the stored value.
                    txtPort.Text = string.Format("{0}", ConInfo.GetInstance().socks5_port);
                }
            }
        }

        private void txtPort_Click(object sender, EventArgs e)
        {
            EditBoxForm.ShowDialog(m_Parent, "请填入端口号(1-65535)", OnSetPortHandle);
        }

        private void imgPortNext_Click(object sender, EventArgs e)
        {
            EditBoxForm.ShowDialog(m_Parent, "请填入端口号(1-65535)", OnSetPortHandle);
        }

        private void imgAboutNext_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.AboutForm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions set here are replaced in FormLoad, and txtPort's placeholder text is
        /// replaced with the port. SettingMenu gets no Click handler, so clicking the current tab
        /// does nothing. Controls added earlier sit higher in the z-order, so labels and switches
        /// are drawn above the row images added after them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.AccountMenu = new DSkin.Controls.DSkinPictureBox();
            this.ShopMenu = new DSkin.Controls.DSkinPictureBox();
            this.ConnectMenu = new DSkin.Controls.DSkinPictureBox();
            this.SettingMenu = new DSkin.Controls.DSkinPictureBox();
            this.DownloadMenu = new DSkin.Controls.DSkinPictureBox();
            this.lbSetting = new DSkin.Controls.DSkinLabel();
            this.imgSelect1 = new DSkin.Controls.DSkinPictureBox();
            this.imgSelect2 = new DSkin.Controls.DSkinPictureBox();
            this.btnPort = new DSkin.Controls.DSkinButton();
            this.lbGlobalProxy = new DSkin.Controls.DSkinLabel();
            this.lbAutoStart = new DSkin.Controls.DSkinLabel();
            this.lbPort = new DSkin.Controls.DSkinLabel();
            this.btnLogout = new DSkin.Controls.DSkinButton();
            this.btnGlobalProxy = new DSkin.Controls.DSkinButton();
            this.btnAutoStart = new DSkin.Controls.DSkinButton();
            this.txtPort = new DSkin.Controls.DSkinLabel();
            this.lbAbout = new DSkin.Controls.DSkinLabel();
            this.imgAboutNext = new DSkin.Controls.DSkinPictureBox();
            this.btnAbout = new DSkin.Controls.DSkinButton();
            this.imgPortNext = new DSkin.Controls.DSkinPictureBox();
            this.imgSelect3 = new DSkin.Controls.DSkinPictureBox();
            this.lbVersion = new DSkin.Controls.DSkinLabel();
            this.txtVersion = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            // 
            // AccountMenu
            // 
            this.AccountMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.AccountMenu.Image = global::v2rayN.Properties.Resources.main_btn_account;
            this.AccountMenu.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.main_btn_account};
            this.AccountMenu.Location = new System.Drawing.Point(0, 576);
            this.AccountMenu.Name = "AccountMenu";
            this.AccountMenu.Size = new System.Drawing.Size(80, 64);
            this.AccountMenu.TabIndex = 3;
            this.AccountMenu.Text = "dSkinPictureBox1";
            this.AccountMenu.Click += new System.EventHandler(this.AccountMenu_Click);
            // 
            // ShopMenu
            // 
            this.ShopMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.ShopMenu.Image = global::v2rayN.Properties.Resources.main_btn_shop;
            this.ShopMenu.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.main_btn_shop};
            this.ShopMenu.Location = new System.Drawing.Point(80, 576);
            this.ShopMenu.Name = "ShopMenu";
            this.ShopMenu.Size = new System.Drawing.Size(80, 64);
            this.ShopMenu.TabIndex = 4;
            this.ShopMenu.Text = "dSkinPictureBox2";
            this.ShopMenu.Click += new System.EventHandler(this.ShopMenu_Click);
            // 
            // ConnectMenu
            // 
            this.ConnectMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.ConnectMenu.Image = global::v2rayN.Properties.Resources.main_btn_connect;
            this.ConnectMenu.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.main_btn_connect};
            this.ConnectMenu.Location = new System.Drawing.Point(160, 576);
            this.ConnectMenu.Name = "ConnectMenu";
            this.ConnectMenu.Size = new System.Drawing.Size(80, 64);
            this.ConnectMenu.TabIndex = 5;
            this.ConnectMenu.Text = "dSkinPictureBox3";
            this.ConnectMenu.Click += new System.EventHandler(this.ConnectMenu_Click);
            // 
            // SettingMenu
            // 
            this.SettingMenu.Image = global::v2rayN.Properties.Resources.main_btn_setting2;
            this.SettingMenu.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.main_btn_setting2};
            this.SettingMenu.Location = new System.Drawing.Point(240, 576);
            this.SettingMenu.Name = "SettingMenu";
            this.SettingMenu.Size = new System.Drawing.Size(80, 64);
            this.SettingMenu.TabIndex = 6;
            this.SettingMenu.Text = "dSkinPictureBox4";
            // 
            // DownloadMenu
            // 
            this.DownloadMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.DownloadMenu.Image = global::v2rayN.Properties.Resources.main_btn_download;
            this.DownloadMenu.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.main_btn_download};
            this.DownloadMenu.Location = new System.Drawing.Point(320, 576);
            this.DownloadMenu.Name = "DownloadMenu";
            this.DownloadMenu.Size = new System.Drawing.Size(80, 64);
            this.DownloadMenu.TabIndex = 7;
            this.DownloadMenu.Text = "dSkinPictureBox5";
            this.DownloadMenu.Click += new System.EventHandler(this.DownloadMenu_Click);
            // 
            // lbSetting
            // 
            this.lbSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSetting.ForeColor = System.Drawing.Color.White;
            this.lbSetting.Location = new System.Drawing.Point(150, 11);
            this.lbSetting.Name = "lbSetting";
            this.lbSetting.Size = new System.Drawing.Size(44, 24);
            this.lbSetting.TabIndex = 8;
            this.lbSetting.Text = "设 置";
            // 
            // imgSelect1
            // 
            this.imgSelect1.Image = global::v2rayN.Properties.Resources.img_select_bk;
            this.imgSelect1.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.img_select_bk};
            this.imgSelect1.Location = new System.Drawing.Point(0, 45);
            this.imgSelect1.Name = "imgSelect1";
            this.imgSelect1.Size = new System.Drawing.Size(400, 55);
            this.imgSelect1.TabIndex = 9;
            this.imgSelect1.Text = "dSkinPictureBox1";
            // 
            // imgSelect2
            // 
            this.imgSelect2.Image = global::v2rayN.Properties.Resources.img_select_bk2;
            this.imgSelect2.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.img_select_bk2};
            this.imgSelect2.Location = new System.Drawing.Point(0, 106);
            this.imgSelect2.Name = "imgSelect2";
            this.imgSelect2.Size = new System.Drawing.Size(400, 55);
            this.imgSelect2.TabIndex = 9;
            this.imgSelect2.Text = "dSkinPictureBox1";
            // 
            // btnPort
            // 
            this.btnPort.ButtonBorderWidth = 1;
            this.btnPort.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPort.HoverColor = System.Drawing.Color.Empty;
            this.btnPort.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnPort.Location = new System.Drawing.Point(7, 176);
            this.btnPort.Name = "btnPort";
            this.btnPort.NormalImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnPort.PressColor = System.Drawing.Color.Empty;
            this.btnPort.PressedImage = null;
            this.btnPort.Radius = 10;
            this.btnPort.ShowButtonBorder = true;
            this.btnPort.Size = new System.Drawing.Size(400, 55);
            this.btnPort.TabIndex = 9;
            this.btnPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPort.TextPadding = 0;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // lbGlobalProxy
            // 
            this.lbGlobalProxy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lbGlobalProxy.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGlobalProxy.ForeColor = System.Drawing.Color.White;
            this.lbGlobalProxy.Location = new System.Drawing.Point(17, 62);
            this.lbGlobalProxy.Name = "lbGlobalProxy";
            this.lbGlobalProxy.Size = new System.Drawing.Size(63, 21);
            this.lbGlobalProxy.TabIndex = 10;
            this.lbGlobalProxy.Text = "全局代理";
            // 
            // lbAutoStart
            // 
            this.lbAutoStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lbAutoStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAutoStart.ForeColor = System.Drawing.Color.White;
            this.lbAutoStart.Location = new System.Drawing.Point(17, 128);
            this.lbAutoStart.Name = "lbAutoStart";
            this.lbAutoStart.Size = new System.Drawing.Size(63, 21);
            this.lbAutoStart.TabIndex = 10;
            this.lbAutoStart.Text = "开机启动";
            // 
            // lbPort
            // 
            this.lbPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lbPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(17, 189);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(63, 21);
            this.lbPort.TabIndex = 10;
            this.lbPort.Text = "代理端口";
            // 
            // btnLogout
            // 
            this.btnLogout.ButtonBorderWidth = 1;
            this.btnLogout.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLogout.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogout.HoverColor = System.Drawing.Color.Empty;
            this.btnLogout.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnLogout.Location = new System.Drawing.Point(20, 492);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnLogout.PressColor = System.Drawing.Color.Empty;
            this.btnLogout.PressedImage = global::v2rayN.Properties.Resources.app_btn2;
            this.btnLogout.Radius = 10;
            this.btnLogout.ShowButtonBorder = true;
            this.btnLogout.Size = new System.Drawing.Size(360, 50);
            this.btnLogout.TabIndex = 11;
            this.btnLogout.Text = "退出登录";
            this.btnLogout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLogout.TextPadding = 0;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnGlobalProxy
            // 
            this.btnGlobalProxy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.btnGlobalProxy.ButtonBorderWidth = 1;
            this.btnGlobalProxy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGlobalProxy.HoverColor = System.Drawing.Color.Empty;
            this.btnGlobalProxy.HoverImage = global::v2rayN.Properties.Resources.btn_switch2;
            this.btnGlobalProxy.Location = new System.Drawing.Point(320, 52);
            this.btnGlobalProxy.Name = "btnGlobalProxy";
            this.btnGlobalProxy.NormalImage = global::v2rayN.Properties.Resources.btn_switch2;
            this.btnGlobalProxy.PressColor = System.Drawing.Color.Empty;
            this.btnGlobalProxy.PressedImage = null;
            this.btnGlobalProxy.Radius = 10;
            this.btnGlobalProxy.ShowButtonBorder = true;
            this.btnGlobalProxy.Size = new System.Drawing.Size(46, 27);
            this.btnGlobalProxy.TabIndex = 12;
            this.btnGlobalProxy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGlobalProxy.TextPadding = 0;
            this.btnGlobalProxy.Click += new System.EventHandler(this.btnGlobalProxy_Click);
            // 
            // btnAutoStart
            // 
            this.btnAutoStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.btnAutoStart.ButtonBorderWidth = 1;
            this.btnAutoStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoStart.HoverColor = System.Drawing.Color.Empty;
            this.btnAutoStart.HoverImage = global::v2rayN.Properties.Resources.btn_switch2;
            this.btnAutoStart.Location = new System.Drawing.Point(323, 118);
            this.btnAutoStart.Name = "btnAutoStart";
            this.btnAutoStart.NormalImage = global::v2rayN.Properties.Resources.btn_switch2;
            this.btnAutoStart.PressColor = System.Drawing.Color.Empty;
            this.btnAutoStart.PressedImage = null;
            this.btnAutoStart.Radius = 10;
            this.btnAutoStart.ShowButtonBorder = true;
            this.btnAutoStart.Size = new System.Drawing.Size(46, 27);
            this.btnAutoStart.TabIndex = 12;
            this.btnAutoStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAutoStart.TextPadding = 0;
            this.btnAutoStart.Click += new System.EventHandler(this.btnAutoStart_Click);
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPort.ForeColor = System.Drawing.Color.White;
            this.txtPort.Location = new System.Drawing.Point(311, 189);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(63, 21);
            this.txtPort.TabIndex = 10;
            this.txtPort.Text = "代理端口";
            this.txtPort.Click += new System.EventHandler(this.txtPort_Click);
            // 
            // lbAbout
            // 
            this.lbAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lbAbout.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAbout.ForeColor = System.Drawing.Color.White;
            this.lbAbout.Location = new System.Drawing.Point(20, 261);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(63, 21);
            this.lbAbout.TabIndex = 10;
            this.lbAbout.Text = "关于我们";
            // 
            // imgAboutNext
            // 
            this.imgAboutNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgAboutNext.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgAboutNext.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.app_btn_next};
            this.imgAboutNext.Location = new System.Drawing.Point(361, 261);
            this.imgAboutNext.Name = "imgAboutNext";
            this.imgAboutNext.Size = new System.Drawing.Size(19, 24);
            this.imgAboutNext.TabIndex = 13;
            this.imgAboutNext.Text = "dSkinPictureBox2";
            this.imgAboutNext.Click += new System.EventHandler(this.imgAboutNext_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.ButtonBorderWidth = 1;
            this.btnAbout.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAbout.HoverColor = System.Drawing.Color.Empty;
            this.btnAbout.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnAbout.Location = new System.Drawing.Point(7, 248);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnAbout.PressColor = System.Drawing.Color.Empty;
            this.btnAbout.PressedImage = null;
            this.btnAbout.Radius = 10;
            this.btnAbout.ShowButtonBorder = true;
            this.btnAbout.Size = new System.Drawing.Size(400, 55);
            this.btnAbout.TabIndex = 14;
            this.btnAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAbout.TextPadding = 0;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // imgPortNext
            // 
            this.imgPortNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgPortNext.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgPortNext.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.app_btn_next};
            this.imgPortNext.Location = new System.Drawing.Point(374, 186);
            this.imgPortNext.Name = "imgPortNext";
            this.imgPortNext.Size = new System.Drawing.Size(19, 24);
            this.imgPortNext.TabIndex = 13;
            this.imgPortNext.Text = "dSkinPictureBox2";
            this.imgPortNext.Click += new System.EventHandler(this.imgPortNext_Click);
            // 
            // imgSelect3
            // 
            this.imgSelect3.Image = global::v2rayN.Properties.Resources.img_select_bk2;
            this.imgSelect3.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.img_select_bk2};
            this.imgSelect3.Location = new System.Drawing.Point(7, 309);
            this.imgSelect3.Name = "imgSelect3";
            this.imgSelect3.Size = new System.Drawing.Size(400, 55);
            this.imgSelect3.TabIndex = 14;
            // 
            // lbVersion
            // 
            this.lbVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lbVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVersion.ForeColor = System.Drawing.Color.White;
            this.lbVersion.Location = new System.Drawing.Point(20, 322);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(48, 21);
            this.lbVersion.TabIndex = 10;
            this.lbVersion.Text = "版本号";
            // 
            // txtVersion
            // 
            this.txtVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txtVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtVersion.ForeColor = System.Drawing.Color.White;
            this.txtVersion.Location = new System.Drawing.Point(332, 322);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(48, 21);
            this.txtVersion.TabIndex = 10;
            this.txtVersion.Text = "版本号";
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.imgPortNext);
            this.Controls.Add(this.imgAboutNext);
            this.Controls.Add(this.btnAutoStart);
            this.Controls.Add(this.imgSelect3);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnGlobalProxy);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.lbAutoStart);
            this.Controls.Add(this.lbGlobalProxy);
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.imgSelect2);
            this.Controls.Add(this.imgSelect1);
            this.Controls.Add(this.lbSetting);
            this.Controls.Add(this.DownloadMenu);
            this.Controls.Add(this.SettingMenu);
            this.Controls.Add(this.ConnectMenu);
            this.Controls.Add(this.ShopMenu);
            this.Controls.Add(this.AccountMenu);
            this.DoubleClickMaximized = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
