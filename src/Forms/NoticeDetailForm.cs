/*
 * Shows the title and content of the currently selected notice and hands control back to the
 * parent panel when Back is clicked.
 */
using DSkin.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Mode;

namespace v2rayN.Forms
{
    public partial class NoticeDetailForm : BaseForm
    {
        private PanelForm m_Parent;

        public NoticeDetailForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();

            // The selection is read once, at construction. GetSelect must give a valid index into
            // items, or the indexer throws.
            int index = NoticeInfo.GetInstance().GetSelect();
            NoticeItemInfo itemInfo = NoticeInfo.GetInstance().items[index];

            lbTitle.Text = itemInfo.title;
            dSkinTextBox1.Text = itemInfo.content;
            lbTitle.Location = new Point((this.Width - lbTitle.Width) / 2, BackBtn.Location.Y + BackBtn.Height);
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }
    }
}
