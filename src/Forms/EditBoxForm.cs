/*
 * Modal one-line text prompt shown over a PanelForm. The constructor keeps the parent and an
 * optional callback, and puts the caller's hint into the text box. On Load the dialog centers
 * itself on the parent. OK sets DialogResult.OK and hands the typed text to the callback with
 * ResultType.Succeed, while Cancel only sets DialogResult.Cancel. The static ShowDialog builds one
 * instance, shows it and disposes it, then returns the button's result.
 */
using v2rayN.Mode;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace v2rayN.Forms
{
    public class EditBoxForm : BaseForm
    {
        public Action<ResultType, string> m_aEvent = null;
        PanelForm m_Parent = null;

        #region 输入框
        private DSkin.Controls.DSkinTextBox txtEdit;
        private DSkin.Controls.DSkinButton btnOk;
        private DSkin.Controls.DSkinButton btnCancel;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox1;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public EditBoxForm(PanelForm parent, string info, Action<ResultType, string> aEvent = null)
        {
            m_Parent = parent;
            m_aEvent = aEvent;
            Radius = 20;

            InitializeComponent();

            // InitializeComponent assigns WaterText itself, so the caller's hint has to be set
            // after that call or it would be overwritten.
            txtEdit.WaterText = info;

            this.Load += new EventHandler(FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // Centers the dialog on the parent. If the parent is at X 100 and 400 wide, and this
            // form is 340 wide, X is 100 + 30 = 130; Y is worked out the same way.
            this.Location = new Point(m_Parent.Location.X + (m_Parent.Width - this.Width) / 2,
                m_Parent.Location.Y + (m_Parent.Height - this.Height) / 2);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            if (m_aEvent != null)
            {
                m_aEvent(ResultType.Succeed, txtEdit.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }

        public static DialogResult ShowDialog(PanelForm parent, string info, Action<ResultType, string> aEvent = null)
        {
            using (EditBoxForm pForm = new EditBoxForm(parent, info, aEvent))
            {
                return pForm.ShowDialog();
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
            txtEdit = new DSkin.Controls.DSkinTextBox();
            btnOk = new DSkin.Controls.DSkinButton();
            btnCancel = new DSkin.Controls.DSkinButton();
            dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // txtEdit
            // 
            this.txtEdit.BitmapCache = false;
            this.txtEdit.FocusedBorderColor = Color.Gray;
            this.txtEdit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEdit.ForeColor = Color.Black;
            this.txtEdit.HoverBorderColor = Color.Gray;
            this.txtEdit.Location = new System.Drawing.Point(60, 28);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(250, 29);
            this.txtEdit.TabIndex = 0;
            this.txtEdit.TransparencyKey = System.Drawing.Color.Empty;
            this.txtEdit.WaterFont = new Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEdit.WaterText = "";
            this.txtEdit.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // btnOk
            // 
            this.btnOk.ButtonBorderWidth = 1;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.HoverColor = System.Drawing.Color.Empty;
            this.btnOk.HoverImage = global::v2rayN.Properties.Resources.app_btn_m2;
            this.btnOk.Location = new System.Drawing.Point(60, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::v2rayN.Properties.Resources.app_btn_m2;
            this.btnOk.PressColor = System.Drawing.Color.Empty;
            this.btnOk.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.btnOk.Radius = 10;
            this.btnOk.ShowButtonBorder = true;
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.TextPadding = 0;
            this.btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.HoverColor = System.Drawing.Color.Empty;
            this.btnCancel.HoverImage = global::v2rayN.Properties.Resources.app_btn_m1;
            this.btnCancel.Location = new System.Drawing.Point(210, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::v2rayN.Properties.Resources.app_btn_m1;
            this.btnCancel.PressColor = System.Drawing.Color.Empty;
            this.btnCancel.PressedImage = global::v2rayN.Properties.Resources.app_btn_s2;
            this.btnCancel.Radius = 10;
            this.btnCancel.ShowButtonBorder = true;
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.TextPadding = 0;
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // dSkinPictureBox1
            // 
            this.dSkinPictureBox1.Image = global::v2rayN.Properties.Resources.img_edit_bg;
            this.dSkinPictureBox1.Images = new System.Drawing.Image[] {
            global::v2rayN.Properties.Resources.img_edit_bg};
            this.dSkinPictureBox1.Location = new System.Drawing.Point(20, 17);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(300, 49);
            this.dSkinPictureBox1.TabIndex = 3;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            // 
            // EditBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(340, 119);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.dSkinPictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "EditBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
