/*
 * Fetches the server list from /serverlist and mirrors it into ServerInfo, keeping the user's
 * selection in UserInfo usable. OnListHandle runs on HttpClient's worker thread, parses the JSON
 * array and passes it to SetListInfo. That method rewrites the cached items in place, groups them
 * by area and checks the selected index against the user's class. The callback registered by
 * GetServerList then gets Succeed, or Failed on a parse or field error.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    public class ListController
    {
        private static ListController m_Instance;
        private System.Timers.Timer m_DelayList = null;
        private int m_nTryCount = 0;

        public static ListController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new ListController();
            }
            return m_Instance;
        }

        public void GetServerList(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateServerInfo, aEvent);
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateServerInfo, Utils.GetUrl("/serverlist"), Utils.GetRequestArg(""), OnListHandle);
        }

        /// <summary>
        /// Trimming happens before nSum is read, so every index below nSum exists and is
        /// overwritten, and entries beyond it are appended.
        /// </summary>
        private void SetListInfo(JArray list)
        {
            if (ServerInfo.GetInstance().items.Count > list.Count)
            {
                int nIdxStart = list.Count;
                int nLenth = ServerInfo.GetInstance().items.Count - list.Count;

                ServerInfo.GetInstance().items.RemoveRange(nIdxStart, nLenth);
            }

            // An index past the new end is reset to 0 and saved, for example selectindex 5 with 3
            // servers; an empty list resets any non-negative index to 0.
            if (UserInfo.GetInstance().selectindex > (list.Count - 1))
            {
                UserInfo.GetInstance().selectindex = 0;
                UserInfo.GetInstance().Save();
            }

            // Becomes true when the server at the selected index has a nodeclass no higher than
            // the user's class, meaning the current selection is kept.
            bool bExist = false;

            int nCnt = 0;
            int nSum = ServerInfo.GetInstance().items.Count;
            Dictionary<string, AreaItemInfo> dicArea = new Dictionary<string, AreaItemInfo>();
            foreach (JObject o in list)
            {
                ServerItemInfo itemInfo = new ServerItemInfo();
                itemInfo.id = int.Parse(o["id"].ToString());
                // idx records the entry's position in the reply, which is also its index in the
                // cached list.
                itemInfo.idx = nCnt;
                itemInfo.info = o["info"].ToString();
                itemInfo.name = o["name"].ToString();
                itemInfo.area = o["area"].ToString();
                itemInfo.method = o["method"].ToString();
                itemInfo.areaname = o["areaname"].ToString();
                itemInfo.delay = int.Parse(o["delay"].ToString());
                itemInfo.alterid = int.Parse(o["alterid"].ToString());
                itemInfo.areaid = o["areaid"].ToString();
                itemInfo.info = o["info"].ToString();
                itemInfo.ip = o["ip"].ToString();
                itemInfo.nodeclass = int.Parse(o["nodeclass"].ToString());
                itemInfo.payload = int.Parse(o["payload"].ToString());

                if (nCnt < nSum)
                {
                    ServerInfo.GetInstance().items[nCnt] = itemInfo;
                }
                else
                {
                    ServerInfo.GetInstance().items.Add(itemInfo);
                }

                // A match also refreshes selectarea from the new entry, since the server now at
                // this index may be in a different area.
                if (UserInfo.GetInstance().selectindex == nCnt && UserInfo.GetInstance().userclass >= itemInfo.nodeclass)
                {
                    bExist = true;
                    UserInfo.GetInstance().selectarea = itemInfo.area;
                    UserInfo.GetInstance().Save();
                }

                // Per-area totals sum the server count, nodeclass and payload: two servers in area
                // "a" with nodeclass 1 and 2 give count 2 and nodeclass 3. The name fields come
                // from the first server seen in that area.
                if (dicArea.ContainsKey(itemInfo.areaid))
                {
                    dicArea[itemInfo.areaid].count += 1;
                    dicArea[itemInfo.areaid].nodeclass += itemInfo.nodeclass;
                    dicArea[itemInfo.areaid].payload += itemInfo.payload;
                }
                else
                {
                    AreaItemInfo areaInfo = new AreaItemInfo();
                    areaInfo.areaname = itemInfo.areaname;
                    areaInfo.count = 1;
                    areaInfo.areaid = itemInfo.areaid;
                    areaInfo.nodeclass = itemInfo.nodeclass;
                    areaInfo.payload = itemInfo.payload;
                    areaInfo.area = itemInfo.area;
                    dicArea.Add(itemInfo.areaid, areaInfo);
                }
                nCnt++;
            }

            // The new dictionary replaces the previous areas entirely, so areas missing from the
            // reply disappear.
            ServerInfo.GetInstance().areas = dicArea;
            ServerInfo.GetInstance().Save();

            // Fallback picks the first server whose nodeclass equals the user's class exactly; if
            // none matches, the index stays as it was, possibly the 0 set above.
            if (bExist == false)
            {
                int nNo = 0;
                foreach (ServerItemInfo itemInfo in ServerInfo.GetInstance().items)
                {
                    if (itemInfo.nodeclass == UserInfo.GetInstance().userclass)
                    {
                        UserInfo.GetInstance().selectindex = nNo;
                        UserInfo.GetInstance().selectarea = itemInfo.area;
                        UserInfo.GetInstance().Save();
                        break;
                    }
                    nNo++;
                }
            }
        }

        private void OnListHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JArray list = JArray.Parse(e.Result);
                SetListInfo(list);
                EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, "");
            }
            catch (Exception ex)
            {
                if (e.Error != null)
                {
                    // Logs HttpClient's error, which names the HTTP status code after a failed
                    // request.
                    Utils.SaveLog(e.Error.ToString());
                }
                EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, "");
            }
        }
    }
}
