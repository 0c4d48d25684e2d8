using System;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    class ShopController
    {
        private static ShopController m_Instance;

        public static ShopController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new ShopController();
            }
            return m_Instance;
        }

        public void GetShopList(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateShopInfo, aEvent);
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateShopInfo, Utils.GetUrl("/shoplist"), Utils.GetRequestArg(""), OnEventHandle);
        }

        private void OnEventHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JArray list = JArray.Parse(e.Result);
                ShopInfo.GetInstance().items = list.ToObject<System.Collections.Generic.List<ShopItemInfo>>();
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
