/*
 * Shows a share page with a 170×170 QR code and invite text, and copies the matching link to the
 * clipboard. On load it reads the UserInfo and ConInfo singletons. When logintype is above zero,
 * the link is shareurl plus an invitecode query and the code label is shown; otherwise the bare
 * shareurl is used and that label is hidden. The copy handler rebuilds the link from the same
 * singletons.
 */
using System;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.Handler;

namespace v2rayN.Forms
{
    public class ShareForm : BaseForm
    {
        /// <summary>
        /// Owning panel, which receives OnBack when the back button is clicked and is passed to
        /// ShowMessage after copying.
        /// </summary>
        public PanelForm m_Parent;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinPictureBox PicQrcode;
        private DSkin.Controls.DSkinLabel InviteCode;
        private DSkin.Controls.DSkinLabel InviteCode2; 
        private DSkin.Controls.DSkinLabel InviteCode3; 
        private DSkin.Controls.DSkinLabel btnCopy;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED has Windows paint this window and its children with double
                // buffering, which reduces flicker while the skinned controls redraw.
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }
        protected View.MaskPanel m_WaitingForm = null;
        protected View.MessagePanel m_MessageForm = null;
        private System.ComponentModel.IContainer components = null;

        public ShareForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();
            // Subscribed after InitializeComponent, so FormLoad can rely on every label and the
            // picture box already existing.
            this.Load += FormLoad;
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // 布局复制按钮
            if (btnCopy != null)
            {
                // Right-aligns the copy label, leaving a margin of Utils.orgX; the null check
                // skips resizes raised before InitializeComponent has created the controls.
                var x = this.Width - btnCopy.Width - Utils.orgX;
                // Centres the label vertically on the back button: with BackBtn at Y 0 and heights
                // 30 and 24, y = 0 + (30 - 24) / 2 = 3.
                var y = BackBtn.Location.Y + (BackBtn.Height - btnCopy.Height) / 2;
                btnCopy.Location = new System.Drawing.Point(x, y);
            }
        }
        public void FormLoad(object sender, EventArgs e)
        {
            int x = 0;

            // 根据登录状态，设置二维码中的链接和邀请码文字显示方式
            if (v2rayN.Mode.UserInfo.GetInstance().logintype > 0)
            {
                InviteCode.Text = string.Format("邀请码 {0}", v2rayN.Mode.UserInfo.GetInstance().invitecode);
                InviteCode.Visible = true;
                InviteCode2.Text = "凭邀请码注册会员";
                InviteCode3.Text = string.Format("可获赠{0}天免费使用", v2rayN.Mode.UserInfo.GetInstance().inviteday);

                // Horizontal centring used for each label: on a 400-wide form, a 55-wide label
                // gets x = (400 - 55) / 2 = 172, while Y stays fixed.
                x = (this.Width - InviteCode.Width)/2;
                InviteCode.Location = new System.Drawing.Point(x, 142);

                // Uses the same format as btnCopy_Click, so the scanned link and the copied link
                // agree.
                var content = string.Format("{0}?invitecode={1}", v2rayN.Mode.ConInfo.GetInstance().shareurl, v2rayN.Mode.UserInfo.GetInstance().invitecode);
                PicQrcode.Image = QRCodeHelper.GetQRCode(content, 170, 170);
            }
            else
            {
                InviteCode.Visible = false;
                InviteCode2.Text = "免费下载";
                InviteCode3.Text = string.Format("获赠{0}天免费使用", v2rayN.Mode.UserInfo.GetInstance().inviteday);

                var content = string.Format("{0}", v2rayN.Mode.ConInfo.GetInstance().shareurl);
                PicQrcode.Image = QRCodeHelper.GetQRCode(content, 170, 170);
            }

            x = (this.Width - InviteCode2.Width) / 2;
            InviteCode2.Location = new System.Drawing.Point(x, 372);

            x = (this.Width - InviteCode3.Width) / 2;
            InviteCode3.Location = new System.Drawing.Point(x, 404);
        }

        //复制
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (v2rayN.Mode.UserInfo.GetInstance().logintype > 0)
            {
                var content = string.Format("{0}?invitecode={1}", v2rayN.Mode.ConInfo.GetInstance().shareurl, v2rayN.Mode.UserInfo.GetInstance().invitecode);
                Clipboard.SetDataObject(content);
            }
            else
            {
                var content = string.Format("{0}", v2rayN.Mode.ConInfo.GetInstance().shareurl);
                Clipboard.SetDataObject(content);
            }

            ShowMessage(m_Parent, "邀请链接已复制到剪贴板", null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FormLoad overwrites these label positions after it sets their text; SuspendLayout and
        /// ResumeLayout stop layout from running while the properties are applied one by one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareForm));
            this.InviteCode = new DSkin.Controls.DSkinLabel();
            this.PicQrcode = new DSkin.Controls.DSkinPictureBox();
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.InviteCode2 = new DSkin.Controls.DSkinLabel();
            this.InviteCode3 = new DSkin.Controls.DSkinLabel();
            this.btnCopy = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            // 
            // InviteCode
            // 
            this.InviteCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InviteCode.ForeColor = System.Drawing.Color.White;
            this.InviteCode.Location = new System.Drawing.Point(164, 142);
            this.InviteCode.Name = "InviteCode";
            this.InviteCode.Size = new System.Drawing.Size(55, 24);
            this.InviteCode.TabIndex = 4;
            this.InviteCode.Text = "邀请码";
            // 
            // PicQrcode
            // 
            this.PicQrcode.Image = null;
            this.PicQrcode.Images = null;
            this.PicQrcode.Location = new System.Drawing.Point(115, 185);
            this.PicQrcode.Name = "PicQrcode";
            this.PicQrcode.Size = new System.Drawing.Size(170, 170);
            this.PicQrcode.TabIndex = 3;
            this.PicQrcode.TabStop = false;
            // 
            // BackBtn
            // 
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Images = new System.Drawing.Image[] { global::v2rayN.Properties.Resources.btn_back };
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // InviteCode2
            // 
            this.InviteCode2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InviteCode2.ForeColor = System.Drawing.Color.White;
            this.InviteCode2.Location = new System.Drawing.Point(164, 372);
            this.InviteCode2.Name = "InviteCode2";
            this.InviteCode2.Size = new System.Drawing.Size(55, 24);
            this.InviteCode2.TabIndex = 4;
            this.InviteCode2.Text = "邀请码";
            // 
            // InviteCode3
            // 
            this.InviteCode3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InviteCode3.ForeColor = System.Drawing.Color.White;
            this.InviteCode3.Location = new System.Drawing.Point(164, 404);
            this.InviteCode3.Name = "InviteCode3";
            this.InviteCode3.Size = new System.Drawing.Size(55, 24);
            this.InviteCode3.TabIndex = 4;
            this.InviteCode3.Text = "邀请码";
            // 
            // btnCopy
            // 
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.Location = new System.Drawing.Point(303, 0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(72, 24);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "复制链接";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // ShareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.share_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.CaptionShowMode = DSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.InviteCode3);
            this.Controls.Add(this.InviteCode2);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.InviteCode);
            this.Controls.Add(this.PicQrcode);
            this.Controls.Add(this.BackBtn);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "ShareForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
