/*
 * Drives a payment flow against the server. GetQrCode posts the shop id to the Alipay or WeChat
 * Pay endpoint, chosen by PayInfo's paytype, and gets back a QR code and trade number.
 * GetPayResult later posts that trade number to ask whether the payment has completed. Each
 * request first registers the caller's callback with EventObserver under a request-type key, and
 * the matching handler, run on HttpClient's background task, calls Notify with that same key. A
 * successful QR reply stores the trade number and code in PayInfo, and a completed payment copies
 * the new membership fields into UserInfo and saves them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    public class BuyController
    {
        /// <summary>
        /// Shared instance created by GetInstance on first use; the public constructor still allows
        /// separate instances.
        /// </summary>
        private static BuyController m_Instance = null;
        public static BuyController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new BuyController();
            }
            return m_Instance;
        }

        private RequestType m_RequestType = RequestType.qrcode;

        private bool m_bStopTimer = false;

        /// <summary>
        /// Trade number of the current order, filled from a QR-code reply or passed into
        /// GetPayResult.
        /// </summary>
        private string m_Tradeno = "";

        public BuyController()
        {
            m_Tradeno = "";
            m_RequestType = RequestType.qrcode;
        }

        public void GetQrCode(Action<ResultType, string> aEvent = null)
        {
            m_bStopTimer = false;
            m_RequestType = RequestType.qrcode;
            String args = String.Format("shopid={0}", PayInfo.GetInstance().id);
            // Utils.GetRequestArg is given "&" here because the body already holds a field, while
            // calls that send only its output pass an empty string.
            args += Utils.GetRequestArg("&");
            // Any paytype other than AliPay takes the WeChat Pay endpoints, both here and in
            // GetPayResult.
            if (PayInfo.GetInstance().paytype == PayType.AliPay)
            {
                // Registered before sending, so the callback is in place when the background reply
                // calls Notify with the same key.
                EventObserver.GetInstance().Add(EventObserver.RequestType_RequestAlipayQrcode, aEvent);
                HttpClient.GetInstance().SendString(EventObserver.RequestType_RequestAlipayQrcode, Utils.GetUrl("/user/alipayqrcode"), args, OnQrCodeHandle);
            }
            else
            {
                EventObserver.GetInstance().Add(EventObserver.RequestType_RequestWechatpayQrcode, aEvent);
                HttpClient.GetInstance().SendString(EventObserver.RequestType_RequestWechatpayQrcode, Utils.GetUrl("/user/wechatpayqrcode"), args, OnQrCodeHandle);
            }
        }

        /// <summary>
        /// Asks whether order strOrderID has been paid; the endpoint follows the current paytype,
        /// so it should be the same one used for GetQrCode.
        /// </summary>
        public void GetPayResult(string strOrderID,Action<ResultType, string> aEvent = null)
        {
            m_RequestType = RequestType.payresult;
            m_Tradeno = strOrderID;
            m_bStopTimer = false;
            string args = "tradeno=" + m_Tradeno;
            args += Utils.GetRequestArg("&");
            if (PayInfo.GetInstance().paytype == PayType.AliPay)
            {
                EventObserver.GetInstance().Add(EventObserver.RequestType_RequestAlipayStatus, aEvent);
                HttpClient.GetInstance().SendString(EventObserver.RequestType_RequestAlipayStatus, Utils.GetUrl("/user/alipayresult"), args, OnPayResultHandle);
            }
            else
            {
                EventObserver.GetInstance().Add(EventObserver.RequestType_RequestWechatpayStatus, aEvent);
                HttpClient.GetInstance().SendString(EventObserver.RequestType_RequestWechatpayStatus, Utils.GetUrl("/user/wechatpayresult"), args, OnPayResultHandle);
            }
        }

        /// <summary>
        /// Handles the QR-code reply on HttpClient's worker thread: a "ret" of 1 carries "tradeno"
        /// and "qrcode", and any other value carries a "msg" that is passed on as the failure text.
        /// </summary>
        private void OnQrCodeHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(e.Result);

                if (1 == Convert.ToInt16(o["ret"].ToString()))
                {
                    m_Tradeno = o["tradeno"].ToString();
                    // Kept in the shared PayInfo, where the callback can read the QR code; the
                    // trade number itself is also sent as the Succeed message.
                    PayInfo.GetInstance().tradeno = m_Tradeno;
                    PayInfo.GetInstance().qrcode = o["qrcode"].ToString();
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, m_Tradeno);
                }
                else
                {
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, o["msg"].ToString());
                }
                m_RequestType = RequestType.payresult;
            }
            catch (Exception ex)
            {
                // Malformed JSON, a missing key or the empty body sent after an HTTP error all end
                // here, and no callback is notified.
                if (e.Error != null)
                {
                }
            }
        }

        /// <summary>
        /// Handles the pay-status reply: only when both "ret" and "result" are 1 are the expiry
        /// dates, class and expired flag copied into UserInfo and saved, followed by a Succeed
        /// notification with the server's message; any other reply notifies nothing.
        /// </summary>
        private void OnPayResultHandle(object sender, string requesttype, UploadStringCompletedEventArgs2 e)
        {
            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(e.Result);

                if (1 == Convert.ToInt16(o["ret"].ToString()))
                {
                    if (1 == Convert.ToInt16(o["result"].ToString()))
                    {
                        UserInfo.GetInstance().vipexpire = o["vip_expire"].ToString();
                        UserInfo.GetInstance().classexpire = o["class_expire"].ToString();
                        UserInfo.GetInstance().userclass = Convert.ToInt16(o["class"].ToString());
                        // Convert.ToBoolean accepts the "True"/"False" text that a JSON boolean
                        // yields through ToString.
                        UserInfo.GetInstance().expired = Convert.ToBoolean(o["expire"].ToString());
                        UserInfo.GetInstance().Save();
                        EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, o["msg"].ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                if (e.Error != null)
                {
                }
            }
        }
    }
}
