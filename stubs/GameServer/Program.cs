// Part of the game server stand-in: its command line, `GameServer <port> [heartbeat seconds] [tide seconds] [tide length seconds] [play limit seconds]`.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            double heart = args.Length > 1 ? double.Parse(args[1]) : 5;
            double tide = args.Length > 2 ? double.Parse(args[2]) : 60;
            double tideLength = args.Length > 3 ? double.Parse(args[3]) : 0;
            double playLimit = args.Length > 4 ? double.Parse(args[4]) : 1200;
            Server server = new Server(port, heart, 1, tide, tideLength, playLimit);
            Console.WriteLine("GameServer on 127.0.0.1:" + server.Port + " (centre file http://127.0.0.1:" + server.Port + "/ip2.txt)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
