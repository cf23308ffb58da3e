// Part of the game server stand-in: accounts, desks and fish in memory, and the answer to each command the client sends.
// Stand-in accounts: player1 / 123456, friend1 / 123456 for friends and gifts (bombs in its bag, a signature; level 10,
// so it sees others' chat lines in the room), and player2 / 123456, who may chat in the room (VIP 1, level 10; ChatUser
// below), holds torpedoes and joined three days before the server started (days 0-2 of its seven-day awards missed,
// for a VIP's make-up).
// player1 starts with 100,000 coins (the bank's smallest deposit is 50,000) and the bank password 123456, friend1 with
// 5,000 and 50,000 in the bank with no bank password; both are certified as adults (real-name); player2 and the accounts
// made here (registered, SDK) start with 10,000 coins, no bank password, and not certified.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using net;
using static MileZa.Net.LOCAL_ERROR_CODE;

namespace GameServer
{
    public class Mail
    {
        public int Id;
        public byte Status = 1;   // the client's numbering (MailDataMgr): 1 unread, 0 read, 2 attachment taken
        public string Sender, Title, Content, Time;
        public int[][] Attachment;
    }

    public class Account
    {
        public int Id;
        public string User, PwdMd5, Nick, Phone = "", Sign = "", Guide = "";
        public long Coin = 10000, Bank, Charm;
        public int Diamond = 50, Level = 1, Exp, Vip, ImageIdx, Sex;
        public string BankPwd;
        // The ID number certified by the real-name check (c92); null until then.
        public string IdNo;
        public int[] Props = new int[4];
        public Dictionary<int, int> Items = new Dictionary<int, int>();
        public List<Mail> Mails = new List<Mail>();
        public HashSet<int> Friends = new HashSet<int>();
        public HashSet<int> Requests = new HashSet<int>();
        // A bag gift's SMS check (c71-c48): null none asked, "" asked, else the code sent to the phone.
        public string GiftCode;
        public int CharmTimes = 3;
        // Pirate treasure draws left today (CVip.vipcharmcount).
        public int CharmDraws = 3;
        // The level of each weapon by its server index; -1 not owned (only the free one at first).
        public int[] Weapons = { 0, -1, -1, -1, -1 };
        public DateTime Joined = DateTime.Today;
        public bool[] SevenClaimed = new bool[7];
        // Goods delivered, by goods id (only a credited payment would add to it).
        public Dictionary<int, int> Bought = new Dictionary<int, int>();
        // The two boost modes (1 explode rate, 2 double coin): 1 locked, 2 unlocked.
        public int[] DoubleMax = { 1, 1 };
        // The online awards taken, and when the next may be taken.
        public int OnlineAwardsTaken;
        public DateTime OnlineAwardDue;
        public Session Online;
    }

    public class Fish
    {
        public CFish Data;
        public DateTime Born;
    }

    public class Desk
    {
        public int Id, Scene;
        public Session[] Seats = new Session[4];
        public Dictionary<int, Fish> Fish = new Dictionary<int, Fish>();
        // Fish made at the desk (every fourth is of a special kind), when its next tide comes, and the tide
        // swimming (its formation, the last one after it; its fish, and its end; null while none).
        public int Made, TideType;
        public DateTime NextTide;
        public CFish[] Tide;
        public DateTime TideEnds;
        public IEnumerable<Session> Players { get { return Seats.Where(s => s != null); } }
    }

    public class World
    {
        // The second stand-in account: VIP 1 at level 10, so it may chat in the room (ChatDialog asks VIP 1 and
        // level 9 to send, level 9 to show others' lines), with three bronze torpedoes (item 41) for the bomb menu.
        public const string ChatUser = "player2", ChatPassword = "123456";
        public const int ChatLevel = 10, ChatVip = 1, ChatBombs = 3, ChatJoinedDaysAgo = 3;
        // Item ids of Defines.PropType: props 0-3, diamond 4, coin 5, pearl 14.
        private const int ItemDiamond = 4, ItemCoin = 5, ItemPearl = 14;
        // emItemMsgResult values.
        private const int ItemNotExist = 2, ItemNotEnough = 3, ItemNotBind = 7, ItemCodeFalse = 8;

        private readonly object gate = new object();
        private readonly int port;
        private readonly Random random;
        private readonly List<Session> sessions = new List<Session>();
        private readonly Dictionary<int, Account> accounts = new Dictionary<int, Account>();
        private readonly Dictionary<string, Account> byUser = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> smsCodes = new Dictionary<string, string>();
        // The real-name check's SMS codes (c91) by phone.
        private readonly Dictionary<string, string> realNameCodes = new Dictionary<string, string>();
        // The VIP levels and the VIP exp that reaches each (the client's Vip table).
        private readonly Dictionary<int, Dictionary<string, string>> vips = Tables.Load("Vip");
        private readonly List<Desk> desks = new List<Desk>();
        // The exchange centre: good id to price in pearls and what is left (virtual goods, coins each).
        private readonly Dictionary<int, int[]> exchange = new Dictionary<int, int[]> { { 1, new[] { 10, 100, 10000 } }, { 2, new[] { 50, 20, 60000 } } };
        private readonly List<CExchgDeal> deals = new List<CExchgDeal>();
        private int nextAccount = 10001, nextMail = 1, nextFish = 1, nextDesk = 1;
        // The client's tables: weapons by server index, stake levels, pirate treasure slots.
        private readonly Dictionary<int, Dictionary<string, string>> weapons = new Dictionary<int, Dictionary<string, string>>();
        private readonly Dictionary<int, Dictionary<string, string>> focus = Tables.Load("WeaponFocus");
        private readonly Dictionary<int, Dictionary<string, string>> pirate = Tables.Load("PirateTreasure");
        // The shop's one version; goods of tag 3 (props) may be bought once.
        private const int ShopVer = 1;
        // The client's item table: the names a good's items are shown by.
        private readonly Dictionary<int, Dictionary<string, string>> items = Tables.Load("Item");
        // The gift packs (goods 301-303): each part's item id and count.
        private static readonly int[][][] Packs =
        {
            new[] { new[] { ItemPearl, 10 }, new[] { 0, 5 }, new[] { 1, 5 } },
            new[] { new[] { 41, 3 }, new[] { 2, 5 } },
            new[] { new[] { 42, 2 }, new[] { 43, 1 }, new[] { ItemPearl, 30 } },
        };
        // The lucky wheel: coins on each of its eight fields; a spin costs pearls.
        private static readonly int[] Wheel = { 100, 200, 500, 1000, 2000, 5000, 10000, 50000 };
        private const int WheelPearls = 5;
        // The online awards in turn: coins, and the seconds online before each may be taken.
        private static readonly int[] OnlineCoins = { 100, 200, 500 }, OnlineWaits = { 10, 60, 300 };
        // A room prop (slots 0-3) bought with diamonds, at the client's prices (gameScene.UseProp).
        private static readonly int[] PropPrices = { 2, 1, 0, 2 };
        // Unlocking a boost mode costs diamonds.
        private const int DoublePrice = 50;
        // The marine baby chests: "item=count" paid, and the "item=count;..." one of which comes out.
        private static readonly CMarineThing[] Chests =
        {
            new CMarineThing { id = 1, needItemInfo = "5=2000", getItemInfo = "0=2;1=2;2=2" },
            new CMarineThing { id = 2, needItemInfo = "5=10000", getItemInfo = "41=1;0=5;2=5" },
            new CMarineThing { id = 3, needItemInfo = "5=50000", getItemInfo = "42=1;43=1;44=1" },
        };
        // The seven-day sign-in award of each day.
        private static readonly int[] SevenIds = { 0, 1, 2, 41, 3, 42, 43 }, SevenNums = { 5, 5, 5, 1, 5, 1, 1 };
        // Path ids the room walks: the client reads normalPaths[pathId - 4], the scene's middle path0..path36.
        private const int FirstPath = 4, LastPath = 40;
        // The latest client version that cs0 answers: the environment variable GAME_LATEST_VERSION, else the client's own.
        private readonly string latestVersion = Environment.GetEnvironmentVariable("GAME_LATEST_VERSION");
        // The special kinds among the fish, in turn: the drill fish (32) and the laser fish (33), whose catch gives
        // the seat a special battery (animationManager flies the drill or laser icon), and the bomb fish (21),
        // whose catch takes the fish around it (bulletObject.addBombFishs sends them with the hit).
        // A fourth turn is a plain fish carrying the ray cannon (GameItemType.ITYPE_RAYCANNON): its catch gives the
        // lizi cannon, a double or triple battery (bulletManager.setBatteryLiZi) whose catches pay that many times.
        private static readonly int[] SpecialKinds = { 32, 33, 21, 0 };
        private const int ItemRayCannon = 6;
        private const int LiziSeconds = 20;
        private const int SpecialRate = 4;
        // SPECIAL_READY's prop: the ice prop (emLittleGame.em_LittleGame_ICE) gives battery 23, any other battery 24.
        private const int PropIce = 2, PropSpring = 3;
        // How long a special battery's shot goes on before the server ends it: the drill flies, the laser only flashes.
        private static readonly TimeSpan DrillTime = TimeSpan.FromSeconds(8), LaserTime = TimeSpan.FromSeconds(2);
        // The fish tides take tideFishManager's formations in turn (SynNewTideFishInfo types 1-9: the pyramids, helix,
        // roundness, arc, octopus, crab, angler, crocodile, long-gui): each its kinds of fish and how many of each its
        // waves and streams spawn on the room's tide paths (one path for an array its spawners walk), as pairs, and how
        // long it lasts (its last spawn swims out). The pyramids: type 8 the pyramids, 7/9/10/11/12 the centre and side
        // fish, 13-16 the big fish; the crab's paths and fish serve the long-gui too.
        private static readonly int[][] TideFish =
        {
            new[] { 8, 25, 7, 13, 9, 7, 10, 1, 11, 6, 12, 8, 13, 2, 14, 1, 15, 1, 16, 1 },
            new[] { 13, 3, 14, 2, 15, 2, 1, 35, 0, 35 },
            new[] { 7, 13, 6, 13, 10, 13, 8, 13, 11, 13, 12, 13, 13, 1, 14, 2, 16, 2, 15, 1 },
            new[] { 14, 2, 13, 2, 15, 1, 16, 1, 11, 3, 10, 3, 9, 3, 12, 3, 8, 3, 7, 3, 5, 60 },
            new[] { 9, 18, 10, 10, 11, 12, 5, 15, 0, 30 },
            new[] { 7, 12, 8, 12, 10, 12, 1, 36, 2, 18, 5, 12 },
            new[] { 1, 28, 3, 18, 6, 9, 7, 9, 11, 12 },
            new[] { 0, 24, 1, 15, 5, 9, 6, 9, 7, 9 },
            new[] { 7, 12, 8, 12, 10, 12, 1, 36, 2, 18, 5, 12 },
        };
        private static readonly int[] TideSeconds = { 60, 60, 65, 60, 90, 110, 100, 90, 110 };
        // a tide's length set by the server's argument (0: each formation's own)
        private readonly TimeSpan tideLength;
        // Continuous play at a desk (the server's argument): the countdown (MSGENTITY_TYPE_TWENTYMINUTES, its seconds)
        // goes LimitWarning seconds before the limit, then 0 at the limit, which sends the client back to the lobby.
        private readonly TimeSpan playLimit;
        private const int LimitWarning = 10;
        private readonly TimeSpan tideEvery;

