/*
 * Turns the current user's system proxy on or off by writing the Internet Settings registry
 * values. Each method logs and returns false if the registry write throws.
 */
using System;
using Microsoft.Win32;

namespace v2rayN.HttpProxyHandler
{
    /// <summary>
    /// 系统代理：当前用户的 Internet Settings（ProxyEnable、ProxyServer、ProxyOverride）
    /// </summary>
    static class ProxySetting
    {
        private const string m_Key = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        public static bool SetProxy(string server)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_Key))
                {
                    key.SetValue("ProxyEnable", 1);
                    key.SetValue("ProxyServer", server);
                    // Hosts in this list bypass the proxy: localhost, any 127.x address, and names
                    // without a dot.
                    key.SetValue("ProxyOverride", "localhost;127.*;<local>");
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.SaveLog(ex.Message);
                return false;
            }
        }

        public static bool UnsetProxy()
        {
            try
            {
                // UnsetProxy leaves ProxyOverride unchanged. CreateSubKey opens the key if it
                // exists and creates it otherwise.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_Key))
                {
                    key.SetValue("ProxyEnable", 0);
                    key.SetValue("ProxyServer", "");
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.SaveLog(ex.Message);
                return false;
            }
        }
    }
}
