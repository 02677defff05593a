// Stand-in for the EFA journey-planner backend: `dotnet run --project stubs/Efa -- <port> [network.json]`.
using System;
using System.Threading;

namespace Stubs.Efa
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new EfaServer(args.Length > 1 ? args[1] : null);
            int port = server.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
            Console.WriteLine("EFA stand-in listening on http://127.0.0.1:" + port + "/");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            done.Wait();
            server.Stop();
        }
    }
}
