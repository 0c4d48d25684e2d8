/*
 * Shows the user's orders as a page inside the PanelForm that created it. On load it centres the
 * labels, then fills the list from the cached OrderInfo singleton, or calls ShowWaiting when that
 * cache is empty, and calls StartDelayEvent(100). DelayEvent asks OrderController for fresh orders
 * and passes OnOrderEvent as the callback. The callback hides the waiting state and rebuilds the
 * list on success. OnClosed unregisters that same callback from EventObserver, and the back button
 * asks the parent to close this page.
 */
namespace v2rayN.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using v2rayN.Mode;
    using v2rayN.Controller;
    using v2rayN.View;

    public class OrderForm : BaseForm
    {
        /// <summary>
        /// Host panel; BackBtn_Click hands this page to its OnBack so the panel closes it.
        /// </summary>
        public PanelForm m_Parent;
        private DSkin.Controls.DSkinListBox ScrollList;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbOrder;
        private DSkin.Controls.DSkinLabel lbTips;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OrderForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();
            this.Load += new EventHandler(FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // Centres the title across the form and on the back button's row; for example, a
            // 400-pixel form, a 72-pixel label, a 30-pixel button at Y 0 and a 24-pixel label give
            // (164, 3).
            lbOrder.Location = new Point((this.Width - lbOrder.Width) / 2,
                BackBtn.Location.Y + (BackBtn.Height - lbOrder.Height) / 2);
            lbTips.Location = new Point((this.Width - lbTips.Width) / 2,
                (this.Height - lbTips.Height) / 2);
            // Stays hidden until UpdateListItem finds the order list empty.
            lbTips.Visible = false;

            // With cached orders they are shown at once, and the refresh below replaces them
            // later.
            if (!(OrderInfo.GetInstance().Count() > 0))
            {
                ShowWaiting("正在加载");
            }
            else
            {
                UpdateListItem();
            }
            StartDelayEvent(100);
        }

        public override void DelayEvent()
        {
            OrderController.GetInstance().GetOrderInfo(new Action<ResultType, string>(OnOrderEvent));
        }

        protected override void OnClosed(EventArgs e)
        {
            // A new delegate for the same method on this instance compares equal to the one passed
            // in DelayEvent, so the registered callback can be matched here.
            EventObserver.GetInstance().Remove(new Action<ResultType, string>(OnOrderEvent));
            base.OnClosed(e);
        }

        private void OnOrderEvent(ResultType eResult, string strMsg)
        {
            // The reply can arrive after the page is closed, and Invoke on a disposed form would
            // throw.
            if (!this.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    HideWaiting();
                    // On failure the waiting state still ends, and the list keeps whatever it
                    // showed before.
                    if (eResult == ResultType.Succeed)
                    {
                        UpdateListItem();
                    }
                }));
            }
        }

        private void UpdateListItem()
        {
            int index = 0;
            // Clearing first keeps repeated refreshes from adding the same orders twice.
            ScrollList.Items.Clear();
            List<OrderItemInfo> items = OrderInfo.GetInstance().items;
            foreach (OrderItemInfo item in items)
            {
                ListViewOrder view = new ListViewOrder(this, index, item);
                ScrollList.Items.Add(view);
                index++;
            }

            // The empty-list tip shows only when no order came back.
            if (items.Count > 0)
            {
                lbTips.Visible = false;
            }
            else
            {
                lbTips.Visible = true;
            }
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm));
            this.ScrollList = new DSkin.Controls.DSkinListBox();
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.lbOrder = new DSkin.Controls.DSkinLabel();
            this.lbTips = new DSkin.Controls.DSkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).BeginInit();
            this.SuspendLayout();
            // 
            // ScrollList
            // 
            this.ScrollList.BackColor = System.Drawing.Color.Transparent;
            this.ScrollList.Location = new System.Drawing.Point(0, 30);
            this.ScrollList.Name = "ScrollList";
            this.ScrollList.ScrollBarWidth = 12;
            this.ScrollList.Size = new System.Drawing.Size(395, 610);
            this.ScrollList.TabIndex = 0;
            this.ScrollList.Text = "dSkinListBox1";
            this.ScrollList.Value = 0D;
            // 
            // BackBtn
            // 
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.btn_back};
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 1;
            this.BackBtn.Text = "dSkinPictureBox1";
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // lbOrder
            // 
            this.lbOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOrder.ForeColor = System.Drawing.Color.White;
            this.lbOrder.Location = new System.Drawing.Point(144, 10);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(72, 24);
            this.lbOrder.TabIndex = 2;
            this.lbOrder.Text = "我的订单";
            // 
            // lbTips
            // 
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTips.ForeColor = System.Drawing.Color.White;
            this.lbTips.Location = new System.Drawing.Point(124, 348);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(154, 24);
            this.lbTips.TabIndex = 2;
            this.lbTips.Text = "没有查询到您的订单";
            // 
            // OrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionHeight = 5;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.ScrollList);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleClickMaximized = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "OrderForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
