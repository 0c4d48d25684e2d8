/*
 * Install-guide page that shows one tall image in a panel below a back button, which returns
 * control to the parent PanelForm. On Load, if the image file is already on disk, it is loaded
 * into imgIOS and the title is centered. Otherwise LoadingController is asked to fetch it. A
 * successful fetch calls FormLoad again on the UI thread so the file is picked up, and Dispose
 * frees the loaded image.
 */
using v2rayN.Controller;
using v2rayN.Mode;
using System;
using System.IO;
using System.Windows.Forms;

namespace v2rayN.Forms
{
    public class IOSForm : BaseForm
    {
        public PanelForm m_Parent;

        #region 控件        
        private DSkin.Controls.DSkinNewPanel dSkinNewPanel1;
        private DSkin.Controls.DSkinPictureBox imgIOS;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbTitle;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public IOSForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();

            this.Load += new EventHandler(FormLoad);
        }

        //加载
        public void FormLoad(object sender, EventArgs e)
        {
            if (File.Exists(Utils.GetImgFile("appstore")))
            {
                imgIOS.Image = System.Drawing.Image.FromFile(Utils.GetImgFile("appstore"));

                // The title is only recentered once the image is shown. If the form is 400 wide
                // and the label 142 wide, X is 129; with BackBtn 30 high and the label 24 high, Y
                // is 3.
                int X = (this.Width - lbTitle.Width) / 2;
                int Y = BackBtn.Location.Y + (BackBtn.Height - lbTitle.Height) / 2;

                lbTitle.Location = new System.Drawing.Point(X, Y);
            }
            else
            {
                // When the image file is absent, appstore.zip is downloaded and unpacked, and its
                // result goes to OnLoadingEvent.
                LoadingController.GetInstance().LoadConfig(OnLoadingEvent);
            }
        }

        private void OnLoadingEvent(ResultType eResult, string strMsg)
        {
            // A download shows the image on the UI thread; a failed one stops here.
            if (eResult == ResultType.Succeed && !this.IsDisposed)
            {
                // FormLoad ignores its arguments, so nulls are enough; it checks for the file
                // again and loads it.
                this.Invoke(new Action(() => FormLoad(null, null)));
            }
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The picture box does not dispose its image, which holds the guide file open.
            if (disposing && imgIOS.Image != null)
            {
                imgIOS.Image.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOSForm));
            dSkinNewPanel1 = new DSkin.Controls.DSkinNewPanel();
            imgIOS = new DSkin.Controls.DSkinPictureBox();
            BackBtn = new DSkin.Controls.DSkinPictureBox();
            lbTitle = new DSkin.Controls.DSkinLabel();
            dSkinNewPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinNewPanel1
            // 
            this.dSkinNewPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinNewPanel1.Controls.Add(this.imgIOS);
            this.dSkinNewPanel1.Location = new System.Drawing.Point(0, 30);
            this.dSkinNewPanel1.Name = "dSkinNewPanel1";
            this.dSkinNewPanel1.Size = new System.Drawing.Size(395, 605);
            this.dSkinNewPanel1.TabIndex = 0;
            this.dSkinNewPanel1.Text = "dSkinNewPanel1";
            // 
            // imgIOS
            // 
            this.imgIOS.Image = null;
            this.imgIOS.Images = null;
            this.imgIOS.Location = new System.Drawing.Point(0, 0);
            this.imgIOS.Name = "imgIOS";
            this.imgIOS.Size = new System.Drawing.Size(380, 2381);
            this.imgIOS.TabIndex = 3;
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
            this.BackBtn.Text = "dSkinPictureBox2";
            this.BackBtn.Click += new EventHandler(BackBtn_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(109, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(142, 24);
            this.lbTitle.TabIndex = 2;
            this.lbTitle.Text = "仅需三步,快速安装";
            // 
            // IOSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.dSkinNewPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsLayeredWindowForm = false;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "IOSForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            dSkinNewPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
