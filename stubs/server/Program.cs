// STAND-IN: the service's web API, for running and testing the client here. It is not the
// service. It answers every path the client's controllers call, from accounts, sessions, orders
// and invite records it keeps in memory and from data.json (servers, config, plans, notices).
// Verify codes are written to its console and to server.log: it stands in for the SMS and mail
// gateway too. Orders stay unpaid; only with --test-pay does the test-only path /test/pay exist.
// A class answers 0 once it has expired, and a pay result answers only the order's own account.
// Usage: stubserver <port> [--node <port>] [--test-pay]   (binds 127.0.0.1:<port>; --node also runs
// the VPN node stand-in, NodeStandIn.cs, on <node port> of 127.0.0.1 and 127.0.0.2)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class Account
    {
        public int logintype;
        public string account = "";
        public string passwd = "";
        public string deviceid = "";
        public string token = "";
        public string uuid = "";
        public int userclass;
        public DateTime? classexpire;
        public string invitecode = "";
        public JArray invites = new JArray();
    }

    public class Order
    {
        public string tradeno;
        public Account owner;
        public JObject plan;
        public bool paid;
        public string datetime;
    }

    public class ApiServer
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly JObject m_Data;
        private readonly bool m_TestPay;
        private readonly object m_Lock = new object();
        private readonly List<Account> m_Accounts = new List<Account>();
        private readonly List<Order> m_Orders = new List<Order>();
        private readonly Random m_Random = new Random();
        private readonly string m_Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Verify codes sent, by email address or phone number.</summary>
        public readonly Dictionary<string, string> Codes = new Dictionary<string, string>();

        /// <summary>
        /// Called with every account's uuid, and with those of the accounts whose VIP class is in
        /// force, whenever an account is made or a test pays.
        /// </summary>
        public Action<IEnumerable<string>, IEnumerable<string>> OnAccountsChanged;

        public ApiServer(int port, bool testPay)
        {
            m_Data = JObject.Parse(File.ReadAllText(Path.Combine(m_Dir, "data.json")));
            m_TestPay = testPay;
            m_Listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(() =>
            {
                while (m_Listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = m_Listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ =>
                        {
                            try
                            {
                                Handle(context);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        });
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        private void Log(string msg)
        {
            string line = string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}", DateTime.Now, msg);
            Console.WriteLine(line);
            lock (m_Lock)
            {
                File.AppendAllText(Path.Combine(m_Dir, "server.log"), line + Environment.NewLine);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            byte[] body;
            string type = "application/json; charset=utf-8";
            try
            {
                Dictionary<string, string> args = ParseArgs(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                string path = context.Request.Url.AbsolutePath;
                if (path == "/software/appstore.zip")
                {
                    body = MakeZip();
                    type = "application/zip";
                }
                else
                {
                    JToken reply;
                    lock (m_Lock)
                    {
                        reply = Answer(path, args, context.Request.Url.Authority);
                    }
                    if (reply == null)
                    {
                        context.Response.StatusCode = 404;
                        reply = Fail("not found");
                    }
                    body = Encoding.UTF8.GetBytes(reply.ToString());
                }
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(Fail(ex.Message).ToString());
            }
            context.Response.ContentType = type;
            // Each answer closes its connection, so a client never reuses one the stand-in has dropped.
            context.Response.KeepAlive = false;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static Dictionary<string, string> ParseArgs(string text)
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                args[kv[0]] = Uri.UnescapeDataString((kv.Length > 1 ? kv[1] : "").Replace('+', ' '));
            }
            return args;
        }

        private static string Get(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        private static JObject Fail(string msg)
        {
            return new JObject { ["ret"] = 0, ["msg"] = msg };
        }

        private static JObject Ok(string msg, JToken data = null)
        {
            JObject o = new JObject { ["ret"] = 1, ["msg"] = msg };
            if (data != null)
            {
                o["data"] = data;
            }
            return o;
        }

        private JToken Answer(string path, Dictionary<string, string> args, string authority)
        {
            Account user = m_Accounts.FirstOrDefault(a => a.token.Length > 0 && a.token == Get(args, "token"));
            string address = Get(args, "email") + Get(args, "phone");
            int logintype = Get(args, "email").Length > 0 ? 1 : 2;
            switch (path)
            {
                case "/serverlist":
                    return m_Data["servers"];
                case "/config":
                    return m_Data["config"];
                case "/shoplist":
                    return m_Data["shop"];
                case "/notice":
                    return m_Data["notices"];
                case "/user/update":
                    if (user == null)
                    {
                        user = m_Accounts.FirstOrDefault(a => a.logintype == 0 && a.deviceid == Get(args, "deviceid"));
                        if (user == null)
                        {
                            user = NewAccount(0, "", "");
                            user.deviceid = Get(args, "deviceid");
                            Log("guest account made for device " + user.deviceid);
                        }
                        user.token = NewToken();
                    }
                    return Ok("", UserData(user));
                case "/user/login":
                    user = m_Accounts.FirstOrDefault(a => a.logintype > 0 && a.account == address && a.passwd == Get(args, "passwd"));
                    if (user == null)
                    {
                        return Fail("账号或密码错误");
                    }
                    user.token = NewToken();
                    return Ok("登录成功", UserData(user));
                case "/user/register_code":
                case "/user/resetpwd_code":
                    if (address.Length == 0)
                    {
                        return Fail("请填写邮箱或手机号码");
                    }
                    bool exists = m_Accounts.Any(a => a.logintype > 0 && a.account == address);
                    if (path == "/user/register_code" && exists)
                    {
                        return Fail("该账号已注册");
                    }
                    if (path == "/user/resetpwd_code" && !exists)
                    {
                        return Fail("该账号未注册");
                    }
                    Codes[address] = m_Random.Next(100000, 1000000).ToString();
                    Log(string.Format("verify code for {0}: {1}", address, Codes[address]));
                    return Ok("验证码已发送");
                case "/user/register":
                    if (!CheckCode(address, Get(args, "code")))
                    {
                        return Fail("验证码错误");
                    }
                    if (m_Accounts.Any(a => a.logintype > 0 && a.account == address))
                    {
                        return Fail("该账号已注册");
                    }
                    Account inviter = m_Accounts.FirstOrDefault(a => a.logintype > 0 && a.invitecode == Get(args, "invitecode"));
                    if (inviter != null)
                    {
                        inviter.invites.Add(new JObject { ["gift"] = (int)m_Data["inviteday"], ["datetime"] = Now() });
                    }
                    user = NewAccount(logintype, address, Get(args, "passwd"));
                    user.token = NewToken();
                    Log("account registered: " + address);
                    return Ok("注册成功", UserData(user));
                case "/user/resetpwd":
                    user = m_Accounts.FirstOrDefault(a => a.logintype > 0 && a.account == address);
                    if (user == null || !CheckCode(address, Get(args, "code")))
                    {
                        return Fail("验证码错误");
                    }
                    user.passwd = Get(args, "passwd");
                    user.token = NewToken();
                    return Ok("密码已重置", UserData(user));
                case "/user/invite_log":
                    return user == null ? new JArray() : user.invites;
                case "/user/order":
                    return new JArray(m_Orders.Where(o => o.owner == user).Select(o => new JObject
                    {
                        ["tradeno"] = o.tradeno,
                        ["content"] = string.Format("{0}台{1}个月VIP套餐", o.plan["connector"], o.plan["month"]),
                        ["code"] = o.plan["code"],
                        ["price"] = o.plan["price"],
                        ["paid"] = o.paid,
                        ["datetime"] = o.datetime
                    }));
                case "/user/alipayqrcode":
                case "/user/wechatpayqrcode":
                    JObject plan = m_Data["shop"].Cast<JObject>().FirstOrDefault(p => p["id"].ToString() == Get(args, "shopid"));
                    if (user == null || user.logintype == 0 || plan == null)
                    {
                        return Fail(plan == null ? "套餐不存在" : "请先登录");
                    }
                    Order order = new Order { tradeno = DateTime.Now.ToString("yyyyMMddHHmmss") + m_Random.Next(1000, 10000), owner = user, plan = plan, datetime = Now() };
                    m_Orders.Add(order);
                    return new JObject { ["ret"] = 1, ["tradeno"] = order.tradeno, ["qrcode"] = string.Format("http://{0}/pay/{1}", authority, order.tradeno) };
                case "/user/alipayresult":
                case "/user/wechatpayresult":
                    order = m_Orders.FirstOrDefault(o => o.tradeno == Get(args, "tradeno"));
                    if (order == null || !order.paid || order.owner != user)
                    {
                        return new JObject { ["ret"] = 1, ["result"] = 0, ["msg"] = "未支付" };
                    }
                    JObject paid = UserData(order.owner);
                    paid["ret"] = 1;
                    paid["result"] = 1;
                    paid["msg"] = "支付成功";
                    return paid;
                case "/test/pay":
                    order = m_Orders.FirstOrDefault(o => o.tradeno == Get(args, "tradeno"));
                    if (!m_TestPay || order == null)
                    {
                        return null;
                    }
                    order.paid = true;
                    DateTime from = order.owner.classexpire > DateTime.Now ? order.owner.classexpire.Value : DateTime.Now;
                    order.owner.classexpire = from.AddMonths((int)order.plan["month"]);
                    order.owner.userclass = 1;
                    Log("order paid by a test: " + order.tradeno);
                    AccountsChanged();
                    return Ok("");
            }
            return null;
        }

        private bool CheckCode(string address, string code)
        {
            string sent;
            if (address.Length > 0 && Codes.TryGetValue(address, out sent) && sent == code)
            {
                Codes.Remove(address);
                return true;
            }
            return false;
        }

        private Account NewAccount(int logintype, string address, string passwd)
        {
            Account user = new Account
            {
                logintype = logintype,
                account = address,
                passwd = passwd,
                uuid = Guid.NewGuid().ToString(),
                invitecode = m_Random.Next(10000000, 100000000).ToString()
            };
            m_Accounts.Add(user);
            AccountsChanged();
            return user;
        }

        private void AccountsChanged()
        {
            if (OnAccountsChanged != null)
            {
                OnAccountsChanged(m_Accounts.Select(a => a.uuid).ToList(), m_Accounts.Where(a => UserClass(a) > 0).Select(a => a.uuid).ToList());
            }
        }

        private static bool Expired(Account user)
        {
            return user.classexpire.HasValue && user.classexpire < DateTime.Now;
        }

        /// <summary>The account's class while it is in force; an expired class is 0.</summary>
        private static int UserClass(Account user)
        {
            return Expired(user) ? 0 : user.userclass;
        }

        private string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private JObject UserData(Account user)
        {
            string expire = user.classexpire.HasValue ? user.classexpire.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
            return new JObject
            {
                ["logintype"] = user.logintype,
                ["account"] = user.account,
                ["token"] = user.token,
                ["uuid"] = user.uuid,
                ["class"] = UserClass(user),
                ["vip_expire"] = expire,
                ["class_expire"] = expire,
                ["expire"] = Expired(user),
                ["invitecode"] = user.logintype > 0 ? user.invitecode : "",
                ["inviteday"] = (int)m_Data["inviteday"]
            };
        }

        private byte[] MakeZip()
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (Stream entry = zip.CreateEntry("appstore.png").Open())
                {
                    byte[] png = File.ReadAllBytes(Path.Combine(m_Dir, "appstore.png"));
                    entry.Write(png, 0, png.Length);
                }
                return memory.ToArray();
            }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            ApiServer server = new ApiServer(int.Parse(args[0]), args.Contains("--test-pay"));
            int node = Array.IndexOf(args, "--node");
            if (node > 0)
            {
                NodeStandIn nodeStandIn = new NodeStandIn(int.Parse(args[node + 1]));
                nodeStandIn.Restart(new string[0], new string[0]);
                server.OnAccountsChanged = nodeStandIn.Restart;
                AppDomain.CurrentDomain.ProcessExit += (s, e) => nodeStandIn.Stop();
            }
            server.Start();
            Console.WriteLine("web API stand-in listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
