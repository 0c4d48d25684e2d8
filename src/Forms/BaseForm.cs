/*
 * Extends DSkinForm with a centred loading overlay, a message dialog and a delayed callback.
 * ShowWaiting hosts a LoadDialog as a child control, and HideWaiting removes it on the UI thread,
 * also when the form closes. StartDelayEvent calls the overridable DelayEvent after a pause.
 */
using DSkin.Forms;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.View;

namespace v2rayN.Forms
{
    public class BaseForm : DSkinForm
    {
        protected LoadDialog m_LoadDialog = null;
        protected MessagePanel m_MessagePanel = null;
        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            HideWaiting();
            base.OnClosed(e);
        }

        public void ShowWaiting(string info = "正在加载") {

            // An overlay still shown is taken down first, so a second call does not leave it behind.
            HideWaiting();
            m_LoadDialog = new LoadDialog(info);
            // TopLevel must be false before the dialog can be added to Controls as a child.
            m_LoadDialog.TopLevel = false;
            this.Controls.Add(m_LoadDialog);
            m_LoadDialog.Dock = DockStyle.None;
            m_LoadDialog.BringToFront();
            m_LoadDialog.Show();
            // Centres the overlay: a 400x640 form with a 200x100 dialog places it at (100, 270).
            m_LoadDialog.Location = new System.Drawing.Point((this.Width - m_LoadDialog.Width) / 2, (this.Height - m_LoadDialog.Height) / 2);
        }
        public void HideWaiting()
        {
            // Invoke runs the removal on the form's UI thread and waits, so worker threads may
            // call this.
            this.Invoke(new Action((() =>
            {
                  if (m_LoadDialog != null)
                  {
                      m_LoadDialog.Dispose();
                      this.Controls.Remove(m_LoadDialog);
                      m_LoadDialog = null;
                  }
            })));
        }
        public void ShowMessage(PanelForm parent, string msg = "", Action<ResultType, string> e = null) {
            if (this.WindowState == FormWindowState.Normal && this.Visible)
            {
                MessageBoxForm.ShowDialog(parent, msg);
            }
        }

        public void HideMessage(int ret)
        {

        }

        public void StartDelayEvent(int delay = 100)
        {
            Task task = new Task(() =>
            {
                System.Threading.Thread.Sleep(delay);
                // Runs on a thread-pool thread, so overrides that touch controls must marshal to
                // the UI thread.
                DelayEvent();
            });
            task.Start();
        }

        public virtual void DelayEvent()
        {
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "BaseForm";
        }
    }
}
