/*
 * Turns caller requests into outgoing messages, each a short string tag plus an object array of
 * arguments handed to GFSocket._sendMsg, and lets callers poll incoming messages. A StartNet,
 * StartNetToCenter or StartNetToWork call must run first. Each of them closes any existing
 * GFSocket, then builds a fresh MessageControl and a new GFSocket that receives this manager and
 * that MessageControl. Outgoing sends and the GetOneNetRecvData polls therefore always act on the
 * same connection pair. A static instance is created lazily by GetSingletonPtr, and the first
 * instance to start a connection claims that slot if it is still empty.
 */
using System.Collections;
using MessageControlSpace;
using net;
using UnityEngine;
namespace MileZa.Net
{
    public class NetMgr
    {
        /// <summary>
        /// Shared instance. It is filled either lazily by GetSingletonPtr or by the first Start*
        /// call made while it is still null, and nothing in this class ever resets it.
        /// </summary>
        private static NetMgr G_NetMngr = null;
        /// <summary>
        /// Current connection, null until a Start* method runs. Guarded senders return false while
        /// it is null. Unguarded senders dereference it directly, so they require a prior Start*
        /// call.
        /// </summary>
        private GFSocket MyGFSocket;
        /// <summary>
        /// Incoming-message source handed to the GFSocket constructor. It is replaced together with
        /// the socket on every Start* call, so anything still held by the previous instance can no
        /// longer be read through GetOneNetRecvData.
        /// </summary>
        private MessageControl MyMessageControl;

        /// <summary>
        /// Returns nothing, so the result of _sendMsg is dropped. MyGFSocket is used without a null
        /// check, which means a Start* method must already have run; the other void senders up to
        /// SendOAIDMemory follow the same rule.
        /// </summary>
        public void GetChatRecordByAll(long chatId) {
            MyGFSocket._sendMsg("c79", new object[] { chatId });
        }

        /// <summary>
        /// custId is sent first and chatId (a long) second, matching the parameter order.
        /// </summary>
        public void GetChatRecordByPlayer(int custId, long chatId) {
            MyGFSocket._sendMsg("c80", new object[] { custId, chatId });
        }
        
        public void GetMarineBabyInfo(int id)
        {
            MyGFSocket._sendMsg("c110", new object[] { id });
        }

        public void GetMarineInfo()
        {
            // The payload is always the single constant 1; no caller value is sent.
            MyGFSocket._sendMsg("c111", new object[] { 1 });
        } 

        public void SendChatContent(int custId , string content) {
            // Both values go out as given, including a null or empty content string; nothing here
            // validates them.
            MyGFSocket._sendMsg("c84", new object[] { custId, content});
        }

        public void SendCurrentState(int custId) {
            MyGFSocket._sendMsg("c81", new object[] { custId});
        }


        public void SendQuickReplyState(int state) {
            MyGFSocket._sendMsg("c82", new object[] { state});
        }

        public void SendModifyQuickReply(string content) {
            MyGFSocket._sendMsg("c83", new object[] { content});
        }

        public void GetPlayerInfoByCustId(int custId) {
          MyGFSocket._sendMsg("c85", new object[] { custId});
        }

        /// <summary>
        /// Sends the same one-int payload under tag c90 as SendNeedRealNameMessage, so the two
        /// methods produce identical messages and differ only in returning void versus bool.
        /// </summary>
        public void SendReamNameQuenry(int type) {
            MyGFSocket._sendMsg("c90", new object[] { type});
        }

        public void SendOAIDMemory(string m_oaid) {
            // Uses tag c89 like SendVoviChannel. The first element is fixed at 4, so this call is
            // equivalent to SendVoviChannel(4, m_oaid) except that the result is discarded.
            MyGFSocket._sendMsg("c89", new object[] { 4, m_oaid });
        }

        /// <summary>
        /// Creates the instance on the first call without opening any connection, so a Start*
        /// method must still run before sending. If another NetMgr already claimed the slot through
        /// a Start* call, that instance is returned instead.
        /// </summary>
        public static NetMgr GetSingletonPtr()
        {
            if (G_NetMngr == null)
            {
                G_NetMngr = new NetMgr();
            }
            return G_NetMngr;
        }

