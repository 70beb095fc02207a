/*
 * Stand-in for the filtering service's web API, run as its own program: serves the calls on the
 * address given as the first argument (default http://localhost:5080/api/) until Enter or Ctrl+C.
 */
using System;
using System.Threading;

namespace WebService
{
    class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : Server.DefaultPrefix;
            ManualResetEvent done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            // A closed input (a background run) returns null at once: then only Ctrl+C stops it.
            new Thread(() => { if (Console.ReadLine() != null) done.Set(); }) { IsBackground = true }.Start();
            using (Server server = new Server())
            {
                server.Start(prefix);
                Console.WriteLine("Stand-in web service listening on " + prefix + " (Enter or Ctrl+C stops it)");
                done.WaitOne();
            }
        }
    }
}
