/*
 * A process-wide registry of callbacks keyed by request-type string. A callback added for a type
 * is called by every Notify for that type, with a result and a message, until Remove drops it from
 * all types. A lock guards the dictionary; Notify copies the list under the lock and then invokes
 * the callbacks outside it, on the caller's thread.
 */
using System;
using System.Collections.Generic;

namespace v2rayN.Mode
{
    /// <summary>
    /// 请求结果的回调登记：控制器按请求类型通知，页面关闭时移除自己的回调
    /// </summary>
    class EventObserver
    {
        /// <summary>
        /// Fixed key names for Add and Notify. Any string works as a key, so both sides must use
        /// the same one.
        /// </summary>
        public static string RequestType_UpdateUserInfo { get { return "UpdateUserInfo"; } }
        public static string RequestType_Login { get { return "Login"; } }
        public static string RequestType_RegisterVerifyCode { get { return "RegisterVerifyCode"; } }
        public static string RequestType_Register { get { return "Register"; } }
        public static string RequestType_ResetPwdVerifyCode { get { return "ResetPwdVerifyCode"; } }
        public static string RequestType_ResetPwd { get { return "ResetPwd"; } }
        public static string RequestType_UpdateServerInfo { get { return "UpdateServerInfo"; } }
        public static string RequestType_UpdateConInfo { get { return "UpdateConInfo"; } }
        public static string RequestType_UpdateGiftInfo { get { return "UpdateGiftInfo"; } }
        public static string RequestType_UpdateShopInfo { get { return "UpdateShopInfo"; } }
        public static string RequestType_UpdateNoticeInfo { get { return "UpdateNoticeInfo"; } }
        public static string RequestType_UpdateOrderInfo { get { return "UpdateOrderInfo"; } }
        public static string RequestType_Connect { get { return "Connect"; } }
        public static string RequestType_RequestFlags { get { return "RequestFlags"; } }
        public static string RequestType_RequestAlipayQrcode { get { return "RequestAlipayQrcode"; } }
        public static string RequestType_RequestWechatpayQrcode { get { return "RequestWechatpayQrcode"; } }
        public static string RequestType_RequestAlipayStatus { get { return "RequestAlipayStatus"; } }
        public static string RequestType_RequestWechatpayStatus { get { return "RequestWechatpayStatus"; } }

        private static EventObserver m_Instance;
        private Dictionary<string, List<Action<ResultType, string>>> m_Events = new Dictionary<string, List<Action<ResultType, string>>>();

        public static EventObserver GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new EventObserver();
            }
            return m_Instance;
        }

        public void Add(string requestType, Action<ResultType, string> aEvent)
        {
            // A null callback is ignored rather than stored.
            if (aEvent == null)
            {
                return;
            }
            lock (m_Events)
            {
                if (!m_Events.ContainsKey(requestType))
                {
                    m_Events.Add(requestType, new List<Action<ResultType, string>>());
                }
                // Delegate equality compares method and target, so adding the same handler of the
                // same object twice for one type keeps a single entry. The same handler can still
                // be registered under several types.
                if (!m_Events[requestType].Contains(aEvent))
                {
                    m_Events[requestType].Add(aEvent);
                }
            }
        }

        public void Remove(Action<ResultType, string> aEvent)
        {
            lock (m_Events)
            {
                foreach (List<Action<ResultType, string>> list in m_Events.Values)
                {
                    // On delegates, == compares by value, so a new method-group delegate for the
                    // same handler matches. Lists that become empty stay in the dictionary.
                    list.RemoveAll(a => a == aEvent);
                }
            }
        }

        public void Notify(string requestType, ResultType result, string msg)
        {
            List<Action<ResultType, string>> list;
            lock (m_Events)
            {
                if (!m_Events.ContainsKey(requestType))
                {
                    // Notifying a type that has no registrations does nothing.
                    return;
                }
                // The copy lets a callback Add or Remove during the loop without changing the list
                // being enumerated, and the callbacks run without holding the lock.
                list = new List<Action<ResultType, string>>(m_Events[requestType]);
            }
            foreach (Action<ResultType, string> aEvent in list)
            {
                aEvent(result, msg);
            }
        }
    }
}
