/*
 * Shared helpers for the client. They build service URLs and the device/token query string from
 * the UserInfo singleton, and resolve paths under the program folder, including a guiTemps folder
 * that is created on demand and removed by ClearTempPath, and an img folder of PNG files. They
 * turn start-at-logon on and off through the current user's Run registry key, and append lines to
 * guiLogs.txt through one writer that is opened on first use and guarded by a lock. JSON settings
 * files load with a fallback to a new object and save as indented text.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Newtonsoft.Json;
using v2rayN.Controller;
using v2rayN.Mode;

namespace v2rayN
{
    static class Utils
    {
        /// <summary>
        /// 页面布局：左右边距、首行顶部、行宽与行间距
        /// </summary>
        public const int orgX = 20;
        public const int orgY = 45;
        public const int selectWidth = 400;
        public const int splitHeight = 20;

        /// <summary>
        /// SetAutoRun and IsAutoRun both open this key with CreateSubKey, so a missing key is
        /// created rather than giving null.
        /// </summary>
        private const string m_RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Both the first-time creation of m_LogWriter and every write happen under this lock, so
        /// two first calls cannot open the file twice and lines from different threads don't
        /// interleave.
        /// </summary>
        private static readonly object m_LogLock = new object();
        /// <summary>
        /// Null until the first SaveLog call; that call opens it and every later call reuses it.
        /// </summary>
        private static StreamWriterWithTimestamp m_LogWriter = null;

        /// <summary>
        /// 服务接口地址，基地址来自 App.config 的 ApiUrl
        /// </summary>
        public static string GetUrl(string path)
        {
            // Trailing slashes are trimmed so a path that starts with '/' gives a single
            // separator: base "api/" and path "/login" give "api/login". A missing ApiUrl setting
            // gives null from AppSettings, and TrimEnd then throws NullReferenceException.
            return ConfigurationManager.AppSettings["ApiUrl"].TrimEnd('/') + path;
        }

        /// <summary>
        /// 每个请求都带上的设备与登录参数
        /// </summary>
        public static string GetRequestArg(string prefix)
        {
            UserInfo user = UserInfo.GetInstance();
            // The prefix is put in front unchanged, such as "?" to start a query or "&" to extend
            // one. Both values are percent-escaped: prefix "?", device "a b" and token "x=1" give
            // "?deviceid=a%20b&token=x%3D1".
            return string.Format("{0}deviceid={1}&token={2}", prefix,
                Uri.EscapeDataString(user.GetDeviceId()), Uri.EscapeDataString(user.token));
        }

        /// <summary>
        /// 程序目录下的文件或目录
        /// </summary>
        public static string GetPath(string name)
        {
            // BaseDirectory is the program's folder whatever the working directory is, so names
            // resolve the same when the program is started from the Run key at logon. A rooted
            // name is returned as it is by Path.Combine.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// 临时目录下的文件（核心配置等），退出时由 ClearTempPath 清理
        /// </summary>
        public static string GetTempPath(string name)
        {
            string strDir = GetPath("guiTemps");
            // CreateDirectory does nothing if the folder exists, so every call can make it; this
            // also brings the folder back after ClearTempPath has deleted it.
            Directory.CreateDirectory(strDir);
            return Path.Combine(strDir, name);
        }

        public static void ClearTempPath()
        {
            string strDir = GetPath("guiTemps");
            if (Directory.Exists(strDir))
            {
                // The folder is deleted recursively with all its files; Directory.Delete throws
                // IOException if one of them is open elsewhere.
                Directory.Delete(strDir, true);
            }
        }

        /// <summary>
        /// 下载解压到 img 目录的图片
        /// </summary>
        public static string GetImgFile(string name)
        {
            return Path.Combine(GetPath("img"), name + ".png");
        }

        /// <summary>
        /// 交给系统打开网址；Mono 不能直接打开时用 xdg-open
        /// </summary>
        public static void OpenBrowser(string url)
        {
            try
            {
                // On the .NET Framework a URL passed to Process.Start goes through the shell to
                // the default browser. Any exception leads to the xdg-open attempt, and if that
                // also fails its exception reaches the caller.
                Process.Start(url);
            }
            catch (Exception)
            {
                Process.Start("xdg-open", url);
            }
        }

        /// <summary>
        /// 开机启动：当前用户的 Run 项
        /// </summary>
        public static void SetAutoRun(bool run)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_RunKey))
            {
                // The value name is the assembly name, the same one IsAutoRun looks up.
                string name = typeof(Utils).Assembly.GetName().Name;
                if (run)
                {
                    // The quotes keep a path that contains spaces together as one command.
                    key.SetValue(name, "\"" + typeof(Utils).Assembly.Location + "\"");
                }
                else
                {
                    // With throwOnMissingValue set to false, turning start-at-logon off when it is
                    // already off is not an error.
                    key.DeleteValue(name, false);
                }
            }
        }

        public static bool IsAutoRun()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_RunKey))
            {
                // Only the presence of a value with this name is checked, not whether it points to
                // the current executable.
                return key.GetValue(typeof(Utils).Assembly.GetName().Name) != null;
            }
        }

        public static void SaveLog(string msg)
        {
            lock (m_LogLock)
            {
                if (m_LogWriter == null)
                {
                    // Append creates the file if needed and writes at its end; FileShare.ReadWrite
                    // lets other readers open the log while this stream stays open.
                    FileStream stream = new FileStream(GetPath("guiLogs.txt"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    m_LogWriter = new StreamWriterWithTimestamp(stream);
                    // Each line is flushed at once, so nothing waits in the buffer if the process
                    // ends without closing the writer.
                    m_LogWriter.AutoFlush = true;
                }
                m_LogWriter.Write(msg + Environment.NewLine);
            }
        }

        /// <summary>
        /// 读取程序目录下的 JSON 文件，没有或损坏时返回新对象
        /// </summary>
        public static T LoadJson<T>(string file) where T : new()
        {
            try
            {
                string strFile = GetPath(file);
                if (File.Exists(strFile))
                {
                    // DeserializeObject gives null for text such as the JSON literal null; that
                    // case also falls through to a new object.
                    T obj = JsonConvert.DeserializeObject<T>(File.ReadAllText(strFile));
                    if (obj != null)
                    {
                        return obj;
                    }
                }
            }
            catch (Exception ex)
            {
                // Read and parse errors are only logged by message, so a caller cannot tell a
                // corrupt file from a missing one.
                SaveLog(ex.Message);
            }
            return new T();
        }

        public static void SaveJson(string file, object obj)
        {
            // The whole file is replaced. Unlike LoadJson, any IO or serialization exception
            // reaches the caller.
            File.WriteAllText(GetPath(file), JsonConvert.SerializeObject(obj, Formatting.Indented));
        }
    }
}
