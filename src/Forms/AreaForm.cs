/*
 * Shows the areas from ServerInfo as a scrolling list of ListViewArea rows inside the PanelForm
 * that created it. On load it rebuilds the rows, checks the one whose area name matches the server
 * at UserInfo's selectindex, and scrolls that row to the top. Rows call SetUnCheck to keep one row
 * checked, and the back button returns through the parent's OnBack and RefreshMainForm.
 */
using DSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.View;
using v2rayN.Tool;
using v2rayN.Handler;

namespace v2rayN.Forms {
    public class AreaForm : BaseForm {
        private PanelForm m_Parent = null;
        private DSkin.Controls.DSkinListBox ScrollList;
        private System.Windows.Forms.PictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbNodes;
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED: Windows paints the form and all its children
                // bottom-up in one pass, so scrolling rows do not flicker.
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED; // 双缓冲
                return cp;
            }
        }
        int m_nIndex = 0;
        private System.ComponentModel.IContainer components = null;
        public AreaForm(PanelForm parent) {
            InitializeComponent();
            m_Parent = parent;
            this.Load += new EventHandler(FormLoad);
        }
        public void FormLoad(object sender, EventArgs e) {
            UpdateListItem();

            // y stays 0 when no row matches, so the list stays at its top; a match at index 3 with
            // 50-pixel rows gives y = 150.
            int y = 0;
            ServerItemInfo areaItem = ServerInfo.GetInstance().GetItem(UserInfo.GetInstance().selectindex);
            for (int i = 0; i < ScrollList.Items.Count(); i++) {
                ListViewArea areaRow = (ListViewArea)ScrollList.Items[i];
                // The loop has no break, so every row with that name is checked and y ends at the
                // last one.
                if (areaItem.areaname == areaRow.GetAreaName()) {
                    areaRow.SetCheck(true);
                    y = i * areaRow.Height;
                }
                else
                    areaRow.SetCheck(false);
            }

            // Centres the title across the form and vertically against the back button's height.
            int x = (this.Width - lbNodes.Width) / 2;
            int yLoc = BackBtn.Location.Y + (BackBtn.Height - lbNodes.Height) / 2;
            lbNodes.Location = new System.Drawing.Point(x, yLoc);
            ScrollList.LayoutContent();
            // A negative ListTop moves the content up by y pixels, after LayoutContent has
            // arranged the rows.
            ScrollList.ListTop = -y;
        }

        public void UpdateListItem() {
            int index = 0;
            // Clearing first makes each call rebuild the rows rather than append to them.
            this.ScrollList.Items.Clear();

            Dictionary<string, AreaItemInfo> d = ServerInfo.GetInstance().GetAreas();
            
            foreach (AreaItemInfo it in d.Values) {
                ListViewArea item = new ListViewArea(this, index, it);
                ScrollList.Items.Add(item);
                index++;
            }
        }

        private void BackBtn_Click(object sender, EventArgs e) {
            CloseForm();
        }
        /// <summary>
        /// Compares by reference: the given row is checked and all others unchecked, and a row not
        /// in the list leaves every row unchecked.
        /// </summary>
        public void SetUnCheck(ListViewChild it) {
            for (int i = 0; i < ScrollList.Items.Count(); i++) {
                ListViewChild item = (ListViewChild)ScrollList.Items[i];
                if (it != item)
                    item.SetCheck(false);
                else
                    item.SetCheck(true);
            }
        }
        public void CloseForm() {
            m_nIndex = 0;
            m_Parent.OnBack(this);
            m_Parent.RefreshMainForm();
        }
        public void GoToList() {
            m_Parent.ShowForm(FormType.ListForm);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaForm));
            this.BackBtn = new System.Windows.Forms.PictureBox();
            this.ScrollList = new DSkin.Controls.DSkinListBox();
            this.lbNodes = new DSkin.Controls.DSkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).BeginInit();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.BackColor = System.Drawing.Color.Transparent;
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.ForeColor = System.Drawing.Color.FromArgb(7, 32, 68);
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 1;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // ScrollList
            // 
            this.ScrollList.BackColor = System.Drawing.Color.Transparent;
            this.ScrollList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ScrollList.Location = new System.Drawing.Point(0, 30);
            this.ScrollList.Name = "ScrollList";
            this.ScrollList.ScrollBarWidth = 12;
            this.ScrollList.Size = new System.Drawing.Size(395, 600);
            this.ScrollList.TabIndex = 0;
            this.ScrollList.Text = "scrollListView1";
            this.ScrollList.Value = 0D;
            // 
            // lbNodes
            // 
            this.lbNodes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNodes.ForeColor = System.Drawing.Color.White;
            this.lbNodes.Location = new System.Drawing.Point(143, 0);
            this.lbNodes.Name = "lbNodes";
            this.lbNodes.Size = new System.Drawing.Size(44, 24);
            this.lbNodes.TabIndex = 2;
            this.lbNodes.Text = "地 区";
            // 
            // AreaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CaptionHeight = 5;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lbNodes);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.ScrollList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.Whole;
            this.Name = "AreaForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScrollList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
