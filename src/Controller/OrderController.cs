using System;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    class OrderController
    {
        private static OrderController m_Instance;

        public static OrderController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new OrderController();
            }
            return m_Instance;
        }

        public void GetOrderInfo(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_UpdateOrderInfo, aEvent);
            HttpClient.GetInstance().SendString(EventObserver.RequestType_UpdateOrderInfo, Utils.GetUrl("/user/order"), Utils.GetRequestArg(""), OnEventHandle);
        }

        private void OnEventHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JArray list = JArray.Parse(e.Result);
                OrderInfo.GetInstance().items = list.ToObject<System.Collections.Generic.List<OrderItemInfo>>();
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
