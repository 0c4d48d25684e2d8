/*
 * Acts as the single tray-resident window that hosts every page as a borderless child form filling
 * its client area. The constructor opens the main page when a user id, a main URL and at least one
 * server are known, and opens the loading page otherwise. Pages call ShowForm(type), which moves
 * to the UI thread and dispatches to a ShowX method that creates a fresh page, stores it in its
 * field and stacks it on top through ControlAdd. OnBack closes a page, and RemoveAll closes all of
 * them. A user close only hides the window, and the tray icon shows it again. The tray menu
 * toggles the global proxy setting or exits, and a Windows shutdown query unsets the system proxy.
 */
namespace v2rayN.Forms
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DSkin.Forms;
    using v2rayN.Mode;
    using v2rayN.Properties;
    using v2rayN.Controller;

    public class PanelForm : BaseForm
    {
        /// <summary>
        /// Windows message sent to top-level windows before the session ends; WndProc answers it.
        /// </summary>
        private const int WM_QUERYENDSESSION = 0x0011;
        private NotifyIcon NotifyPanel;
        private ContextMenuStrip MenuPanel;
        private ToolStripMenuItem MenuItemExit;
        private ToolStripSeparator ToolStripSeparatorLine;
        private ToolStripMenuItem MenuItemGlobal;

        /// <summary>
        /// Drops references only and closes nothing; RemoveAll closes the pages before calling
        /// this.
        /// </summary>
        public void ResetForm()
        {
            m_MainForm = null;
            m_AccountForm = null;
            m_AboutForm = null;
            m_BuyForm = null;
            m_ResetPwdForm = null;
            m_ShareForm = null;
            m_ListForm = null;
            m_LoadingForm = null;
            m_LoginForm = null;
            m_RegisterForm = null;
            m_SettingForm = null;
            m_ShopForm = null;
            m_GiftForm = null;
            m_DownloadForm = null;
            m_OrderForm = null;
            m_NoticeForm = null;
            m_IOSForm = null;
            m_DetailForm = null;
            m_AreaForm = null;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // WS_EX_COMPOSITED has Windows paint the window and its descendants bottom to top
                // with double buffering, which cuts flicker when pages are stacked over each
                // other.
                createParams.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return createParams;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Refreshes only in the normal state; a minimized window is not repainted here.
            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                this.Refresh();

            base.OnSizeChanged(e);
        }
        private MainForm m_MainForm = null;
        private AccountForm m_AccountForm = null;
        private AboutForm m_AboutForm = null;
        private BuyForm m_BuyForm = null;
        private ResetPwdForm m_ResetPwdForm = null;
        private ShareForm m_ShareForm = null;
        private ListForm m_ListForm = null;
        private LoadingForm m_LoadingForm = null;
        private LoginForm m_LoginForm = null;
        private RegisterForm m_RegisterForm = null;
        private SettingForm m_SettingForm = null;
        private ShopForm m_ShopForm = null;
        private GiftForm m_GiftForm = null;
        private DownloadForm m_DownloadForm = null;
        private OrderForm m_OrderForm = null;
        private NoticeForm m_NoticeForm = null;
        private IOSForm m_IOSForm = null;
        private NoticeDetailForm m_DetailForm = null;
        private AreaForm m_AreaForm = null;

        /// <summary>
        /// One-shot timer used by StartRefreshTimer; it is non-null only while a delayed refresh is
        /// pending.
        /// </summary>
        private Timer m_RefreshTimer = null;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelForm()
        {
            InitializeComponent();

            // All three must be present for the main page; a missing user id, URL or server list
            // sends the user to the loading page.
            if (UserInfo.GetInstance().uuid.Length > 0 &&
                                ConInfo.GetInstance().mainurl.Length > 0 &&
                                ServerInfo.GetInstance().Count() > 0)
            {
                InvokeShowForm(FormType.MainForm);
            }
            else
            {
                InvokeShowForm(FormType.LoadingForm);
            }

            // Clears temporary files when the application exits through Application;
            // MenuItemExit_Click clears them itself.
            Application.ApplicationExit += (sender, args) =>
            {
                Utils.ClearTempPath();
            };

            // Brings the menu check mark in line with the stored proxy setting at startup.
            UpdateGlobalProxyMenu();
        }
        public void LogOut()
        {
            // Stops v2ray only when it is running; the pages are left as they are.
            if (PanelController.GetInstance().IsStartV2ray())
            {
                PanelController.GetInstance().StopV2ray();
            }
        }

        public void ShowMessageBox(string strInfo)
        {
            MessageBox.Show(strInfo);
        }
        //////////////////////////////////////////////////////
        private void ControlAdd(Form form)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls, or adding it throws.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;

            // Each ShowX creates a new page, so this check matters only when an already hosted
            // form is passed again.
            if (!this.Controls.Contains(form))
            {
                this.Controls.Add(form);
            }

            // BringToFront comes last so that the new page ends up above every earlier page in the
            // z-order.
            form.Show();
            form.Activate();
            form.Focus();
            form.BringToFront();
        }
        private void ControlRemove(Form form)
        {
            // Closes the first matching page and stops; a null or unhosted form matches nothing,
            // so the call does nothing.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] == form)
                {
                    ((Form)Controls[i]).Close();
                    return;
                }
            }
        }
        /// <summary>
        /// Shows every page again after the window comes back from the tray. Every control in this
        /// panel must be a Form, or the cast throws. Each pass brings the bottom page to the front,
        /// so after all of them the pages keep their stack with the newest on top.
        /// </summary>
        private void ActiveChild()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                ((Form)Controls[Controls.Count - 1]).Show();
                ((Form)Controls[Controls.Count - 1]).Activate();
                ((Form)Controls[Controls.Count - 1]).Focus();
                ((Form)Controls[Controls.Count - 1]).BringToFront();
            }
        }
        private void ControlRemoveAll()
        {
            // Walks backwards and rechecks the bound because closing a page may remove controls
            // from the collection during the loop.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (i < Controls.Count)
                {
                    ((Form)Controls[i]).Close();
                }
            }
            // Removes whatever controls are still left after the close calls.
            Controls.Clear();
        }
        //////////////////////////////////////////////////////
        private void InvokeShowForm(FormType type)
        {
            // A type not listed below shows nothing.
            if (type == FormType.MainForm)
            {
                ShowMain();
            }
            else if (type == FormType.SettingForm)
            {
                ShowSetting();
            }
            else if (type == FormType.LoginForm)
            {
                ShowLogin();
            }
            else if (type == FormType.LoadingForm)
            {
                ShowLoading();
            }
            else if (type == FormType.ListForm)
            {
                ShowServerList();
            }
            else if (type == FormType.ShareForm)
            {
                ShowShare();
            }
            else if (type == FormType.AccountForm)
            {
                ShowAccount();
            }
            else if (type == FormType.AboutForm)
            {
                ShowAbout();
            }
            else if (type == FormType.ShopForm)
            {
                ShowShop();
            }
            else if (type == FormType.BuyForm)
            {
                ShowBuy();
            }
            else if (type == FormType.RegisterForm)
            {
                ShowRegister();
            }
            else if (type == FormType.ResetPwdForm)
            {
                ShowResetPwd();
            }
            else if (type == FormType.NoticeForm)
            {
                ShowNotice();
            }
            else if (type == FormType.OrderForm)
            {
                ShowOrder();
            }
            else if (type == FormType.DownloadForm)
            {
                ShowDownload();
            }
            else if (type == FormType.GiftForm)
            {
                ShowGift();
            }
            else if (type == FormType.IOSForm)
            {
                ShowIOS();
            }
            else if (type == FormType.NoticeDetailForm)
            {
                ShowDetail();
            }
            else if (type == FormType.AreaForm)
            {
                ShowArea();
            }

        }
        public void ShowForm(FormType type)
        {
            // Invoke runs the dispatch on the UI thread and blocks the caller until it finishes,
            // so pages and controllers may call this from worker threads.
            this.Invoke(new Action(() =>
            {
                InvokeShowForm(type);
            }));
        }

        public void OnBack(Form form)
        {
            ControlRemove(form);
        }
        public void OnBackToMain(Form form)
        {
            ControlRemove(form);
            // Also closes the newest area page; when none was opened, the field is null and
            // nothing more is closed.
            ControlRemove(m_AreaForm);
        }
        public void RemoveAll()
        {
            ControlRemoveAll();
            // Pages are closed before the references are cleared. After this, RefreshMainForm,
            // Stop and SetDefaultServer see no main page.
            ResetForm();
        }
        private void ShowMain()
        {
            // The field points only at the newest main page. An earlier one still open is no
            // longer reached by RefreshMainForm or Stop.
            m_MainForm = new MainForm(this);
            ControlAdd(m_MainForm);
        }

        private void ShowLoading()
        {
            m_LoadingForm = new LoadingForm(this);
            ControlAdd(m_LoadingForm);

        }
        private void ShowLogin()
        {
            m_LoginForm = new LoginForm(this);
            ControlAdd(m_LoginForm);
        }

        private void ShowServerList()
        {
            m_ListForm = new ListForm(this);
            ControlAdd(m_ListForm);
        }
        private void ShowSetting()
        {
            m_SettingForm = new SettingForm(this);
            ControlAdd(m_SettingForm);
        }

        private void ShowAbout()
        {
            m_AboutForm = new AboutForm(this);
            ControlAdd(m_AboutForm);
        }
        private void ShowAccount()
        {
            m_AccountForm = new AccountForm(this);
            ControlAdd(m_AccountForm);
        }
        private void ShowShop()
        {
            m_ShopForm = new ShopForm(this);
            ControlAdd(m_ShopForm);
        }
        private void ShowBuy()
        {
            m_BuyForm = new BuyForm(this);
            ControlAdd(m_BuyForm);
        }
        private void ShowRegister()
        {
            m_RegisterForm = new RegisterForm(this);
            ControlAdd(m_RegisterForm);
        }
        private void ShowResetPwd()
        {
            m_ResetPwdForm = new ResetPwdForm(this);
            ControlAdd(m_ResetPwdForm);
        }
        private void ShowShare()
        {
            m_ShareForm = new ShareForm(this);
            ControlAdd(m_ShareForm);
        }
        private void ShowDownload()
        {
            m_DownloadForm = new DownloadForm(this);
            ControlAdd(m_DownloadForm);
        }

        private void ShowNotice()
        {
            m_NoticeForm = new NoticeForm(this);
            ControlAdd(m_NoticeForm);
        }
        private void ShowOrder()
        {
            m_OrderForm = new OrderForm(this);
            ControlAdd(m_OrderForm);
        }
        private void ShowGift()
        {
            m_GiftForm = new GiftForm(this);
            ControlAdd(m_GiftForm);
        }
        private void ShowIOS()
        {
            m_IOSForm = new IOSForm(this);
            ControlAdd(m_IOSForm);
        }
        private void ShowDetail()
        {
            m_DetailForm = new NoticeDetailForm(this);
            ControlAdd(m_DetailForm);
        }
        private void ShowArea()
        {
            m_AreaForm = new AreaForm(this);
            ControlAdd(m_AreaForm);
        }

        /// <summary>
        /// Restores the window from the tray: normal state, shown, and then ActiveChild re-shows
        /// the hosted pages.
        /// </summary>
        public void ShowForm()
        {
            this.Focus();
            this.Activate();
            this.BringToFront();
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            base.Show();
            ActiveChild();
        }
        private void HideForm()
        {
            this.Hide();
        }

        /// <summary>
        /// Does nothing while no main page exists, for example after RemoveAll.
        /// </summary>
        public void RefreshMainForm()
        {
            if (m_MainForm != null)
            {
                m_MainForm.UpdateUI();
            }
        }

        /// <summary>
        /// Shows a dialog only when the window is visible and in the normal state. A forced update
        /// always shows it in forced mode. Otherwise it appears only while the version info is not
        /// marked as read.
        /// </summary>
        public void ShowUpdateDialog()
        {
            this.Invoke(new Action(() =>
                {
                    if (this.WindowState == System.Windows.Forms.FormWindowState.Normal
                        && this.Visible)
                    {
                        if (ConInfo.GetInstance().forceupdate == true)
                        {
                            UpdateForm.ShowDialog(this, ConInfo.GetInstance().forceupdate);
                        }
                        else
                        {
                            if (VersionInfo.GetInstance().read != true)
                            {
                                UpdateForm.ShowDialog(this, false);
                            }
                        }
                    }
                }));
        }

        /// <summary>
        /// 切换服务器
        /// </summary>
        public int SetDefaultServer(int index)
        {
            if (m_MainForm != null)
            {
                if (MainController.GetInstance().GetState() != State.Stop)
                {
                    m_MainForm.RestartServer();
                }
            }
            return 0;
        }

        private void NotifyPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button restores the window; the right button opens the context menu
            // attached to the icon.
            if (e.Button == MouseButtons.Left)
            {
                ShowForm();
                this.Refresh();
                // Requests a second repaint 500 ms after the restore, besides the immediate
                // Refresh above.
                StartRefreshTimer();
            }
        }

        public void StartRefreshTimer()
        {
            // While a refresh is pending, further clicks start no second timer.
            if (this.m_RefreshTimer == null)
            {
                this.m_RefreshTimer = new Timer();
                this.m_RefreshTimer.Interval = 500;
                this.m_RefreshTimer.Tick += new EventHandler(this.Timer_Refresh);
                this.m_RefreshTimer.Start();
            }
        }

        private void Timer_Refresh(object sender, EventArgs e)
        {
            this.Refresh();
            // Stopping the timer and dropping it makes it one-shot, so the next click can start a
            // new one.
            if (this.m_RefreshTimer != null)
            {
                this.m_RefreshTimer.Stop();
                this.m_RefreshTimer = null;
            }
        }

        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            NotifyPanel.Visible = false;
            this.Visible = false;
            // Close is reported as UserClosing, which the closing handler cancels, so
            // Environment.Exit is what ends the process. It raises no ApplicationExit, so the
            // temp files that handler clears are cleared here.
            this.Close();
            Utils.ClearTempPath();
            Environment.Exit(0);
        }
        public void Stop()
        {
            PanelController.GetInstance().Close();
            if (m_MainForm != null)
            {
                m_MainForm.Stop();
            }
        }

        private void PanelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into hiding to the tray; closes for other reasons, such
            // as Windows shutdown, go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                HideForm();
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Unsets the system proxy before the session ends and returns 1 to allow the
                // shutdown. Returning here skips base handling of this message.
                case WM_QUERYENDSESSION:
                    {
                        Utils.SaveLog("Windows shutdown UnsetProxy");
                        HttpProxyHandler.ProxySetting.UnsetProxy();

                        m.Result = new IntPtr(1);
                        return;
                    }
            }
            base.WndProc(ref m);
        }
        public void UpdateGlobalProxyMenu()
        {
            if (ConInfo.GetInstance().globalproxy)
            {
                MenuItemGlobal.Checked = true;
            }
            else
            {
                MenuItemGlobal.Checked = false;
            }
        }
        private void MenuItemGlobal_Click(object sender, EventArgs e)
        {
            // Flips the stored flag and then syncs the check mark. When v2ray is running,
            // ChangeSysAgent(true) applies the new mode right away.
            ConInfo.GetInstance().SetProxy(!ConInfo.GetInstance().globalproxy);
            UpdateGlobalProxyMenu();

            if (PanelController.GetInstance().IsStartV2ray())
            {
                PanelController.GetInstance().ChangeSysAgent(true);
            }
        }

        /// <summary>
        /// 清理所用资源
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

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelForm));
            this.NotifyPanel = new System.Windows.Forms.NotifyIcon(this.components);
            this.MenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemGlobal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorLine = new System.Windows.Forms.ToolStripSeparator();
            this.MenuPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // NotifyPanel
            // 
            this.NotifyPanel.ContextMenuStrip = this.MenuPanel;
            this.NotifyPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyPanel.Icon")));
            this.NotifyPanel.Text = "syvivex";
            this.NotifyPanel.Visible = true;
            this.NotifyPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyPanel_MouseClick);
            // 
            // MenuPanel
            // 
            this.MenuPanel.BackColor = System.Drawing.Color.White;
            this.MenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGlobal,
            this.MenuItemExit});

            this.MenuPanel.Name = "MenuPanel";
            this.MenuPanel.Size = new System.Drawing.Size(125, 48);
            this.MenuPanel.Text = "syvivex";
            // 
            // MenuItemGlobal
            // 
            this.MenuItemGlobal.Name = "MenuItemGlobal";
            this.MenuItemGlobal.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGlobal.Text = "全局代理";
            this.MenuItemGlobal.Click += new System.EventHandler(this.MenuItemGlobal_Click);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(124, 22);
            this.MenuItemExit.Text = "退出";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // ToolStripSeparatorLine
            // 
            this.ToolStripSeparatorLine.Name = "ToolStripSeparatorLine";
            this.ToolStripSeparatorLine.Size = new System.Drawing.Size(6, 6);
            // 
            // PanelForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.BackgroundImage = global::v2rayN.Properties.Resources.img_panel_bk;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CaptionHeight = 25;
            this.CaptionOffset = new System.Drawing.Point(5, 3);
            this.ClientSize = new System.Drawing.Size(400, 670);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(40, 200, 200, 200);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.DoubleClickMaximized = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HaloColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 20, 20);
            this.InnerBorderColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.IsLayeredWindowForm = false;
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(40, 200, 200, 200);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.MaximizeBox = false;
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(40, 200, 200, 200);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.MoveMode = DSkin.Forms.MoveModes.Caption;
            this.Name = "PanelForm";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(40, 200, 200, 200);
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.Padding = new System.Windows.Forms.Padding(-1, 4, -1, 0);
            this.Radius = 10;
            this.ShadowColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.ShadowWidth = 5;
            this.ShowShadow = true;
            this.Text = "syvivex";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PanelForm_FormClosing);
            this.MenuPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }

}
