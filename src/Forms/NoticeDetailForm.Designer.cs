namespace v2rayN.Forms
{
    partial class NoticeDetailForm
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
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.dSkinTextBox1 = new DSkin.DirectUI.DuiTextBox();
            this.dSkinBaseControl1 = new DSkin.Controls.DSkinBaseControl();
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
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(128, 13);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(101, 24);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "dSkinLabel1";
            // 
            // dSkinTextBox1
            // 
            this.dSkinTextBox1.AutoSize = false;
            this.dSkinTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTextBox1.Controls.Add(this.dSkinTextBox1.InnerScrollBar);
            this.dSkinTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dSkinTextBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTextBox1.ForeColor = System.Drawing.Color.White;
            this.dSkinTextBox1.Location = new System.Drawing.Point(0, 0);
            this.dSkinTextBox1.Multiline = true;
            this.dSkinTextBox1.Name = "dSkinTextBox1";
            this.dSkinTextBox1.SelectionBackColor = System.Drawing.Color.FromArgb(173, 214, 255);
            this.dSkinTextBox1.SelectionColor = System.Drawing.Color.Empty;
            this.dSkinTextBox1.Size = new System.Drawing.Size(400, 580);
            this.dSkinTextBox1.TabIndex = 2;
            // 
            // dSkinBaseControl1
            // 
            this.dSkinBaseControl1.DUIControls.Add(this.dSkinTextBox1);
            this.dSkinBaseControl1.Location = new System.Drawing.Point(0, 60);
            this.dSkinBaseControl1.Name = "dSkinBaseControl1";
            this.dSkinBaseControl1.Size = new System.Drawing.Size(400, 580);
            this.dSkinBaseControl1.TabIndex = 2;
            this.dSkinBaseControl1.Text = "dSkinBaseControl1";
            // 
            // NoticeDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.dSkinBaseControl1);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.BackBtn);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "NoticeDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.DirectUI.DuiTextBox dSkinTextBox1;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl1;
    }
}
