/*
 * Lazily loads the shared list of gift records from guiGifts.json. Each item holds a reward's day
 * count and time, Count returns the list size, and Save writes the whole list back.
 */
using System.Collections.Generic;

namespace v2rayN.Mode
{
    class GiftItemInfo
    {
        public int day;
        public string datetime = "";
    }

    /// <summary>
    /// 邀请奖励记录，保存在程序目录
    /// </summary>
    class GiftInfo
    {
        private static string m_File = "guiGifts.json";
        private static GiftInfo m_Instance;

        public static GiftInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = Utils.LoadJson<GiftInfo>(m_File);
            }
            return m_Instance;
        }

        public List<GiftItemInfo> items = new List<GiftItemInfo>();

        public int Count()
        {
            return items.Count;
        }

        public void Save()
        {
            Utils.SaveJson(m_File, this);
        }
    }
}
