/*
 * Declares shared enums for request results, purchase steps, payment method, login method,
 * connection state and form identity.
 */
namespace v2rayN.Mode
{
    /// <summary>
    /// Passed as the result argument to EventObserver callbacks.
    /// </summary>
    public enum ResultType
    {
        Succeed,
        Failed
    }

    /// <summary>
    /// 购买流程当前的请求
    /// </summary>
    public enum RequestType
    {
        qrcode,
        payresult
    }

    public enum PayType
    {
        AliPay,
        WechatPay
    }

    /// <summary>
    /// 注册方式
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// These values match UserInfo.Logintype, which adds Auto = 0.
        /// </summary>
        LoginByEmail = 1,
        LoginByPhone = 2
    }

    /// <summary>
    /// 连接状态
    /// </summary>
    public enum State
    {
        Stop,
        Starting,
        Running
    }

    /// <summary>
    /// There is one member per screen. Members take their underlying values from their order, so
    /// inserting one renumbers every member after it.
    /// </summary>
    public enum FormType
    {
        MainForm,
        SettingForm,
        LoginForm,
        LoadingForm,
        ListForm,
        ShareForm,
        AccountForm,
        AboutForm,
        ShopForm,
        BuyForm,
        RegisterForm,
        ResetPwdForm,
        NoticeForm,
        OrderForm,
        DownloadForm,
        GiftForm,
        IOSForm,
        NoticeDetailForm,
        AreaForm
    }
}
