using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    /// <summary>
    /// 账号：自动登录（游客或已登录账号刷新）、登录、注册、找回密码
    /// </summary>
    class UserInfoController
    {
        private static UserInfoController m_Instance;

        public static UserInfoController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new UserInfoController();
            }
            return m_Instance;
        }

        /// <summary>
        /// 没有账号的设备领取游客账号，已登录的刷新账号信息
        /// </summary>
        public void Update(Action<ResultType, string> aEvent = null)
        {
            // A reply that comes after the account changed (login, register, logout) is not applied.
            string token = UserInfo.GetInstance().token;
            Send(EventObserver.RequestType_UpdateUserInfo, "/user/update", "", aEvent,
                (sender, requesttype, e) => OnEventHandle(requesttype, e, token == UserInfo.GetInstance().token));
        }

        public void LoginByEmail(string email, string passwd, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_Login, "/user/login", Arg("email", email) + Arg("passwd", passwd), aEvent);
        }

        public void LoginByPhone(string phone, string passwd, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_Login, "/user/login", Arg("phone", phone) + Arg("passwd", passwd), aEvent);
        }

        public void RegisterEmailVerifyCode(string email, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_RegisterVerifyCode, "/user/register_code", Arg("email", email), aEvent);
        }

        public void RegisterPhoneVerifyCode(string phone, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_RegisterVerifyCode, "/user/register_code", Arg("phone", phone), aEvent);
        }

        public void RegisterByEmail(string email, string passwd, string verifycode, string invitecode, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_Register, "/user/register", Arg("email", email) + Arg("passwd", passwd) + Arg("code", verifycode) + Arg("invitecode", invitecode), aEvent);
        }

        public void RegisterByPhone(string phone, string passwd, string verifycode, string invitecode, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_Register, "/user/register", Arg("phone", phone) + Arg("passwd", passwd) + Arg("code", verifycode) + Arg("invitecode", invitecode), aEvent);
        }

        public void EmailResetPwdVerifyCode(string email, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_ResetPwdVerifyCode, "/user/resetpwd_code", Arg("email", email), aEvent);
        }

        public void PhoneResetPwdVerifyCode(string phone, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_ResetPwdVerifyCode, "/user/resetpwd_code", Arg("phone", phone), aEvent);
        }

        public void EmailResetPwd(string email, string passwd, string verifycode, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_ResetPwd, "/user/resetpwd", Arg("email", email) + Arg("passwd", passwd) + Arg("code", verifycode), aEvent);
        }

        public void PhoneResetPwd(string phone, string passwd, string verifycode, Action<ResultType, string> aEvent = null)
        {
            Send(EventObserver.RequestType_ResetPwd, "/user/resetpwd", Arg("phone", phone) + Arg("passwd", passwd) + Arg("code", verifycode), aEvent);
        }

        private string Arg(string name, string value)
        {
            return string.Format("{0}={1}&", name, Uri.EscapeDataString(value ?? ""));
        }

        private void Send(string requesttype, string path, string args, Action<ResultType, string> aEvent, UploadStringCompletedEventHandler2 handler = null)
        {
            EventObserver.GetInstance().Add(requesttype, aEvent);
            HttpClient.GetInstance().SendString(requesttype, Utils.GetUrl(path), args + Utils.GetRequestArg(""),
                handler ?? ((sender, type, e) => OnEventHandle(type, e, true)));
        }

        private void OnEventHandle(string requesttype, UploadStringCompletedEventArgs2 e, bool apply)
        {
            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(e.Result);

                if (1 == Convert.ToInt16(o["ret"].ToString()))
                {
                    if (apply && o["data"] != null)
                    {
                        SetUserInfo((JObject)o["data"]);
                    }
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Succeed, o["msg"].ToString());
                }
                else
                {
                    EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, o["msg"].ToString());
                }
            }
            catch (Exception ex)
            {
                if (e.Error != null)
                {
                    Utils.SaveLog(e.Error.ToString());
                }
                EventObserver.GetInstance().Notify(requesttype, ResultType.Failed, MessageInfo.Request_Error);
            }
        }

        private void SetUserInfo(JObject o)
        {
            UserInfo user = UserInfo.GetInstance();
            user.logintype = (UserInfo.Logintype)int.Parse(o["logintype"].ToString());
            user.account = o["account"].ToString();
            user.token = o["token"].ToString();
            user.uuid = o["uuid"].ToString();
            user.userclass = int.Parse(o["class"].ToString());
            user.vipexpire = o["vip_expire"].ToString();
            user.classexpire = o["class_expire"].ToString();
            user.expired = Convert.ToBoolean(o["expire"].ToString());
            user.invitecode = o["invitecode"].ToString();
            user.inviteday = int.Parse(o["inviteday"].ToString());
            user.Save();
        }
    }
}
