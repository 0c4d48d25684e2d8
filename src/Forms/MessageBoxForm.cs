/*
 * Builds a borderless, skinned modal message box whose buttons depend on the requested
 * MessageBoxButtons, and returns the user's choice as a DialogResult. The static ShowDialog
 * overloads fill in defaults, construct the form, show it modally and dispose it when it closes.
 * The constructor sets the message text and recentres the designer's title and message labels on
 * the form width. It then creates the buttons, places them in one centred row along the bottom and
 * wires each click to the matching DialogResult.
 */
using DSkin.Forms;
using System;
using System.Windows.Forms;
using v2rayN.Services;

namespace v2rayN.Forms
{
    public partial class MessageBoxForm : BaseForm
    {
        private PanelForm m_Parent = null;

        public MessageBoxForm(PanelForm parent, string txt, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            m_Parent = parent;
            InitializeComponent();
            lbMessage.Text = txt;

            base.Radius = 20;
            // Both labels are centred on the form width. With the 336-wide designer client area,
            // the 34-wide title lands at x = (336 - 34) / 2 = 151 and the 280-wide message at x =
            // 28. The Y positions stay as designed.
            lbTitle.Location = new System.Drawing.Point((this.Width - lbTitle.Width) / 2, lbTitle.Location.Y);
            lbMessage.Location = new System.Drawing.Point((this.Width - lbMessage.Width) / 2, lbMessage.Location.Y);

            // Every button shares buttonSize, so the row arithmetic below can use one width; cDis
            // is the gap used only in the three-button row.
            var buttonSize = new System.Drawing.Size(100, 30);
            int cDis = 5;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    var btn_OK = new View.ButtonEx { Text = "确 定", Size = buttonSize };
                    Controls.Add(btn_OK);
                    // The single OK button is centred and sits Utils.orgX above the bottom edge.
                    // Setting DialogResult on a modal form ends ShowDialog with that value.
                    btn_OK.Location = new System.Drawing.Point((Width - btn_OK.Width) / 2, Height - btn_OK.Height - Utils.orgX);
                    btn_OK.MouseClick += (ss, ee) =>
                    {
                        DialogResult = DialogResult.OK;
                    };
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.YesNo:
                    var btn_YesOK = new View.ButtonEx { Text = "确 定", Size = buttonSize };
                    var btn_NoCancel = new View.ButtonEx { Text = "取 消", Size = buttonSize, BaseColor = System.Drawing.Color.Transparent, ForeColor = System.Drawing.Color.White };
                    Controls.Add(btn_YesOK);
                    Controls.Add(btn_NoCancel);

                    // Both sets show the same two captions and differ only in the result they
                    // report. The 100-wide pair plus a Utils.orgX gap is centred: confirm starts
                    // at (Width - 200 - orgX) / 2, and cancel starts orgX to its right.
                    btn_YesOK.Location = new System.Drawing.Point((Width - btn_YesOK.Width - btn_NoCancel.Width - Utils.orgX) / 2, Height - btn_YesOK.Height - Utils.orgX);
                    btn_NoCancel.Location = new System.Drawing.Point(btn_YesOK.Location.X + btn_YesOK.Width + Utils.orgX, Height - btn_YesOK.Height - Utils.orgX);
                    btn_YesOK.MouseClick += (ss, ee) =>
                    {
                        // YesNo reports Yes or No, while OKCancel reports OK or Cancel.
                        DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                        this.Close();
                    };
                    btn_NoCancel.MouseClick += (ss, ee) =>
                    {
                        DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.Cancel;
                        this.Close();
                    };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    var btn_Yes = new View.ButtonEx { Text = "是", Size = buttonSize };
                    var btn_No = new View.ButtonEx { Text = "否", Size = buttonSize };
                    var btn_Cancel = new View.ButtonEx { Text = "取 消", Size = buttonSize, BaseColor = System.Drawing.Color.Transparent, ForeColor = System.Drawing.Color.White };
                    // Yes, No and Cancel sit in one row centred along the bottom, as the other
                    // sets do, at x = 13, 118 and 223, with cDis = 5 between them.
                    btn_Yes.Location = new System.Drawing.Point((Width - buttonSize.Width * 3 - cDis * 2) / 2, Height - buttonSize.Height - Utils.orgX);
                    btn_No.Location = new System.Drawing.Point(btn_Yes.Location.X + buttonSize.Width + cDis, btn_Yes.Location.Y);
                    btn_Cancel.Location = new System.Drawing.Point(btn_Yes.Location.X + buttonSize.Width * 2 + cDis * 2, btn_Yes.Location.Y);
                    this.Controls.Add(btn_Yes);
                    this.Controls.Add(btn_No);
                    this.Controls.Add(btn_Cancel);

                    btn_Yes.MouseClick += (ss, ee) => this.DialogResult = DialogResult.Yes;
                    btn_No.MouseClick += (ss, ee) => this.DialogResult = DialogResult.No;
                    btn_Cancel.MouseClick += (ss, ee) => this.DialogResult = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.RetryCancel:
                    // These two button sets have no layout and make the constructor throw, so
                    // ShowDialog never opens a box for them.
                    throw new Exception("不支持的属性");
            }

            this.StartPosition = FormStartPosition.CenterParent;
            this.Refresh();
        }

        public static DialogResult ShowDialog(PanelForm parent, string txt)
        {
            // Defaults to a single OK button.
            return ShowDialog(parent, txt, MessageBoxButtons.OK, MessageBoxExIcon.Ok);
        }

        public static DialogResult ShowDialog(PanelForm parent, string txt, MessageBoxButtons buttons)
        {
            return ShowDialog(parent, txt, buttons, MessageBoxExIcon.Ok);
        }

        public static DialogResult ShowDialog(PanelForm parent, string txt, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            // The using block disposes the form, including its dynamically added buttons, after
            // the modal loop returns. By then the result has already been taken from ShowDialog.
            using (MessageBoxForm msgBox = new MessageBoxForm(parent, txt, buttons, icon))
            {
                return msgBox.ShowDialog();
            }
        }
    }
}
