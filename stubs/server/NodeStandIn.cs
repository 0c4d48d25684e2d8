// STAND-IN: a VPN node, for running and testing the client here. It is Debian's v2ray run as a
// vmess server on <port> of two loopback addresses: the free routes' 127.0.0.1 accepts the uuids of
// all accounts that the web API stand-in has made, the VIP routes' 127.0.0.2 only those whose VIP
// class is in force. The web API stand-in restarts it with the new lists whenever they change.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class NodeStandIn
    {
        private readonly int m_Port;
        private readonly string m_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "node.json");
        private Process m_Process;

        public NodeStandIn(int port)
        {
            m_Port = port;
        }

        public void Restart(IEnumerable<string> uuids, IEnumerable<string> vipUuids)
        {
            lock (this)
            {
                Stop();
                JObject config = new JObject
                {
                    ["log"] = new JObject { ["loglevel"] = "warning" },
                    ["inbounds"] = new JArray { Inbound("127.0.0.1", uuids), Inbound("127.0.0.2", vipUuids) },
                    ["outbounds"] = new JArray { new JObject { ["protocol"] = "freedom" } }
                };
                File.WriteAllText(m_File, config.ToString());
                m_Process = new Process
                {
                    StartInfo = new ProcessStartInfo("v2ray", "-config \"" + m_File + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    },
                    EnableRaisingEvents = true
                };
                ManualResetEvent started = new ManualResetEvent(false);
                m_Process.OutputDataReceived += (s, e) => { if (e.Data == null || e.Data.Contains(" started")) started.Set(); };
                m_Process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.WriteLine("node: " + e.Data); };
                m_Process.Exited += (s, e) => started.Set();
                m_Process.Start();
                m_Process.BeginOutputReadLine();
                m_Process.BeginErrorReadLine();
                started.WaitOne(10000);
            }
        }

        private JObject Inbound(string listen, IEnumerable<string> uuids)
        {
            return new JObject
            {
                ["listen"] = listen,
                ["port"] = m_Port,
                ["protocol"] = "vmess",
                ["settings"] = new JObject { ["clients"] = new JArray(uuids.Select(id => new JObject { ["id"] = id, ["alterId"] = 0 })) }
            };
        }

        public void Stop()
        {
            if (m_Process != null && !m_Process.HasExited)
            {
                m_Process.Kill();
                m_Process.WaitForExit(5000);
            }
            m_Process = null;
        }
    }
}
