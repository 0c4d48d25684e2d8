/*
 * Drives the connection page: it reflects MainController's state and the user's selected server,
 * and it starts or stops the connection. FormLoad places the controls, calls UpdateUI, then starts
 * a delayed event whose DelayEvent asks the parent for its update dialog. Connect clicks,
 * RestartServer and Stop go through MainController and redraw with UpdateUI; Start results come
 * back in OnConnectEvent, which redraws again and shows any failure. The header buttons and the
 * bottom tabs all go through the parent's ShowForm, and tab clicks also pass this page to OnBack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    /// <summary>
    /// Connect tab hosted by a PanelForm: the connect button and its state, the selected area and
    /// route, notices and share, and the tab row. Rows are placed in code on load.
    /// </summary>
    public class MainForm : BaseForm
    {
        private PanelForm m_Parent;
        private DSkin.Controls.DSkinPictureBox AccountMenu;
        private DSkin.Controls.DSkinPictureBox ShopMenu;
        /// <summary>
        /// No Click handler is attached to this tab, so clicking it does nothing.
        /// </summary>
        private DSkin.Controls.DSkinPictureBox ConnectMenu;
        private DSkin.Controls.DSkinPictureBox SettingMenu;
        private DSkin.Controls.DSkinPictureBox DownloadMenu;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.Controls.DSkinPictureBox NoticeBtn;
        private DSkin.Controls.DSkinPictureBox ShareBtn;
        private DSkin.Controls.DSkinButton btnConnect;
        private DSkin.Controls.DSkinLabel lbState;
        private DSkin.Controls.DSkinButton btnArea;
        private DSkin.Controls.DSkinLabel lbArea;
        private DSkin.Controls.DSkinLabel lbRoute;
        private DSkin.Controls.DSkinPictureBox imgAreaNext;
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

        public MainForm(PanelForm parent) : base()
        {
            InitializeComponent();
            m_Parent = parent;

            Load += new System.EventHandler(this.FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // The title, notice and share buttons share a header row at y 10; with a form 400
            // wide, the 44-wide title lands at x 178.
            int x = (this.Width - lbTitle.Width) / 2;
            lbTitle.Location = new Point(x, 10);
            NoticeBtn.Location = new Point(Utils.orgX, 10);
            ShareBtn.Location = new Point(this.Width - Utils.orgX - ShareBtn.Width, 10);

            // The connect button and the state label are stacked and centred below the header,
            // with doubled split gaps above the button and below the state.
            int y = Utils.orgY + Utils.splitHeight * 2;
            btnConnect.Location = new Point((this.Width - btnConnect.Width) / 2, y);
            y += btnConnect.Height + Utils.splitHeight;
            lbState.Location = new Point((this.Width - lbState.Width) / 2, y);
            y += lbState.Height + Utils.splitHeight * 2;

            // The area row spans the full width from x 0; lbArea sits at the left margin and the
            // arrow at the right margin, both centred in the 55-high row.
            btnArea.Location = new Point(0, y);
            lbArea.Location = new Point(Utils.orgX, y + (btnArea.Height - lbArea.Height) / 2);
            x = this.Width - Utils.orgX - imgAreaNext.Width;
            imgAreaNext.Location = new Point(x, y + (btnArea.Height - imgAreaNext.Height) / 2);
            // lbRoute is right-aligned against the arrow by its own width; for example, an arrow
            // at x 361 and a route 60 wide give x 301.
            lbRoute.Location = new Point(x - lbRoute.Width, y + (btnArea.Height - lbRoute.Height) / 2);

            UpdateUI();

            // The update dialog needs the panel's window, so it is asked for after the page shows.
            StartDelayEvent(500);
        }

        public override void DelayEvent()
        {
            // Skips the dialog if this page has been disposed in the meantime or the parent has no
            // window handle yet.
            if (!this.IsDisposed && m_Parent.IsHandleCreated)
            {
                m_Parent.ShowUpdateDialog();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            EventObserver.GetInstance().Remove(OnConnectEvent);
            base.OnClosed(e);
        }

        /// <summary>
        /// Redraws the connect button, the state and the selected area and route.
        /// </summary>
        public void UpdateUI()
        {
            // Three states map to three button images and status texts; any state other than
            // Running or Starting shows the not-connected look.
            State state = MainController.GetInstance().GetState();
            if (state == State.Running)
            {
                btnConnect.NormalImage = Resources.btn_connect3;
                lbState.Text = "已连接";
            }
            else if (state == State.Starting)
            {
                btnConnect.NormalImage = Resources.btn_connect2;
                lbState.Text = "正在连接";
            }
            else
            {
                btnConnect.NormalImage = Resources.btn_connect1;
                lbState.Text = "未连接";
            }
            // Hover uses the same image so the pointer doesn't change the button's look;
            // Invalidate makes the new image draw.
            btnConnect.HoverImage = btnConnect.NormalImage;
            btnConnect.Invalidate();
            // lbState is recentred because its AutoSize width follows the text.
            lbState.Location = new Point((this.Width - lbState.Width) / 2, lbState.Location.Y);

            // With selectindex at or beyond the server count, the area labels keep their previous
            // text; on a first load that is the designer's lbArea text and an empty route.
            if (UserInfo.GetInstance().selectindex < ServerInfo.GetInstance().Count())
            {
                ServerItemInfo item = ServerInfo.GetInstance().GetItem(UserInfo.GetInstance().selectindex);
                lbArea.Text = item.areaname;
                lbRoute.Text = item.name;
                // The route is realigned because its AutoSize width changed with the new server
                // name.
                lbRoute.Location = new Point(imgAreaNext.Location.X - lbRoute.Width, lbRoute.Location.Y);
            }
        }

        /// <summary>
        /// Connects again on the selected route.
        /// </summary>
        public void RestartServer()
        {
            // UpdateUI runs straight after Start to show the state the controller reports at once;
            // OnConnectEvent redraws again when the result arrives.
            MainController.GetInstance().Start(OnConnectEvent);
            UpdateUI();
        }

        public void Stop()
        {
            MainController.GetInstance().Stop();
            UpdateUI();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Only Stop and Running act; a click while Starting does nothing.
            State state = MainController.GetInstance().GetState();
            if (state == State.Stop)
            {
                MainController.GetInstance().Start(OnConnectEvent);
                UpdateUI();
            }
            else if (state == State.Running)
            {
                Stop();
            }
        }

        private void OnConnectEvent(ResultType eResult, string strMsg)
        {
            if (!this.IsDisposed)
            {
                // Invoke brings the redraw and the message onto the form's thread; the state is
                // redrawn on success and failure alike, and only a failure shows strMsg.
                this.Invoke(new Action(() =>
                {
                    UpdateUI();
                    if (eResult != ResultType.Succeed)
                    {
                        ShowMessage(m_Parent, strMsg);
                    }
                }));
            }
        }

        private void btnArea_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.AreaForm);
        }

        private void NoticeBtn_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.NoticeForm);
        }

        private void ShareBtn_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.ShareForm);
        }

        private void AccountMenu_Click(object sender, EventArgs e)
        {
            // Each tab shows its page first and then hands this page to the parent's OnBack.
            m_Parent.ShowForm(FormType.AccountForm);
            m_Parent.OnBack(this);
        }

        private void ShopMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.ShopForm);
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

        private void InitializeComponent()
        {
            this.AccountMenu = new DSkin.Controls.DSkinPictureBox();
            this.ShopMenu = new DSkin.Controls.DSkinPictureBox();
            this.ConnectMenu = new DSkin.Controls.DSkinPictureBox();
            this.SettingMenu = new DSkin.Controls.DSkinPictureBox();
            this.DownloadMenu = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.NoticeBtn = new DSkin.Controls.DSkinPictureBox();
            this.ShareBtn = new DSkin.Controls.DSkinPictureBox();
            this.btnConnect = new DSkin.Controls.DSkinButton();
            this.lbState = new DSkin.Controls.DSkinLabel();
            this.btnArea = new DSkin.Controls.DSkinButton();
            this.lbArea = new DSkin.Controls.DSkinLabel();
            this.lbRoute = new DSkin.Controls.DSkinLabel();
            this.imgAreaNext = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            this.AccountMenu.Image = global::v2rayN.Properties.Resources.main_btn_account;
            this.AccountMenu.Location = new System.Drawing.Point(0, 576);
            this.AccountMenu.Name = "AccountMenu";
            this.AccountMenu.Size = new System.Drawing.Size(80, 64);
            this.AccountMenu.TabIndex = 3;
            this.AccountMenu.Click += new System.EventHandler(this.AccountMenu_Click);
            this.ShopMenu.Image = global::v2rayN.Properties.Resources.main_btn_shop;
            this.ShopMenu.Location = new System.Drawing.Point(80, 576);
            this.ShopMenu.Name = "ShopMenu";
            this.ShopMenu.Size = new System.Drawing.Size(80, 64);
            this.ShopMenu.TabIndex = 4;
            this.ShopMenu.Click += new System.EventHandler(this.ShopMenu_Click);
            this.ConnectMenu.Image = global::v2rayN.Properties.Resources.main_btn_connect2;
            this.ConnectMenu.Location = new System.Drawing.Point(160, 576);
            this.ConnectMenu.Name = "ConnectMenu";
            this.ConnectMenu.Size = new System.Drawing.Size(80, 64);
            this.ConnectMenu.TabIndex = 5;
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
            this.lbTitle.Text = "连 接";
            this.NoticeBtn.Image = global::v2rayN.Properties.Resources.main_btn_notice;
            this.NoticeBtn.Name = "NoticeBtn";
            this.NoticeBtn.Size = new System.Drawing.Size(24, 24);
            this.NoticeBtn.TabIndex = 9;
            this.NoticeBtn.Click += new System.EventHandler(this.NoticeBtn_Click);
            this.ShareBtn.Image = global::v2rayN.Properties.Resources.main_btn_share;
            this.ShareBtn.Name = "ShareBtn";
            this.ShareBtn.Size = new System.Drawing.Size(24, 24);
            this.ShareBtn.TabIndex = 10;
            this.ShareBtn.Click += new System.EventHandler(this.ShareBtn_Click);
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.NormalImage = global::v2rayN.Properties.Resources.btn_connect1;
            this.btnConnect.HoverImage = global::v2rayN.Properties.Resources.btn_connect1;
            this.btnConnect.Size = new System.Drawing.Size(200, 200);
            this.btnConnect.TabIndex = 11;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.lbState.AutoSize = true;
            this.lbState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbState.ForeColor = System.Drawing.Color.White;
            this.lbState.Name = "lbState";
            this.lbState.TabIndex = 12;
            this.lbState.Text = "未连接";
            this.btnArea.Name = "btnArea";
            this.btnArea.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnArea.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnArea.Size = new System.Drawing.Size(400, 55);
            this.btnArea.TabIndex = 13;
            this.btnArea.Click += new System.EventHandler(this.btnArea_Click);
            this.lbArea.AutoSize = true;
            this.lbArea.BackColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.lbArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbArea.ForeColor = System.Drawing.Color.White;
            this.lbArea.Name = "lbArea";
            this.lbArea.TabIndex = 14;
            this.lbArea.Text = "选择线路";
            this.lbArea.Click += new System.EventHandler(this.btnArea_Click);
            this.lbRoute.AutoSize = true;
            this.lbRoute.BackColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.lbRoute.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRoute.ForeColor = System.Drawing.Color.Gray;
            this.lbRoute.Name = "lbRoute";
            this.lbRoute.TabIndex = 15;
            this.lbRoute.Click += new System.EventHandler(this.btnArea_Click);
            this.imgAreaNext.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgAreaNext.Name = "imgAreaNext";
            this.imgAreaNext.Size = new System.Drawing.Size(19, 24);
            this.imgAreaNext.TabIndex = 16;
            this.imgAreaNext.Click += new System.EventHandler(this.btnArea_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.main_bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbRoute);
            this.Controls.Add(this.lbArea);
            this.Controls.Add(this.imgAreaNext);
            this.Controls.Add(this.btnArea);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.ShareBtn);
            this.Controls.Add(this.NoticeBtn);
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
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
