/*
 * Reward-record page shown inside a PanelForm, with a back button that returns control to the
 * parent. On Load it lists whatever GiftInfo already holds, or shows a waiting message when
 * GiftInfo is empty. A delayed event then asks GiftController for fresh data. The result arrives
 * in OnGiftEvent, which switches to the UI thread, hides the waiting message and rebuilds the list
 * on success. Closing the form removes that callback from EventObserver.
 */
using v2rayN.Mode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace v2rayN.Forms
{
    public class GiftForm : BaseForm
    {  
        public PanelForm m_Parent;

        #region 控件        
        private DSkin.Controls.DSkinListBox ScrollList;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbGift;
        private DSkin.Controls.DSkinLabel lbTips;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public GiftForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();

            this.Load += new EventHandler(FormLoad);
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        //加载
        public void FormLoad(object sender, EventArgs e)
        {
            // Centers the title across the form and on the back button's middle. With BackBtn at Y
            // 0 and 30 high, and the label 24 high, Y is 3.
            lbGift.Location = new Point((this.Width - lbGift.Width) / 2, BackBtn.Location.Y + (BackBtn.Height - lbGift.Height) / 2);
            lbTips.Location = new Point((this.Width - lbTips.Width) / 2, (this.Height - lbTips.Height) / 2);
            lbTips.Visible = false;

            if (GiftInfo.GetInstance().Count() <= 0)
            {
                ShowWaiting("正在加载");
            }
            else
            {
                UpdateListItem();
            }

            // The request is not made during Load; the DelayEvent override below issues it.
            StartDelayEvent(100);
        }

        public override void DelayEvent()
        {
            Controller.GiftController.GetInstance().GetGiftInfo(OnGiftEvent);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removing the callback keeps a late result from reaching this form after it has
            // closed.
            EventObserver.GetInstance().Remove(OnGiftEvent);
            base.OnClosed(e);
        }

        public void OnGiftEvent(ResultType eResult, string strMsg)
        {
            // Invoke on a disposed form would throw. The call moves to the UI thread because the
            // callback may arrive on another thread.
            if (!this.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    // The waiting message is hidden on failure too, and the old list then stays as
                    // it was.
                    HideWaiting();

                    if (eResult == ResultType.Succeed)
                    {
                        UpdateListItem();
                    }
                }));
            }
        }

        //更新节点列表数据
        private void UpdateListItem()
        {
            int Index = 0;

            // Clearing first lets this run more than once, from Load and again from OnGiftEvent,
            // without duplicate rows.
            ScrollList.Items.Clear();

            List<GiftItemInfo> infos = GiftInfo.GetInstance().items;

            foreach (GiftItemInfo info in infos)
            {
                v2rayN.View.ListViewGift Item = new View.ListViewGift(Index, info);

                ScrollList.Items.Add(Item);

                Index++;
            }

            if (infos.Count > 0)
            {
                lbTips.Visible = false;
            }
            else
            {
                lbTips.Visible = true;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ScrollList = new DSkin.Controls.DSkinListBox();
            BackBtn = new DSkin.Controls.DSkinPictureBox();
            lbGift = new DSkin.Controls.DSkinLabel();
            lbTips = new DSkin.Controls.DSkinLabel();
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
            this.BackBtn.Click += new EventHandler(BackBtn_Click);
            // 
            // lbGift
            // 
            this.lbGift.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGift.ForeColor = System.Drawing.Color.White;
            this.lbGift.Location = new System.Drawing.Point(123, 8);
            this.lbGift.Name = "lbGift";
            this.lbGift.Size = new System.Drawing.Size(72, 24);
            this.lbGift.TabIndex = 2;
            this.lbGift.Text = "奖励记录";
            // 
            // lbTips
            // 
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTips.ForeColor = System.Drawing.Color.White;
            this.lbTips.Location = new System.Drawing.Point(92, 311);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(187, 24);
            this.lbTips.TabIndex = 2;
            this.lbTips.Text = "没有查询到您的奖励记录";
            // 
            // GiftForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.lbGift);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.ScrollList);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "GiftForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
