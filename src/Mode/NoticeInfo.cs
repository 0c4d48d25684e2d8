/*
 * Keeps the notice list and one selected index in a process-wide instance that starts empty and is
 * never loaded from or saved to disk.
 */
using System.Collections.Generic;

namespace v2rayN.Mode
{
    class NoticeItemInfo
    {
        public string title = "";
        public string content = "";
        public string datetime = "";
    }

    /// <summary>
    /// 公告列表与公告页选中的一条
    /// </summary>
    class NoticeInfo
    {
        private static NoticeInfo m_Instance;
        private int m_nSelect = 0;

        public static NoticeInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new NoticeInfo();
            }
            return m_Instance;
        }

        public List<NoticeItemInfo> items = new List<NoticeItemInfo>();

        public int Count()
        {
            return items.Count;
        }

        public int GetSelect()
        {
            return m_nSelect;
        }

        public void SetSelect(int index)
        {
            // Stores any int without checking it against items, so callers must keep it in range
            // before using it as an index.
            m_nSelect = index;
        }
    }
}
