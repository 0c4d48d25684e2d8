/*
 * Lazily loads the shared server list and area map from guiServers.json, and Save writes the whole
 * object back. GetItems and GetAreas return the stored collections themselves, so any change a
 * caller makes to them is what Save writes.
 */
using System.Collections.Generic;

namespace v2rayN.Mode
{
    public class ServerItemInfo
    {
        public int id;
        public int idx;
        public string info = "";
        public string name = "";
        public string area = "";
        public string method = "";
        public string areaname = "";
        /// <summary>
        /// Set by SpeedtestHandler to the measured connect time in milliseconds, or to -1 when the
        /// connect failed.
        /// </summary>
        public int delay;
        public int alterid;
        public string areaid = "";
        /// <summary>
        /// The address the speed test connects to.
        /// </summary>
        public string ip = "";
        public int nodeclass;
        public int payload;
    }

    public class AreaItemInfo
    {
        public string areaname = "";
        public int count;
        public string areaid = "";
        public int nodeclass;
        public int payload;
        public string area = "";
    }

    /// <summary>
    /// 服务器列表与地区，保存在程序目录
    /// </summary>
    class ServerInfo
    {
        private static string m_File = "guiServers.json";
        private static ServerInfo m_Instance;

        public static ServerInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = Utils.LoadJson<ServerInfo>(m_File);
            }
            return m_Instance;
        }

        public List<ServerItemInfo> items = new List<ServerItemInfo>();
        public Dictionary<string, AreaItemInfo> areas = new Dictionary<string, AreaItemInfo>();

        public int Count()
        {
            return items.Count;
        }

        public ServerItemInfo GetItem(int index)
        {
            // Indexes the list directly; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            return items[index];
        }

        public List<ServerItemInfo> GetItems()
        {
            return items;
        }

        public Dictionary<string, AreaItemInfo> GetAreas()
        {
            return areas;
        }

        public void Save()
        {
            Utils.SaveJson(m_File, this);
        }
    }
}
