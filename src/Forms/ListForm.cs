/*
 * Shows the servers of the currently selected area as a scrolling list, checks the row of the
 * selected server and scrolls it to the top, then measures missing latencies in the background. A
 * 500 ms timer uses a running counter to walk every server in ServerInfo, one per tick, and starts
 * a SpeedtestHandler only for servers whose delay is not yet positive. Each result comes back
 * through UpdateDelay, which refreshes the visible rows on the list's UI thread. The timer runs
 * from Load until the form is closed, and the back, shop and close actions hand control to the
 * parent PanelForm.
 */
using DSkin.DirectUI;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Handler;
using v2rayN.Mode;
using v2rayN.Properties;
using v2rayN.View;

namespace v2rayN.Forms
{
    public class ListForm : BaseForm
    {
        #region 基础参数

        //接受主窗体
        PanelForm m_Parent;

        #endregion
        /// <summary>
        /// Adds WS_EX_COMPOSITED so Windows paints the form and its child controls double-buffered,
        /// bottom to top, which reduces flicker while the list scrolls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | NativeMethods.WS_EX_COMPOSITED;
                return cp; 
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListForm(PanelForm parent)
        {
            InitializeComponent();

            m_Parent = parent;
            // List building, row selection and starting the ping timer all wait for Load, not the
            // constructor.
            Load += FormLoad;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Stops the timer so no new speed tests start after the form is closed.
            StopPing();
            base.OnClosed(e);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormLoad(object sender, EventArgs e)
        {
            // Restarts the speed-test walk at the first server each time the form loads.
            m_nIndex = 0;
            UpdateListItem();

            int off = 0;
            for (int i = 0; i < ScrollList.Items.Count(); i++)
            {
                ListViewChild it = (ListViewChild)ScrollList.Items[i];
                
                // If no row matches the selected server, no row is checked and off stays 0, so the
                // list stays at the top; if several rows match, the last one sets the offset.
                if (it.GetIndex() == UserInfo.GetInstance().selectindex)
                {
                    it.SetCheck(true);
                    // The scroll offset is the row position times the matched row's height; e.g.
                    // the third row (i = 2) with a height of 60 gives 120, and ListTop = -120 puts
                    // that row at the top.
                    off = i * it.Height;
                }
                else
                {
                    it.SetCheck(false);
                }
            }

            // Centres the title horizontally on the form and vertically on the back button; e.g.
            // form width 400 and label width 44 give x = 178, and button height 30 with label
            // height 24 give y = 0 + 3.
            int x = (this.Width - lbNodes.Width) / 2;
            int y = BackBtn.Location.Y + (BackBtn.Height - lbNodes.Height) / 2;
            lbNodes.Location = new System.Drawing.Point(x, y);

            // Items are laid out before ListTop is set, so the offset applies to rows that already
            // have their positions.
            ScrollList.LayoutContent();
            ScrollList.ListTop = -off;
            StartPing();
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        public void UpdateListItem()
        {
            // top counts every server, including those filtered out, so each row gets its position
            // in the full ServerInfo list; e.g. servers in areas A, B, A with area A selected give
            // rows for positions 0 and 2.
            int top = 0;

            this.ScrollList.Items.Clear();

            List<ServerItemInfo> items = ServerInfo.GetInstance().GetItems();
            foreach (ServerItemInfo item in items)
            {
                if (item.area == UserInfo.GetInstance().selectarea)
                {
                    ListViewChild child = new ListViewChild(this, top, item);
                    this.ScrollList.Items.Add(child);
                }

                top++;
            }
        }

        /// <summary>
        /// 更新延时
        /// </summary>
        /// <param name="index"></param>
        /// <param name="delay"></param>
        private void UpdateDelay(int index, long delay)
        {
            // Invoke cannot run on a disposed control, so a result that arrives after the form
            // closes is dropped here.
            if (this.IsDisposed)
            {
                return;
            }

            // Refreshes every row that has a positive delay in ServerInfo, not just the row for
            // the given index, so the list shows all results gathered so far.
            this.ScrollList.Invoke(new MethodInvoker(() =>
            {
                this.ScrollList.SuspendLayout();
                for (int i = 0; i < this.ScrollList.Items.Count; i++)
                {
                    ListViewChild it = (ListViewChild)this.ScrollList.Items[i];
                    // Rows whose server has no positive delay yet are left as they are.
                    if (ServerInfo.GetInstance().items[it.GetIndex()].delay > 0)
                    {
                        it.UpdateDelay(ServerInfo.GetInstance().items[it.GetIndex()].delay);
                    }
                }
                this.ScrollList.ResumeLayout();
            }));

            return;
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        public void GoToShop()
        {
            // Returns to the main form first, then asks the parent to open the shop form.
            m_Parent.OnBackToMain(this);
            m_Parent.ShowForm(FormType.ShopForm);
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void SetUnCheck(ListViewChild it)
        {
            for (int i = 0; i < ScrollList.Items.Count(); i++)
            {
                ListViewChild o = (ListViewChild)ScrollList.Items[i];
                // Rows are compared by reference, so exactly the given row ends up checked and all
                // others are cleared, which keeps the selection single.
                if (it != o)
                {
                    o.SetCheck(false);
                }
                else
                {
                    o.SetCheck(true);
                }
            }
        }

        public void CloseForm()
        {
            // Resets the walk so the next load starts testing from the first server again.
            m_nIndex = 0;
            m_Parent.OnBackToMain(this);
            m_Parent.RefreshMainForm();
        }

        #region 测速

        /// <summary>
        /// Holds only the most recently started speed test; each new test replaces it.
        /// </summary>
        SpeedtestHandler m_Speedtest = null;
        System.Windows.Forms.Timer m_PingTimer = null;

        private void StartPing()
        {
            // Any earlier timer is stopped first, so only one timer ever ticks.
            StopPing();

            m_PingTimer = new System.Windows.Forms.Timer();
            m_PingTimer.Interval = 500;
            m_PingTimer.Tick += new EventHandler(OnTimer);
            m_PingTimer.Start();
        }

        private void StopPing()
        {
            if (m_PingTimer != null)
            {
                m_PingTimer.Stop();
                // Clearing the field lets StopPing run again safely and lets StartPing create a
                // fresh timer.
                m_PingTimer = null;
            }
        }

        /// <summary>
        /// Counts ticks since the last reset and picks which server to test next.
        /// </summary>
        int m_nIndex = 0;
        private void OnTimer(object sender, EventArgs e)
        {
            // The modulo wraps the counter around the full server list; e.g. with 5 servers, ticks
            // 0–4 test servers 0–4 and tick 5 goes back to server 0.
            int index = m_nIndex % ServerInfo.GetInstance().Count();
            if (index < ServerInfo.GetInstance().Count())
            {
                long delay = ServerInfo.GetInstance().items[index].delay;
                // Only servers without a positive delay are tested, so once every server has one,
                // the timer keeps ticking but starts no more tests.
                if (delay <= 0)
                {
                    m_Speedtest = new SpeedtestHandler(index, UpdateDelay);
                }
            }
            // The counter advances on every tick, whether or not a test was started.
            m_nIndex++;
        }
        #endregion
        #region Designer generated code
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            this.BackBtn = new System.Windows.Forms.PictureBox();
            this.ScrollList = new DSkin.Controls.DSkinListBox();
            this.lbNodes = new DSkin.Controls.DSkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).BeginInit();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.BackColor = System.Drawing.Color.Transparent;
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(32)))), ((int)(((byte)(68)))));
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 1;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // ScrollList
            // 
            this.ScrollList.BackColor = System.Drawing.Color.Transparent;
            this.ScrollList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ScrollList.Location = new System.Drawing.Point(0, 30);
            this.ScrollList.Name = "ScrollList";
            this.ScrollList.ScrollBarWidth = 12;
            this.ScrollList.Size = new System.Drawing.Size(395, 600);
            this.ScrollList.TabIndex = 0;
            this.ScrollList.Text = "scrollListView1";
            this.ScrollList.Value = 0D;
            // 
            // lbNodes
            // 
            this.lbNodes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNodes.ForeColor = System.Drawing.Color.White;
            this.lbNodes.Location = new System.Drawing.Point(143, 0);
            this.lbNodes.Name = "lbNodes";
            this.lbNodes.Size = new System.Drawing.Size(44, 24);
            this.lbNodes.TabIndex = 2;
            this.lbNodes.Text = "线 路";
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CaptionHeight = 5;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbNodes);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.ScrollList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.Form;
            this.Name = "ListForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private PictureBox BackBtn;
        private DSkin.Controls.DSkinListBox ScrollList;
        private DSkin.Controls.DSkinLabel lbNodes;
        #endregion
    }
}
