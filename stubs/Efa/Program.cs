// Stand-in for the EFA journey-planner backend: `dotnet run --project stubs/Efa -- <port> [network.json] [--addon=<port>]`
// (with --addon also the add-on ticket API, AddOnTicketServer).
using System;
using System.Threading;

namespace Stubs.Efa
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string addOn = Array.Find(args, a => a.StartsWith("--addon="));
            args = Array.FindAll(args, a => a != addOn);
            var server = new EfaServer(args.Length > 1 ? args[1] : null);
            int port = server.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
            Console.WriteLine("EFA stand-in listening on http://127.0.0.1:" + port + "/");
            var addOnServer = addOn != null ? new AddOnTicketServer(args.Length > 1 ? args[1] : null) : null;
            if (addOnServer != null)
                Console.WriteLine("add-on ticket API stand-in listening on http://127.0.0.1:" + addOnServer.Start(int.Parse(addOn.Substring(8))) + "/");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            done.Wait();
            server.Stop();
            addOnServer?.Stop();
        }
    }
}
