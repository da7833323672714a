// Stand-in for the outside servers the program talks to (the maker's web services and the marketplace's web
// sites): the entry point of the local server. Usage: mono StandIn.exe <port> [datadir]
// The data folder defaults to the "data" folder beside StandIn.exe (the build output's copy, never the repo's).
using System;
using System.IO;
using System.Threading;

namespace StandIn
{
    internal static class Program
    {
        public const int DefaultPort = 8787;

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            if (!Directory.Exists(dataDir))
            {
                Console.Error.WriteLine("StandIn: data folder not found: " + dataDir);
                return 1;
            }
            HttpServer server = new HttpServer(port, Path.GetFullPath(dataDir));
            server.Start();
            Console.WriteLine("StandIn listening on 127.0.0.1:" + server.Port + ", data " + server.DataDir);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