        /// <summary>
        /// Read-only view of the current socket, used by the later regions to send. It reads the
        /// same field as the guarded methods, so it yields null before any Start* call.
        /// </summary>
        public GFSocket MYGFSOCKET
        {
            get { return MyGFSocket; }
        }

        /// <summary>
        /// Falls back to the stored center address only when ip is null or empty AND port is 0.
        /// StartNet(uuid, "", 9000) keeps the empty ip with port 9000, and StartNet(uuid, "host",
        /// 0) keeps port 0. When both are missing, the address is read from CenterDataRoot.
        /// </summary>
        public void StartNet(string strMachineUUID = "", string ip = "", int port = 0)
        {
            // Lets an instance created with new claim the shared slot. If GetSingletonPtr filled
            // the slot earlier, this instance still opens its own connection, but the slot keeps
            // pointing at the other object.
            if (G_NetMngr == null)
            {
                G_NetMngr = this;
            }
            // The old socket is closed before its reference is overwritten; skipping this would
            // leave the earlier connection open with nothing holding it.
            if (MyGFSocket != null)
            {
                MyGFSocket.SocketClose();
            }
            if (string.IsNullOrEmpty(ip) && port == 0)
            {
                // The sync must happen before GetIP and GetPort are read, so that the address
                // comes from the synced data rather than stale values. The sync is skipped when
                // isCanSync reports false.
                if (CenterDataRoot.isCanSync())
                {
                    LocalDataMgr.SynCenterDataRoot();
                }
                ip = CenterDataRoot.GetIP();
                port = CenterDataRoot.GetPort();
            }
            // A new MessageControl is made per connection, and it must exist before the GFSocket
            // constructor takes it as an argument.
            MyMessageControl = new MessageControl();
            MyGFSocket = new GFSocket(this, MyMessageControl, strMachineUUID, ip, port);
        }
        /// <summary>
        /// Same close-and-rebuild sequence as StartNet, but CenterDataRoot is never consulted; ip
        /// and port are used exactly as passed, even if empty or zero.
        /// </summary>
        public void StartNetToCenter(string ip, int port, string strUdid)
        {
            if (G_NetMngr == null)
            {
                G_NetMngr = this;
            }
            if (MyGFSocket != null)
            {
                MyGFSocket.SocketClose();
            }
            MyMessageControl = new MessageControl();
            MyGFSocket = new GFSocket(this, MyMessageControl, strUdid, ip, port);
        }
        /// <summary>
        /// Behaves identically to StartNetToCenter. Whichever of the two is called, the previous
        /// socket is closed and both the socket and MessageControl are replaced.
        /// </summary>
        public void StartNetToWork(string ip, int port, string strUdid)
        {
            if (G_NetMngr == null)
            {
                G_NetMngr = this;
            }
            if (MyGFSocket != null)
            {
                MyGFSocket.SocketClose();
            }
            MyMessageControl = new MessageControl();
            MyGFSocket = new GFSocket(this, MyMessageControl, strUdid, ip, port);
        }
        /// <summary>
        /// Closes the socket but keeps the reference. GetNetConnect afterwards still asks that
        /// closed object for its start flag, and the next Start* call invokes SocketClose on it
        /// again before replacing it.
        /// </summary>
        public void StopNet()
        {
            if (MyGFSocket == null)
            {
                return;
            }
            MyGFSocket.SocketClose();
        }

