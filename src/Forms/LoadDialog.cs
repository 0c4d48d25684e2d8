/*
 * Small modal loading overlay with a spinning indicator and a caption. On load it takes its
 * owner's size and position so it covers the owner completely, or rounds its own corners when it
 * has no owner. It then centres the spinner and places the caption below it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;

namespace v2rayN.Forms
{
    public class LoadDialog : BaseForm
    {
        private static LoadDialog m_Instance = null;

        public LoadDialog(string info)
        {
            InitializeComponent();

            // The caption is set in the constructor, before Load runs, so the label already has
            // its final width when it is centred in the Load handler.
            lbLoading.Text = info;
            Load += FrmLoading_Load;
        }

        private void FrmLoading_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // With an owner, the dialog covers the owner's whole window area.
                Size = Owner.Size;
                Location = Owner.Location;
            }
            else
            {
                // Corners are rounded only when the dialog stands alone.
                Radius = 20;
            }           

            // The spinner is centred horizontally and raised by Utils.orgX from the vertical
            // centre; e.g. over a 400×640 owner, a 50×50 spinner goes to x = 175, y = 295 − orgX.
            dSkinProgressIndicator1.Location = new Point((this.Width - dSkinProgressIndicator1.Width) / 2, this.Height / 2 - dSkinProgressIndicator1.Height / 2 - Utils.orgX);
            // The caption is centred horizontally and placed Utils.orgX below the spinner's bottom
            // edge.
            lbLoading.Location = new Point(this.Width / 2 - lbLoading.Width / 2, dSkinProgressIndicator1.Location.Y + dSkinProgressIndicator1.Height + Utils.orgX);
        }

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
            this.dSkinProgressIndicator1 = new DSkin.Controls.DSkinProgressIndicator();
            this.lbLoading = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            // 
            // dSkinProgressIndicator1
            // 
            this.dSkinProgressIndicator1.AutoStart = true;
            this.dSkinProgressIndicator1.CircleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.dSkinProgressIndicator1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dSkinProgressIndicator1.Location = new System.Drawing.Point(25, 9);
            this.dSkinProgressIndicator1.Name = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.Percentage = 0f;
            this.dSkinProgressIndicator1.Size = new System.Drawing.Size(50, 50);
            this.dSkinProgressIndicator1.TabIndex = 0;
            this.dSkinProgressIndicator1.Text = "正在加载";
            // 
            // lbLoading
            // 
            this.lbLoading.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLoading.ForeColor = System.Drawing.Color.White;
            this.lbLoading.Location = new System.Drawing.Point(25, 87);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(63, 21);
            this.lbLoading.TabIndex = 1;
            this.lbLoading.Text = "正在加载";
            // 
            // LoadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(100, 150);
            this.Controls.Add(this.lbLoading);
            this.Controls.Add(this.dSkinProgressIndicator1);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "LoadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private DSkin.Controls.DSkinProgressIndicator dSkinProgressIndicator1;
        private DSkin.Controls.DSkinLabel lbLoading;
        #endregion
    }
}
