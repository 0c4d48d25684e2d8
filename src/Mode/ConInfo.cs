/*
 * Lazily loads one shared settings object from guiConfig.json on the first GetInstance call and
 * keeps it for the life of the process. Most fields come from the server; globalproxy and
 * socks5_port are local choices. Save writes the whole object back.
 */
using System.Configuration;

namespace v2rayN.Mode
{
    /// <summary>
    /// 服务下发的配置与本地设置（全局代理、本地端口），保存在程序目录
    /// </summary>
    public class ConInfo
    {
        private static string m_File = "guiConfig.json";
        private static ConInfo m_Instance;

        public static ConInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = Utils.LoadJson<ConInfo>(m_File);
            }
            return m_Instance;
        }

        public bool enable_shop = false;
        public string mainurl = "";
        public string shareurl = "";
        public string downloadurl = "";
        public string facebook = "";
        public string twitter = "";
        public string telegram = "";
        public string instagram = "";
        public string pinterest = "";
        public bool forceupdate = false;
        /// <summary>
        /// UpdateForm shows version in its title and versioninfo as its body text, and its update
        /// button opens win_downloadurl.
        /// </summary>
        public string version = "";
        public string versioninfo = "";
        public string android_downloadurl = "";
        public string win_downloadurl = "";
        public string mac_downloadurl = "";
        public string ios_downloadurl = "";
        public string appstore_account = "";
        public string contact_email = "";
        public string contact_telegram = "";
        public string win_websiteurl = "";
        public bool globalproxy = true;
        /// <summary>
        /// The default port is read from the SocksPort entry of the app config each time an
        /// instance is constructed.
        /// </summary>
        public int socks5_port = int.Parse(ConfigurationManager.AppSettings["SocksPort"]);

        public void Save()
        {
            Utils.SaveJson(m_File, this);
        }

        /// <summary>
        /// Only records and saves the choice; no proxy is applied here.
        /// </summary>
        public void SetProxy(bool global)
        {
            globalproxy = global;
            Save();
        }
    }
}