        public World(int port, int seed, double tideSeconds = 60, double tideLengthSeconds = 0, double playLimitSeconds = 1200)
        {
            this.port = port;
            random = new Random(seed);
            tideEvery = TimeSpan.FromSeconds(tideSeconds);
            tideLength = TimeSpan.FromSeconds(tideLengthSeconds);
            playLimit = TimeSpan.FromSeconds(playLimitSeconds);
            foreach (Dictionary<string, string> w in Tables.Load("WeaponInfo").Values)
            {
                weapons[Tables.Int(w, "ServerIndex")] = w;
            }
            // The stand-in account for the account login (c21), with charm for the pirate treasure,
            // diamonds for a cannon of the warehouse and room props of the first slot in stock.
            Account a = NewAccount("player1", Md5("123456"));
            a.Nick = "Player One";
            a.Charm = 200000;
            a.Coin = 100000;
            a.IdNo = "110101199001011237";
            a.Diamond = 300;
            a.Props[0] = 3;
            // Pearls beyond the welcome mail's 5: a coin pack and a phone card from the exchange (50 + 10), or a dozen wheel spins.
            a.Items[ItemPearl] = 60;
            a.BankPwd = Md5("123456");   // its bank password, so the bank opens on the gold
            // The stand-in account for friends and gifts: fewer coins than player1, bombs to give, a signature.
            Account f = NewAccount("friend1", Md5("123456"));
            f.Nick = "Friend One";
            f.Coin = 5000;
            f.Sign = "Gone fishing";
            f.Level = ChatLevel;
            f.Items[41] = 3;
            f.Items[42] = 2;
            f.IdNo = "110101198505050016";
            // 50,000 coins in the bank and no bank password yet: the bank asks to set one
            f.Bank = 50000;
            Account chat = NewAccount(ChatUser, Md5(ChatPassword));
            chat.Level = ChatLevel;
            chat.Vip = ChatVip;
            chat.Nick = "Player Two";
            chat.Items[41] = ChatBombs;
            chat.Joined = DateTime.Today.AddDays(-ChatJoinedDaysAgo);
        }

