// Stand-in for the exchange's trade server (not part of the product): see TradeServer.cs.
using System;
using System.Configuration;
using System.Threading;

namespace TradeServer
{
    /// <summary>
    /// TradeServer.exe [port]: serves the project's XML and binary protocols on 127.0.0.1.
    /// Without an argument the port comes from App.config.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"]);
            TradeServer server = new TradeServer(port, TradeServer.DefaultDataPath());
            server.Start();
            Console.WriteLine("TradeServer stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
