/*
 * Times one TCP connect to a listed server on a background thread, which the constructor starts,
 * so creating the object is enough to run the test. The result is written to the item's delay and
 * passed to the callback, and the callback is invoked on that background thread.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using v2rayN.Mode;

namespace v2rayN.Handler
{
    /// <summary>
    /// 测速：连接一次线路的节点端口，把用时（毫秒，失败为 -1）写入列表并回调
    /// </summary>
    class SpeedtestHandler
    {
        private int m_nIndex;
        private Action<int, long> m_UpdateFun;

        public SpeedtestHandler(int index, Action<int, long> updateFun)
        {
            m_nIndex = index;
            m_UpdateFun = updateFun;
            new Thread(RunPing) { IsBackground = true }.Start();
        }

        private void RunPing()
        {
            ServerItemInfo item = ServerInfo.GetInstance().GetItem(m_nIndex);
            long delay = -1;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    // Waits at most 3000 ms. A timeout, or any exception (which is logged), leaves
                    // delay at -1.
                    if (client.ConnectAsync(item.ip, int.Parse(ConfigurationManager.AppSettings["NodePort"])).Wait(3000) && client.Connected)
                    {
                        // A connect under a millisecond would read 0, so it is raised to 1 to stay
                        // distinct from the -1 failure value.
                        delay = Math.Max(1, watch.ElapsedMilliseconds);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.SaveLog(ex.Message);
            }
            item.delay = (int)delay;
            m_UpdateFun(m_nIndex, delay);
        }
    }
}
