/*
 * Downloads the invite log from /user/invite_log and mirrors it into GiftInfo's item list. The
 * reply handler runs on HttpClient's worker thread and parses a JSON array of objects with "gift"
 * and "datetime". It resizes and overwrites the cached list to match, saves it and notifies the
 * callback registered in GetGiftInfo.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    class GiftController
    {
        private static GiftController m_Instance;

        public static GiftController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new GiftController();
            }
            return m_Instance;
        }

        public void GetGiftInfo(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateGiftInfo, aEvent);
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateGiftInfo, Utils.GetUrl("/user/invite_log"), Utils.GetRequestArg(""), OnEventHandle);
        }

        private void OnEventHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JArray list = JArray.Parse(e.Result);
                // Trims the cache to the reply's length first: for example, 5 cached items and 3
                // received removes indices 3 and 4, then the loop overwrites indices 0 to 2 in
                // place and appends any further entries.
                if (GiftInfo.GetInstance().items.Count > list.Count)
                {
                    int nIdxStart = list.Count;
                    int nLenth = GiftInfo.GetInstance().items.Count - list.Count;
                    GiftInfo.GetInstance().items.RemoveRange(nIdxStart, nLenth);
                }

                int nCnt = 0;
                foreach (JObject o in list)
                {
                    GiftItemInfo itemInfo = new GiftItemInfo();
                    // int.Parse throws on a non-integer "gift", and the catch then reports Failed
                    // with the list partly rewritten and not saved.
                    itemInfo.day = int.Parse(o["gift"].ToString());
                    itemInfo.datetime = o["datetime"].ToString();
                    if (GiftInfo.GetInstance().items.Count <= nCnt)
                    {
                        GiftInfo.GetInstance().items.Add(itemInfo);
                    }
                    else 
                    {
                        GiftInfo.GetInstance().items[nCnt] = itemInfo;
                    }
                    nCnt++; 
                }
                GiftInfo.GetInstance().Save();

                EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, "");
            }
            catch (Exception ex)
            {
                if (e.Error != null)
                {
                    Utils.SaveLog(e.Error.ToString());
                }
                EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, "");
            }
        }
    }
}
