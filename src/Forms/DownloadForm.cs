/*
 * Shows a fixed-size page of five download rows and a bottom menu strip. The rows are for iOS,
 * Android, Windows, Mac and a general download. SetPosition re-lays the rows at load and on every
 * resize, which replaces the designer coordinates. Clicking a row's button, arrow, label or text
 * opens that row's URL from the ConInfo singleton in a browser. The row icons have no click
 * handler. The menu pictures switch pages through the parent PanelForm given to the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using v2rayN.Mode;
using v2rayN.Properties;
using v2rayN.Controller;
using v2rayN.View;
using DSkin;
using DSkin.Controls;

namespace v2rayN.Forms
{
    public partial class DownloadForm : BaseForm
    {
        protected static ConInfo config = null;
        /// <summary>
        /// Set only by the constructor and read by each menu handler, so a form built with a null
        /// parent throws when any menu picture is clicked.
        /// </summary>
        public PanelForm m_Parent = null;
        protected static System.Drawing.Icon icon = null;
        protected v2rayN.View.MaskPanel m_WaitingForm = null;
        protected v2rayN.View.MessagePanel m_MessageForm = null;
        /// <summary>
        /// Starts from the base form's parameters and only ORs in one extended style, so every
        /// style BaseForm requests is kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;// 用 WS_EX_COMPOSITED 也可以实现双缓冲，这样父窗口双缓冲是起作用的，子控件刷新过程中，父窗口不会闪烁。但是此属性有个副作用：不但支持双缓冲，还会将子控件的绘制刷新机制改为从低级向高级的刷新，即从子控件刷新向父窗口刷新。
                return cp;
            }
        }
        /// <summary>
        /// The parent is stored before InitializeComponent so it is available as soon as controls
        /// exist. Load is hooked afterwards so the first layout runs when the form is first shown.
        /// </summary>
        public DownloadForm(PanelForm parent)
        {
            this.m_Parent = parent;
            InitializeComponent();

            Load += this.FormLoad;
        }
        public void FormLoad(object sender, EventArgs e)
        {
            SetPosition();
        }
        /// <summary>
        /// The disposal check keeps a delayed call arriving after the page has closed from doing
        /// any work. The controller receives null as its argument.
        /// </summary>
        public override void DelayEvent()
        {
            if (!IsDisposed)
            {
                UserInfoController.GetInstance().Update(null);
            }
        }

        /// <summary>
        /// The base handler runs first so the form's Width is already updated when the rows are
        /// recomputed from it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetPosition();
        }
        private void SetPosition()
        {
            // A resize can be raised before InitializeComponent has created the controls, and then
            // the whole layout is skipped. lbDownload stands in for all controls, which are
            // created together.
            if (lbDownload != null)
            {
                int x, y;
                // Centres the title horizontally: with Width 400 and the label's 44 pixels, x =
                // (400 - 44) / 2 = 178.
                x = (this.Width - lbDownload.Width)/2;
                y = 10;
                lbDownload.Location = new System.Drawing.Point(x, y);

                // Rows are stacked with no gap, each starting where the previous button ends. With
                // 55-pixel buttons the tops are orgY, orgY+55, orgY+110, orgY+165 and orgY+220.
                y = Utils.orgY;
                btnDownload1.Location = new System.Drawing.Point(0, y);
                // Right anchor of the row: the arrow ends orgX pixels from the right edge. For
                // Width 400 and a 19-pixel arrow, x = 381 - orgX.
                x = this.Width - Utils.orgX - imgNext1.Width;
                // Each item is centred vertically in its button. For a 55-pixel button and a
                // 27-pixel icon the offset is (55 - 27) / 2 = 14, and integer division rounds odd
                // gaps down.
                img1.Location = new System.Drawing.Point(Utils.orgX, y + (btnDownload1.Height - img1.Height) / 2);
                // The label starts half an orgX after the icon's right edge.
                lb1.Location = new System.Drawing.Point(img1.Location.X + img1.Width+ Utils.orgX/2, y + (btnDownload1.Height - lb1.Height) / 2);
                // The text is right-aligned against the arrow, so a longer text grows leftwards
                // instead of overlapping the arrow.
                txt1.Location = new System.Drawing.Point(x - txt1.Width, y + (btnDownload1.Height - txt1.Height) / 2);
                imgNext1.Location = new System.Drawing.Point(x, y + (btnDownload1.Height - imgNext1.Height) / 2);

                // Every later row repeats the first row's steps, measured from the height of the
                // row just placed.
                y += btnDownload1.Height;
                btnDownload2.Location = new System.Drawing.Point(0, y);
                x = this.Width - Utils.orgX - imgNext2.Width;
                img2.Location = new System.Drawing.Point(Utils.orgX, y + (btnDownload2.Height - img2.Height) / 2);
                lb2.Location=new System.Drawing.Point(img2.Location.X + img2.Width + Utils.orgX / 2, y + (btnDownload2.Height - lb2.Height) / 2);
                txt2.Location = new System.Drawing.Point(x - txt2.Width, y + (btnDownload2.Height - txt2.Height) / 2);
                imgNext2.Location = new System.Drawing.Point(x, y + (btnDownload2.Height - imgNext2.Height) / 2);

                y += btnDownload2.Height;
                btnDownload3.Location = new System.Drawing.Point(0, y);
                x = this.Width - Utils.orgX - imgNext3.Width;
                img3.Location = new System.Drawing.Point(Utils.orgX, y + (btnDownload3.Height - img3.Height) / 2);
                lb3.Location = new System.Drawing.Point(img3.Location.X + img3.Width + Utils.orgX / 2, y + (btnDownload3.Height - lb3.Height) / 2);
                txt3.Location = new System.Drawing.Point(x - txt3.Width, y + (btnDownload3.Height - txt3.Height) / 2);
                imgNext3.Location = new System.Drawing.Point(x, y + (btnDownload3.Height - imgNext3.Height) / 2);

                y += btnDownload3.Height;
                btnDownload4.Location = new System.Drawing.Point(0, y);
                x = this.Width - Utils.orgX - imgNext4.Width;
                img4.Location = new System.Drawing.Point(Utils.orgX, y + (btnDownload4.Height - img4.Height) / 2);
                lb4.Location = new System.Drawing.Point(img4.Location.X + img4.Width + Utils.orgX / 2, y + (btnDownload4.Height - lb4.Height) / 2);
                txt4.Location = new System.Drawing.Point(x - txt4.Width, y + (btnDownload4.Height - txt4.Height) / 2);
                imgNext4.Location = new System.Drawing.Point(x, y + (btnDownload4.Height - imgNext4.Height) / 2);

                y += btnDownload4.Height;
                btnDownload5.Location = new System.Drawing.Point(0, y);
                x = this.Width - Utils.orgX - imgNext5.Width;
                img5.Location = new System.Drawing.Point(Utils.orgX, y + (btnDownload5.Height - img5.Height) / 2);
                lb5.Location = new System.Drawing.Point(img5.Location.X + img5.Width + Utils.orgX / 2, y + (btnDownload5.Height - lb5.Height) / 2);
                txt5.Location = new System.Drawing.Point(x - txt5.Width, y + (btnDownload5.Height - txt5.Height) / 2);
                imgNext5.Location = new System.Drawing.Point(x, y + (btnDownload5.Height - imgNext5.Height) / 2);
            }
        }

        /// <summary>
        /// Every menu handler calls ShowForm first and then passes this form to OnBack.
        /// </summary>
        private void AccountMenu_Click(object sender, EventArgs e)
        {
            // The target page is shown before this one is handed back, so the parent never has no
            // page showing between the two calls.
            m_Parent.ShowForm(FormType.AccountForm);
            m_Parent.OnBack(this);
        }


        private void ConnectMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.MainForm);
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

        /// <summary>
        /// Each row has four click sources (button, arrow, label and text) wired to separate
        /// handlers that all open the same URL. Changing a row's target means editing all four.
        /// </summary>
        private void btnDownload1_Click(object sender, EventArgs e)
        {
            // The URL is read from the singleton at click time, so a value loaded after this form
            // was built is still used.
            Utils.OpenBrowser(ConInfo.GetInstance().ios_downloadurl);
        }

        private void dSkinButton2_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().android_downloadurl);
        }

        private void dSkinButton3_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_downloadurl);
        }

        private void dSkinButton4_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().mac_downloadurl);
        }

        private void txt1_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().ios_downloadurl);
        }

        private void imgNext1_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().ios_downloadurl);
        }

        private void txt2_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().android_downloadurl);
        }

        private void imgNext2_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().android_downloadurl);
        }

        private void txt3_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_downloadurl);
        }

        private void imgNext3_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_downloadurl);
        }

        private void lb1_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().ios_downloadurl);
        }

        private void lb2_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().android_downloadurl);
        }

        private void lb3_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_downloadurl);
        }

        private void lb4_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().mac_downloadurl);
        }

        private void txt4_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().mac_downloadurl);
        }

        private void imgNext4_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().mac_downloadurl);
        }

        private void btnDownload5_Click(object sender, EventArgs e)
        {
            // The fifth row uses the general download address rather than a platform-specific one.
            Utils.OpenBrowser(ConInfo.GetInstance().downloadurl);
        }

        private void lb5_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().downloadurl);
        }

        private void txt5_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().downloadurl);
        }

        private void imgNext5_Click(object sender, EventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().downloadurl);
        }
    }
}
