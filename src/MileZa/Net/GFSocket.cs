/*
 * Opens a TCP link in the constructor, reads length-prefixed frames on a background thread, and
 * turns each decoded message into a Hashtable holding "type", "obj" and any extra keys, posted to
 * MessageControl. Link state is posted the same way through DoConnect: 0 on connect, 2 on a failed
 * connect or a lost link, 3 on a heartbeat. The volatile m_bStart and m_bClosed flags are shared
 * by the caller's thread, the connect callback and the receive thread. SocketClose sets m_bClosed
 * first, which silences sending, dispatch, loss reports and posting from then on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using MessageControlSpace;

namespace MileZa.Net
{
    /// <summary>
    /// The game server connection.
    /// Framing (both directions): a 4-byte big-endian length N, then N bytes of ASCII text, the
    /// Base64 that AMFSerialize makes of one message {"k":name,"v":[typed values]}.
    /// Outgoing k is the command ("c44"...), incoming k the handler below that reads the message
    /// (its v in the order the handler's MsgEntity declares its fields, then its extra keys), a
    /// MSGENTITY_TYPE name whose v netManager reads as table["obj"], or a GameEventArgs class
    /// name whose v are that class's constructor arguments.
    /// It reads on its own thread; messages go to MessageControl for netManager.Update.
    /// </summary>
    public class GFSocket
    {
        /// <summary>
        /// True while the connection being made is to a centre server (answers cs0 with the work
        /// server's address); NetStateHandle sets it after a loss, DoGetServerIP clears it.
        /// </summary>
        public static bool ISCONNECT_CENTER { get; set; }

        /// <summary>
        /// Replaced by each SocketConnect; the connect callback and receive thread work on the
        /// socket handed to them, not on this property.
        /// </summary>
        public Socket MySocket { get; set; }

        public NetMgr SocketNetMgr { get { return m_NetMgr; } }

        private NetMgr m_NetMgr;
        private MessageControl m_MessageControl;
        private string m_strMachineUUID;
        private string m_strIp;
        private int m_iPort;
        /// <summary>
        /// True from a completed connect until a loss or SocketClose; sends are refused while it is
        /// false.
        /// </summary>
        private volatile bool m_bStart = false;
        /// <summary>
        /// Set only by SocketClose and never cleared in this class, so a closed instance stays
        /// closed: a later connect is closed again in the callback.
        /// </summary>
        private volatile bool m_bClosed = false;
        /// <summary>
        /// Goes from 0 to 1 on the first loss report and is never set back here, so one instance
        /// reports at most one loss.
        /// </summary>
        private int m_iLost = 0;
        private Thread m_RecvThread;
        private readonly object m_SendLock = new object();
        /// <summary>
        /// Shared by every instance and guarded by its own lock. It also caches a null result, so
        /// an unknown name costs only one reflection lookup.
        /// </summary>
        private static readonly Dictionary<string, MethodInfo> s_Handlers = new Dictionary<string, MethodInfo>();

        public GFSocket(NetMgr mgr, MessageControl mc, string strMachineUUID, string ip, int port)
        {
            m_NetMgr = mgr;
            m_MessageControl = mc;
            m_strMachineUUID = strMachineUUID;
            m_strIp = ip;
            m_iPort = port;
            // The connect runs asynchronously; its outcome arrives later as a DoConnect message,
            // not as a return value or exception here.
            SocketConnect();
        }

        public static string Encrypt(string src, string key)
        {
            // The text goes in as UTF-8 bytes; what the key does is up to AMFSerialize.encrypt.
            return AMFSerialize.encrypt(System.Text.Encoding.UTF8.GetBytes(src), key);
        }

        public void SocketConnect()
        {
            // No address (the centre file could not be read) is a failed connect.
            if (string.IsNullOrEmpty(m_strIp) || m_iPort <= 0)
            {
                DoConnect(2);
                return;
            }
            try
            {
                MySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // NoDelay turns off Nagle's algorithm, so a small frame leaves at once instead of
                // waiting to be merged with later ones.
                MySocket.NoDelay = true;
                MySocket.BeginConnect(m_strIp, m_iPort, CallBackMethod, MySocket);
            }
            catch (Exception)
            {
                // A failure raised at once, such as an unparsable host string, is reported like a
                // failed connect.
                DoConnect(2);
            }
        }

        public void CallBackMethod(IAsyncResult ar)
        {
            // Runs on a thread-pool thread; the socket comes from the state passed to
            // BeginConnect.
            Socket socket = (Socket)ar.AsyncState;
            try
            {
                socket.EndConnect(ar);
            }
            catch (Exception)
            {
                // A connect that fails after SocketClose is not reported, because the close was
                // meant.
                if (!m_bClosed)
                {
                    DoConnect(2);
                }
                return;
            }
            // SocketClose ran while the connect was pending: the new socket is closed and nothing
            // is reported.
            if (m_bClosed)
            {
                socket.Close();
                return;
            }
            // The flag is set before the thread starts and before result 0 is posted, so a send
            // made in reaction to that result is accepted.
            m_bStart = true;
            m_RecvThread = new Thread(RecvLoop);
            // A background thread does not keep the process alive when the app quits while Receive
            // is blocked.
            m_RecvThread.IsBackground = true;
            m_RecvThread.Start(socket);
            DoConnect(0);
        }

        public void SocketClose()
        {
            // The flag is set first so that the receive loop, LinkLost, Dispatch and Write all
            // stop before the socket goes away.
            m_bClosed = true;
            m_bStart = false;
            Socket socket = MySocket;
            if (socket != null)
            {
                try
                {
                    // Shutdown throws on a socket that never connected; that is ignored so Close
                    // still runs.
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
                // Closing makes a blocked Receive throw, which ends RecvLoop; its LinkLost call
                // then sees m_bClosed and stays quiet.
                socket.Close();
            }
        }

        public bool GetSocketStartFlag()
        {
            return m_bStart;
        }

        public void SetInBackstage(bool bIn)
        {
            // Back in front: a link that died while the app slept is reported as lost.
            if (!bIn && m_bStart && MySocket != null && MySocket.Poll(0, SelectMode.SelectRead) && MySocket.Available == 0)
            {
                LinkLost();
            }
        }

        public void SetNetStat(int stat)
        {
            // Lets other code post a connect result as if the socket had produced it.
            DoConnect(stat);
        }

        public bool isCanSend(string cmd)
        {
            // The command name does not affect the answer; only the link state does.
            return m_bStart && !m_bClosed && MySocket != null;
        }

        public bool _sendMsg(string cmd, object[] args)
        {
            if (!isCanSend(cmd))
            {
                return false;
            }
            Hashtable table = new Hashtable();
            // Outgoing messages use the same two keys that Dispatch reads from incoming ones: the
            // name, then the argument array.
            table[LitJsonMapper.KEY_METHOD] = cmd;
            table[LitJsonMapper.KEY_OBJECTS] = args;
            string body = AMFSerialize.ObjToStr(table);
            if (body == null)
            {
                // A message that AMFSerialize cannot turn into text is not sent, and the caller
                // gets false.
                return false;
            }
            byte[] text = System.Text.Encoding.ASCII.GetBytes(body);
            byte[] frame = new byte[4 + text.Length];
            // Length in big-endian byte order: a 300-byte body gives the prefix 00 00 01 2C.
            frame[0] = (byte)(text.Length >> 24);
            frame[1] = (byte)(text.Length >> 16);
            frame[2] = (byte)(text.Length >> 8);
            frame[3] = (byte)text.Length;
            Buffer.BlockCopy(text, 0, frame, 4, text.Length);
            try
            {
                // The lock keeps frames sent from different threads from interleaving their bytes
                // on the stream.
                lock (m_SendLock)
                {
                    MySocket.Send(frame);
                }
                return true;
            }
            catch (Exception)
            {
                // A failed send counts as a lost link, reported once through LinkLost.
                LinkLost();
                return false;
            }
        }

        public bool _sendMsg(string cmd, string arg)
        {
            // Wraps a single string as a one-element argument array.
            return _sendMsg(cmd, new object[] { arg });
        }

        private void RecvLoop(object state)
        {
            Socket socket = (Socket)state;
            byte[] buf = new byte[8192];
            // Holds the bytes received but not yet cut into frames across Receive calls.
            List<byte> pending = new List<byte>();
            try
            {
                while (!m_bClosed)
                {
                    int n = socket.Receive(buf);
                    // Zero bytes means the peer closed the connection gracefully.
                    if (n <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        pending.Add(buf[i]);
                    }
                    // A read may end inside a frame or hold several; whole frames are taken off.
                    while (pending.Count >= 4)
                    {
                        int len = (pending[0] << 24) | (pending[1] << 16) | (pending[2] << 8) | pending[3];
                        // Example: the bytes 00 00 00 05 followed by 3 body bytes make Count 7,
                        // which is less than 9, so the loop waits for two more bytes.
                        if (pending.Count < 4 + len)
                        {
                            break;
                        }
                        byte[] body = pending.GetRange(4, len).ToArray();
                        pending.RemoveRange(0, 4 + len);
                        try
                        {
                            // Runs on this receive thread, so the handlers below do no work with
                            // the engine; they only post tables to MessageControl.
                            Dispatch(AMFSerialize.byteToObj(body) as Dictionary<string, object>);
                        }
                        catch (Exception e)
                        {
                            // A message that does not read is dropped; the link stays.
                            DoDebugInfo(0, e.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached whether the loop ended by a graceful close, a socket exception or
            // SocketClose; LinkLost filters out the meant close and any repeat.
            LinkLost();
        }

        /// <summary>
        /// Called from the receive thread, a failed send and SetInBackstage, possibly at once; the
        /// Interlocked.Exchange lets only the first caller through.
        /// </summary>
        private void LinkLost()
        {
            // A close by SocketClose is meant and reports nothing.
            if (m_bClosed || Interlocked.Exchange(ref m_iLost, 1) == 1)
            {
                return;
            }
            // Clearing the flag makes isCanSend refuse further sends.
            m_bStart = false;
            DoConnect(2);
        }

        private void Dispatch(Dictionary<string, object> msg)
        {
            // Messages still being read when SocketClose runs are dropped.
            if (msg == null || m_bClosed)
            {
                return;
            }
            // A message without the name key throws here; RecvLoop catches it and reports it as
            // debug info.
            string name = msg[LitJsonMapper.KEY_METHOD] as string;
            // v is null when the value key is missing or does not hold an object[].
            object[] v = msg.ContainsKey(LitJsonMapper.KEY_OBJECTS) ? msg[LitJsonMapper.KEY_OBJECTS] as object[] : null;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            // The server's own connect results (4 maintenance with its tip, 5 full).
            if (name == "DoConnect")
            {
                // A missing result reads as 0 and a missing tip as an empty string.
                DoConnect(Convert.ToInt32(Arg(v, 0) ?? 0), Arg(v, 1) as string ?? "");
                return;
            }
            // Any public instance method of this class that takes one object[] matches, so the
            // name "DoLogin" calls DoLogin(v). An exception inside the handler reaches RecvLoop
            // wrapped in TargetInvocationException.
            MethodInfo handler = GetHandler(name);
            if (handler != null)
            {
                handler.Invoke(this, new object[] { v });
                return;
            }
            MSGENTITY_TYPE type;
            // The prefix check also keeps numeric strings out, which Enum.TryParse would otherwise
            // accept.
            if (name.StartsWith("MSGENTITY_") && Enum.TryParse(name, out type))
            {
                // An empty array is passed in place of null, so WriteObjects can loop over v
                // without a null check.
                WriteObjects(type, v ?? new object[0]);
                return;
            }
            // The name must be a full type name found in the assembly of GameEventArgs and must
            // derive from it. The values in v pick the constructor, and a mismatch throws in
            // CreateInstance.
            Type argsType = name.EndsWith("EventArgs") ? typeof(GameEventArgs).Assembly.GetType(name) : null;
            if (argsType != null && typeof(GameEventArgs).IsAssignableFrom(argsType) && GameEvent.Instance != null)
            {
                GameEvent.Instance.Fire(this, (GameEventArgs)Activator.CreateInstance(argsType, v ?? new object[0]));
                return;
            }
            // Also reached for an EventArgs name when GameEvent.Instance is null.
            DoDebugInfo(0, "unhandled message " + name);
        }

        private static MethodInfo GetHandler(string name)
        {
            lock (s_Handlers)
            {
                MethodInfo m;
                if (!s_Handlers.TryGetValue(name, out m))
                {
                    // Only a one-parameter object[] overload matches, so DoHeart(object[]) is
                    // found but DoHeart(string) and DoConnect(int, string) are not.
                    m = typeof(GFSocket).GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(object[]) }, null);
                    s_Handlers[name] = m;
                }
                return m;
            }
        }

        /// <summary>
        /// The messages netManager reads as an object[] in table["obj"]; the few that it reads
        /// under their own keys get them here.
        /// </summary>
        private void WriteObjects(MSGENTITY_TYPE type, object[] v)
        {
            switch (type)
            {
                case MSGENTITY_TYPE.MSGENTITY_TYPE_TWENTYMINUTES:
                    // A missing value becomes 0, because Convert.ToSingle returns 0 for null.
                    Write(type, null, "times", Convert.ToSingle(Arg(v, 0)));
                    break;
                case MSGENTITY_TYPE.MSGENTITY_TYPE_VISITORSHOW:
                    Write(type, null, "VisitorValue", Arg(v, 0));
                    break;
                case MSGENTITY_TYPE.MSGENTITY_TYPE_MARINEINFO:
                    List<net.CMarineThing> list = new List<net.CMarineThing>();
                    foreach (object o in v)
                    {
                        // Each element must be a net.CMarineThing; any other element throws and
                        // the message is dropped in RecvLoop.
                        list.Add((net.CMarineThing)o);
                    }
                    Write(type, list);
                    break;
                default:
                    // Every other type gets the whole value array as its object.
                    Write(type, v);
                    break;
            }
        }

        private void Write(MSGENTITY_TYPE type, object obj, params object[] keyValues)
        {
            if (m_bClosed)
            {
                return;
            }
            Hashtable table = new Hashtable();
            table["type"] = type;
            table["obj"] = obj;
            // Keys and values alternate, and an odd trailing item is ignored: ("times", 1.5f) sets
            // table["times"] = 1.5f.
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                table[keyValues[i]] = keyValues[i + 1];
            }
            m_MessageControl.WriteMessage(table);
        }

        private static object Arg(object[] data, int i)
        {
            // Out-of-range and null arrays read as null, so shorter server messages leave their
            // later fields unset.
            return data != null && i < data.Length ? data[i] : null;
        }

        /// <summary>
        /// A T whose public fields take data[start..] in declaration order; a missing or null
        /// value leaves the field as T sets it.
        /// </summary>
        private static T Fill<T>(object[] data, int start = 0) where T : new()
        {
            T entity = new T();
            FieldInfo[] fields = typeof(T).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                object value = Arg(data, start + i);
                if (value == null)
                {
                    continue;
                }
                Type ft = fields[i].FieldType;
                // Only primitive fields are converted: a double 3.0 sent for an int field becomes
                // 3 through Convert.ChangeType. A value for a non-primitive field is set as it
                // comes.
                if (!ft.IsInstanceOfType(value) && value is IConvertible && ft.IsPrimitive)
                {
                    value = Convert.ChangeType(value, ft);
                }
                fields[i].SetValue(entity, value);
            }
            return entity;
        }

        private static int Count<T>()
        {
            // Uses the same GetFields call as Fill, so Keys starts right after the values Fill
            // consumed.
            return typeof(T).GetFields().Length;
        }

        // The extra keys of a message whose entity fields come first.
        private static object[] Keys<T>(object[] data, params string[] names)
        {
            object[] kv = new object[names.Length * 2];
            for (int i = 0; i < names.Length; i++)
            {
                kv[2 * i] = names[i];
                // Example: for an entity with 6 fields and keys "ids" and "diamond", "ids" takes
                // data[6] and "diamond" takes data[7].
                kv[2 * i + 1] = Arg(data, Count<T>() + i);
            }
            return kv;
        }

        private void Entity<T>(MSGENTITY_TYPE type, object[] data, params string[] extraKeys) where T : new()
        {
            // The entity becomes the object, and the extra keys become table entries beside it.
            Write(type, Fill<T>(data), Keys<T>(data, extraKeys));
        }

        // A message of keys only.
        private void Values(MSGENTITY_TYPE type, object[] data, params string[] names)
        {
            object[] kv = new object[names.Length * 2];
            for (int i = 0; i < names.Length; i++)
            {
                kv[2 * i] = names[i];
                // Keys take the values from index 0: SynGetMailAttachment posts result = data[0],
                // id = data[1] and state = data[2].
                kv[2 * i + 1] = Arg(data, i);
            }
            Write(type, null, kv);
        }

        public void DoDebugInfo(int type, string info)
        {
            // Goes through Write like any other message, so nothing is posted after SocketClose.
            Write(MSGENTITY_TYPE.MSGENTITY_TYPE_DEBUGINFO, new MsgEntityDebug { type = type, info = info });
        }

        public void DoConnect(int result, string tips = "")
        {
            // Like every result here, it is dropped after SocketClose because Write checks
            // m_bClosed.
            Write(MSGENTITY_TYPE.MSGENTITY_TYPE_CONNECT, new MsgEntityConnect { result = result, tips = tips });
        }

        public void DoHeart(string info)
        {
            // Both overloads only post result 3; only this one can be reached from Dispatch, the
            // other only from callers of this class.
            DoConnect(3);
        }

        public void DoHeart(object[] data = null)
        {
            DoConnect(3);
        }

        public void DoGetServerIP(object[] data = null)
        {
            // Cleared before the address is posted, so whoever handles GETWORKIP sees the flag
            // already off.
            ISCONNECT_CENTER = false;
            // WORKIP is data[0] and WORKPORT is data[1].
            Values(MSGENTITY_TYPE.MSGENTITY_TYPE_GETWORKIP, data, "WORKIP", "WORKPORT");
        }

        /// <summary>
        /// Posts four keys taken in order from data[0] to data[3].
        /// </summary>
        public void OnSynVerInfo(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_VerInfo, data, "aVer", "iVer", "iUiTag", "aUiTag"); }
        public void DoLogin(object[] data = null) { Entity<MsgEntityLogin>(MSGENTITY_TYPE.MSGENTITY_TYPE_LOGIN, data); }
        /// <summary>
        /// These messages carry no values; only the type is posted.
        /// </summary>
        public void DoAutoLoginFaild(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_AutoLoginFaild, null); }
        public void DoVip(object[] data = null) { Entity<MsgEntityVip>(MSGENTITY_TYPE.MSGENTITY_TYPE_VIPINFO, data); }
        public void DoInDeskOwn(object[] data = null) { Entity<MsgEntityInDeskOwn>(MSGENTITY_TYPE.MSGENTITY_TYPE_INDESKOWN, data); }
        public void DoInDeskOther(object[] data = null) { Entity<MsgEntityInDeskOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_INDESKOTHER, data); }
        public void DoFaPaoOwn(object[] data = null) { Entity<MsgEntityFapaoOwn>(MSGENTITY_TYPE.MSGENTITY_TYPE_FAPAO_OWN, data); }
        public void DoFaPaoOther(object[] data = null) { Entity<MsgEntityFapaoOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_FAPAO_OTHER, data); }
        public void SynFishDeadOwn(object[] data = null) { Entity<MsgEntityFishDeadOwn>(MSGENTITY_TYPE.MSGENTITY_TYPE_FISHDEAD_OWN, data, "ids", "diamond", "itemIds", "itemAdds", "itemAlls"); }
        /// <summary>
        /// Both names produce the same FISHDEAD_OTHER posting.
        /// </summary>
        public void DoFishDeadOther(object[] data = null) { SynFishDeadOther(data); }
        public void SynFishDeadOther(object[] data = null) { Entity<MsgEntityFishDeadOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_FISHDEAD_OTHER, data, "ids", "diamond"); }
        public void DoQuit(object[] data = null) { Entity<MsgEntityQuit>(MSGENTITY_TYPE.MSGENTITY_TYPE_QUIT, data); }
        // New fish come as one net.CFish[].
        public void DoNewFish(object[] data = null) { SynCreateNewFish(data); }
        /// <summary>
        /// An empty net.CFish[] stands in for a missing array, so the reader never gets a null
        /// object.
        /// </summary>
        public void SynCreateNewFish(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_NEWFISH, Arg(data, 0) ?? new net.CFish[0]); }
        // A tide: its state, its type, then its net.CFish[].
        public void SynCreateFish(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_NewTideFish, Arg(data, 2), "TideState", Arg(data, 0), "TideType", Arg(data, 1)); }
        public void DoUserDataOwn(object[] data = null) { Entity<MsgEntityUserData>(MSGENTITY_TYPE.MSGENTITY_TYPE_USERDATA_OWN, data); }
        public void DoUserDataOther(object[] data = null) { Entity<MsgEntityUserDataOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_USERDATA_OTHER, data); }
        public void DoPaydaoju(object[] data = null) { Entity<MsgEntityPaydaoju>(MSGENTITY_TYPE.MSGENTITY_TYPE_PAYDAOJU, data); }
        public void DoChatinfo(object[] data = null) { Entity<MsgEntityChatinfo>(MSGENTITY_TYPE.MSGENTITY_TYPE_CHATINFO, data); }
        public void DoForbiChat(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_ForbitChat, null); }
        public void DoCancelForbitChat(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_CancelForbitChat, null); }
        public void DoGetAward(object[] data = null) { Entity<MsgEntityGetaward>(MSGENTITY_TYPE.MSGENTITY_TYPE_GETAWARD, data); }
        public void DoGetAwardOK(object[] data = null) { Entity<MsgEntityGetawardOK>(MSGENTITY_TYPE.MSGENTITY_TYPE_GETAWARDOK, data); }
        public void DoAchievement(object[] data = null) { Entity<MsgEntityAchievement>(MSGENTITY_TYPE.MSGENTITY_TYPE_ACHIEVEMENT, data); }
        public void DoPayCommodity(object[] data = null) { Entity<MsgEntityPayCommodity>(MSGENTITY_TYPE.MSGENTITY_TYPE_PAYCOMMODITY, data); }
        public void DoWeaponforce(object[] data = null) { Entity<MsgEntityWeaponforce>(MSGENTITY_TYPE.MSGENTITY_TYPE_WEAPONFORCE, data); }
        public void DoException(object[] data = null) { Entity<MsgEntityException>(MSGENTITY_TYPE.MSGENTITY_TYPE_EXCEPTION, data); }
        public void DoSwitchWeaponOwn(object[] data = null) { Entity<MsgEntitySwitchWeaponOwn>(MSGENTITY_TYPE.MSGENTITY_TYPE_SWITCHWEAPONOWN, data); }
        public void DoSwitchWeaponOther(object[] data = null) { Entity<MsgEntitySwitchWeaponOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_SWITCHWEAPONOTHER, data); }
        public void Dologingonggao(object[] data = null) { Entity<MsgEntitylogingonggao>(MSGENTITY_TYPE.MSGENTITY_TYPE_logingonggao, data); }
        public void Doweihugonggao(object[] data = null) { Entity<MsgEntityothergonggao>(MSGENTITY_TYPE.MSGENTITY_TYPE_weihugonggao, data); }
        public void Dotempgonggao(object[] data = null) { Entity<MsgEntityothergonggao>(MSGENTITY_TYPE.MSGENTITY_TYPE_tempgonggao, data); }
        public void DoLockFish(object[] data = null) { Entity<MsgEntityLockFish>(MSGENTITY_TYPE.MSGENTITY_TYPE_LockFish, data); }
        /// <summary>
        /// The raw value array is posted as the object, unconverted.
        /// </summary>
        public void DoDongjie(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_dongjie, data); }
        public void DoAwardGoodInfo(object[] data = null) { Entity<MsgEntityAwardGoodInfo>(MSGENTITY_TYPE.MSGENTITY_TYPE_AwardGoodInfo, data); }
        /// <summary>
        /// No message type of its own: the entity's info text is posted as debug info with type 0.
        /// </summary>
        public void DoManagerOnlineUsernum(object[] data = null) { DoDebugInfo(0, Fill<MsgEntityManagerOnlineUsernum>(data).info); }
        public void DoModifyImageindex(object[] data = null) { Entity<MsgEntityModifyImageindex>(MSGENTITY_TYPE.MSGENTITY_TYPE_ModifyImageindex, data); }
        public void DoModifyPersonalInfo(object[] data = null) { Entity<MsgEntityModifyPersonalInfo>(MSGENTITY_TYPE.MSGENTITY_TYPE_ModifyPersonalInfo, data); }
        /// <summary>
        /// Three requests share one entity and differ only in the type they post under.
        /// </summary>
        public void DoQueryGold(object[] data = null) { Entity<MsgEntityGold>(MSGENTITY_TYPE.MSGENTITY_TYPE_QueryGold, data); }
        public void DoFetchGold(object[] data = null) { Entity<MsgEntityGold>(MSGENTITY_TYPE.MSGENTITY_TYPE_FetchGold, data); }
        public void DoDepositGold(object[] data = null) { Entity<MsgEntityGold>(MSGENTITY_TYPE.MSGENTITY_TYPE_DepositGold, data); }
        public void DoBindNORDETIA(object[] data = null) { Entity<MsgEntityBindNORDETIA>(MSGENTITY_TYPE.MSGENTITY_TYPE_BindNORDETIA_OK, data); }
        public void DoPlatGoods(object[] data = null) { Entity<MsgEntityPlatGoods>(MSGENTITY_TYPE.MSGENTITY_TYPE_PlatGoods, data); }
        public void DoPaymoneyOK(object[] data = null) { Entity<MsgEntityPaymoneyOK>(MSGENTITY_TYPE.MSGENTITY_TYPE_PaymoneyOK, data, "ext"); }
        public void DoOnlineAward(object[] data = null) { Entity<MsgEntityOnlineAward>(MSGENTITY_TYPE.MSGENTITY_TYPE_OnlineAward, data); }
        public void DoDealCpOrderid(object[] data = null) { Entity<MsgEntityDealCpOrderid>(MSGENTITY_TYPE.MSGENTITY_TYPE_DealCpOrderid, data); }
        public void DoPayInfo(object[] data = null) { Entity<MsgEntityPayInfo>(MSGENTITY_TYPE.MSGENTITY_TYPE_PayInfo, data, "ext"); }
        /// <summary>
        /// Query and exchange of the value share one entity as well.
        /// </summary>
        public void DoQueryCharmValue(object[] data = null) { Entity<MsgEntityCharmValue>(MSGENTITY_TYPE.MSGENTITY_TYPE_QueryCharmValue, data); }
        public void DoExchangeCharmValue(object[] data = null) { Entity<MsgEntityCharmValue>(MSGENTITY_TYPE.MSGENTITY_TYPE_ExchangeCharmValue, data); }
        public void DoIosPayInfoRtn(object[] data = null) { Entity<MsgEntityIosPayRtn>(MSGENTITY_TYPE.MSGENTITY_TYPE_IosPayRtn, data); }

        // The kind asked for in c39 (1 records, 2 real goods, 3 virtual goods), then its array.
        public void OnSynExchangeData(object[] data = null)
        {
            int kind = Convert.ToInt32(Arg(data, 0) ?? 0);
            // Example: kind 1 posts NetExchgDealVO and kind 2 posts SynExchangeRealData; 3, 0 or a
            // missing kind all post SynExchangeVirtualData.
            MSGENTITY_TYPE type = kind == 1 ? MSGENTITY_TYPE.MSGENTITY_CLIENT_NetExchgDealVO
                : kind == 2 ? MSGENTITY_TYPE.MSGENTITY_CLIENT_SynExchangeRealData : MSGENTITY_TYPE.MSGENTITY_CLIENT_SynExchangeVirtualData;
            Write(type, Arg(data, 1));
        }

        /// <summary>
        /// Posts the filled entity as the object, with no extra keys.
        /// </summary>
        public void OnSynPearlExchangeCallback(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_SynExchangeCallback, Fill<SynPearlExchangeCallback>(data)); }
        /// <summary>
        /// The list is data[1] and becomes the object, and the index from data[0] goes under
        /// "index".
        /// </summary>
        public void OnGetRankInfo(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_Rank, Arg(data, 1), "index", Arg(data, 0)); }
        public void OnGetGuideState(object[] data = null) { Entity<MsgEntityGuideState>(MSGENTITY_TYPE.MSGENTITY_TYPE_guidstate, data); }
        public void OnSetBankPwd(object[] data) { Entity<MsgEntitySetBankPwd>(MSGENTITY_TYPE.MSGENTITY_TYPE_SetBankPwd, data); }
        public void OnGetAllTurntableItems(object[] data = null) { Entity<MsgEntityTurntableAll>(MSGENTITY_TYPE.MSGENTITY_TYPE_SelectAllID, data); }
        public void OnGetSelectItem(object[] data = null) { Entity<MsgEntityTurntable>(MSGENTITY_TYPE.MSGENTITY_TYPE_SelectID, data); }
        public void OnSynGetSMS(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynGetSMS, data, "result"); }
        public void DoBombGetCoin(object[] data = null) { Entity<MsgEntityBombGetCoin>(MSGENTITY_TYPE.MSGENTITY_TYPE_BombGetCoin, data); }
        public void DoBombOther(object[] data = null) { Entity<MsgEntityBombOther>(MSGENTITY_TYPE.MSGENTITY_TYPE_Bomb_Other, data); }
        // The mails come as one net.CMsg[].
        public void SynMailData(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_SynMailData, Arg(data, 0) ?? new net.CMsg[0]); }
        /// <summary>
        /// Posts result, id and state in that order from data[0] to data[2].
        /// </summary>
        public void SynGetMailAttachment(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynGetMailAttachment, data, "result", "id", "state"); }
        public void SynItemFreeGive(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynItemFreeGive, data, "result", "level"); }
        public void SynGetBankState(object[] data = null) { Entity<MsgEntityBankType>(MSGENTITY_TYPE.MSGENTITY_TYPE_BankType, data); }
        public void SynSellItem(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynSellItem, data, "result"); }
        public void SynUserInfoByMailID(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynUseInfoByMailID, data, "mailid", "jjhid", "nick"); }
        /// <summary>
        /// The four keys take data[0] to data[3]; the Other variant adds the seat as data[4].
        /// </summary>
        public void SynAddOrDelItem(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynAddItem, data, "items", "nums", "itemjb", "itemzs"); }
        public void SynAddOrDelItemOther(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynAddItemOther, data, "items", "nums", "itemjb", "itemzs", "seatidx"); }
        /// <summary>
        /// Six keys read in order from data[0] to data[5].
        /// </summary>
        public void SynShopTestMaxBuy(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_ShopBuyTest, data, "result", "ShopGoodID", "ChanneID", "ext", "PayCtrl", "PayDiscount"); }
        // Shop id, version, then the net.CShopTag[].
        public void SynShopLayout(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_SynShopLayout, Arg(data, 2), "ShopID", Arg(data, 0), "ShopVer", Arg(data, 1)); }
        // Shop id, version, tag, then the net.CGoods[].
        public void SynShopGoodsData(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_SynShopGoodsData, Arg(data, 3), "ShopID", Arg(data, 0), "ShopVer", Arg(data, 1), "ShopTag", Arg(data, 2)); }
        public void SynRedeemCode(object[] data = null) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SynRedeemCode, data, "redeemResult"); }
        /// <summary>
        /// The three double-use messages post their raw value arrays as the object.
        /// </summary>
        public void OnUseDoubleOwn(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOwn, data); }
        public void OnUseDoubleOther(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOther, data); }
        public void OnUnlockDouble(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UnlockDouble, data); }
        // The mode arrays (int[] each) become the List<int[]> netManager reads as "state".
        public void OnUseDoubleWeapoinModle(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleWeapoinModle, null, "state", Modes(data, 0)); }
        public void OnUseDoubleOwnModel(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOwnModle, null, "state", Modes(data, 0)); }
        // The seat, then the mode arrays.
        public void OnUseDoubleOtherModel(object[] data = null) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOtherModle, null, "deskIndex", Arg(data, 0), "state", Modes(data, 1)); }
        /// <summary>
        /// An empty net.CWeaponModeUp[] stands in for a missing array.
        /// </summary>
        public void OnUseDoubleTips(object[] data) { Write(MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleTips, Arg(data, 0) ?? new net.CWeaponModeUp[0]); }
        public void onSendGoods(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_MobileNum, data, "mobile"); }
        public void onGetSmsCode(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SendSMSCodeState, data, "state"); }
        public void onSendSMsResult(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_BindMobile, data, "state"); }
        public void onSendSMsUseCode(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_UseChecked, data, "state", "mailID", "nordetiaID", "nickName"); }
        public void onSendGoodsRetResult(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_SMSCodeState, data, "state"); }
        /// <summary>
        /// A single key: signInfo is data[0].
        /// </summary>
        public void onGetSignInfo(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_GET_SIGN, data, "signInfo"); }
        /// <summary>
        /// result is data[0] and the diamond count is data[1].
        /// </summary>
        public void onSendAlterSignInfo(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_ALTER_SIGN, data, "result", "AlterSignNeedDiamondCount"); }
        public void onBankStateChanged(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_BankUseState, data, "state"); }
        public void onDoubleCoinCountDown(object[] data) { Values(MSGENTITY_TYPE.MSGENTITY_TYPE_DoubleCoinCountDown, data, "time"); }

        private static List<int[]> Modes(object[] data, int start)
        {
            List<int[]> modes = new List<int[]>();
            for (int i = start; data != null && i < data.Length; i++)
            {
                // An element that is not an int[] becomes a null entry. For example, data [seat,
                // {1,2}, {3}] with start 1 gives two arrays, and null data gives an empty list.
                modes.Add(data[i] as int[]);
            }
            return modes;
        }
    }
}
