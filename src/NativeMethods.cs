/*
 * Holds a Win32 extended window style value as a constant.
 */
namespace v2rayN
{
    static class NativeMethods
    {
        /// <summary>
        /// 窗口及其子控件双缓冲绘制
        /// </summary>
        public const int WS_EX_COMPOSITED = 0x02000000;
    }
}
