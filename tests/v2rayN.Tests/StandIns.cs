using System;
using System.Configuration;
using System.Threading;
using StubServer;
using v2rayN.Mode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace v2rayN.Tests
{
    /// <summary>Starts the web API stand-in on the tests' ApiUrl, with the test-only pay path.</summary>
    public class StandIns : IDisposable
    {
        public ApiServer Api;

        public StandIns()
        {
            Api = new ApiServer(new Uri(ConfigurationManager.AppSettings["ApiUrl"]).Port, true);
            Api.Start();
        }

        public void Dispose()
        {
            Api.Stop();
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
