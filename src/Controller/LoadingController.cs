/*
 * Refreshes an image under the img folder from a zip archive before the app continues. LoadConfig
 * registers the callback with EventObserver and starts a dedicated thread running
 * ReadConfigWorker. That worker calls CheckImg and notifies Succeed, or Failed with
 * MessageInfo.DownloadResource_Error. CheckImg extracts an archive already on disk if present,
 * otherwise downloads it with DownloadImg, then extracts it into the img folder and deletes it.
 */
using System;
using System.Threading;
using v2rayN.Mode;
using v2rayN.Tool;

namespace v2rayN.Controller
{
    public class LoadingController
    {
        /// <summary>
        /// Holds only the most recently started worker; each LoadConfig call starts a new thread.
        /// </summary>
        private Thread m_workThread = null;
        private static LoadingController m_Instance;

        public static LoadingController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new LoadingController();
            }
            return m_Instance;
        }

        public void LoadConfig(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_RequestFlags, aEvent);
            StartLoadConfigWorker();
        }

        private void StartLoadConfigWorker()
        {
            m_workThread = new Thread(ReadConfigWorker);
            m_workThread.Start();
        }

        private void ReadConfigWorker()
        {
            try
            {
                // Exceptions from CheckImg's download path are not caught there, so they end in
                // the catch below and report Failed.
                if (ResultType.Succeed == CheckImg(m_imgDesc1))
                {
                    EventObserver.GetInstance().Notify(EventObserver.RequestType_RequestFlags, ResultType.Succeed, "");
                }
                else 
                {
                    EventObserver.GetInstance().Notify(EventObserver.RequestType_RequestFlags, ResultType.Failed, MessageInfo.DownloadResource_Error);
                }
            }
            catch (Exception ex)
            {
                EventObserver.GetInstance().Notify(EventObserver.RequestType_RequestFlags, ResultType.Failed, MessageInfo.DownloadResource_Error);
                Utils.SaveLog(ex.Message);
            }
        }

        /// <summary>
        /// Returns Succeed once the archive has been extracted. A zip already at strFileZip is
        /// tried first; if its extraction throws, it is deleted and a fresh download is tried, and
        /// a failed download leaves Failed. The zip is deleted after each successful extraction, so
        /// a later call finds none and downloads again.
        /// </summary>
        public ResultType CheckImg(string file)
        {
            String strDir = Utils.GetPath("img");
            String strFile = System.IO.Path.Combine(strDir, file);
            String strFileZip = Utils.GetPath(m_imgFile);

            bool bDown = true;

            ResultType retType = ResultType.Failed; 

            if (!System.IO.Directory.Exists(strDir))
            {
                System.IO.Directory.CreateDirectory(strDir);
            }
            if (System.IO.File.Exists(strFileZip))
            {
                try
                {
                    // ExtractToDirectory throws when a file it would write already exists, so the
                    // old image is removed before extracting.
                    if (System.IO.File.Exists(strFile))
                    {
                        System.IO.File.Delete(strFile);
                    }
                    System.IO.Compression.ZipFile.ExtractToDirectory(strFileZip, strDir);
                    System.IO.File.Delete(strFileZip);
                    bDown = false;
                    retType = ResultType.Succeed;
                }
                catch (Exception e)
                { 
                    System.IO.File.Delete(strFileZip);
                    bDown = true;
                    retType = ResultType.Failed;
                }
            }
            if (bDown)
            {
                if (DownloadImg(strFileZip))
                {
                    if (System.IO.File.Exists(strFile))
                    {
                        System.IO.File.Delete(strFile);
                    }
                    System.IO.Compression.ZipFile.ExtractToDirectory(strFileZip, strDir);
                    System.IO.File.Delete(strFileZip);
                    retType = ResultType.Succeed;
                }
            }

            return retType;
        }

        /// <summary>
        /// Downloads /software/ plus the archive name as raw bytes, with no text encoding, and
        /// writes them to strFile. Returns false on any status other than 200 or on a write
        /// failure.
        /// </summary>
        private bool DownloadImg(string strFile)
        {
            String requrl = "/software/" + m_imgFile;
            HttpHelper httpHelper = new HttpHelper();
            HttpItem item = new HttpItem()
            {
                URL = Utils.GetUrl(requrl),
                Encoding = null,
                UserAgent = @"Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)",
                Method = "get",
                ContentType = "application/x-www-form-urlencoded",
                ResultType = ResultsType.Byte
            };

            HttpResult result = httpHelper.GetHtml(item);
            if (result.StatusCode == System.Net.HttpStatusCode.OK)
            {
                System.IO.FileStream file = new System.IO.FileStream(strFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                try
                {
                    System.IO.BinaryWriter writer = new System.IO.BinaryWriter(file);
                    writer.Write(result.ResultByte);
                    file.Close();
                    writer.Close();
                    return true;
                }
                catch (Exception ext)
                {
                    file.Close();
                    return false;
                }
            }
            else
            {
                return false;
            } 
        }

        /// <summary>
        /// Archive name, used both for the local file under Utils.GetPath and in the download URL.
        /// </summary>
        static string m_imgFile = "appstore.zip";
        /// <summary>
        /// Image inside the archive, which CheckImg deletes before each extraction.
        /// </summary>
        static string m_imgDesc1 = "appstore.png";
    }
}
