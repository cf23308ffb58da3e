// Part of the game server stand-in: one 127.0.0.1 port that serves the centre file (HTTP GET) and GFSocket's protocol (TCP frames).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class Session
    {
        public Socket Socket;
        public Account Account;
        public Desk Desk;
        public byte Seat;
        public int WeaponType;
        // The room said it is ready (c30): its fish came in that reply, new ones go to it from then on.
        public bool Ready;
        // The special battery a catch gave the seat (23 drill, 24 laser; 0 none), the stake its catches pay at,
        // the end of its one shot (MaxValue until fired, c93), whether that end was told and the coins it won.
        public int Special, SpecialStake;
        public DateTime SpecialEnds = DateTime.MaxValue;
        public bool SpecialOver;
        public long SpecialGold;
        // The lizi cannon (from a fish carrying the ray cannon): its rate (2 double, 3 triple; 1 none) and its end.
        public int LiziRate = 1;
        public DateTime LiziEnds;
        // The boost modes' state in the room (mode 1 explode rate, 2 double coin): 1 off, 2 on.
        public int[] DoubleOpen = { 1, 1 };
        // Bullets fired and not yet spent on a hit: ball id to the value paid for it.
        public Dictionary<int, int> Balls = new Dictionary<int, int>();
        // When the seat was taken, and what of the continuous-play limit was told (1 the countdown, 2 its end).
        public DateTime DeskSince;
        public int LimitTold;
        private readonly object sendLock = new object();

        public void Send(string handler, params object[] v)
        {
            byte[] frame = Wire.Frame(handler, v);
            try
            {
                lock (sendLock)
                {
                    Socket.Send(frame);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    public class Server
    {
        private readonly TcpListener listener;
        private readonly World world;
        private readonly Timer heart;
        private readonly Timer tick;
        private volatile bool stopped;
        // Every connection accepted, so that Stop ends those that have sent nothing yet too.
        private readonly List<Socket> accepted = new List<Socket>();

        public int Port { get; private set; }

        /// <summary>Listens on 127.0.0.1:port (0 picks a free port); a heartbeat goes to every client each heartSeconds; a desk's fish tide comes
        /// tideSeconds after the last and lasts tideLengthSeconds (0: its formation's own time); a player leaves a desk after playLimitSeconds there.</summary>
        public Server(int port, double heartSeconds = 5, int seed = 1, double tideSeconds = 60, double tideLengthSeconds = 0, double playLimitSeconds = 1200)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            world = new World(Port, seed, tideSeconds, tideLengthSeconds, playLimitSeconds);
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            heart = new Timer(_ => world.Heartbeat(), null, TimeSpan.FromSeconds(heartSeconds), TimeSpan.FromSeconds(heartSeconds));
            // the desks' clock (new fish, a tide's start and end): every 2 s, or every half tide period when that is shorter
            TimeSpan every = TimeSpan.FromSeconds(Math.Min(2, tideSeconds / 2));
            tick = new Timer(_ => world.Tick(), null, every, every);
        }

        public void Stop()
        {
            stopped = true;
            heart.Dispose();
            tick.Dispose();
            listener.Stop();
            world.CloseAll();
            lock (accepted)
            {
                foreach (Socket socket in accepted)
                {
                    try { socket.Close(); } catch (Exception) { }
                }
            }
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                lock (accepted)
                {
                    accepted.RemoveAll(x => !x.Connected);
                    accepted.Add(socket);
                }
                new Thread(() => Serve(socket)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Socket socket)
        {
            byte[] buf = new byte[8192];
            List<byte> pending = new List<byte>();
            Session session = null;
            try
            {
                // Stop may close the socket before this thread runs: that ends it here too.
                socket.NoDelay = true;
                while (true)
                {
                    int n = socket.Receive(buf);
                    if (n <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        pending.Add(buf[i]);
                    }
                    // "GET " cannot start a frame (it would be a length of over 1 GB): it is the centre file request.
                    if (session == null && pending.Count >= 4 && Encoding.ASCII.GetString(pending.GetRange(0, 4).ToArray()) == "GET ")
                    {
                        ServeHttp(socket, pending, buf);
                        return;
                    }
                    if (session == null && pending.Count >= 4)
                    {
                        session = world.Open(socket);
                    }
                    foreach (KeyValuePair<string, object[]> msg in Wire.Take(pending))
                    {
                        try
                        {
                            world.Handle(session, msg.Key, msg.Value);
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine("bad " + msg.Key + ": " + e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection dropped: " + e.Message);
            }
            if (session != null)
            {
                world.Close(session);
            }
            socket.Close();
        }

        private void ServeHttp(Socket socket, List<byte> pending, byte[] buf)
        {
            while (!Encoding.ASCII.GetString(pending.ToArray()).Contains("\r\n\r\n"))
            {
                int n = socket.Receive(buf);
                if (n <= 0)
                {
                    socket.Close();
                    return;
                }
                for (int i = 0; i < n; i++)
                {
                    pending.Add(buf[i]);
                }
            }
            string path = Encoding.ASCII.GetString(pending.ToArray()).Split(' ')[1];
            string body = path.EndsWith("ip2.txt") ? world.CentreFile() : null;
            string head = body == null ? "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n" : "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + Encoding.ASCII.GetByteCount(body) + "\r\n";
            socket.Send(Encoding.ASCII.GetBytes(head + "Connection: close\r\n\r\n" + (body ?? "")));
            socket.Shutdown(SocketShutdown.Both);
            socket.Close();
        }
    }
}
