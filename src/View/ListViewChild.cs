/*
 * Rows for the line and area lists, drawn by ListViewDraw.DrawRow behind a checked or unchecked
 * icon. A click on a line row goes to the shop if the line's nodeclass is above the user's
 * userclass. Otherwise the click saves the index and area in UserInfo, passes the row to the
 * parent's SetUnCheck, switches the hosting PanelForm to the new line and closes the list. A click
 * on an area row saves the area and moves its AreaForm on to the line list. ListViewArea shares
 * the index, check state and icon of its base but paints and handles clicks itself.
 */
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;
using v2rayN.Forms;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.View
{
    /// <summary>
    /// 线路列表的一行：点击选中线路；等级不够的线路转到商店
    /// </summary>
    public class ListViewChild : DuiBaseControl
    {
        private ListForm m_Parent;
        private ServerItemInfo m_Item;
        /// <summary>
        /// Taken from the item when the row is made and replaced by UpdateDelay; a value of 0 or
        /// less shows no delay text.
        /// </summary>
        private long m_nDelay = 0;
        protected int m_nIndex;
        protected bool m_bCheck = false;

        /// <summary>
        /// ListViewArea's constructor calls this one implicitly, so area rows get the same 56-pixel
        /// height.
        /// </summary>
        protected ListViewChild()
        {
            Height = 56;
        }

        public ListViewChild(ListForm parent, int index, ServerItemInfo item) : this()
        {
            m_Parent = parent;
            m_nIndex = index;
            m_Item = item;
            m_nDelay = item.delay;
        }

        public int GetIndex()
        {
            return m_nIndex;
        }

        public void SetCheck(bool check)
        {
            m_bCheck = check;
            Invalidate();
        }

        public void UpdateDelay(long delay)
        {
            m_nDelay = delay;
            Invalidate();
        }

        protected Image CheckImage()
        {
            return m_bCheck ? Resources.btn_checked : Resources.btn_uncheck;
        }

        protected override void OnPaint(Graphics g)
        {
            base.OnPaint(g);
            // For example, nodeclass 2 with info "HK" and delay 85 shows "VIP · HK" on the second
            // line and "85ms" on the right; nodeclass 0 shows "免费".
            ListViewDraw.DrawRow(g, Size, CheckImage(), m_Item.name,
                string.Format("{0} · {1}", m_Item.nodeclass > 0 ? "VIP" : "免费", m_Item.info),
                m_nDelay > 0 ? string.Format("{0}ms", m_nDelay) : "");
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The test is strictly greater, so a line whose class equals the user's class can be
            // chosen.
            if (m_Item.nodeclass > UserInfo.GetInstance().userclass)
            {
                m_Parent.GoToShop();
                return;
            }
            UserInfo.GetInstance().selectindex = m_nIndex;
            UserInfo.GetInstance().selectarea = m_Item.area;
            UserInfo.GetInstance().Save();
            m_Parent.SetUnCheck(this);

            // 正在连接时换到新线路
            PanelForm panel = (PanelForm)m_Parent.Parent;
            // m_Parent.Parent is cast to PanelForm, which throws InvalidCastException if the list
            // sits in any other container.
            panel.SetDefaultServer(m_nIndex);
            m_Parent.CloseForm();
        }
    }

    /// <summary>
    /// 地区列表的一行：点击选中地区并打开该地区的线路
    /// </summary>
    public class ListViewArea : ListViewChild
    {
        private AreaForm m_Parent;
        private AreaItemInfo m_Item;

        public ListViewArea(AreaForm parent, int index, AreaItemInfo item)
        {
            m_Parent = parent;
            m_nIndex = index;
            m_Item = item;
        }

        public string GetAreaName()
        {
            return m_Item.areaname;
        }

        protected override void OnPaint(Graphics g)
        {
            // Unlike the line row, this does not call base.OnPaint first. A count of 12 shows
            // "12条线路", with no text on the right.
            ListViewDraw.DrawRow(g, Size, CheckImage(), m_Item.areaname, string.Format("{0}条线路", m_Item.count), "");
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Area rows have no class check; every click saves the area and opens its lines.
            UserInfo.GetInstance().selectarea = m_Item.area;
            UserInfo.GetInstance().Save();
            m_Parent.SetUnCheck(this);
            m_Parent.GoToList();
        }
    }
}