        /// <summary>
        /// Returns false only when no socket has ever been created; otherwise the answer comes
        /// entirely from GFSocket.GetSocketStartFlag.
        /// </summary>
        public bool GetNetConnect()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            return MyGFSocket.GetSocketStartFlag();
        }
        /// <summary>
        /// Forwards the background flag to the current socket. It is silently ignored when no
        /// connection exists, and it is not stored here, so a socket created later by Start* does
        /// not inherit it.
        /// </summary>
        public void SetInBackstage(bool bIn)
        {
            if (MyGFSocket == null)
            {
                return;
            }
            MyGFSocket.SetInBackstage(bIn);
        }
        /// <summary>
        /// Polling read of one message as JSON text. Returns false when no connection was started;
        /// otherwise it returns whatever MessageControl.ReadMessageJson reports, with strJson
        /// filled through the ref parameter.
        /// </summary>
        public bool GetOneNetRecvData(ref string strJson)
        {
            if (MyMessageControl == null)
            {
                return false;
            }
            return MyMessageControl.ReadMessageJson(ref strJson);
        }
        /// <summary>
        /// Hashtable counterpart of the JSON overload. Both overloads read from the same
        /// MessageControl instance, so a caller that mixes them is pulling from one source.
        /// </summary>
        public bool GetOneNetRecvData(ref Hashtable table)
        {
            if (MyMessageControl == null)
            {
                return false;
            }
            return MyMessageControl.ReadMessage(ref table);
        }
        /// <summary>
        /// Pattern shared by the guarded senders: return false without sending when no socket
        /// exists, otherwise return _sendMsg's own result. A message with no arguments is sent as
        /// an empty object array rather than null.
        /// </summary>
        public bool SendGetOnlineUsernum()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b0";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendOpenBank(int type)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b1";
            object[] objdatas = { type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// The CAwardGood object is placed in the array as-is, so how it reaches the wire depends
        /// on GFSocket's handling of that type.
        /// </summary>
        public bool SendAwardUsers(int userid, CAwardGood awardgood)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b2";
            object[] objdatas = { userid, awardgood };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendManageruser(int userid, int managertype)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b3";
            object[] objdatas = { userid, managertype };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendDeleteOnline(int type, string usermacdelete)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b4";
            object[] objdatas = { type, usermacdelete };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendIsUserOnline(int userid)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b5";
            object[] objdatas = { userid };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendGonggao(int type, string gonggaotext)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "b6";
            object[] objdatas = { type, gonggaotext };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// Uses the tag cs0 rather than a b or c tag, with muuid first and iVer second.
        /// </summary>
        public bool SendGetGameServerIP(string muuid, int iVer)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "cs0";
            object[] objdatas = { muuid, iVer };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQuitLogin()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c0";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendLogin()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c1";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// Both arguments are typed byte, so the array holds boxed byte values rather than ints.
        /// </summary>
        public bool SendInDesk(byte gamescenetype, byte weapontype)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c2";
            object[] objdatas = { gamescenetype, weapontype };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// Shares tag c3 with SendShootFish. This form sends six elements led by zhuohao and
        /// zuoweihao, while SendShootFish sends three led by iPaoValue; paodans and lockfish are
        /// the last two elements in both.
        /// </summary>
        public bool SendFaPao(
            int zhuohao, 
            byte zuoweihao, 
            int nPaoValue, 
            byte paodanshu, 
            CBall[] paodans,
            int lockfish
        )
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c3";
            object[] objdatas = { zhuohao, zuoweihao, nPaoValue, paodanshu, paodans, lockfish };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// Three-element form of tag c3: bullet value, bullet array and locked fish id, in that
        /// order.
        /// </summary>
        public bool SendShootFish(int iPaoValue, CBall[] paodans,int lockfish)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c3";
            object[] objdatas = { iPaoValue, paodans, lockfish};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        /// <summary>
        /// Shares tag c4 with SendFishDeadMsg. This form sends eight elements, with the fishes
        /// array fifth and zhandanfishes last, while SendFishDeadMsg sends two or three.
        /// </summary>
        public bool SendFishDead(
            int zhuohao,
            byte zuoweihao, 
            int nPaodanid, 
            byte fishshu, 
            CFishOld[] fishes, 
            int jingyanbeishu, 
            int maxnum,
            CFishOld[] zhandanfishes
        )
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c4";
            object[] objdatas = { zhuohao, zuoweihao, nPaodanid, fishshu, fishes, jingyanbeishu, maxnum , zhandanfishes};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        public bool SendFishDeadMsg(int iPaoDanID, int iDeadFishID, int[] OtherDeadFish)
        {
            if (MyGFSocket == null)
                return false;
            var strstate = "c4";
            object[] objdatas = null;
            // The third element is added only for a non-null array, and an empty array still
            // counts. For example, (7, 12, new int[0]) sends three elements, while (7, 12, null)
            // sends two.
            if (OtherDeadFish == null)
            {
                objdatas = new object[] {iPaoDanID, iDeadFishID};
            }
            else
            {
                objdatas = new object[] { iPaoDanID, iDeadFishID, OtherDeadFish };
            }
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQuitGamescene(int zhuohao)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c5";
            object[] objdatas = {  };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// The CAward instance is sent as one element, without being split into fields.
        /// </summary>
        public bool SendGetAward(CAward minaaward)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c6";
            object[] objdatas = { minaaward };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendPayCommodity(byte bigtype, byte smalltype)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c8";
            object[] objdatas = {bigtype,smalltype };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// forcelevel is signed, so values from -128 to 127 can be passed through as-is.
        /// </summary>
        public bool SendWeaponforce(byte weapontype, sbyte forcelevel)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c9";
            object[] objdatas = { weapontype, forcelevel };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        public bool SendSwitchWeapon(int zhuohao, byte zuoweihao, byte weapontype)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c10";
            object[] objdatas = { weapontype };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendLockFish(int zhuohao, int zuoweihao, int fishid, int type)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c12";
            object[] objdatas = { fishid, type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendUseDaoju(int zhuohao, int zuoweihao, int type)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c13";
            object[] objdatas = { type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendPayDaoju(int zhuohao, int zuoweihao, int type)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c14";
            object[] objdatas = { type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendChat(int zhuohao, int zuoweihao, string chatinfo)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c15";
            object[] objdatas = { chatinfo };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        /// <summary>
        /// Token first, iLogin second; the token string is not transformed before sending.
        /// </summary>
        public bool SendSDKLogin(string strToken, int iLogin)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c19";
            object[] objdatas = { strToken, iLogin };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendClientInfo(string uid, string srcType, string strCustID)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c20";
            object[] objdatas = null;
            // Three elements require both strCustID and srcType to be non-empty. The second branch
            // only tests srcType for null, so srcType "" with strCustID "42" sends {uid, ""}. A
            // null srcType sends {uid} alone, whatever strCustID holds.
            if (!string.IsNullOrEmpty(strCustID) && !string.IsNullOrEmpty(srcType))
            {
                objdatas = new object[] { uid, srcType, strCustID };
            }
            else if (srcType != null)
            {
                objdatas = new object[] { uid, srcType };

            }
            else
            {
                objdatas = new object[] { uid };
            }
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendNORDETIALogin(string jjhusername, string jjhuserpwd)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c21";
            // The argument is replaced by the result of DigestTools.GetMD5, and only that result
            // goes into the payload. Reassigning the parameter does not change the caller's
            // string.
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            object[] objdatas = { jjhusername,  jjhuserpwd};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendRegNORDETIALogin(string jjhusername, string jjhuserpwd, string phonenum,string strUser)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c22";
            // Same digest step as SendNORDETIALogin; phonenum and strUser are sent unchanged after
            // the digested password.
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            object[] objdatas = {  jjhusername,  jjhuserpwd,  phonenum,strUser };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendModifyImageindex(int imageindex)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c23";
            object[] objdatas = {imageindex};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendModifyPersonalInfo(string nickname, int sex, string phonenum)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c24";
            object[] objdatas = { nickname,sex, phonenum };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendBindNORDETIA(string jjhusername, string jjhuserpwd)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c25";
            // Digest step matches the login and register senders, so all of them send the password
            // in the same form.
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            object[] objdatas = { jjhusername,  jjhuserpwd};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQueryGold()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c26";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        public bool SendSetBankPwd(string bankPwd)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c57";
            // The bank password gets the same DigestTools.GetMD5 step as SendFetchGold and
            // SendExchangeCharmValue, so all three send it in matching form.
            bankPwd = DigestTools.GetMD5(bankPwd);
            object[] objdatas = { bankPwd };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }


