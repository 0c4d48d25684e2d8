/*
 * Keeps the current account's orders in a process-wide instance that starts empty and has no file
 * behind it. Count returns the list size.
 */
using System.Collections.Generic;

namespace v2rayN.Mode
{
    class OrderItemInfo
    {
        public string tradeno = "";
        public string content = "";
        public string code = "";
        public double price;
        /// <summary>
        /// Whether the order is paid, stored alongside its trade number and price.
        /// </summary>
        public bool paid;
        public string datetime = "";
    }

    /// <summary>
    /// 当前账号的订单
    /// </summary>
    class OrderInfo
    {
        private static OrderInfo m_Instance;

        public static OrderInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new OrderInfo();
            }
            return m_Instance;
        }

        public List<OrderItemInfo> items = new List<OrderItemInfo>();

        public int Count()
        {
            return items.Count;
        }
    }
}
