/*
 * Sends form-encoded POST requests through HttpHelper and hands each reply to a callback.
 * SendString runs the request on a new Task, so callbacks run on a thread-pool thread rather than
 * the caller's. The first successful response carrying a cookie is filtered by SetCookie, and the
 * pairs it keeps are sent with every later request. UploadStringCompletedEventArgs2 carries the
 * body and an Exception to the callback.
 */
using System;
using v2rayN.Tool;

namespace v2rayN.Controller
{
    /// <summary>
    /// Reply passed to handlers: Result is the body on HTTP 200 and empty otherwise. Error is never
    /// null when built by HttpClient, holding an empty message on success and "ErrorCode=" plus the
    /// status otherwise.
    /// </summary>
    public class UploadStringCompletedEventArgs2
    {
        public string Result;
        public Exception Error;

        public UploadStringCompletedEventArgs2(string strResult, Exception eError)
        {
            Result = strResult;
            Error = eError;
        }
    }

    class HttpClient
    {
        private static HttpClient m_Instance;
        /// <summary>
        /// Static, so one filtered cookie string is shared by all requests; the private constructor
        /// sets it to empty and SetCookie only assigns a string, so the Length check in SendString
        /// never sees null.
        /// </summary>
        private static string m_strCookie;

        private HttpClient()
        {
            m_strCookie = "";
        }

        public static HttpClient GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new HttpClient();
            }
            return m_Instance;
        }

        public void SendString(string requesttype, string url, string args, UploadStringCompletedEventHandler2 e)
        {
            // Created unstarted and launched by Start below, so SendString returns at once and the
            // callback is invoked from the task.
            System.Threading.Tasks.Task myTask = new System.Threading.Tasks.Task(() =>
            {
                HttpHelper httpHelper = new HttpHelper();
                HttpItem item = new HttpItem()
                {
                    URL = url,
                    Encoding = System.Text.Encoding.UTF8,
                    UserAgent = @"Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)",
                    Method = "post",
                    ContentType = "application/x-www-form-urlencoded",
                    Postdata = args,
                    Cookie = m_strCookie
                };

                HttpResult result = httpHelper.GetHtml(item);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // A cookie is captured only while none is stored, so later responses never
                    // replace it.
                    if (m_strCookie.Length <= 0 && result.Cookie != null)
                    {
                        SetCookie(result.Cookie);
                    }

                    e(this, requesttype, new UploadStringCompletedEventArgs2(result.Html, new Exception("")));
                }
                else
                {
                    e(this, requesttype, new UploadStringCompletedEventArgs2("", new Exception(string.Format("ErrorCode={0}", result.StatusCode))));
                }
            }
            );
            myTask.Start();
        }

        /// <summary>
        /// Same request and callback sequence as SendString, but run synchronously on the calling
        /// thread.
        /// </summary>
        private void SendThread(string requesttype, string url, string args, UploadStringCompletedEventHandler2 e)
        {
            HttpHelper httpHelper = new HttpHelper();
            HttpItem item = new HttpItem()
            {
                URL = url,
                Encoding = System.Text.Encoding.UTF8,
                UserAgent = @"Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)",
                Method = "post",
                ContentType = "application/x-www-form-urlencoded",
                Postdata = args,
                Cookie = m_strCookie
            };

            HttpResult result = httpHelper.GetHtml(item);
            if (result.StatusCode == System.Net.HttpStatusCode.OK)
            {
                if (m_strCookie.Length <= 0 && result.Cookie != null)
                {
                    SetCookie(result.Cookie);
                }

                e(this, requesttype, new UploadStringCompletedEventArgs2(result.Html, new Exception("")));
            }
            else
            {
                e(this, requesttype, new UploadStringCompletedEventArgs2("", new Exception(string.Format("ErrorCode={0}", result.StatusCode))));
            }
        }

        /// <summary>
        /// Keeps only selected pairs from a raw cookie header. A ';'-separated part named exactly
        /// "uid" is kept whole, and any other part is split on ',' to keep its "key", "ip" and
        /// "expire_in" pairs. Names are compared exactly, so leading spaces prevent a match.
        /// Example: "uid=7; path=/,key=ab" keeps "uid=7;", then from " path=/,key=ab" keeps
        /// "key=ab;", giving "uid=7;key=ab;".
        /// </summary>
        private void SetCookie(string strCookie)
        {
            if (strCookie != null && strCookie.Length > 0)
            {
                String strCookie2 = "";
                string[] listval = strCookie.Split(';');
                foreach (string sval in listval)
                {
                    string[] sitem = sval.Split('=');
                    if (sitem[0] == "uid") 
                    {
                        strCookie2 += sval;
                        strCookie2 += ";";
                    }
                    else 
                    {
                    
                    string[] itemlist = sval.Split(',');
                    foreach (string sval2 in itemlist)
                    {
                        sitem = sval2.Split('=');
                        if (sitem[0] == "key" || sitem[0] == "ip" || sitem[0] == "expire_in")
                        {
                            strCookie2 += sval2;
                            strCookie2 += ";";
                        }

                    }
                    }
                }

                m_strCookie = strCookie2;
            }
        }
    }
}
