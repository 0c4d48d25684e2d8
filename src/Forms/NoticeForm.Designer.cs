namespace v2rayN.Forms
{
    partial class NoticeForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeForm));
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.ScrollList = new DSkin.Controls.DSkinListBox();
            this.lbNotice = new DSkin.Controls.DSkinLabel();
            this.lbTips = new DSkin.Controls.DSkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).BeginInit();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.btn_back};
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Text = "dSkinPictureBox1";
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // ScrollList
            // 
            this.ScrollList.BackColor = System.Drawing.Color.Transparent;
            this.ScrollList.Location = new System.Drawing.Point(0, 30);
            this.ScrollList.Name = "ScrollList";
            this.ScrollList.ScrollBarWidth = 12;
            this.ScrollList.Size = new System.Drawing.Size(395, 610);
            this.ScrollList.TabIndex = 1;
            this.ScrollList.Text = "dSkinListBox1";
            this.ScrollList.Value = 0D;
            // 
            // lbNotice
            // 
            this.lbNotice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNotice.ForeColor = System.Drawing.Color.White;
            this.lbNotice.Location = new System.Drawing.Point(147, 3);
            this.lbNotice.Name = "lbNotice";
            this.lbNotice.Size = new System.Drawing.Size(39, 24);
            this.lbNotice.TabIndex = 2;
            this.lbNotice.Text = "公告";
            // 
            // lbTips
            // 
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTips.ForeColor = System.Drawing.Color.White;
            this.lbTips.Location = new System.Drawing.Point(147, 314);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(105, 24);
            this.lbTips.TabIndex = 2;
            this.lbTips.Text = "沒有新的消息";
            // 
            // NoticeForm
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
            this.Controls.Add(this.lbNotice);
            this.Controls.Add(this.ScrollList);
            this.Controls.Add(this.BackBtn);
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "NoticeForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinListBox ScrollList;
        private DSkin.Controls.DSkinLabel lbNotice;
        private DSkin.Controls.DSkinLabel lbTips;
    }
}