        public bool SendFetchGold(long goldnum, string jjhuserpwd)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c27";
            // Amount is a long, and the password goes through the same digest as SendSetBankPwd
            // before sending.
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            object[] objdatas = { goldnum, jjhuserpwd };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendDepositGold(long goldnum)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c28";
            // Only the amount is sent; unlike SendFetchGold, no password is attached.
            object[] objdatas = { goldnum };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendRegBindNORDETIA(string jjhusername, string jjhuserpwd, string phonenum, string strUser)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c29";
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            // Same four-element layout as SendRegNORDETIALogin, under tag c29 instead of c22.
            object[] objdatas = { jjhusername,  jjhuserpwd,  phonenum , strUser};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendInDeskOk()
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c30";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #region 领取在线奖励
        public bool SendGetOnlineAward()
        {
            // Returns false without a socket. Otherwise it sends an empty payload and returns the
            // _sendMsg result.
            if (MyGFSocket == null)
                return false;
            var strstate = "c32";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 通知后台功能
        public void SendGetPayInfo(int goodsType, int goodsId, int channelId, int payTypeId, string strExt = "")
        {
            // Returns nothing and has no null check, so a started connection is required and send
            // failures are not reported.
            string strstate = "c35";
            object[] objdatas;

            // strExt is appended as a fifth element only when it is non-empty. SendGetPayInfo(1,
            // 2, 3, 4) sends four elements, while SendGetPayInfo(1, 2, 3, 4, "x") sends five.
            if (string.IsNullOrEmpty(strExt))
            {
                objdatas = new object[] {goodsType, goodsId, channelId, payTypeId};
            }
            else
            {
                objdatas = new object[] { goodsType, goodsId, channelId, payTypeId, strExt };
            }       

            MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 魅力值与兑换
        public bool SendQueryCharmValue()
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c36";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendExchangeCharmValue(long num, string jjhuserpwd)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c37";
            // The password goes through the same digest step as the bank methods before it is
            // paired with the long amount.
            jjhuserpwd = DigestTools.GetMD5(jjhuserpwd);
            object[] objdatas = { num, jjhuserpwd };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendIosPayInfo(CIosPayInfo iospayinfos, byte isLogin = 0)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c38";
            // isLogin defaults to 0 and is always sent as the second element, even when the caller
            // omits it.
            object[] objdatas = { iospayinfos, isLogin };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQueryExchangCenterData(emExchangeType emType)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c39";
            // The enum is narrowed to byte, so the payload carries a one-byte value rather than
            // the enum itself.
            object[] objdatas = { (byte)emType };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendExchangGood(emExchangeType emType, int iGoodID, string strParam1 = "", string strParam2 = "")
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c40";
            // The comparison is against string.Empty only. A null strParam2 therefore also goes to
            // DigestTools.GetMD5, and only the exact empty string skips the digest.
            if (strParam2 != string.Empty)
            {
                strParam2 = DigestTools.GetMD5(strParam2);
            }
            object[] objdatas = null;
            // The real type sends four elements, including the digested strParam2, and the virtual
            // type sends only type and id. Any other enum value leaves objdatas null, and that
            // null is what gets passed to _sendMsg.
            if (emType == emExchangeType.em_TYPE_REAL)
            {
                objdatas = new object[] { (byte)emType, iGoodID, strParam1, strParam2 };
            }
            else if (emType == emExchangeType.em_TYPE_VIRTUAL)
            {
                objdatas = new object[] { (byte)emType, iGoodID };
            }
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 排行与数据查询
        public bool SendGetRankInfo(int type)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c41";
            // A single int selects the ranking; nothing else accompanies it.
            object[] objdatas = { type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendQueryDataNum(int iDataType)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c42";
            object[] objdatas = { iDataType };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendGetTurntableID(string type)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c43";
            // The type is a string here, unlike the int selectors used by the neighbouring query
            // senders.
            object[] objdatas = { type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendGetSMS(string strPhone, int type)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c52";
            // The phone string goes out unchanged, with type as the second element.
            object[] objdatas = { strPhone, type };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendGetBombCoin(int itemId, string strExt = "")
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c50";
            // strExt is always sent as a second element, even when empty. This differs from
            // SendGetPayInfo and SendShopTestMaxBuy, which drop it when empty.
            object[] objdatas = { itemId, strExt };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 邮件功能
        public bool sendQueryMailData()
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c44";
            // Sends an empty payload under tag c44.
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendReaderMail(int iMailID)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c45";
            // The mail id is the only element; sendDelMail uses the same shape under tag c46.
            object[] objdatas = { iMailID };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendDelMail(int iMailID)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c46";
            object[] objdatas = { iMailID };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendGetAttachment(int iMailID, int iGetType)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c47";
            // Mail id first, iGetType second.
            object[] objdatas = { iMailID, iGetType };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendFreeGive(int iOhterMailID, int[] iItemID, int[] iNum, string smsCode = null)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c48";
            // smsCode is always the fourth element, so when the caller leaves it out, null travels
            // in that slot. The two arrays are expected to be paired by index but are not checked
            // for equal length.
            object[] objdatas = { iOhterMailID, iItemID, iNum, smsCode };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool sendSellItem(int iItemID, int iNum)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c49";
            // Item id and count are sent as two separate ints.
            object[] objdatas = { iItemID, iNum };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQueryUserInfoByMailID(int iMailID)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c51";
            object[] objdatas = { iMailID };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 游戏商城功能
        public bool SendShopTestMaxBuy(int iShopID, int iShopVer, int iGoodID, int iChanneID, string strExt = "")
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c53";
            object[] objdatas;

            // Four elements when strExt is null or empty, five otherwise, following the same rule
            // as SendGetPayInfo.
            if (string.IsNullOrEmpty(strExt))
            {
                objdatas = new object[] { iShopID, iShopVer, iGoodID, iChanneID };
            }
            else
            {
                objdatas = new object[] { iShopID, iShopVer, iGoodID, iChanneID, strExt };
            }        
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQueryShopLayout()
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c54";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendQueryGoodData(int iShopID, int iShopVer, int iTagID, int iForce)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c55";
            // All four ints are sent in parameter order; iForce is the last element.
            object[] objdatas = { iShopID, iShopVer, iTagID, iForce };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 新手引导
        //State Json格式 {"Guide":[1001003,1001006]} //"" 空服务器会整体reset
        public bool SendGuideState(string state)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c56";
            // The state string is forwarded verbatim; this method does not build or check the
            // JSON.
            object[] objdatas = { state };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 兑换码
        public bool SendRedeemCode(string strCode,string password)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c58";
            // The password string is sent unchanged, unlike the account and bank passwords that
            // are digested.
            object[] objdatas = { strCode, password };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 高倍场功能
        // state: 0-关闭1-开启 ps: 定时器都会关闭
        public bool SendUseDouble(int state)
        {
            // Single-element form of tag c59. The overload below sends level as a second element
            // under the same tag, and the argument count picks which shape goes out.
            if (MyGFSocket == null)
                return false;
            string strstate = "c59";
            object[] objdatas = { state };
            return MyGFSocket._sendMsg(strstate, objdatas);            
        }
        public bool SendUseDouble(int state,int level)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c59";
            // Two-element form of c59: state first, level second.
            object[] objdatas = { state, level };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        public bool SendUnlockDouble()
        {
            // Empty-payload form of tag c60; the overload below sends state and level under the
            // same tag.
            if (MyGFSocket == null)
                return false;
            string strstate = "c60";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        public bool SendUnlockDouble(int state,int level)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c60";
            object[] objdatas = {state,level};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        // {1:就绪 2：开启中 }
        public bool SendDoubleState()
        {
            // Sends an empty payload; the state value comes back through the receive path rather
            // than through this return value.
            if (MyGFSocket == null)
                return false;
            string strstate = "c61";
            object[] objdatas = { };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 手机绑定
        public bool SendBindMobile(string strPhone)
        {
            // Despite sharing a name, this overload uses tag c69 with one element, while the
            // two-argument overload uses c70. The argument count decides which tag goes out.
            if (MyGFSocket == null)
                return false;
            string strstate = "c69";
            object[] objdatas = { strPhone };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendBindMobile(string mobile, string code)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c70";
            object[] objdatas = { mobile,code };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

      public bool SendIsChecked(int mailID,int[] iItemID, int[] iNum)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c71";
            // The payload order differs from the parameter order: the item array is first, the
            // count array second and mailID last.
            object[] objdatas = { iItemID, iNum,mailID};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 邮箱系统
        public bool sendFreeGiveForCheck( int[] iItemID, int[] iNum)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c72";
            // Same paired-array layout as sendFreeGive, but without a mail id or SMS code, under
            // tag c72.
            object[] objdatas = {iItemID, iNum};
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 个性签名
        public bool SendGetSignInfo(string playerId)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c73";
            // The player id is sent as a string, not as the int ids used by the friend-action
            // senders.
            object[] objdatas = { playerId };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }

        public bool SendAlterSign(string signInfo)
        {
            if (MyGFSocket == null)
                return false;
            string strstate = "c74";
            object[] objdatas = { signInfo };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion
        #region 七日签到
        public void SendSevenDayStatus()
        {
            var strstate = "c75";
            // Like the other seven-day senders, this sends through the MYGFSOCKET property with no
            // null check and discards the result; the payload is a new empty array.
            MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        public void SendSevenDayDoClaim()
        {
            var strstate = "c76";
            MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        public void SendSevenDayDoFindLost(int index)
        {
            var strstate = "c77";
            // The index is the only element under tag c77.
            object[] objdatas = {  index  };
            MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        #endregion


        #region 三大特殊技能

        public void SendSpecialWeapon(float angle)
        {
            var strstate = "c93";
            // The angle is boxed as a float, the only float payload in this class.
            object[] objdatas = { angle};
            MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        
        /// <summary>
        /// 发送专属武器击中鱼
        /// </summary>
        /// <param name="last">参数描述 last 暂时不用（专属武器方式_0:以炸弹的方式:1: 以激光粉碎的方式 :2 就像激光穿透的方式）​</param>
        /// <param name="iDeadFishID">被击中的鱼id</param>
        public bool SendSpecialFishDead(int last, int[] iDeadFishID)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c94";
            // last comes first and the id array second. The whole array travels as one element
            // rather than being spread.
            object[] objdatas = { last,iDeadFishID};
            return MyGFSocket._sendMsg(strstate, objdatas); 
        }

        /// <summary>
        /// 激光轰炸， 发结束消息， 血清激光武器
        /// </summary>
        public bool SendSpecialLast(int[] iDeadFishID)
        {
            if (MyGFSocket == null)
            {
                return false;
            }
            var strstate = "c95";
            // The id array is the single element of the payload.
            object[] objdatas = { iDeadFishID };
            return MyGFSocket._sendMsg(strstate, objdatas);
        }
        #endregion


        #region 一键登陆
        public bool SendOneKeyLogin(string token,string openid)
        {
            // These overloads use different tags: two strings go out under c86, while the
            // one-string overload uses c87. Neither checks for a null socket, but both return the
            // _sendMsg result.
            var strstate = "c86";
            object[] objdatas = { token , openid };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }
        public bool SendOneKeyLogin(string key)
        {
            var strstate = "c87";
            object[] objdatas = { key };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }
        #endregion
        
        #region funWork
        #region 在服务器断掉的时候申请重新上线
        public bool SendGoBroke()
        {
            // Empty payload under tag c88; it requires a started connection because MYGFSOCKET is
            // used unguarded.
            var strstate = "c88";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        //vivo adid渠道
        public bool SendVoviChannel(int type, string channel)
        {
            // Type first, channel second. SendOAIDMemory uses this same tag with the type fixed at
            // 4.
            var strstate = "c89";
            object[] objdatas = { type, channel };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }


        public bool SendNeedRealNameMessage(int type)
        {
            // Produces the same message as SendReamNameQuenry but returns the send result.
            var strstate = "c90";
            object[] objdatas = { type };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }
        #endregion

        //需要绑定手机
        public bool SendRealNameCode(string mobileCode)
        {
            var strstate = "c91";
            object[] objdatas = { mobileCode };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //需要实名认证
        public bool SendRealNameInfo(string realname, string idNo, string mobile, string vodCode)
        {
            // All four strings are sent verbatim, in parameter order.
            var strstate = "c92";
            object[] objdatas = { realname,  idNo,  mobile, vodCode };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //查询好友
        public bool SendFriendQuery(string jjhid)
        {
            // Friend lookup takes a string id, while the agree, refuse and delete senders take int
            // ids.
            var strstate = "c96";
            object[] objdatas = { jjhid };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //好友列表
        public bool SendFriendList()
        {
            var strstate = "c97";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        //申请列表
        public bool SendFriendRequstList()
        {
            var strstate = "c98";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        //请求添加好友
        public bool SendFriendRequst(string id)
        {
            var strstate = "c99";
            object[] objdatas = { id };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //同意添加好友
        public bool SendFriendAgree(int id)
        {
            // The single int id is the whole payload; SendFriendRefuse and SendFriendDelete use
            // the same shape under c101 and c102.
            var strstate = "c100";
            object[] objdatas = { id };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //拒绝添加好友
        public bool SendFriendRefuse(int id)
        {
            var strstate ="c101";
            object[] objdatas = { id };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //删除好友
        public bool SendFriendDelete(int id)
        {
            var strstate = "c102";
            object[] objdatas = { id };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        //全部同意请求添加
        public bool SendFriendAgreeAll()
        {
            // The bulk agree and refuse calls carry no ids, only their tags c103 and c104.
            var strstate = "c103";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        //全部拒绝请求添加
        public bool SendFriendRefuseAll()
        {
            var strstate = "c104";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        //推荐好友列表
        public bool SendFriendRecommendList()
        {
            var strstate = "c105";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }
        #endregion

        #region 请求小红点
        //请求小红点
        public bool SendGetRedPoint()
        {
            // Sends an empty payload under c107; results arrive through the receive path.
            var strstate = "c107";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }
        #endregion

        #region 射幻灭光炮
        //告知激光子弹结束剩余战力
        public bool SendLiZiWeaponEnd()
        {
            // Sends an empty payload under c112.
            var strstate = "c112";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }
        #endregion

        #region 合并服boss
        public bool SendGetBossList()
        {
            // The boss senders use MYGFSOCKET without a null check but return _sendMsg's result.
            // Their tags run from c250 to c256, then c260 to c263 and c266.
            var strstate = "c250";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }
        public bool SendCreateBossPanel()
        {
            var strstate = "c251";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }
        public bool SendCreateBossRoom(int bossID,string bossName,int times,int skill)
        {
            var strstate = "c252";
            // Element order is id, name, times, skill, matching the parameters.
            object[] objdatas = { bossID, bossName, times, skill };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        public bool SendGetIntoBossRoomInfoArray(int roomId)
        {
            var strstate = "c253";
            object[] objdatas = { roomId };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        public bool SendGetBossInfoArray()
        {
            var strstate = "c254";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        public bool SendGetBossAward(int roomId)
        {
            // The room id is the only element; SendUndoBoss and SendIntoBossRoom use the same
            // shape under their own tags.
            var strstate = "c255";
            object[] objdatas = { roomId };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }
        public bool SendUndoBoss(int roomId)
        {
            var strstate = "c256";
            object[] objdatas = { roomId };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        public bool SendIntoBossRoom(int roomId)
        {
            var strstate = "c260";
            object[] objdatas = { roomId };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }
        public bool SendBossCreateBullet(int weaponValue, CBall[] paodans)
        {
            var strstate = "c261";
            // Bullet layout resembles SendShootFish but uses tag c261 and carries no lockfish
            // element.
            object[] objdatas = { weaponValue, paodans };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        public bool SendBulletHitBoss(int bulletId)
        {
            var strstate = "c262";
            // Only the bullet id is sent for a hit.
            object[] objdatas = { bulletId };
            return MYGFSOCKET._sendMsg(strstate, objdatas);
        }

        public bool SendUseBossItem()
        {
            var strstate = "c263";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        public bool SendExitBossRoom()
        {
            var strstate = "c266";
            return MYGFSOCKET._sendMsg(strstate, new object[0]);
        }

        #endregion
        /// <summary>
        /// 开启宝箱抽奖
        /// type 宝箱类型，
        /// 1代表新手宝箱，2代表普通宝箱，3代表银色宝箱
        /// 4代表金色宝箱，5代表钻石宝箱，6代表铬金宝箱
        /// 包涵看整容等渠道购买的类型与正常购买渠道相同
        /// </summary>
        public void PirateTreasureLottery(int type)
        {
            // Uses the field directly with no null check and drops the send result, so a started
            // connection is required.
            object[] objdatas = { type };
            MyGFSocket._sendMsg("c78", objdatas);
        }

    }
}
