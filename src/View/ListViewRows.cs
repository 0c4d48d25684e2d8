/*
 * Three more list rows, each 56 pixels high and drawn by ListViewDraw.DrawRow without an icon.
 * Invite-reward rows show the date and the days gained. Notice rows store their index in
 * NoticeInfo when clicked and ask the NoticeForm to show the detail. Order rows show the content,
 * trade number and date, with the code, price and a paid or unpaid label on the right.
 */
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;
using v2rayN.Forms;
using v2rayN.Mode;

namespace v2rayN.View
{
    /// <summary>
    /// 邀请奖励记录的一行
    /// </summary>
    class ListViewGift : DuiBaseControl
    {
        private GiftItemInfo m_Info;

        public ListViewGift(int index, GiftItemInfo info)
        {
            m_Info = info;
            Height = 56;
        }

        protected override void OnPaint(Graphics g)
        {
            // A reward of 30 days shows "+30天" on the right.
            ListViewDraw.DrawRow(g, Size, null, "邀请好友注册", m_Info.datetime, string.Format("+{0}天", m_Info.day));
        }
    }

    /// <summary>
    /// 公告的一行：点击打开公告详情
    /// </summary>
    class ListViewNotice : DuiBaseControl
    {
        private NoticeForm m_Parent;
        private int m_nIndex;
        private NoticeItemInfo m_Info;

        public ListViewNotice(NoticeForm parent, int index, NoticeItemInfo info)
        {
            m_Parent = parent;
            m_nIndex = index;
            m_Info = info;
            Height = 56;
        }

        protected override void OnPaint(Graphics g)
        {
            ListViewDraw.DrawRow(g, Size, null, m_Info.title, m_Info.datetime, ">");
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // SetSelect runs first so that NoticeInfo already holds this row's index when
            // ShowDetail is called.
            NoticeInfo.GetInstance().SetSelect(m_nIndex);
            m_Parent.ShowDetail();
        }
    }

    /// <summary>
    /// 订单的一行
    /// </summary>
    class ListViewOrder : DuiBaseControl
    {
        private OrderItemInfo m_Item;

        public ListViewOrder(OrderForm parent, int index, OrderItemInfo item)
        {
            m_Item = item;
            Height = 56;
        }

        protected override void OnPaint(Graphics g)
        {
            // The trade number and date are separated by two spaces; an unpaid order with price 30
            // shows its code, then "30 未支付" on the right.
            ListViewDraw.DrawRow(g, Size, null, m_Item.content,
                string.Format("{0}  {1}", m_Item.tradeno, m_Item.datetime),
                string.Format("{0} {1} {2}", m_Item.code, m_Item.price, m_Item.paid ? "已支付" : "未支付"));
        }
    }
}
