using System;
using System.IO;
using EfaServer = Stubs.Efa.EfaServer;

namespace JalroNor.Tests
{
    /// <summary>
    /// A test of the app from its start: a new data folder, the EFA stand-in on a free port and
    /// EVLETRO_HOSTS pointing the app's EFA host at it; all is put back afterwards.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        readonly string _savedDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly string _savedHosts = Environment.GetEnvironmentVariable("EVLETRO_HOSTS");
        protected readonly EfaServer _server;

        protected AppTest(EfaServer server = null)
        {
            _server = server ?? new EfaServer();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            Environment.SetEnvironmentVariable("EVLETRO_HOSTS", "journey-backend.example=http://127.0.0.1:" + _server.Start());
        }

        public virtual void Dispose()
        {
            _server.Stop();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _savedDataHome);
            Environment.SetEnvironmentVariable("EVLETRO_HOSTS", _savedHosts);
        }
    }
}
