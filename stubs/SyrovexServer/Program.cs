// Stand-in for the Syrovex servers: starts SyrovexServer.Server on 127.0.0.1 until Enter or Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace SyrovexServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            using (var server = Server.Start(data, port))
            {
                Console.WriteLine("Syrovex controller on " + server.ControllerUrl + ", SSO on " + server.SsoUrl + ", portal on " + server.PortalUrl);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                if (!Console.IsInputRedirected) new Thread(() => { Console.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
                stop.Wait();
            }
            return 0;
        }
    }
}
