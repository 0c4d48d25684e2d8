using System;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    class NoticeController
    {
        private static NoticeController m_Instance;

        public static NoticeController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new NoticeController();
            }
            return m_Instance;
        }

        public void GetNoticeInfo(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateNoticeInfo, aEvent);
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateNoticeInfo, Utils.GetUrl("/notice"), Utils.GetRequestArg(""), OnEventHandle);
        }

        private void OnEventHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JArray list = JArray.Parse(e.Result);
                NoticeInfo.GetInstance().items = list.ToObject<System.Collections.Generic.List<NoticeItemInfo>>();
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
