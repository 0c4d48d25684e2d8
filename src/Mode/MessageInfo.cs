/*
 * Holds fixed user-facing error texts, one read-only property per failure: fetching config,
 * downloading resources, connecting, and general requests.
 */
namespace v2rayN.Mode
{
    static class MessageInfo
    {
        public static string RequestType_UpdateConInfo_Error { get { return "获取配置信息失败"; } }
        public static string DownloadResource_Error { get { return "下载资源失败"; } }
        public static string Connect_Error { get { return "连接失败，请更换线路或稍后重试"; } }
        public static string Request_Error { get { return "网络连接失败，请稍后重试"; } }
    }
}
