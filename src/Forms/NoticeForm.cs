/*
 * Lists notices in a scrolling list and refreshes them from NoticeController. On load it shows
 * notices already held by the NoticeInfo singleton, or a waiting indicator if there are none, then
 * calls StartDelayEvent(100). DelayEvent then requests fresh data, passing OnNoticeEvent as the
 * callback. The callback moves to the UI thread, hides the indicator and rebuilds the list on
 * success. Closing the form removes that callback from EventObserver.
 */
using DSkin.Controls;
using System;
using System.Collections.Generic;
using v2rayN.Controller;
using v2rayN.Handler;
using v2rayN.Mode;
using v2rayN.Services;
using v2rayN.View;

namespace v2rayN.Forms
{
    public partial class NoticeForm : BaseForm
    {
        public PanelForm m_Parent;

        public NoticeForm(PanelForm parent)
        {
            m_Parent = parent;
            InitializeComponent();
            this.Load += new EventHandler(FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            lbNotice.Location = new System.Drawing.Point((this.Width - lbNotice.Width) / 2, BackBtn.Location.Y + (BackBtn.Height - lbNotice.Height) / 2);

            lbTips.Location = new System.Drawing.Point((this.Width - lbTips.Width) / 2, (this.Height - lbTips.Height) / 2);
            lbTips.Visible = false;
            if (NoticeInfo.GetInstance().Count() > 0)
            {
                this.UpdateListItem();
            }
            else
            {
                this.ShowWaiting("正在加载");
            }
            StartDelayEvent(100);
        }

        public override void DelayEvent()
        {
            NoticeController.GetInstance().GetNoticeInfo(OnNoticeEvent);
        }

        protected override void OnClosed(EventArgs e)
        {
            EventObserver.GetInstance().Remove(OnNoticeEvent);
            base.OnClosed(e);
        }

        private void OnNoticeEvent(ResultType eResult, String strMsg)
        {
            if (!this.IsDisposed)
            {
                // Invoke runs the update on the UI thread, since the callback may arrive on
                // another thread. The IsDisposed check avoids invoking on a form that is already
                // destroyed.
                this.Invoke(new Action(() =>
                {
                    this.HideWaiting();
                    // On failure the indicator is still hidden, but the list keeps what was shown
                    // before. If nothing was cached, that means an empty list with lbTips still
                    // hidden.
                    if (eResult == ResultType.Succeed)
                    {
                        this.UpdateListItem();
                    }
                }));
            }
        }

        private void UpdateListItem()
        {
            int index = 0;
            ScrollList.Items.Clear();
            List<NoticeItemInfo> items = NoticeInfo.GetInstance().items;
            foreach (NoticeItemInfo info in items)
            {
                // Each row is given its position in NoticeInfo.items, the same index
                // NoticeDetailForm uses when it reads the selected item.
                ListViewNotice dui = new ListViewNotice(this, index, info);
                ScrollList.Items.Add(dui);
                ++index;
            }

            if (items.Count > 0)
            {
                lbTips.Visible = false;
            }
            else
            {
                lbTips.Visible = true;
            }
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

        public void ShowDetail()
        {
            m_Parent.ShowForm(FormType.NoticeDetailForm);
        }
    }
}
