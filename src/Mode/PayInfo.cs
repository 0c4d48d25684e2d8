/*
 * Keeps one in-memory record of the order being paid, shared through GetInstance, so it can hold
 * the details of only one payment at a time.
 */
namespace v2rayN.Mode
{
    /// <summary>
    /// 正在支付的订单
    /// </summary>
    class PayInfo
    {
        private static PayInfo m_Instance;

        public static PayInfo GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new PayInfo();
            }
            return m_Instance;
        }

        public int id;
        public PayType paytype = PayType.AliPay;
        public string tradeno = "";
        public string qrcode = "";
        public string content = "";
        public string code = "";
        public double price;
    }
}
