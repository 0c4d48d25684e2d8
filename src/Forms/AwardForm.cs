/*
 * A form with only a back button over the shared background. Clicking the button passes this form
 * to the parent PanelForm's OnBack, and FormLoad does nothing.
 */
using System;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.Handler;

namespace v2rayN.Forms
{
    public class AwardForm : BaseForm
    {
        public PanelForm m_Parent = null;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private System.ComponentModel.IContainer components = null;
        
        public AwardForm(PanelForm parent)
        {
            this.m_Parent = parent;
            InitializeComponent();
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        public void FormLoad() {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AwardForm));
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Images = new System.Drawing.Image[] {
                global::v2rayN.Properties.Resources.btn_back};
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Text = "dSkinPictureBox1";
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // AwardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.BackBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "AwardForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
