/*
 * Lazily loads the last announced version and its read flag from guiVersion.json. Update records a
 * version as unread and saves it, and UpdateForm sets read when it closes.
 */
namespace v2rayN.Mode
{
    /// <summary>
    /// 最近一次提示过的新版本，以及用户是否已读
    /// </summary>
    class VersionInfo
    {
        private static string m_File = "guiVersion.json";
        private static VersionInfo m_Instance;

        public static VersionInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = Utils.LoadJson<VersionInfo>(m_File);
            }
            return m_Instance;
        }

        public string version = "";
        public bool read = false;

        public void Update(string version)
        {
            this.version = version;
            // Clears read even when the same version is passed again.
            read = false;
            Save();
        }

        public void Save()
        {
            Utils.SaveJson(m_File, this);
        }
    }
}
