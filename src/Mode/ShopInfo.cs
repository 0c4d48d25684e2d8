/*
 * Keeps the plan list in a process-wide instance that starts empty and is not persisted. GetItem
 * looks up a plan by device count and number of months.
 */
using System.Collections.Generic;

namespace v2rayN.Mode
{
    class ShopItemInfo
    {
        public int id;
        public int connector;
        public int month;
        public string code = "";
        public double price;
    }

    /// <summary>
    /// 套餐列表（设备数 × 月数）
    /// </summary>
    class ShopInfo
    {
        private static ShopInfo m_Instance;

        public static ShopInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new ShopInfo();
            }
            return m_Instance;
        }

        public List<ShopItemInfo> items = new List<ShopItemInfo>();

        public int Count()
        {
            return items.Count;
        }

        public ShopItemInfo GetItem(int num, int month)
        {
            // Returns the first plan whose connector and month both match, or null if none does;
            // for example, (2, 12) finds the first plan for 2 devices and 12 months.
            return items.Find(item => item.connector == num && item.month == month);
        }
    }
}
