/*
 * Lazily loads the signed-in account for this device from guiUser.json, and GetDeviceId and Reset
 * save every change at once. Reset returns to the guest state but keeps deviceid, selectindex and
 * selectarea, so the device identity and the chosen line survive a logout.
 */
using System;

namespace v2rayN.Mode
{
    /// <summary>
    /// 当前设备登录的账号（游客或邮箱、手机账号），保存在程序目录
    /// </summary>
    public class UserInfo
    {
        public enum Logintype
        {
            /// <summary>
            /// Auto is the guest state that Reset returns to; the other values match LoginType.
            /// </summary>
            Auto = 0,
            LoginByEmail = 1,
            LoginByPhone = 2
        }

        private static string m_File = "guiUser.json";
        private static UserInfo m_Instance;

        public static UserInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = Utils.LoadJson<UserInfo>(m_File);
            }
            return m_Instance;
        }

        public string deviceid = "";
        public Logintype logintype = Logintype.Auto;
        public string account = "";
        public string token = "";
        public string uuid = "";
        public int userclass = 0;
        public string vipexpire = "";
        public string classexpire = "";
        public bool expired = false;
        public string invitecode = "";
        public int inviteday = 0;
        public int selectindex = 0;
        public string selectarea = "";

        public string GetDeviceId()
        {
            // An empty id is created once as a 32-hex-digit GUID without hyphens and saved, so
            // later runs reuse it.
            if (deviceid.Length <= 0)
            {
                deviceid = Guid.NewGuid().ToString("N");
                Save();
            }
            return deviceid;
        }

        public void Save()
        {
            Utils.SaveJson(m_File, this);
        }

        /// <summary>
        /// 退出登录，设备回到游客状态
        /// </summary>
        public void Reset()
        {
            logintype = Logintype.Auto;
            account = "";
            token = "";
            uuid = "";
            userclass = 0;
            vipexpire = "";
            classexpire = "";
            expired = false;
            invitecode = "";
            inviteday = 0;
            Save();
        }
    }
}
