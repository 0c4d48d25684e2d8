/*
 * Borderless modal dialog built in two steps: InitializeComponent creates the controls at fixed
 * sizes, then the constructor fills their text from ConInfo and places the buttons for forced or
 * optional mode. ShowDialog is the entry point, and the force flag is kept so OnFormClosing can
 * use it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Mode;

namespace v2rayN.Forms
{
    /// <summary>
    /// New-version dialog: the version and its notes from ConInfo, and update, which opens the
    /// download link. A forced update can't be dismissed; closing one that is not forced marks the
    /// version read.
    /// </summary>
    public class UpdateForm : BaseForm
    {
        private bool m_bForce;
        private DSkin.Controls.DSkinPictureBox imgTitle;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.Controls.DSkinLabel lbInfo;
        private View.ButtonEx btnUpdate;
        private View.ButtonEx btnClose;
        private System.ComponentModel.IContainer components = null;

        public UpdateForm(PanelForm parent, bool force)
        {
            m_bForce = force;
            InitializeComponent();
            base.Radius = 20;

            lbTitle.Text = string.Format("发现新版本 {0}", ConInfo.GetInstance().version);
            lbInfo.Text = ConInfo.GetInstance().versioninfo;
            // Centering uses lbTitle.Width, so it must come after the title text is set.
            lbTitle.Location = new Point((this.Width - lbTitle.Width) / 2, lbTitle.Location.Y);
            btnClose.Visible = !force;

            // Both buttons share this row, which sits orgX above the bottom edge.
            int y = Height - btnUpdate.Height - Utils.orgX;
            if (force)
            {
                // On its own, the 100-pixel update button is centered at (336 - 100) / 2 = 118.
                btnUpdate.Location = new Point((Width - btnUpdate.Width) / 2, y);
            }
            else
            {
                // The two buttons and the orgX gap between them are centered as one block, with
                // close to the right of update; for example, a gap of 10 puts update at (336 -
                // 210) / 2 = 63 and close at 173.
                btnUpdate.Location = new Point((Width - btnUpdate.Width - btnClose.Width - Utils.orgX) / 2, y);
                btnClose.Location = new Point(btnUpdate.Location.X + btnUpdate.Width + Utils.orgX, y);
            }
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public static DialogResult ShowDialog(PanelForm parent, bool force)
        {
            UpdateForm pForm = new UpdateForm(parent, force);
            return pForm.ShowDialog(parent);
        }

        /// <summary>
        /// The dialog stays open after this, so in forced mode this button gives no way out.
        /// </summary>
        private void btnUpdate_Click(object sender, MouseEventArgs e)
        {
            Utils.OpenBrowser(ConInfo.GetInstance().win_downloadurl);
        }

        private void btnClose_Click(object sender, MouseEventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which runs OnFormClosing and marks
            // the version read.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a dialog that is not forced can be closed; closing marks the version read.
            if (m_bForce && e.CloseReason == CloseReason.UserClosing)
            {
                // A forced dialog can still close for reasons other than the user, such as
                // shutdown, and that close takes the else branch.
                e.Cancel = true;
            }
            else
            {
                VersionInfo.GetInstance().read = true;
                VersionInfo.GetInstance().Save();
            }
            base.OnFormClosing(e);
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
            this.imgTitle = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.lbInfo = new DSkin.Controls.DSkinLabel();
            this.btnUpdate = new View.ButtonEx { Text = "立即更新", Size = new System.Drawing.Size(100, 30) };
            this.btnClose = new View.ButtonEx { Text = "以后再说", Size = new System.Drawing.Size(100, 30), BaseColor = System.Drawing.Color.Transparent, ForeColor = System.Drawing.Color.White };
            this.SuspendLayout();
            this.imgTitle.Image = global::v2rayN.Properties.Resources.img_update_bg;
            this.imgTitle.Location = new System.Drawing.Point(0, 0);
            this.imgTitle.Name = "imgTitle";
            this.imgTitle.Size = new System.Drawing.Size(336, 30);
            this.imgTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTitle.TabIndex = 0;
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Location = new System.Drawing.Point(120, 5);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 1;
            this.lbInfo.AutoSize = false;
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInfo.ForeColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(20, 45);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(296, 120);
            this.lbInfo.TabIndex = 2;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUpdate_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(24, 24, 35);
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(336, 230);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.imgTitle);
            this.Controls.Add(this.lbInfo);
            this.DoubleClickMaximized = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
