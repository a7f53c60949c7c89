// Stand-in for the Draravia blog backend and app-backend host: starts BlogBackend on 127.0.0.1 (or --host, a name of this machine) until Enter or Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace DraraviaBackend
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5070;
            string data = Path.Combine(AppContext.BaseDirectory, "data", "blog.json");
            string host = "127.0.0.1";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--host") host = args[i + 1];
            }
            using (var backend = BlogBackend.Start(data, port, host))
            {
                Console.WriteLine("Draravia backend on " + backend.BaseUrl + " (data: " + data + ")");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                if (!Console.IsInputRedirected) new Thread(() => { Console.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
                stop.Wait();
            }
            return 0;
        }
    }
}
