using System;
using System.Threading.Tasks;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    /// <summary>
    /// 主界面的连接：连接、断开、换线路后重连
    /// </summary>
    class MainController
    {
        private static MainController m_Instance;
        private State m_State = State.Stop;

        public static MainController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new MainController();
            }
            return m_Instance;
        }

        /// <summary>
        /// 连接状态；核心已停止（如退出登录时）即为 Stop
        /// </summary>
        public State GetState()
        {
            if (m_State == State.Running && !PanelController.GetInstance().IsStartV2ray())
            {
                m_State = State.Stop;
            }
            return m_State;
        }

        /// <summary>
        /// 连接选中的线路；已连接时换到选中的线路重新连接
        /// </summary>
        public void Start(Action<ResultType, string> aEvent = null)
        {
            EventObserver.GetInstance().Add(EventObserver.RequestType_Connect, aEvent);
            m_State = State.Starting;
            Task.Run(() =>
            {
                ResultType result = PanelController.GetInstance().StartV2ray();
                m_State = result == ResultType.Succeed ? State.Running : State.Stop;
                EventObserver.GetInstance().Notify(EventObserver.RequestType_Connect, result, result == ResultType.Succeed ? "" : MessageInfo.Connect_Error);
            });
        }

        public void Stop()
        {
            PanelController.GetInstance().StopV2ray();
            m_State = State.Stop;
        }
    }
}
