using System;
using System.Configuration;
using System.IO;
using System.Threading;
using StubServer;
using v2rayN.Mode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace v2rayN.Tests
{
    /// <summary>
    /// Starts from no stored state, with the web API stand-in on the tests' ApiUrl (with the
    /// test-only pay path) and the node stand-in on their NodePort.
    /// </summary>
    public class StandIns : IDisposable
    {
        public ApiServer Api;
        public NodeStandIn Node;

        public StandIns()
        {
            foreach (string file in Directory.GetFiles(Utils.GetPath(""), "gui*.json"))
            {
                File.Delete(file);
            }
            Node = new NodeStandIn(int.Parse(ConfigurationManager.AppSettings["NodePort"]));
            Node.Restart(new string[0]);
            Api = new ApiServer(new Uri(ConfigurationManager.AppSettings["ApiUrl"]).Port, true);
            Api.OnAccountsChanged = Node.Restart;
            Api.Start();
        }

        public void Dispose()
        {
            Api.Stop();
            Node.Stop();
        }

        /// <summary>Runs one controller call and waits for the result it reports.</summary>
        public static Tuple<ResultType, string> Call(Action<Action<ResultType, string>> request)
        {
            Tuple<ResultType, string> result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Action<ResultType, string> callback = (type, msg) => { result = Tuple.Create(type, msg); done.Set(); };
            request(callback);
            Assert.True(done.WaitOne(15000), "no result reported");
            EventObserver.GetInstance().Remove(callback);
            return result;
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
