/*
 * Fetches the remote app configuration and caches it in ConInfo. GetConfigInfo registers the
 * caller's callback with EventObserver and posts the common request arguments to /config.
 * OnEventHandle then runs on HttpClient's worker thread, copies each field into ConInfo, saves it,
 * passes a changed version string to VersionInfo.Update and notifies Succeed. Any failure notifies
 * Failed.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;
using v2rayN.Tool;

namespace v2rayN.Controller
{
    class ConfigController
    {
        private static ConfigController m_Instance;

        public static ConfigController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new ConfigController();
            }
            return m_Instance;
        }

        public void GetConfigInfo(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateConInfo, aEvent);
            // The handler is handed to HttpClient, which calls it back from a background task with
            // the response body, or an empty string after a non-200 status.
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateConInfo, Utils.GetUrl("/config"), Utils.GetRequestArg(""), OnEventHandle);
        }

        private void OnEventHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                // The cast to JObject makes a top-level JSON array throw into the catch, while an
                // empty body deserializes to null and takes the else branch with the update error
                // message.
                JObject o = (JObject)JsonConvert.DeserializeObject(e.Result);

                if (o != null)
                {
                    // Every key is read through ToString, so a missing key throws
                    // NullReferenceException and fails the whole update in the catch; fields
                    // assigned before that point stay changed in memory but are not saved.
                    ConInfo.GetInstance().enable_shop = Convert.ToBoolean(o["enabled_shop"].ToString());
                    ConInfo.GetInstance().mainurl = o["mainurl"].ToString();
                    ConInfo.GetInstance().shareurl = o["shareurl"].ToString();
                    ConInfo.GetInstance().downloadurl = o["downloadurl"].ToString();
                    ConInfo.GetInstance().facebook = o["facebook"].ToString();
                    ConInfo.GetInstance().twitter = o["twitter"].ToString();
                    ConInfo.GetInstance().telegram = o["telegram"].ToString();
                    ConInfo.GetInstance().instagram = o["instagram"].ToString();
                    ConInfo.GetInstance().pinterest = o["pinterest"].ToString();
                    ConInfo.GetInstance().forceupdate = Convert.ToBoolean(o["forceupdate"].ToString());
                    ConInfo.GetInstance().version = o["version"].ToString();
                    ConInfo.GetInstance().versioninfo = o["versioninfo"].ToString();
                    ConInfo.GetInstance().android_downloadurl = o["android_downloadUrl"].ToString();
                    ConInfo.GetInstance().win_downloadurl = o["win_downloadUrl"].ToString();
                    ConInfo.GetInstance().mac_downloadurl = o["mac_downloadUrl"].ToString();
                    ConInfo.GetInstance().ios_downloadurl = o["ios_downloadUrl"].ToString();
                    ConInfo.GetInstance().appstore_account = o["appstore_account"].ToString();
                    ConInfo.GetInstance().contact_email = o["contact_email"].ToString();
                    ConInfo.GetInstance().contact_telegram = o["contact_telegram"].ToString();
                    ConInfo.GetInstance().win_websiteurl = o["websiteurl"].ToString();
                    ConInfo.GetInstance().Save();
                    // Plain string comparison, so any difference, older or newer, makes
                    // VersionInfo.Update take the server's version.
                    if (VersionInfo.GetInstance().version != ConInfo.GetInstance().version)
                    {
                        VersionInfo.GetInstance().Update(ConInfo.GetInstance().version);
                    }
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, "");
                }
                else 
                {
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, MessageInfo.RequestType_UpdateConInfo_Error);
                }
            }
            catch (Exception ex)
            {
                // HttpClient always passes a non-null Error, so this logs either the HTTP status
                // code or, after a 200 whose body failed to parse, an exception with an empty
                // message.
                if (e.Error != null)
                {
                    Utils.SaveLog(e.Error.ToString());
                }
                EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, "");
            }
        }
    }
}