        public static string Md5(string text)
        {
            return string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        /// <summary>The ip2.txt text LocalDataMgr parses: centre addresses, then the download URL.</summary>
        public string CentreFile()
        {
            return "CenterAddress 127.0.0.1:" + port + "\nDownloadUrl http://127.0.0.1:" + port + "/client.apk\n";
        }

        public Account NewAccount(string user, string pwdMd5)
        {
            lock (gate)
            {
                Account a = new Account { Id = nextAccount++, User = user, PwdMd5 = pwdMd5 };
                a.Nick = "Player" + a.Id;
                a.Items[ItemPearl] = 0;
                a.Mails.Add(new Mail { Id = nextMail++, Sender = "System", Title = "Welcome", Content = "Starting gift", Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Attachment = new[] { new[] { ItemCoin, 1000 }, new[] { ItemPearl, 5 } } });
                accounts[a.Id] = a;
                byUser[user] = a;
                return a;
            }
        }

        public Session Open(Socket socket)
        {
            Session s = new Session { Socket = socket };
            lock (gate)
            {
                sessions.Add(s);
            }
            return s;
        }

        public void Close(Session s)
        {
            lock (gate)
            {
                sessions.Remove(s);
                LeaveDesk(s);
                if (s.Account != null && s.Account.Online == s)
                {
                    s.Account.Online = null;
                }
            }
        }

        public void CloseAll()
        {
            lock (gate)
            {
                foreach (Session s in sessions.ToArray())
                {
                    try { s.Socket.Close(); } catch (Exception) { }
                }
            }
        }

        public void Heartbeat()
        {
            lock (gate)
            {
                foreach (Session s in sessions)
                {
                    s.Send("DoHeart");
                }
            }
        }

        /// <summary>Each desk with players gets new fish; fish that swam their path out go.</summary>
        public void Tick()
        {
            lock (gate)
            {
                foreach (Desk d in desks.Where(d => d.Players.Any()))
                {
                    foreach (int id in d.Fish.Where(f => (DateTime.Now - f.Value.Born).TotalSeconds > 60).Select(f => f.Key).ToList())
                    {
                        d.Fish.Remove(id);
                    }
                    foreach (Session due in d.Players.Where(p => p.Special != 0 && !p.SpecialOver && p.SpecialEnds <= DateTime.Now).ToList())
                    {
                        EndSpecial(due);
                    }
                    // the lizi cannon ends (status 1) before its time runs out on the client, whose timer then sends c112
                    foreach (Session due in d.Players.Where(p => p.LiziRate > 1 && p.LiziEnds <= DateTime.Now).ToList())
                    {
                        Broadcast(d, null, "MSGENTITY_TYPE_LIZIWEAPON", new CLiZiWeapon { status = 1, weaponRate = due.LiziRate, seatId = due.Seat });
                        due.LiziRate = 1;
                    }
                    foreach (Session p in d.Players.Where(p => p.Ready && p.LimitTold < 2).ToList())
                    {
                        double left = (p.DeskSince + playLimit - DateTime.Now).TotalSeconds;
                        if (left <= 0 || p.LimitTold == 0 && left <= LimitWarning)
                        {
                            p.LimitTold = left <= 0 ? 2 : 1;
                            p.Send("MSGENTITY_TYPE_TWENTYMINUTES", Math.Max(0, (int)Math.Ceiling(left)));
                        }
                    }
                    if (d.Tide == null && DateTime.Now >= d.NextTide)
                    {
                        d.TideType = d.TideType % TideFish.Length + 1;
                        d.TideEnds = DateTime.Now + (tideLength > TimeSpan.Zero ? tideLength : TimeSpan.FromSeconds(TideSeconds[d.TideType - 1]));
                        d.Tide = NewTide(d);
                        foreach (Session ready in d.Players.Where(p => p.Ready))
                        {
                            ready.Send("SynCreateFish", 1, d.TideType, d.Tide);
                        }
                    }
                    else if (d.Tide != null && DateTime.Now >= d.TideEnds)
                    {
                        d.Tide = null;
                        d.NextTide = DateTime.Now + tideEvery;
                        foreach (Session ready in d.Players.Where(p => p.Ready))
                        {
                            ready.Send("SynCreateFish", 0, d.TideType, new CFish[0]);
                        }
                        continue;
                    }
                    // no plain fish while a tide swims, they come back on the next tick after it
                    if (d.Tide != null) continue;
                    CFish[] fish = NewFish(d, 3);
                    foreach (Session ready in d.Players.Where(p => p.Ready))
                    {
                        ready.Send("SynCreateNewFish", (object)fish);
                    }
                }
            }
        }

        /// <summary>The tide's fish: one block of ids for each kind (TideFishInfo hands them out in turn), whose time to swim out counts from the tide's end; a kind of type 0 pays 2.</summary>
        private CFish[] NewTide(Desk d)
        {
            int[] kinds = TideFish[d.TideType - 1];
            if (nextFish + kinds.Where((k, i) => i % 2 == 1).Sum() > 9999) nextFish = 0;
            CFish[] tide = new CFish[kinds.Length / 2];
            for (int i = 0; i < tide.Length; i++)
            {
                int type = kinds[2 * i], num = kinds[2 * i + 1], rate = Math.Max(2, 2 * type);
                tide[i] = new CFish { id = nextFish + 1, type = type, rate = rate, num = num, itemId = -1, pathId = FirstPath, ext = "" };
                for (int n = 0; n < num; n++)
                {
                    nextFish++;
                    d.Fish[nextFish] = new Fish { Data = new CFish { id = nextFish, type = type, rate = rate, num = 1, itemId = -1, pathId = FirstPath, ext = "" }, Born = d.TideEnds };
                }
            }
            return tide;
        }

        private CFish[] NewFish(Desk d, int n)
        {
            CFish[] fish = new CFish[n];
            for (int i = 0; i < n; i++)
            {
                // Plain fish (types 3-10: no chain, martin, boss or tide among them) on one of the room's paths;
                // every fourth fish of the desk is of a special kind, in turn.
                int type = random.Next(3, 11), item = -1;
                if (++d.Made % 4 == 0)
                {
                    int kind = SpecialKinds[(d.Made / 4 - 1) % SpecialKinds.Length];
                    if (kind == 0) item = ItemRayCannon;
                    else type = kind;
                }
                // The client keeps fish ids below 10000.
                nextFish = nextFish % 9999 + 1;
                fish[i] = new CFish { id = nextFish, type = type, rate = type > 10 || item == ItemRayCannon ? SpecialRate : 2 * type, num = 1, itemId = item, pathId = random.Next(FirstPath, LastPath + 1), ext = "" };
                d.Fish[fish[i].id] = new Fish { Data = fish[i], Born = DateTime.Now };
            }
            return fish;
        }

        private static void Broadcast(Desk d, Session except, string handler, params object[] v)
        {
            foreach (Session s in d.Players)
            {
                if (s != except)
                {
                    s.Send(handler, v);
                }
            }
        }

        private static void Error(Session s, MileZa.Net.LOCAL_ERROR_CODE code, string msg = "")
        {
            s.Send("DoException", "", (byte)code, msg);
        }

        private static T At<T>(object[] v, int i, T otherwise = default(T))
        {
            if (v == null || i >= v.Length || v[i] == null) return otherwise;
            return v[i] is T ? (T)v[i] : (T)Convert.ChangeType(v[i], typeof(T));
        }

        public void Handle(Session s, string cmd, object[] v)
        {
            lock (gate)
            {
                // Everything but the centre request, the logins and the SMS request needs a logged-in account.
                bool open = cmd == "cs0" || cmd == "c19" || cmd == "c21" || cmd == "c22" || cmd == "c52" || cmd == "c86";
                if (s.Account == null && !open)
                {
                    Error(s, EC_Login_1);
                    return;
                }
                Account a = s.Account;
                switch (cmd)
                {
                    case "cs0":   // [uuid, version]: the version info (UI tags 1: the shop buys through the SDK's channel, not StoreKit; the Android client gets its full UI), then the work server (this one)
                        int latest = latestVersion == null ? At<int>(v, 1) : int.Parse(latestVersion);   // a newer one than the client's shows its update prompt
                        s.Send("OnSynVerInfo", latest, latest, 1, 1);
                        s.Send("DoGetServerIP", "127.0.0.1", port);
                        break;
                    case "c0":
                        LeaveDesk(s);
                        a.Online = null;
                        s.Account = null;
                        break;
                    case "c19":   // [token, loginType]: the SDK vouched for the token; its account is made on first sight
                    case "c86":
                        string token = At<string>(v, 0);
                        if (string.IsNullOrEmpty(token))
                        {
                            Error(s, EC_Login_1);
                            break;
                        }
                        Account sdk;
                        if (!byUser.TryGetValue("sdk:" + token, out sdk))
                        {
                            sdk = NewAccount("sdk:" + token, null);
                        }
                        Login(s, sdk, At<int>(v, 1));
                        break;
                    case "c21":   // [user, md5(pwd)]
                        Account known;
                        if (!byUser.TryGetValue(At<string>(v, 0) ?? "", out known) || known.PwdMd5 == null)
                        {
                            Error(s, EC_NoUser);
                        }
                        else if (known.PwdMd5 != At<string>(v, 1))
                        {
                            Error(s, EC_Login_1);
                        }
                        else
                        {
                            Login(s, known, 0);
                        }
                        break;
                    case "c52":   // [phone, type]: the code goes to the console, as an SMS gateway would send it
                        string phone = At<string>(v, 0) ?? "";
                        if (PhoneTaken(phone))
                        {
                            s.Send("OnSynGetSMS", 1);
                            break;
                        }
                        smsCodes[phone] = random.Next(100000, 1000000).ToString();
                        Console.WriteLine("SMS to " + phone + ": " + smsCodes[phone]);
                        s.Send("OnSynGetSMS", 0);
                        break;
                    case "c22":   // [phone, md5(pwd), smsCode, user]: an empty user is a phone account (named by the phone)
                        string regPhone = At<string>(v, 0) ?? "", user = AccountName(v, regPhone), code;
                        if (byUser.ContainsKey(user) || PhoneTaken(regPhone))
                        {
                            Error(s, EC_Register_Phone_Registered);
                        }
                        else if (!smsCodes.TryGetValue(regPhone, out code) || code != At<string>(v, 2))
                        {
                            Error(s, EC_Register_SMS_TimeOut);
                        }
                        else
                        {
                            smsCodes.Remove(regPhone);
                            Account reg = NewAccount(user, At<string>(v, 1));
                            reg.Phone = regPhone;
                            Login(s, reg, 0);
                        }
                        break;
                    case "c2":    // [scene, weapon]
                        EnterDesk(s, At<int>(v, 0), At<int>(v, 1));
                        break;
                    case "c30":   // the room is ready: the others at the desk, and the fish swimming
                        if (s.Desk == null) break;
                        s.Ready = true;
                        foreach (Session o in s.Desk.Players.Where(o => o != s))
                        {
                            s.Send("DoInDeskOther", Cust(o.Account), Weapon(o));
                            o.Send("DoInDeskOther", Cust(a), Weapon(s));
                        }
                        CFish[] swimming = s.Desk.Fish.Values.Select(f => f.Data).ToArray();
                        if (s.Desk.Tide != null)
                            s.Send("SynCreateFish", 1, s.Desk.TideType, s.Desk.Tide);
                        else
                            s.Send("SynCreateNewFish", (object)(swimming.Length > 0 ? swimming : NewFish(s.Desk, 5)));
                        break;
                    case "c5":
                        LeaveDesk(s);
                        break;
                    case "c3":    // [paoValue, CBall[], lock] or [desk, seat, paoValue, n, CBall[], lock]
                        Fire(s, v);
                        break;
                    case "c4":    // [bulletId, fishId (, int[] the fish a bomb fish takes with it)]
                        Hit(s, At<int>(v, 0), At<int>(v, 1), At<int[]>(v, 2) ?? new int[0]);
                        break;
                    case "c93":   // [angle]: the special battery's one shot; it goes on until the server ends it
                        if (s.Desk == null || s.Special == 0 || s.SpecialEnds != DateTime.MaxValue) break;
                        s.SpecialEnds = DateTime.Now + (s.Special == 23 ? DrillTime : LaserTime);
                        Broadcast(s.Desk, s, "MSGENTITY_TYPE_SPECIAL_SHOOTING", (int)s.Seat, At<float>(v, 0));
                        break;
                    case "c94":   // [last, fish ids]: the fish the special shot went through
                        if (s.Desk != null && s.Special != 0 && s.SpecialEnds != DateTime.MaxValue) SpecialKill(s, At<int[]>(v, 1) ?? new int[0]);
                        break;
                    case "c112":  // the lizi cannon's time ran out on the client
                        s.LiziRate = 1;
                        break;
                    case "c95":   // [fish ids]: the fish where the drill stops (at the server's end, or the client's own after 30 s); its battery is spent
                        if (s.Desk == null || s.Special != 23 || s.SpecialEnds == DateTime.MaxValue) break;
                        SpecialKill(s, At<int[]>(v, 0) ?? new int[0]);
                        s.Special = 0;
                        s.SpecialOver = true;
                        break;
                    case "c10":   // [weapon type]
                        s.WeaponType = At<int>(v, 0);
                        if (s.Desk != null) Broadcast(s.Desk, s, "DoSwitchWeaponOther", s.Seat, (byte)s.WeaponType, 0);
                        break;
                    case "c12":   // [fishId, type]
                        if (s.Desk != null) Broadcast(s.Desk, null, "DoLockFish", s.Desk.Id, (int)s.Seat, At<int>(v, 0), At<int>(v, 1));
                        break;
                    case "c14":   // [prop]: a prop bought for its price in diamonds, and used at once
                        int prop = At<int>(v, 0);
                        if (prop < 0 || prop > 3) break;
                        if (a.Diamond < PropPrices[prop])
                        {
                            Error(s, EC_Zuanshi_NotEnough);
                            break;
                        }
                        a.Diamond -= PropPrices[prop];
                        s.Send("DoPaydaoju", prop);
                        s.Send("SynAddOrDelItem", new int[0], new int[0], -1L, a.Diamond);
                        break;
                    case "c15":   // [text]
                        if (s.Desk != null) Broadcast(s.Desk, null, "DoChatinfo", (int)s.Seat, At<string>(v, 0) ?? "", DateTime.Now.ToString("HH:mm"));
                        break;
                    case "c23":
                        a.ImageIdx = At<int>(v, 0);
                        s.Send("DoModifyImageindex", a.ImageIdx);
                        break;
                    case "c24":   // [nick, sex, phone]
                        a.Nick = At<string>(v, 0) ?? a.Nick;
                        a.Sex = At<int>(v, 1);
                        a.Phone = At<string>(v, 2) ?? "";
                        s.Send("DoModifyPersonalInfo", a.Nick, a.Sex, a.Phone);
                        break;
                    case "c26":   // the bank's gold; an account without a bank password is asked to set one (OnSetBankPwd 0)
                        s.Send("DoQueryGold", a.Bank);
                        s.Send("SynGetBankState", 1, "");
                        if (a.BankPwd == null) s.Send("OnSetBankPwd", 0);
                        break;
                    case "c28":   // [amount]
                        long deposit = At<long>(v, 0);
                        if (deposit <= 0 || deposit > a.Coin)
                        {
                            Error(s, EC_depositCoin_2);
                            break;
                        }
                        a.Coin -= deposit;
                        a.Bank += deposit;
                        s.Send("DoDepositGold", a.Bank);
                        s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, -1);
                        break;
                    case "c27":   // [amount, md5(bank password)]: the password c57 set
                        long fetch = At<long>(v, 0);
                        if (a.BankPwd != At<string>(v, 1))
                        {
                            Error(s, EC_drawCoin_3);
                        }
                        else if (fetch <= 0 || fetch > a.Bank)
                        {
                            Error(s, EC_drawCoin_2);
                        }
                        else
                        {
                            a.Bank -= fetch;
                            a.Coin += fetch;
                            s.Send("DoFetchGold", a.Bank);
                            s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, -1);
                        }
                        break;
                    case "c57":   // [md5(bank password)]: 1 set, 2 already set
                        if (a.BankPwd != null)
                        {
                            s.Send("OnSetBankPwd", 2);
                            break;
                        }
                        a.BankPwd = At<string>(v, 0);
                        s.Send("OnSetBankPwd", 1);
                        break;
                    case "c36":
                        s.Send("DoQueryCharmValue", a.Charm, a.CharmTimes);
                        break;
                    case "c32":   // online award: paid when the account's time is up; the reply is the next one (0 coins: none left today)
                        if (a.OnlineAwardsTaken >= OnlineCoins.Length)
                        {
                            Error(s, EC_OnlineAwardLimit);
                            break;
                        }
                        if (DateTime.Now < a.OnlineAwardDue)
                        {
                            Error(s, EC_AwardData_ERROR);
                            break;
                        }
                        a.Coin += OnlineCoins[a.OnlineAwardsTaken++];
                        a.OnlineAwardDue = DateTime.Now.AddSeconds(a.OnlineAwardsTaken < OnlineWaits.Length ? OnlineWaits[a.OnlineAwardsTaken] : 0);
                        s.Send("DoOnlineAward", a.OnlineAwardsTaken < OnlineCoins.Length ? OnlineCoins[a.OnlineAwardsTaken] : 0, OnlineSecondsLeft(a));
                        s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, -1);
                        break;
                    case "c41":   // [rank type (RankTypeE)]: the accounts by that value, those without any left out
                        int rankType = At<int>(v, 0);
                        CRank[] rank = accounts.Values.Where(x => RankValue(x, rankType) > 0).OrderByDescending(x => RankValue(x, rankType)).Take(20)
                            .Select((x, i) => new CRank { custId = x.Id, name = x.Nick, icon = x.ImageIdx.ToString(), rank = i + 1, itemId = rankType == 1 ? ItemCoin : -1, num = RankValue(x, rankType) }).ToArray();
                        s.Send("OnGetRankInfo", rankType, rank);
                        break;
                    case "c42":   // [item id]
                        int itemId = At<int>(v, 0);
                        s.Send("SynAddOrDelItem", new[] { itemId }, new[] { Count(a, itemId) }, -1L, -1);
                        break;
                    case "c44":
                        s.Send("SynMailData", (object)a.Mails.Select(m => new CMsg { status = m.Status, custMsgId = m.Id, type = 1, sender = m.Sender, title = m.Title, content = m.Content, crtTime = m.Time, attachment = m.Attachment }).ToArray());
                        break;
                    case "c45":
                        Mail read = a.Mails.FirstOrDefault(m => m.Id == At<int>(v, 0));
                        if (read != null && read.Status == 1) read.Status = 0;
                        break;
                    case "c46":
                        a.Mails.RemoveAll(m => m.Id == At<int>(v, 0));
                        break;
                    case "c47":   // [mail id, how (1 the mail goes too)]: 1 taken, 0 no such mail, 4 taken before
                        Mail mail = a.Mails.FirstOrDefault(m => m.Id == At<int>(v, 0));
                        if (mail == null)
                        {
                            s.Send("SynGetMailAttachment", 0, At<int>(v, 0), 0);
                            break;
                        }
                        if (mail.Status == 2)
                        {
                            s.Send("SynGetMailAttachment", 4, mail.Id, 2);
                            break;
                        }
                        mail.Status = 2;
                        foreach (int[] att in mail.Attachment ?? new int[0][])
                        {
                            Add(a, att[0], att[1]);
                        }
                        if (At<int>(v, 1) == 1) a.Mails.Remove(mail);
                        int[] got = (mail.Attachment ?? new int[0][]).Select(x => x[0]).Where(x => x != ItemCoin && x != ItemDiamond).ToArray();
                        s.Send("SynGetMailAttachment", 1, mail.Id, 2);
                        s.Send("SynAddOrDelItem", got, got.Select(x => Count(a, x)).ToArray(), a.Coin, a.Diamond);
                        break;
                    case "c53":   // [shop, ver, good, channel (, ext)]: 1 the order may go on, 3 the shelf changed, 0 no such goods or its limit reached
                        int testGood = At<int>(v, 2), testChannel = At<int>(v, 3);
                        CGoods tested = Goods(testGood);
                        if (At<int>(v, 1) != ShopVer)
                            s.Send("SynShopTestMaxBuy", 3, testGood, testChannel, "", "", 100);
                        else if (tested == null || tested.tagId == 3 && Count(a.Bought, testGood) >= 1)
                            s.Send("SynShopTestMaxBuy", 0, testGood, testChannel, "", "", 100);
                        else
                            s.Send("SynShopTestMaxBuy", 1, testGood, testChannel, "order-" + a.Id + "-" + testGood + "-" + DateTime.Now.Ticks, "", 100);
                        break;
                    case "c54":
                        s.Send("SynShopLayout", 1, ShopVer, new[] { new CShopTag { id = 1, name = "Coin", vKey = "1" }, new CShopTag { id = 2, name = "Diamond", vKey = "2" }, new CShopTag { id = 3, name = "Prop", vKey = "3" } });
                        break;
                    case "c55":   // [shop, ver, tag, force]
                        int tag = At<int>(v, 2);
                        s.Send("SynShopGoodsData", 1, ShopVer, tag, Enumerable.Range(1, 3).Select(i => Goods(tag * 100 + i)).ToArray());
                        break;
                    case "c56":   // [guide state]
                        a.Guide = At<string>(v, 0) ?? "";
                        s.Send("OnGetGuideState", a.Guide);
                        break;
                    case "c73":   // [player id]
                        Account signOf;
                        accounts.TryGetValue(At<int>(v, 0), out signOf);
                        s.Send("onGetSignInfo", signOf != null ? signOf.Sign : "");
                        break;
                    case "c74":   // [sign]: costs 10 diamonds
                        if (a.Diamond < 10)
                        {
                            s.Send("onSendAlterSignInfo", 2, 10);
                            break;
                        }
                        a.Diamond -= 10;
                        a.Sign = At<string>(v, 0) ?? "";
                        s.Send("onSendAlterSignInfo", 1, 10);
                        s.Send("SynAddOrDelItem", new int[0], new int[0], -1L, a.Diamond);
                        break;
                    case "c75":   // [today's index from the account's first day, "0;1;..." claimed, award ids, award counts], or [-1] once every award is taken
                        int today = (int)(DateTime.Today - a.Joined).TotalDays;
                        if (a.SevenClaimed.All(c => c))
                        {
                            s.Send("MSGENTITY_TYPE_SEVEN_DAY_STATUS", -1);
                            break;
                        }
                        s.Send("MSGENTITY_TYPE_SEVEN_DAY_STATUS", today, string.Join(";", a.SevenClaimed.Select(c => c ? "1" : "0")),
                            SevenIds.Select(x => x.ToString()).ToArray(), SevenNums.Select(x => x.ToString()).ToArray());
                        break;
                    case "c88":   // broke: a top-up of 1000 coins when below 100
                        if (a.Coin >= 100)
                        {
                            Error(s, EC_Jinbi_NotEnough);
                            break;
                        }
                        a.Coin += 1000;
                        s.Send("MSGENTITY_TYPE_GOBROKE", 1, "x=1000;");
                        s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, -1);
                        break;
                    case "c89":   // [type, channel]: the page of a type for the web view (2 lotto, 3 fly), the shop page's token (5); nothing for 1 (vivo channel) and 4 (OAID)
                        int page = At<int>(v, 0);
                        if (page == 2 || page == 3) s.Send("MSGENTITY_TYPE_GETLOTTOHTTP", 2, "https://" + (page == 2 ? "lotto" : "fly") + ".example/?user=" + a.Id);
                        else if (page == 5) s.Send("MSGENTITY_TYPE_GETLOTTOHTTP", 5, "shop-" + a.Id + "-" + DateTime.Now.Ticks);
                        break;
                    case "c90":   // [1 bank, 2 gift, 3 shop, 4 anti-addiction cancel]: [1, "1001"] not certified (the form with the phone's code), [1, "2002"] a certified minor, [0, ""] passed
                        if (a.IdNo == null) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEM", 1, "1001");
                        else if (Age(a.IdNo) < 18) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEM", 1, "2002");
                        else s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEM", 0, "");
                        break;
                    case "c96":   // [nordetia id or account id, or its "m"-prefixed form]
                        Account found = ById(At<object>(v, 0));
                        if (found != null)
                            s.Send("MSGENTITY_TYPE_FRIEND_QUERY", Friend(found));
                        else
                            Error(s, EC_NOT_FOUND_FRIEND);
                        break;
                    case "c97":
                        s.Send("MSGENTITY_TYPE_FRIEND_LIST", a.Friends.Select(id => (object)Friend(accounts[id])).ToArray());
                        break;
                    case "c98":
                        s.Send("MSGENTITY_TYPE_FRIEND_REQUEST_LIST", a.Requests.Select(id => (object)Friend(accounts[id])).ToArray());
                        break;
                    case "c105":  // the other accounts not yet friends, those online first
                        s.Send("MSGENTITY_TYPE_FRIEND_RECOMMEND_LIST", accounts.Values.Where(x => x != a && !a.Friends.Contains(x.Id)).OrderBy(x => x.Online == null).Take(10).Select(x => (object)Friend(x)).ToArray());
                        break;
                    case "c99":   // [id or its "m"-prefixed form]: a request to that account
                        Account to = ById(At<object>(v, 0));
                        if (to == null) Error(s, EC_NOT_FOUND_FRIEND);
                        else if (to == a) Error(s, EC_CAN_NOT_REQUEST_SELF_FOR_FRIEND);
                        else if (a.Friends.Contains(to.Id)) Error(s, EC_ALREADY_FRIEND);
                        else
                        {
                            to.Requests.Add(a.Id);
                            if (to.Online != null) to.Online.Send("MSGENTITY_TYPE_FRIEND_REQUEST", Friend(a));
                        }
                        break;
                    case "c100":  // [id]: accept
                        Account from;
                        if (!a.Requests.Remove(At<int>(v, 0)) || !accounts.TryGetValue(At<int>(v, 0), out from)) break;
                        a.Friends.Add(from.Id);
                        from.Friends.Add(a.Id);
                        s.Send("MSGENTITY_TYPE_FRIEND_NEW", Friend(from));
                        if (from.Online != null) from.Online.Send("MSGENTITY_TYPE_FRIEND_NEW", Friend(a));
                        break;
                    case "c101":
                        a.Requests.Remove(At<int>(v, 0));
                        break;
                    case "c103":  // accept every request: the new friends in one reply
                        Account[] accepted = a.Requests.Select(id => accounts[id]).ToArray();
                        a.Requests.Clear();
                        foreach (Account n in accepted)
                        {
                            a.Friends.Add(n.Id);
                            n.Friends.Add(a.Id);
                            if (n.Online != null) n.Online.Send("MSGENTITY_TYPE_FRIEND_NEW", Friend(a));
                        }
                        s.Send("MSGENTITY_TYPE_FRIEND_NEW", accepted.Select(n => (object)Friend(n)).ToArray());
                        break;
                    case "c104":  // refuse every request
                        a.Requests.Clear();
                        s.Send("MSGENTITY_TYPE_FRIEND_REDPOINT", 0);
                        break;
                    case "c102":
                        int del = At<int>(v, 0);
                        a.Friends.Remove(del);
                        Account other;
                        if (accounts.TryGetValue(del, out other)) other.Friends.Remove(a.Id);
                        s.Send("MSGENTITY_TYPE_FRIEND_DEL", del);
                        break;
                    case "c107":
                        s.Send("MSGENTITY_TYPE_FRIEND_REDPOINT", a.Requests.Count > 0 ? 1 : 0);
                        s.Send("MSGENTITY_TYPE_MAILREDPOINT", MailPoint(a));
                        break;
                    case "c13":   // [prop]: one of the stock is used
                        int used = At<int>(v, 0);
                        if (used < 0 || used > 3 || a.Props[used] <= 0)
                        {
                            Error(s, EC_Daojutype_ERROR);
                            break;
                        }
                        a.Props[used]--;
                        s.Send("SynAddOrDelItem", new[] { used }, new[] { a.Props[used] }, -1L, -1);
                        break;
                    case "c39":   // [kind]: 1 the deals made, 2 real goods (none here), 3 virtual goods
                        byte kind = At<byte>(v, 0);
                        if (kind == 1) s.Send("OnSynExchangeData", kind, deals.ToArray());
                        else s.Send("OnSynExchangeData", kind, kind == 2 ? new CExchgInfo[0] : exchange.Select(e => new CExchgInfo { eid = e.Key, price = e.Value[0], discount = 1f, restNum = e.Value[1] }).ToArray());
                        break;
                    case "c40":   // [type, good (, name, md5)]: paid in pearls
                        int goodId = At<int>(v, 1);
                        int[] good;
                        if (!exchange.TryGetValue(goodId, out good) || good[1] <= 0)
                        {
                            s.Send("OnSynPearlExchangeCallback", (byte)0, goodId, good != null ? good[1] : 0);
                            break;
                        }
                        if (Count(a, ItemPearl) < good[0])
                        {
                            Error(s, EC_Pearl_NotEnough);
                            break;
                        }
                        Add(a, ItemPearl, -good[0]);
                        good[1]--;
                        a.Coin += good[2];
                        deals.Add(new CExchgDeal { eid = goodId, crtTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), realPrice = good[0], status = 1 });
                        s.Send("OnSynPearlExchangeCallback", (byte)1, goodId, good[1]);
                        s.Send("SynAddOrDelItem", new[] { ItemPearl }, new[] { Count(a, ItemPearl) }, a.Coin, -1);
                        break;
                    case "c91":   // [mobile]: the code is sent (to the console): 1 sent, 2 not a phone number
                        string mobile = At<string>(v, 0) ?? "";
                        if (mobile.Length != 11 || !mobile.All(char.IsDigit))
                        {
                            s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMCODE", 2);
                            break;
                        }
                        realNameCodes[mobile] = random.Next(100000, 1000000).ToString();
                        Console.WriteLine("SMS to " + mobile + ": " + realNameCodes[mobile]);
                        s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMCODE", 1);
                        break;
                    case "c92":   // [name, id number, mobile, code]: 5 certified; 0 no phone or code, 1 not the code sent to that phone, 4 with "100102" certified before, "10015" no birth date in the ID
                        string idNo = At<string>(v, 1) ?? "", realPhone = At<string>(v, 2) ?? "", realCode = At<string>(v, 3) ?? "", sent;
                        if (a.IdNo != null) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMINFO", 4, "100102");
                        else if (realPhone.Length == 0 || realCode.Length == 0) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMINFO", 0, "");
                        else if (!realNameCodes.TryGetValue(realPhone, out sent) || sent != realCode) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMINFO", 1, "");
                        else if (Age(idNo) < 0) s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMINFO", 4, "10015");
                        else
                        {
                            realNameCodes.Remove(realPhone);
                            a.IdNo = idNo;
                            s.Send("MSGENTITY_TYPE_THEREALNAMESYSTEMINFO", 5, "");
                        }
                        break;
                    case "c48":   // [to mail id, items, nums, sms code]: the items go to the other account by mail
                        Account receiver;
                        int[] giveIds = At<int[]>(v, 1) ?? new int[0], giveNums = At<int[]>(v, 2) ?? new int[0];
                        if (!accounts.TryGetValue(At<int>(v, 0), out receiver) || receiver == a)
                        {
                            s.Send("SynItemFreeGive", ItemNotExist, a.Level);
                            break;
                        }
                        // A gift that c71 held for the SMS check needs a bound mobile and the code sent to it (c72).
                        if (a.GiftCode != null && a.Phone.Length == 0)
                        {
                            s.Send("SynItemFreeGive", ItemNotBind, a.Level);
                            break;
                        }
                        if (a.GiftCode != null && (a.GiftCode.Length == 0 || a.GiftCode != At<string>(v, 3)))
                        {
                            s.Send("SynItemFreeGive", ItemCodeFalse, a.Level);
                            break;
                        }
                        if (giveIds.Length == 0 || giveIds.Length != giveNums.Length || giveIds.Where((id, i) => giveNums[i] <= 0 || Count(a, id) < giveNums[i]).Any())
                        {
                            s.Send("SynItemFreeGive", ItemNotEnough, a.Level);
                            break;
                        }
                        a.GiftCode = null;
                        for (int i = 0; i < giveIds.Length; i++) Add(a, giveIds[i], -giveNums[i]);
                        receiver.Mails.Add(new Mail { Id = nextMail++, Sender = a.Nick, Title = "Gift", Content = "A gift from " + a.Nick, Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Attachment = giveIds.Select((id, i) => new[] { id, giveNums[i] }).ToArray() });
                        if (receiver.Online != null) receiver.Online.Send("MSGENTITY_TYPE_MAILREDPOINT", MailPoint(receiver));
                        // The counts first: the bag redraws its open panels on them, and the result then closes the confirm panel.
                        s.Send("SynAddOrDelItem", giveIds, giveIds.Select(id => Count(a, id)).ToArray(), a.Coin, a.Diamond);
                        s.Send("SynItemFreeGive", 1, a.Level);
                        break;
                    case "c69":   // [mobile]: a code to bind it for gifts (to the console): 1 sent, 2 not a mobile number, 3 bound already, 5 empty
                        string giftMobile = At<string>(v, 0) ?? "";
                        if (giftMobile.Length == 0) s.Send("onGetSmsCode", 5);
                        else if (giftMobile.Length != 11 || giftMobile[0] != '1' || !giftMobile.All(char.IsDigit)) s.Send("onGetSmsCode", 2);
                        else if (a.Phone == giftMobile) s.Send("onGetSmsCode", 3);
                        else
                        {
                            smsCodes[giftMobile] = random.Next(100000, 1000000).ToString();
                            Console.WriteLine("SMS to " + giftMobile + ": " + smsCodes[giftMobile]);
                            s.Send("onGetSmsCode", 1);
                        }
                        break;
                    case "c70":   // [mobile, code]: 1 bound (the mobile goes to the client first), 2 the code is wrong
                        string bindMobile = At<string>(v, 0) ?? "", bindSent;
                        if (!smsCodes.TryGetValue(bindMobile, out bindSent) || bindSent != At<string>(v, 1))
                        {
                            s.Send("onSendSMsResult", 2);
                            break;
                        }
                        smsCodes.Remove(bindMobile);
                        a.Phone = bindMobile;
                        s.Send("onSendGoods", a.Phone);
                        s.Send("onSendSMsResult", 1);
                        break;
                    case "c71":   // [items, nums, to mail id]: -1 no such player, else 1: the gift waits for the SMS check (the bound mobile goes first)
                        Account giftTo = ById(At<object>(v, 2));
                        if (giftTo == null || giftTo == a)
                        {
                            s.Send("onSendSMsUseCode", -1);
                            break;
                        }
                        a.GiftCode = "";
                        if (a.Phone.Length > 0) s.Send("onSendGoods", a.Phone);
                        s.Send("onSendSMsUseCode", 1, giftTo.Id, giftTo.Id, giftTo.Nick);
                        break;
                    case "c72":   // [items, nums]: the gift's code to the bound mobile (to the console): 1 sent, 2 no mobile bound
                        if (a.Phone.Length == 0)
                        {
                            s.Send("onSendGoodsRetResult", 2);
                            break;
                        }
                        a.GiftCode = random.Next(100000, 1000000).ToString();
                        Console.WriteLine("SMS to " + a.Phone + ": " + a.GiftCode);
                        s.Send("onSendGoodsRetResult", 1);
                        break;
                    case "c50":   // [bomb item, ext]: a bomb of tier n (items 41-45) pays n x 10000
                        int bomb = At<int>(v, 0);
                        if (bomb < 41 || bomb > 45 || Count(a, bomb) <= 0)
                        {
                            Error(s, EC_Daojutype_ERROR);
                            break;
                        }
                        Add(a, bomb, -1);
                        int bombCoin = 10000 * (bomb - 40);
                        a.Coin += bombCoin;
                        s.Send("DoBombGetCoin", bomb, bombCoin, a.Coin);
                        s.Send("SynAddOrDelItem", new[] { bomb }, new[] { Count(a, bomb) }, -1L, -1);
                        if (s.Desk != null) Broadcast(s.Desk, s, "DoBombOther", bomb, s.Seat, "");
                        break;
                    case "c35":   // [shop, good, channel, pay type (, ext)]: an order is made ("order,goods" for the SDK); only the payment channel could credit it, and there is none
                        int payGood = At<int>(v, 1);
                        if (Goods(payGood) == null)
                        {
                            Error(s, EC_Paymoney_DataError);
                            break;
                        }
                        string order = "order-" + a.Id + "-" + payGood + "-" + DateTime.Now.Ticks;
                        s.Send("DoPayInfo", order + "," + payGood, order);
                        break;
                    case "c8":    // [big type, weapon]: a weapon bought for its price in diamonds
                        Buy(s, At<byte>(v, 0), At<int>(v, 1));
                        break;
                    case "c9":    // [weapon, level]: one level up, for the level's cost in diamonds; its reward in coins
                        Upgrade(s, At<int>(v, 0), At<int>(v, 1));
                        break;
                    case "c25":   // [user, md5(pwd)]: a platform account for this one
                        Bind(s, At<string>(v, 0), At<string>(v, 1));
                        break;
                    case "c29":   // [phone, md5(pwd), sms code, user]: the same, checked by the SMS code
                        string bindPhone = At<string>(v, 0) ?? "", bindCode;
                        if (!smsCodes.TryGetValue(bindPhone, out bindCode) || bindCode != At<string>(v, 2))
                        {
                            Error(s, EC_Register_SMS_TimeOut);
                            break;
                        }
                        smsCodes.Remove(bindPhone);
                        Bind(s, AccountName(v, bindPhone), At<string>(v, 1), bindPhone);
                        break;
                    case "c43":   // ["0"] the wheel's fields, ["1"] a spin
                        Turntable(s, At<string>(v, 0));
                        break;
                    case "c111":  // [1]: the chests
                        s.Send("MSGENTITY_TYPE_MARINEINFO", Chests.Cast<object>().ToArray());
                        break;
                    case "c110":  // [chest 1..]: [0] when the price is not there, else [1, "item=count"] won
                        OpenChest(s, At<int>(v, 0));
                        break;
                    case "c76":   // today's award
                        SevenDay(s, "MSGENTITY_TYPE_SEVEN_DAY_DO_CLAIM", (int)(DateTime.Today - a.Joined).TotalDays, true);
                        break;
                    case "c77":   // [day]: a missed day's award, for VIP players
                        SevenDay(s, "MSGENTITY_TYPE_SEVEN_DAY_FIND_LOST", At<int>(v, 0), false);
                        break;
                    case "c60":   // [mode, level]: a boost mode unlocked for diamonds
                        int unlock = At<int>(v, 0);
                        if (unlock < 1 || unlock > 2 || a.DoubleMax[unlock - 1] > 1)
                        {
                            s.Send("OnUseDoubleWeapoinModle", new[] { 1, a.DoubleMax[0] }, new[] { 2, a.DoubleMax[1] });
                            break;
                        }
                        if (a.Diamond < DoublePrice)
                        {
                            Error(s, EC_Zuanshi_NotEnough);
                            break;
                        }
                        a.Diamond -= DoublePrice;
                        a.DoubleMax[unlock - 1] = 2;
                        s.Send("OnUnlockDouble");
                        s.Send("OnUseDoubleWeapoinModle", new[] { 1, a.DoubleMax[0] }, new[] { 2, a.DoubleMax[1] });
                        s.Send("SynAddOrDelItem", new int[0], new int[0], -1L, a.Diamond);
                        break;
                    case "c61":   // the modes unlocked
                        s.Send("OnUseDoubleWeapoinModle", new[] { 1, a.DoubleMax[0] }, new[] { 2, a.DoubleMax[1] });
                        break;
                    case "c59":   // [mode (, level)]: a mode turned on (2) or off (1) in the room, if unlocked
                        int mode = At<int>(v, 0), level = At<int>(v, 1, 1);
                        if (mode < 1 || mode > 2 || s.Desk == null) break;
                        s.DoubleOpen[mode - 1] = a.DoubleMax[mode - 1] > 1 && level == 2 ? 2 : 1;
                        s.Send("OnUseDoubleOwnModel", new[] { 1, s.DoubleOpen[0] }, new[] { 2, s.DoubleOpen[1] });
                        Broadcast(s.Desk, s, "OnUseDoubleOtherModel", (int)s.Seat, new[] { 1, s.DoubleOpen[0] }, new[] { 2, s.DoubleOpen[1] });
                        break;
                    case "c78":   // [tier]: a pirate treasure draw for the tier's charm
                        PirateDraw(s, At<int>(v, 0));
                        break;
                    default:
                        Console.Error.WriteLine("no answer for " + cmd);
                        break;
                }
            }
        }

        private void Login(Session s, Account a, int loginType)
        {
            int onlineType = 0;
            if (a.Online != null && a.Online != s)
            {
                // Logged in elsewhere: that connection is dropped.
                onlineType = 2;
                Session old = a.Online;
                LeaveDesk(old);
                old.Account = null;
                try { old.Socket.Close(); } catch (Exception) { }
            }
            a.Online = s;
            s.Account = a;
            // The lobby's switches, before the login reply that opens the lobby: the mail and the rank buttons show, no lotto.
            s.Send("MSGENTITY_TYPE_SHOWMSGANDRANK", 1, 1, 0);
            // The next online award (gameConfig.AwardType.OnLine: coins, seconds left), counted from the first login.
            if (a.OnlineAwardDue == DateTime.MinValue) a.OnlineAwardDue = DateTime.Now.AddSeconds(OnlineWaits[0]);
            CAward[] awards = a.OnlineAwardsTaken < OnlineCoins.Length
                ? new[] { new CAward { type = 1, param1 = OnlineCoins[a.OnlineAwardsTaken], param2 = OnlineSecondsLeft(a) } } : new CAward[0];
            s.Send("DoLogin", onlineType, 300, awards.Length, Cust(a), a.PwdMd5 != null ? 1 : 0, loginType, a.Guide == "1" ? 1 : 0, 0, a.Id,
                (int[])a.Weapons.Clone(), 0, 10, 0, awards, (int[])a.Props.Clone());
            s.Send("DoVip", new CVip { userid = a.Id, viplevel = a.Vip, curvipexp = 0, upneedvipexp = Tables.Int(vips[Math.Min(a.Vip + 1, vips.Keys.Max())], "price"), bankruptcyopen = 1, vipcharmcount = a.CharmDraws });
            s.Send("onBankStateChanged", 1);
            s.Send("MSGENTITY_TYPE_MAILREDPOINT", MailPoint(a));
            s.Send("OnUseDoubleWeapoinModle", new[] { 1, a.DoubleMax[0] }, new[] { 2, a.DoubleMax[1] });
            // The bag (the props come in the login itself).
            int[] bag = a.Items.Keys.ToArray();
            s.Send("SynAddOrDelItem", bag, bag.Select(x => a.Items[x]).ToArray(), -1L, -1);
        }

        /// <summary>The mail button's red point: 1 while a mail is unread.</summary>
        private static int MailPoint(Account a)
        {
            return a.Mails.Any(m => m.Status == 1) ? 1 : 0;
        }

        /// <summary>The account name of a register or bind request: its user, or the phone when that is empty (a phone account).</summary>
        private static string AccountName(object[] v, string phone)
        {
            string user = At<string>(v, 3);
            return string.IsNullOrEmpty(user) ? phone : user;
        }

        private bool PhoneTaken(string phone)
        {
            return byUser.ContainsKey(phone) || accounts.Values.Any(x => x.Phone == phone);
        }

        /// <summary>The age in years by the birth date in an ID number (18 digits: yyyyMMdd from the 7th; 15: yyMMdd of the 1900s); -1 when it has none.</summary>
        private static int Age(string idNo)
        {
            DateTime born;
            string date = idNo.Length == 18 ? idNo.Substring(6, 8) : idNo.Length == 15 ? "19" + idNo.Substring(6, 6) : "";
            if (!DateTime.TryParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out born) || born > DateTime.Today) return -1;
            int age = DateTime.Today.Year - born.Year;
            return born.AddYears(age) > DateTime.Today ? age - 1 : age;
        }

        private static int OnlineSecondsLeft(Account a)
        {
            return (int)Math.Max(0, Math.Ceiling((a.OnlineAwardDue - DateTime.Now).TotalSeconds));
        }

        private static CCust Cust(Account a)
        {
            // weaponVal: the room's first stake, the lowest of the client's stake list (gameScene.addGun)
            return new CCust { id = a.Id, coin = a.Coin, weaponVal = 5, nickName = a.Nick, exp = a.Exp, maxExp = 100 * a.Level, diamond = a.Diamond, level = a.Level, vipLevel = a.Vip, phone = a.Phone, imageIdx = a.ImageIdx, sex = a.Sex, weaponModeIdx = 0 };
        }

        private static CWeapon Weapon(Session s)
        {
            // liziWeaponRate: the seat's lizi cannon, 1 none (any other rate gives the seat one, gameScene.handleSomeoneEnterDesk).
            return new CWeapon { seatNo = s.Seat, type = (byte)s.WeaponType, level = 1, modeIdx = 0, liziWeaponRate = s.LiziRate };
        }

        private static CFriendInfo Friend(Account a)
        {
            return new CFriendInfo { avatar = a.ImageIdx, friendId = a.Id, nordetiaGameId = a.Id, nickname = a.Nick, sign = a.Sign, level = a.Level, nearestLoginTime = 0 };
        }

        /// <summary>What a rank kind lists by: 1 coins, 2 strength (the levels of the weapons owned), 3 bombs (items 41-45); 0 for another kind.</summary>
        private static long RankValue(Account a, int kind)
        {
            if (kind == 1) return a.Coin;
            if (kind == 2) return a.Weapons.Where(w => w > 0).Sum();
            if (kind == 3) return Enumerable.Range(41, 5).Sum(b => Count(a, b));
            return 0;
        }

        /// <summary>The account of an id as the client sends it: a number, or the "m"-prefixed form of the friends and gift boxes.</summary>
        private Account ById(object id)
        {
            string text = Convert.ToString(id) ?? "";
            int n;
            Account found;
            return int.TryParse(text.StartsWith("m") ? text.Substring(1) : text, out n) && accounts.TryGetValue(n, out found) ? found : null;
        }

        private static int Count(Account a, int item)
        {
            if (item == ItemCoin) return (int)Math.Min(a.Coin, int.MaxValue);
            if (item == ItemDiamond) return a.Diamond;
            if (item >= 0 && item < 4) return a.Props[item];
            int n;
            return a.Items.TryGetValue(item, out n) ? n : 0;
        }

        private static void Add(Account a, int item, int n)
        {
            if (item == ItemCoin) a.Coin += n;
            else if (item == ItemDiamond) a.Diamond += n;
            else if (item >= 0 && item < 4) a.Props[item] += n;
            else a.Items[item] = Count(a, item) + n;
        }

        private static int Count(Dictionary<int, int> d, int key)
        {
            int n;
            return d.TryGetValue(key, out n) ? n : 0;
        }

        // Coins (1xx) and diamonds (2xx) hold one item, a pack (3xx) its parts; the good is named after what it holds.
        // vKey: the page type, the good's icon, its item's icon (the sprites GiftInfoUI shows coins, diamonds and packs by).
        private CGoods Goods(int id)
        {
            int tag = id / 100, i = id % 100;
            if (tag < 1 || tag > 3 || i < 1 || i > 3) return null;
            int[][] parts = tag == 3 ? Packs[i - 1] : new[] { new[] { tag == 2 ? ItemDiamond : ItemCoin, 1000 * i } };
            CGoodsItem[] held = parts.Select(p => new CGoodsItem { itemId = p[0], itemName = ItemName(p[0]), num = p[1] }).ToArray();
            string icon = tag == 1 ? "icon01" : tag == 2 ? "icon11" : "draw-img-libao";
            return new CGoods { id = id, name = string.Join(" + ", held.Select(x => (x.num + " " + x.itemName).Trim())), shopId = 1, price = 6 * i, finalPrice = 6 * i, priceType = 1, discount = 1f, vKey = tag + "," + icon + "," + icon, tagId = tag, extId = "", goodsItemArray = held };
        }

        // An item's name in the client's Item.csv; empty for an item the table has no row for.
        private string ItemName(int item)
        {
            Dictionary<string, string> row;
            return items.TryGetValue(item, out row) ? row["name"] : "";
        }

        private void Buy(Session s, byte big, int weapon)
        {
            Account a = s.Account;
            Dictionary<string, string> row;
            if (weapon < 0 || weapon >= a.Weapons.Length || !weapons.TryGetValue(weapon, out row)) Error(s, EC_Weapontype_ERROR);
            else if (a.Weapons[weapon] >= 0) Error(s, EC_Have_Weapon);
            else if (a.Diamond < Tables.Int(row, "Price")) Error(s, EC_Zuanshi_NotEnough);
            else
            {
                a.Diamond -= Tables.Int(row, "Price");
                a.Weapons[weapon] = 0;
                s.Send("DoPayCommodity", big, (byte)weapon);
                s.Send("SynAddOrDelItem", new int[0], new int[0], -1L, a.Diamond);
            }
        }

        private void Upgrade(Session s, int weapon, int level)
        {
            Account a = s.Account;
            Dictionary<string, string> row, stake;
            if (weapon < 0 || weapon >= a.Weapons.Length || !weapons.TryGetValue(weapon, out row) || a.Weapons[weapon] < 0)
            {
                Error(s, EC_UserNoWeapon_ERROR);
                return;
            }
            if (level != a.Weapons[weapon] + 1 || !focus.TryGetValue(Tables.Int(row, "LevelOffset") + level, out stake))
            {
                Error(s, EC_Weaponforce_Level_ERROR);
                return;
            }
            if (a.Diamond < Tables.Int(stake, "cost"))
            {
                Error(s, EC_Zuanshi_NotEnough);
                return;
            }
            a.Diamond -= Tables.Int(stake, "cost");
            a.Coin += Tables.Int(stake, "reward");
            a.Weapons[weapon] = level;
            s.Send("DoWeaponforce", (byte)weapon, (byte)level);
            s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, a.Diamond);
        }

        // c29's phone is the account's before the reply, which carries it
        private bool Bind(Session s, string user, string pwdMd5, string phone = null)
        {
            Account a = s.Account;
            if (a.PwdMd5 != null)
            {
                Error(s, EC_NORDETIABind_Have);
                return false;
            }
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pwdMd5) || byUser.ContainsKey(user))
            {
                Error(s, EC_registerUserInfo_1);
                return false;
            }
            a.User = user;
            a.PwdMd5 = pwdMd5;
            a.Phone = phone ?? a.Phone;
            byUser[user] = a;
            s.Send("DoBindNORDETIA", a.Phone, a.Id, 1);
            return true;
        }

        private void Turntable(Session s, string type)
        {
            Account a = s.Account;
            if (type != "1")
            {
                s.Send("OnGetAllTurntableItems", Wheel.Cast<object>().ToArray());
                return;
            }
            if (Count(a, ItemPearl) < WheelPearls)
            {
                Error(s, EC_Pearl_NotEnough);
                return;
            }
            Add(a, ItemPearl, -WheelPearls);
            int field = random.Next(1, Wheel.Length + 1);
            a.Coin += Wheel[field - 1];
            s.Send("OnGetSelectItem", field, 1);
            s.Send("SynAddOrDelItem", new[] { ItemPearl }, new[] { Count(a, ItemPearl) }, a.Coin, -1);
        }

        private void OpenChest(Session s, int id)
        {
            Account a = s.Account;
            CMarineThing chest = Chests.FirstOrDefault(c => c.id == id);
            int[] need = chest == null ? null : chest.needItemInfo.Split('=').Select(int.Parse).ToArray();
            if (chest == null || Count(a, need[0]) < need[1])
            {
                s.Send("MSGENTITY_TYPE_MARINEBABY", 0);
                return;
            }
            Add(a, need[0], -need[1]);
            string[] prizes = chest.getItemInfo.Split(';');
            string prize = prizes[random.Next(prizes.Length)];
            int[] got = prize.Split('=').Select(int.Parse).ToArray();
            Add(a, got[0], got[1]);
            s.Send("MSGENTITY_TYPE_MARINEBABY", 1, prize);
            s.Send("SynAddOrDelItem", new[] { got[0] }, new[] { Count(a, got[0]) }, a.Coin, a.Diamond);
        }

        /// <summary>A day's award (key 34 in the reply marks it given, then the item and its count).</summary>
        private void SevenDay(Session s, string reply, int day, bool today)
        {
            Account a = s.Account;
            int current = (int)(DateTime.Today - a.Joined).TotalDays;
            if (day < 0 || day > 6 || day > current || !today && (day == current || a.Vip == 0))
            {
                Error(s, EC_SEVEN_DAY_AWARD_NOT_ENABLE);
                return;
            }
            if (a.SevenClaimed[day])
            {
                Error(s, EC_SEVEN_DAY_AWARD_CLAIMED);
                return;
            }
            a.SevenClaimed[day] = true;
            Add(a, SevenIds[day], SevenNums[day]);
            s.Send(reply, 34, 1, SevenIds[day], SevenNums[day]);
            s.Send("SynAddOrDelItem", new[] { SevenIds[day] }, new[] { Count(a, SevenIds[day]) }, -1L, -1);
        }

        /// <summary>PirateTreasureResultEventArgs(slot, 1) for a prize; (2 charm short, 3 no such tier, 5 no draws left, 0) else.</summary>
        private void PirateDraw(Session s, int tier)
        {
            Account a = s.Account;
            List<int> slots = pirate.Where(p => Tables.Int(p.Value, "type") == tier).Select(p => p.Key).ToList();
            if (slots.Count == 0)
            {
                s.Send("PirateTreasureResultEventArgs", 3, 0);
                return;
            }
            if (a.CharmDraws <= 0)
            {
                s.Send("PirateTreasureResultEventArgs", 5, 0);
                return;
            }
            int charm = Tables.Int(pirate[slots[0]], "needCount");
            if (a.Charm < charm)
            {
                s.Send("PirateTreasureResultEventArgs", 2, 0);
                return;
            }
            int slot = slots[random.Next(slots.Count)];
            a.Charm -= charm;
            a.CharmDraws--;
            a.Coin += Tables.Int(pirate[slot], "itemCount");
            s.Send("PirateTreasureResultEventArgs", slot, 1);
            s.Send("SynAddOrDelItem", new int[0], new int[0], a.Coin, -1);
        }

        private void EnterDesk(Session s, int scene, int weapon)
        {
            LeaveDesk(s);
            Desk d = desks.FirstOrDefault(x => x.Scene == scene && x.Seats.Any(seat => seat == null));
            if (d == null)
            {
                d = new Desk { Id = nextDesk++, Scene = scene, NextTide = DateTime.Now + tideEvery };
                desks.Add(d);
            }
            s.Seat = (byte)Array.IndexOf(d.Seats, null);
            d.Seats[s.Seat] = s;
            s.Desk = d;
            // the weapon asked for if the account owns it (the client asks for the last one it held), else the free one
            s.WeaponType = weapon >= 0 && weapon < s.Account.Weapons.Length && s.Account.Weapons[weapon] >= 0 ? weapon : 0;
            s.Ready = false;
            s.DeskSince = DateTime.Now;
            s.LimitTold = 0;
            s.Special = 0;
            s.LiziRate = 1;
            s.DoubleOpen = new[] { 1, 1 };
            s.Balls.Clear();
            s.Send("DoInDeskOwn", d.Id, 0, Weapon(s));
            s.Send("MSGENTITY_TYPE_COMMONFIELD", s.Account.Coin, s.Account.Diamond, (int[])s.Account.Weapons.Clone());
            // the torpedoes the room's bomb menu counts (items 41-45)
            int[] bombs = { 41, 42, 43, 44, 45 };
            s.Send("SynAddOrDelItem", bombs, bombs.Select(b => Count(s.Account, b)).ToArray(), -1L, -1);
        }

        private void LeaveDesk(Session s)
        {
            Desk d = s.Desk;
            if (d == null) return;
            d.Seats[s.Seat] = null;
            s.Desk = null;
            Broadcast(d, null, "DoQuit", s.Seat, s.Account != null ? s.Account.Id : 0);
        }

        private void Fire(Session s, object[] v)
        {
            if (s.Desk == null) return;
            bool longForm = v.Length >= 6;
            int value = At<int>(v, longForm ? 2 : 0);
            CBall[] balls = v[longForm ? 4 : 1] as CBall[];
            int lockFish = At<int>(v, longForm ? 5 : 2);
            Account a = s.Account;
            if (balls == null || balls.Length == 0 || value <= 0) return;
            if (a.Coin < value)
            {
                Error(s, EC_Jinbi_NotEnough);
                return;
            }
            a.Coin -= value;
            foreach (CBall b in balls)
            {
                s.Balls[b.id] = value / balls.Length;
            }
            int last = balls[0].type == 4 && balls.Length > 2 ? balls[2].id : balls[0].id;
            s.Send("DoFaPaoOwn", a.Coin, last);
            Broadcast(s.Desk, s, "DoFaPaoOther", s.Seat, a.Coin, value, (byte)balls.Length, lockFish, balls);
        }

        private void Hit(Session s, int ballId, int fishId, int[] others)
        {
            int value;
            if (s.Desk == null || !s.Balls.TryGetValue(ballId, out value)) return;
            s.Balls.Remove(ballId);
            Fish fish;
            if (!s.Desk.Fish.TryGetValue(fishId, out fish)) return;
            // A fish of rate r is caught by one bullet in r and pays r times the bullet.
            int rate = fish.Data.rate;
            if (random.Next(rate) != 0) return;
            // a bomb fish takes the fish around it along
            int type = fish.Data.type;
            Kill(s, value, type == 21 ? new[] { fishId }.Concat(others).ToArray() : new[] { fishId });
            // not while the seat holds a drill or laser battery (its battery would take the special one's place)
            if (fish.Data.itemId == ItemRayCannon && s.LiziRate == 1 && s.Special == 0)
            {
                s.LiziRate = random.Next(2, 4);
                s.LiziEnds = DateTime.Now.AddSeconds(LiziSeconds - 3);
                Broadcast(s.Desk, null, "MSGENTITY_TYPE_LIZIWEAPON", new CLiZiWeapon { status = 0, weaponRate = s.LiziRate, seatId = s.Seat, remainTime = LiziSeconds, deadFishId = fishId, genLiziWeaponValue = value });
            }
            if (type == 32 || type == 33)
            {
                // the special battery takes the lizi cannon's place: the lizi cannon ends first (LIZIWEAPON 1, its battery
                // gives back the one held before), so the special's end hands that one back in turn
                if (s.LiziRate > 1)
                {
                    Broadcast(s.Desk, null, "MSGENTITY_TYPE_LIZIWEAPON", new CLiZiWeapon { status = 1, weaponRate = s.LiziRate, seatId = s.Seat });
                    s.LiziRate = 1;
                }
                // the drill or laser fish: the seat's battery turns special (after a second, netManager) and its catches pay this stake
                s.Special = type == 32 ? 23 : 24;
                s.SpecialStake = value;
                s.SpecialEnds = DateTime.MaxValue;
                s.SpecialOver = false;
                s.SpecialGold = 0;
                Broadcast(s.Desk, null, "MSGENTITY_TYPE_SPECIAL_READY", (int)s.Seat, type == 32 ? PropIce : PropSpring);
            }
        }

        /// <summary>The fish of these ids still swimming die for the seat, each paying its rate times value; the coins won.</summary>
        private long Kill(Session s, int value, int[] ids)
        {
            Fish[] dead = ids.Distinct().Where(id => s.Desk.Fish.ContainsKey(id)).Select(id => s.Desk.Fish[id]).ToArray();
            if (dead.Length == 0) return 0;
            int[] deadIds = dead.Select(f => f.Data.id).ToArray();
            foreach (int id in deadIds) s.Desk.Fish.Remove(id);
            // the lizi cannon's catches pay its rate times (ballRate)
            int won = value * dead.Sum(f => f.Data.rate) * s.LiziRate;
            Account a = s.Account;
            a.Coin += won;
            s.Send("SynFishDeadOwn", value, a.Coin, 0, won, 0, dead.Length, null, 1, (byte)0, s.LiziRate, null,
                deadIds, -1, new int[0], new int[0], new int[0]);
            Broadcast(s.Desk, s, "SynFishDeadOther", s.Seat, value, a.Coin, 0, won, 0, (byte)dead.Length, 1, (byte)0, s.LiziRate, null, null,
                deadIds, -1);
            return won;
        }

        /// <summary>The special shot's catches pay its stake; the desk learns its coins so far (SPECIAL_GAIN_GOLD: seat, won now, won in all).</summary>
        private void SpecialKill(Session s, int[] ids)
        {
            long won = Kill(s, s.SpecialStake, ids);
            if (won == 0) return;
            s.SpecialGold += won;
            Broadcast(s.Desk, null, "MSGENTITY_TYPE_SPECIAL_GAIN_GOLD", (int)s.Seat, won, s.SpecialGold);
        }

        /// <summary>The special shot is over: the desk gets its coins and its end (the drill still sends c95 where it stops).</summary>
        private void EndSpecial(Session s)
        {
            s.SpecialOver = true;
            Broadcast(s.Desk, null, "MSGENTITY_TYPE_SPECIAL_GAIN_GOLD", (int)s.Seat, 0L, s.SpecialGold);
            Broadcast(s.Desk, null, "MSGENTITY_TYPE_SPECIAL_END", (int)s.Seat);
            if (s.Special == 24) s.Special = 0;
        }
    }
}
