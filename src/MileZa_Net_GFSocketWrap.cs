/*
 * Exposes the GFSocket networking class to Lua through the ToLua binding library. Register must
 * run against a LuaState before Lua can use any of these names. It opens a class table, maps each
 * Lua-visible name to one of the static callbacks below, and closes the table. Each callback reads
 * its arguments from the Lua stack, converts them, and calls the matching GFSocket member;
 * instance members take the receiver at index 1 from colon syntax. It then pushes any result and
 * returns the number of values pushed. Many message handlers take either the receiver alone, which
 * forwards null, or the receiver plus a Lua table converted to object[]; every callback turns a C#
 * exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no fields of its own, so nothing carries over between calls here; each callback reads
/// every input fresh from the Lua stack and any lasting state lives in GFSocket itself.
/// </summary>
public class MileZa_Net_GFSocketWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they add
	/// entries to the class table that BeginClass opens for GFSocket, with System.Object recorded
	/// as its base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MileZa.Net.GFSocket), typeof(System.Object));
		// Lua names match the C# member names one for one, except New and __tostring further down,
		// so Lua code reaches these as obj:SetInBackstage(true) with colon syntax supplying the
		// receiver at stack index 1.
		L.RegFunction("SetInBackstage", SetInBackstage);
		L.RegFunction("SetNetStat", SetNetStat);
		L.RegFunction("GetSocketStartFlag", GetSocketStartFlag);
		// Encrypt is a static GFSocket member, so Lua calls it with a dot and no receiver; its
		// callback counts only the two string arguments.
		L.RegFunction("Encrypt", Encrypt);
		L.RegFunction("CallBackMethod", CallBackMethod);
		L.RegFunction("SocketConnect", SocketConnect);
		L.RegFunction("SocketClose", SocketClose);
		L.RegFunction("isCanSend", isCanSend);
		// _sendMsg keeps its leading underscore in Lua; its callback picks between two C#
		// overloads by the Lua type of the third stack value.
		L.RegFunction("_sendMsg", _sendMsg);
		L.RegFunction("onDoubleCoinCountDown", onDoubleCoinCountDown);
		L.RegFunction("onBankStateChanged", onBankStateChanged);
		L.RegFunction("onGetSignInfo", onGetSignInfo);
		L.RegFunction("onSendAlterSignInfo", onSendAlterSignInfo);
		L.RegFunction("onSendGoodsRetResult", onSendGoodsRetResult);
		L.RegFunction("onSendSMsUseCode", onSendSMsUseCode);
		L.RegFunction("onSendSMsResult", onSendSMsResult);
		L.RegFunction("onGetSmsCode", onGetSmsCode);
		L.RegFunction("onSendGoods", onSendGoods);
		L.RegFunction("DoDebugInfo", DoDebugInfo);
		// DoConnect is bound once but accepts an optional string; its callback fills in
		// string.Empty when Lua leaves it out.
		L.RegFunction("DoConnect", DoConnect);
		// DoHeart is bound once for three call shapes: no payload, a string, or a table, chosen in
		// its callback by count and type.
		L.RegFunction("DoHeart", DoHeart);
		L.RegFunction("DoLogin", DoLogin);
		L.RegFunction("DoInDeskOwn", DoInDeskOwn);
		L.RegFunction("DoInDeskOther", DoInDeskOther);
		L.RegFunction("DoFaPaoOwn", DoFaPaoOwn);
		L.RegFunction("DoFaPaoOther", DoFaPaoOther);
		L.RegFunction("SynFishDeadOwn", SynFishDeadOwn);
		L.RegFunction("DoFishDeadOther", DoFishDeadOther);
		L.RegFunction("SynFishDeadOther", SynFishDeadOther);
		L.RegFunction("DoQuit", DoQuit);
		L.RegFunction("DoNewFish", DoNewFish);
		L.RegFunction("SynCreateNewFish", SynCreateNewFish);
		L.RegFunction("DoUserDataOwn", DoUserDataOwn);
		L.RegFunction("DoUserDataOther", DoUserDataOther);
		L.RegFunction("DoPaydaoju", DoPaydaoju);
		L.RegFunction("DoChatinfo", DoChatinfo);
		L.RegFunction("DoForbiChat", DoForbiChat);
		L.RegFunction("DoCancelForbitChat", DoCancelForbitChat);
		L.RegFunction("DoGetAward", DoGetAward);
		L.RegFunction("DoGetAwardOK", DoGetAwardOK);
		L.RegFunction("DoAchievement", DoAchievement);
		L.RegFunction("DoPayCommodity", DoPayCommodity);
		L.RegFunction("DoWeaponforce", DoWeaponforce);
		L.RegFunction("DoException", DoException);
		L.RegFunction("DoSwitchWeaponOwn", DoSwitchWeaponOwn);
		L.RegFunction("DoSwitchWeaponOther", DoSwitchWeaponOther);
		L.RegFunction("Dologingonggao", Dologingonggao);
		L.RegFunction("Doweihugonggao", Doweihugonggao);
		L.RegFunction("Dotempgonggao", Dotempgonggao);
		L.RegFunction("DoLockFish", DoLockFish);
		L.RegFunction("DoDongjie", DoDongjie);
		L.RegFunction("DoAwardGoodInfo", DoAwardGoodInfo);
		L.RegFunction("DoManagerOnlineUsernum", DoManagerOnlineUsernum);
		L.RegFunction("DoModifyImageindex", DoModifyImageindex);
		L.RegFunction("DoModifyPersonalInfo", DoModifyPersonalInfo);
		L.RegFunction("DoQueryGold", DoQueryGold);
		L.RegFunction("DoFetchGold", DoFetchGold);
		L.RegFunction("DoDepositGold", DoDepositGold);
		L.RegFunction("DoBindNORDETIA", DoBindNORDETIA);
		L.RegFunction("DoAutoLoginFaild", DoAutoLoginFaild);
		L.RegFunction("DoPlatGoods", DoPlatGoods);
		L.RegFunction("DoPaymoneyOK", DoPaymoneyOK);
		L.RegFunction("DoGetServerIP", DoGetServerIP);
		L.RegFunction("DoOnlineAward", DoOnlineAward);
		L.RegFunction("DoDealCpOrderid", DoDealCpOrderid);
		L.RegFunction("DoPayInfo", DoPayInfo);
		L.RegFunction("DoQueryCharmValue", DoQueryCharmValue);
		L.RegFunction("DoExchangeCharmValue", DoExchangeCharmValue);
		L.RegFunction("DoIosPayInfoRtn", DoIosPayInfoRtn);
		L.RegFunction("OnSynExchangeData", OnSynExchangeData);
		L.RegFunction("OnSynPearlExchangeCallback", OnSynPearlExchangeCallback);
		L.RegFunction("OnGetRankInfo", OnGetRankInfo);
		L.RegFunction("OnGetGuideState", OnGetGuideState);
		L.RegFunction("OnSetBankPwd", OnSetBankPwd);
		L.RegFunction("OnGetAllTurntableItems", OnGetAllTurntableItems);
		L.RegFunction("OnGetSelectItem", OnGetSelectItem);
		L.RegFunction("OnSynVerInfo", OnSynVerInfo);
		L.RegFunction("OnSynGetSMS", OnSynGetSMS);
		L.RegFunction("DoBombGetCoin", DoBombGetCoin);
		L.RegFunction("DoBombOther", DoBombOther);
		L.RegFunction("SynMailData", SynMailData);
		L.RegFunction("SynGetMailAttachment", SynGetMailAttachment);
		L.RegFunction("SynItemFreeGive", SynItemFreeGive);
		L.RegFunction("SynGetBankState", SynGetBankState);
		L.RegFunction("SynSellItem", SynSellItem);
		L.RegFunction("SynUserInfoByMailID", SynUserInfoByMailID);
		L.RegFunction("SynAddOrDelItem", SynAddOrDelItem);
		L.RegFunction("SynAddOrDelItemOther", SynAddOrDelItemOther);
		L.RegFunction("SynShopTestMaxBuy", SynShopTestMaxBuy);
		L.RegFunction("SynShopLayout", SynShopLayout);
		L.RegFunction("SynShopGoodsData", SynShopGoodsData);
		L.RegFunction("SynCreateFish", SynCreateFish);
		L.RegFunction("SynRedeemCode", SynRedeemCode);
		L.RegFunction("OnUseDoubleWeapoinModle", OnUseDoubleWeapoinModle);
		L.RegFunction("OnUseDoubleOwn", OnUseDoubleOwn);
		L.RegFunction("OnUseDoubleOwnModel", OnUseDoubleOwnModel);
		L.RegFunction("OnUseDoubleOther", OnUseDoubleOther);
		L.RegFunction("OnUseDoubleOtherModel", OnUseDoubleOtherModel);
		L.RegFunction("OnUnlockDouble", OnUnlockDouble);
		L.RegFunction("OnUseDoubleTips", OnUseDoubleTips);
		L.RegFunction("DoVip", DoVip);
		// New maps to the constructor callback, so Lua builds an instance with GFSocket.New(...)
		// and exactly five arguments.
		L.RegFunction("New", _CreateMileZa_Net_GFSocket);
		// Routes Lua's tostring(obj) through ToLua.op_ToString, so printing an instance from Lua
		// goes through the C# object's string conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// ISCONNECT_CENTER is a static field, so reading or assigning it from Lua touches one
		// value shared by all GFSocket instances and by C# code.
		L.RegVar("ISCONNECT_CENTER", get_ISCONNECT_CENTER, set_ISCONNECT_CENTER);
		// MySocket is bound with both a getter and a setter, letting Lua read or replace the
		// System.Net.Sockets.Socket held by one instance.
		L.RegVar("MySocket", get_MySocket, set_MySocket);
		// Passing null as the setter leaves SocketNetMgr read-only from Lua; only the getter is
		// wired.
		L.RegVar("SocketNetMgr", get_SocketNetMgr, null);
		// Closes the table opened by BeginClass; keep every registration above this call.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallbackAttribute lets this static method be handed to native Lua as a
	/// LuaCSFunction pointer under ahead-of-time compilation; every callback in this class carries
	/// it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateMileZa_Net_GFSocket(IntPtr L)
	{
		// The whole body sits in try so that any C# exception, including a failed ToLua argument
		// check, becomes a Lua error through toluaL_exception instead of unwinding into native Lua
		// frames.
		try
		{
			// New is called as GFSocket.New(...) with a dot, not colon syntax, so the stack holds
			// only the constructor arguments and lua_gettop gives their count.
			int count = LuaDLL.lua_gettop(L);

			// Only an exact count of five is accepted; GFSocket.New(a, b, c, d) gives count 4 and
			// goes to the error branch without building anything.
			if (count == 5)
			{
				// Index 1 must hold a NetMgr and index 2 a MessageControl; CheckObject raises a
				// Lua error when either slot holds another type.
				MileZa.Net.NetMgr arg0 = (MileZa.Net.NetMgr)ToLua.CheckObject<MileZa.Net.NetMgr>(L, 1);
				MessageControlSpace.MessageControl arg1 = (MessageControlSpace.MessageControl)ToLua.CheckObject<MessageControlSpace.MessageControl>(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				// luaL_checknumber returns a double and the cast truncates toward zero, so a Lua
				// value of 7.9 arrives as 7 and -1.5 as -1.
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				MileZa.Net.GFSocket obj = new MileZa.Net.GFSocket(arg0, arg1, arg2, arg3, arg4);
				// PushObject places the new instance on the Lua stack as a userdata, and returning
				// 1 tells Lua that one result was pushed.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count raises a Lua error naming the constructor, so Lua code sees a
				// readable message rather than a crash.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MileZa.Net.GFSocket.New");
			}
		}
		catch (Exception e)
		{
			// Converts the caught exception into a Lua error carrying its message; the same catch
			// shape closes every callback below.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInBackstage(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the receiver and the flag;
			// obj:SetInBackstage(true, 1) gives count 3 and is rejected before GFSocket is
			// touched.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// Reads a Lua boolean from index 2; a value of another type raises a Lua error instead
			// of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetInBackstage(arg0);
			// Returns 0 because nothing was pushed, so the Lua call produces no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNetStat(IntPtr L)
	{
		try
		{
			// Requires the receiver plus one number; obj:SetNetStat() gives count 1 and fails
			// here.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// The double from Lua is truncated, so passing 2.6 reaches SetNetStat as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetNetStat(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSocketStartFlag(IntPtr L)
	{
		try
		{
			// Only the receiver is expected; any extra Lua argument makes CheckArgsCount raise.
			ToLua.CheckArgsCount(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			bool o = obj.GetSocketStartFlag();
			// The bool is pushed as a Lua boolean and 1 is returned so Lua receives it as the
			// single result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Encrypt(IntPtr L)
	{
		try
		{
			// Both stack slots are data because Encrypt is static; obj:Encrypt(a, b) with a colon
			// would put three values on the stack and fail this count check.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The two strings are passed in stack order, index 1 first, and the returned string is
			// pushed as Lua's only result.
			string o = MileZa.Net.GFSocket.Encrypt(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallBackMethod(IntPtr L)
	{
		try
		{
			// Needs the receiver and one IAsyncResult; no other call shape is accepted.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// Index 2 must be a userdata wrapping a System.IAsyncResult; a value of another type
			// fails CheckObject with a Lua error.
			System.IAsyncResult arg0 = (System.IAsyncResult)ToLua.CheckObject<System.IAsyncResult>(L, 2);
			obj.CallBackMethod(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SocketConnect(IntPtr L)
	{
		try
		{
			// Takes nothing besides the receiver, so any connection details must already be held
			// by the instance or by GFSocket's static state.
			ToLua.CheckArgsCount(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			obj.SocketConnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SocketClose(IntPtr L)
	{
		try
		{
			// Only the receiver is read; calling obj:SocketClose(x) with an extra value raises
			// instead of ignoring it.
			ToLua.CheckArgsCount(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			obj.SocketClose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int isCanSend(IntPtr L)
	{
		try
		{
			// Needs the receiver and one string; the string is handed to isCanSend unchanged.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.isCanSend(arg0);
			// The C# bool comes back to Lua as a boolean, the single value this callback returns.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _sendMsg(IntPtr L)
	{
		try
		{
			// Overloads are chosen by count and then by the Lua type at index 3, so the count is
			// read directly rather than enforced with CheckArgsCount.
			int count = LuaDLL.lua_gettop(L);

			// The object[] test runs first, so a value that passes both type checks reaches the
			// array overload; reordering these branches would change which C# overload some Lua
			// calls hit.
			if (count == 3 && TypeChecker.CheckTypes<object[]>(L, 3))
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToObjectArray is used without a further check because CheckTypes has already
				// confirmed the type at index 3.
				object[] arg1 = ToLua.ToObjectArray(L, 3);
				bool o = obj._sendMsg(arg0, arg1);
				// Both overloads return bool, pushed as the single Lua result.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToString reads index 3 only after CheckTypes<string> has matched it.
				string arg1 = ToLua.ToString(L, 3);
				bool o = obj._sendMsg(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any count other than 3, or a third value of neither kind, raises;
				// obj:_sendMsg("x") gives count 2 and ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket._sendMsg");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onDoubleCoinCountDown(IntPtr L)
	{
		try
		{
			// Unlike the handlers further down, this one has no null form: exactly the receiver
			// and one table are required.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// CheckObjectArray converts the Lua table at index 2 into object[] and raises a Lua
			// error for a value it cannot read as an array.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onDoubleCoinCountDown(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onBankStateChanged(IntPtr L)
	{
		try
		{
			// Fixed two-value shape; obj:onBankStateChanged() gives count 1 and raises before
			// GFSocket runs.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// The table at index 2 becomes the object[] handed to onBankStateChanged.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onBankStateChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onGetSignInfo(IntPtr L)
	{
		try
		{
			// The receiver and one table are both mandatory here; there is no short form that
			// forwards null.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onGetSignInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onSendAlterSignInfo(IntPtr L)
	{
		try
		{
			// Same fixed two-value check as the neighbouring on-handlers; an extra trailing
			// argument is an error, not ignored.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onSendAlterSignInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onSendGoodsRetResult(IntPtr L)
	{
		try
		{
			// Requires exactly the receiver and a table; the payload cannot be omitted.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onSendGoodsRetResult(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onSendSMsUseCode(IntPtr L)
	{
		try
		{
			// Count must be 2; a Lua call passing the payload elements as separate arguments
			// instead of one table fails here.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onSendSMsUseCode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onSendSMsResult(IntPtr L)
	{
		try
		{
			// The receiver at index 1 and the array at index 2 are both required.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onSendSMsResult(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onGetSmsCode(IntPtr L)
	{
		try
		{
			// Fixed shape of receiver plus table, checked before either value is converted.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onGetSmsCode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onSendGoods(IntPtr L)
	{
		try
		{
			// Two values exactly; the converted array at index 2 is handed straight to
			// onSendGoods.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.onSendGoods(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoDebugInfo(IntPtr L)
	{
		try
		{
			// Three values are needed: receiver, a number and a string, in that order.
			ToLua.CheckArgsCount(L, 3);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// The number is truncated to int, so 3.9 arrives as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// CheckString raises if index 3 is not a string, so the argument order cannot be
			// swapped.
			string arg1 = ToLua.CheckString(L, 3);
			obj.DoDebugInfo(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoConnect(IntPtr L)
	{
		try
		{
			// The count decides between a one-argument and a two-argument form, so it is read
			// rather than enforced.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				// With only the number given, the string parameter receives string.Empty, so
				// obj:DoConnect(n) and obj:DoConnect(n, "") reach GFSocket identically.
				obj.DoConnect(arg0, string.Empty);
				return 0;
			}
			else if (count == 3)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				// In the three-value form CheckString rejects a non-string third value instead of
				// falling back to the short form.
				string arg1 = ToLua.CheckString(L, 3);
				obj.DoConnect(arg0, arg1);
				return 0;
			}
			else
			{
				// Count 1, such as obj:DoConnect() with no number, or a count above 3 lands here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoConnect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoHeart(IntPtr L)
	{
		try
		{
			// Three shapes share this callback; count and then type at index 2 pick the C#
			// overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The cast picks the object[] overload; a bare null would be ambiguous between the
				// string and object[] overloads and would not compile.
				obj.DoHeart((object[])null);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				// A Lua string at index 2 selects the string overload; this test comes before the
				// array test, so it wins for any value that passes both checks.
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				obj.DoHeart(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<object[]>(L, 2))
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Reached only when index 2 is not accepted as a string but is accepted as an
				// array, such as a plain Lua table.
				object[] arg0 = ToLua.ToObjectArray(L, 2);
				obj.DoHeart(arg0);
				return 0;
			}
			else
			{
				// Count 3 or more, or a second value of neither type, raises a Lua error naming
				// DoHeart.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoHeart");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoLogin(IntPtr L)
	{
		try
		{
			// The payload is optional, so the count is read instead of enforced with
			// CheckArgsCount.
			int count = LuaDLL.lua_gettop(L);

			// obj:DoLogin() gives count 1 and forwards null, so DoLogin must handle a missing
			// payload; a bare null compiles here, unlike in DoHeart, because no competing overload
			// makes it ambiguous.
			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				obj.DoLogin(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// With count 2 the table at index 2 is converted to object[]; obj:DoLogin({a, b})
				// arrives as a two-element array.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoLogin(arg0);
				return 0;
			}
			else
			{
				// Count 3 or more, such as obj:DoLogin({}, 1), raises rather than dropping the
				// extra value.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoLogin");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoInDeskOwn(IntPtr L)
	{
		try
		{
			// Same optional-payload shape as DoLogin: the count alone decides whether null or an
			// array is forwarded.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Reached by obj:DoInDeskOwn() with no table; DoInDeskOwn receives null.
				obj.DoInDeskOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A second value must convert to object[]; a number or string here raises instead
				// of taking the null path.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoInDeskOwn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoInDeskOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoInDeskOther(IntPtr L)
	{
		try
		{
			// Optional payload; only counts 1 and 2 are valid.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No table given, so the C# method receives null rather than an empty array.
				obj.DoInDeskOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table becomes the object[] forwarded to DoInDeskOther.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoInDeskOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoInDeskOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFaPaoOwn(IntPtr L)
	{
		try
		{
			// Count 1 forwards null, count 2 forwards the converted table, any other count raises.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path: obj:DoFaPaoOwn() with nothing after the receiver.
				obj.DoFaPaoOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Index 2 is converted with CheckObjectArray, so an empty Lua table gives a
				// zero-length array, which is distinct from the null passed above.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoFaPaoOwn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoFaPaoOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFaPaoOther(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch again; the count is the only thing tested before
			// converting.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoFaPaoOther must cope with null, because this branch passes it whenever Lua
				// supplies no table.
				obj.DoFaPaoOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Converts the second stack value; a wrong type raises through CheckObjectArray.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoFaPaoOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoFaPaoOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynFishDeadOwn(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; the payload may be omitted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so SynFishDeadOwn is called with null.
				obj.SynFishDeadOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table argument arrives in C# as object[] in the table's order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynFishDeadOwn(arg0);
				return 0;
			}
			else
			{
				// obj:SynFishDeadOwn(a, b) gives count 3 and raises here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynFishDeadOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFishDeadOther(IntPtr L)
	{
		try
		{
			// Same two-form dispatch; count 0 from a dot call with no receiver also falls to the
			// error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null is forwarded when only the receiver is on the stack.
				obj.DoFishDeadOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2: the table is converted before DoFishDeadOther runs, so a conversion
				// error stops the call entirely.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoFishDeadOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoFishDeadOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynFishDeadOther(IntPtr L)
	{
		try
		{
			// The count picks between the null form and the array form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:SynFishDeadOther() reaches C# with a null payload.
				obj.SynFishDeadOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The second value must be readable as an array; anything else raises a Lua error.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynFishDeadOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynFishDeadOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoQuit(IntPtr L)
	{
		try
		{
			// Optional payload; three or more stack values are rejected below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload given, so DoQuit receives null.
				obj.DoQuit(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table at index 2 becomes the object[] passed to DoQuit.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoQuit(arg0);
				return 0;
			}
			else
			{
				// An extra argument, such as obj:DoQuit({}, true), lands here instead of being
				// ignored.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoQuit");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoNewFish(IntPtr L)
	{
		try
		{
			// Same optional-payload dispatch as the handlers above.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 1 path; DoNewFish receives null.
				obj.DoNewFish(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 path; the table is converted with CheckObjectArray before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoNewFish(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoNewFish");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynCreateNewFish(IntPtr L)
	{
		try
		{
			// The count decides whether a payload is forwarded at all.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:SynCreateNewFish() forwards null.
				obj.SynCreateNewFish(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A table at index 2 arrives as object[]; a non-table value raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynCreateNewFish(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynCreateNewFish");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoUserDataOwn(IntPtr L)
	{
		try
		{
			// Two valid shapes: receiver only, or receiver plus table.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches DoUserDataOwn when no table follows the receiver.
				obj.DoUserDataOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The converted array holds the Lua table's elements in order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoUserDataOwn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoUserDataOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoUserDataOther(IntPtr L)
	{
		try
		{
			// Optional payload; the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver-only call, so null is forwarded.
				obj.DoUserDataOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Index 2 must convert to object[] or the call raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoUserDataOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoUserDataOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoPaydaoju(IntPtr L)
	{
		try
		{
			// Count 1 or 2 are accepted; anything else raises a Lua error naming DoPaydaoju.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for a call with no table.
				obj.DoPaydaoju(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; the table's elements become the object[] handed over.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoPaydaoju(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoPaydaoju");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoChatinfo(IntPtr L)
	{
		try
		{
			// Same dispatch as the handlers above: the count alone selects null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoChatinfo() forwards null.
				obj.DoChatinfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A second value that is not array-like makes CheckObjectArray raise before
				// DoChatinfo runs.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoChatinfo(arg0);
				return 0;
			}
			else
			{
				// Counts above 2 are rejected here rather than truncated.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoChatinfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoForbiChat(IntPtr L)
	{
		try
		{
			// Optional-payload shape; only the count is tested before converting.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No table, so DoForbiChat receives null.
				obj.DoForbiChat(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 is converted and forwarded.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoForbiChat(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoForbiChat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoCancelForbitChat(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; the payload may be left out.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only: DoCancelForbitChat gets null.
				obj.DoCancelForbitChat(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2: the Lua table becomes object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoCancelForbitChat(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoCancelForbitChat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoGetAward(IntPtr L)
	{
		try
		{
			// The count picks the null form or the array form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoGetAward() reaches C# with null.
				obj.DoGetAward(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The second stack value is converted; an empty table gives an empty array, not
				// null.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoGetAward(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoGetAward");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoGetAwardOK(IntPtr L)
	{
		try
		{
			// Same two-form dispatch as DoGetAward.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null is forwarded when nothing follows the receiver.
				obj.DoGetAwardOK(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array form; a wrong type at index 2 raises a Lua error.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoGetAwardOK(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoGetAwardOK");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoAchievement(IntPtr L)
	{
		try
		{
			// Optional payload; counts other than 1 and 2 raise.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoAchievement receives null on the receiver-only call.
				obj.DoAchievement(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 arrives in C# as object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoAchievement(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoAchievement");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoPayCommodity(IntPtr L)
	{
		try
		{
			// The count is checked by hand because two shapes are allowed.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for obj:DoPayCommodity().
				obj.DoPayCommodity(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; CheckObjectArray rejects a non-array second value.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoPayCommodity(arg0);
				return 0;
			}
			else
			{
				// obj:DoPayCommodity({}, {}) gives count 3 and ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoPayCommodity");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoWeaponforce(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload, so DoWeaponforce receives null.
				obj.DoWeaponforce(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table is converted before the call, in element order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoWeaponforce(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoWeaponforce");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoException(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver-only call forwards null to DoException.
				obj.DoException(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2 to object[]; conversion failure raises and skips the
				// call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoException(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoException");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoSwitchWeaponOwn(IntPtr L)
	{
		try
		{
			// The count selects between the null and array forms.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoSwitchWeaponOwn() passes null.
				obj.DoSwitchWeaponOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The second value must be an array-like table.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoSwitchWeaponOwn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoSwitchWeaponOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoSwitchWeaponOther(IntPtr L)
	{
		try
		{
			// Same dispatch as DoSwitchWeaponOwn.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches DoSwitchWeaponOther when no table is given.
				obj.DoSwitchWeaponOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table is converted and forwarded as object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoSwitchWeaponOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoSwitchWeaponOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dologingonggao(IntPtr L)
	{
		try
		{
			// Optional payload; only the stack count is tested first.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so Dologingonggao gets null.
				obj.Dologingonggao(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A table at index 2 becomes the forwarded array.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.Dologingonggao(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.Dologingonggao");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Doweihugonggao(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are the valid shapes.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for Doweihugonggao.
				obj.Doweihugonggao(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; a non-table second value raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.Doweihugonggao(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.Doweihugonggao");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dotempgonggao(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Dotempgonggao receives null when Lua passes no table.
				obj.Dotempgonggao(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The converted array keeps the Lua table's order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.Dotempgonggao(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.Dotempgonggao");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoLockFish(IntPtr L)
	{
		try
		{
			// The count decides whether any payload is forwarded.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoLockFish() forwards null.
				obj.DoLockFish(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2: index 2 is converted to object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoLockFish(arg0);
				return 0;
			}
			else
			{
				// Three or more values raise instead of dropping extras.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoLockFish");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoDongjie(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch again.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoDongjie gets null on the receiver-only call.
				obj.DoDongjie(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes the object[] argument.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoDongjie(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoDongjie");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoAwardGoodInfo(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; other counts raise.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null is forwarded when no payload follows.
				obj.DoAwardGoodInfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table is converted; a wrong type raises before DoAwardGoodInfo runs.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoAwardGoodInfo(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoAwardGoodInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoManagerOnlineUsernum(IntPtr L)
	{
		try
		{
			// Same optional-payload shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so DoManagerOnlineUsernum gets null.
				obj.DoManagerOnlineUsernum(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array form; the table's elements arrive in order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoManagerOnlineUsernum(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoManagerOnlineUsernum");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoModifyImageindex(IntPtr L)
	{
		try
		{
			// The count picks null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoModifyImageindex() forwards null.
				obj.DoModifyImageindex(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A second value that is not array-like raises here.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoModifyImageindex(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoModifyImageindex");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoModifyPersonalInfo(IntPtr L)
	{
		try
		{
			// Optional payload; counts above 2 are rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for DoModifyPersonalInfo.
				obj.DoModifyPersonalInfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes the forwarded object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoModifyPersonalInfo(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoModifyPersonalInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoQueryGold(IntPtr L)
	{
		try
		{
			// Two shapes are accepted, so the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload: DoQueryGold receives null.
				obj.DoQueryGold(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table is converted to object[] before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoQueryGold(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoQueryGold");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoFetchGold(IntPtr L)
	{
		try
		{
			// Same dispatch as DoQueryGold.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver-only call forwards null to DoFetchGold.
				obj.DoFetchGold(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2; a non-array value raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoFetchGold(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoFetchGold");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoDepositGold(IntPtr L)
	{
		try
		{
			// Optional payload; counts 1 and 2 only.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoDepositGold receives null when no table is passed.
				obj.DoDepositGold(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table arrives as object[] in its element order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoDepositGold(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoDepositGold");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Optional payload. DoBindNORDETIA receives null or the array from argument 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoBindNORDETIA(IntPtr L)
	{
		try
		{
			// A third argument makes the count 3 and raises the error below instead of being
			// ignored.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				obj.DoBindNORDETIA(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// An empty Lua table here gives a zero-length array, which is distinct from the
				// null passed on the receiver-only call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoBindNORDETIA(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoBindNORDETIA");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoAutoLoginFaild(IntPtr L)
	{
		try
		{
			// The count selects the null form or the array form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoAutoLoginFaild() forwards null.
				obj.DoAutoLoginFaild(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The second stack value must convert to object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoAutoLoginFaild(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoAutoLoginFaild");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoPlatGoods(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches DoPlatGoods on the receiver-only call.
				obj.DoPlatGoods(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array form; the table is converted before DoPlatGoods runs.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoPlatGoods(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoPlatGoods");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoPaymoneyOK(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; other counts raise a Lua error naming DoPaymoneyOK.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No table, so null is forwarded.
				obj.DoPaymoneyOK(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoPaymoneyOK(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoPaymoneyOK");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoGetServerIP(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoGetServerIP receives null when only the receiver is passed.
				obj.DoGetServerIP(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2: the table is converted; a wrong type raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoGetServerIP(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoGetServerIP");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoOnlineAward(IntPtr L)
	{
		try
		{
			// The count decides whether a payload is forwarded.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only: DoOnlineAward gets null.
				obj.DoOnlineAward(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table arrives as object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoOnlineAward(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoOnlineAward");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoDealCpOrderid(IntPtr L)
	{
		try
		{
			// Optional payload; the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for DoDealCpOrderid.
				obj.DoDealCpOrderid(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; a non-table value at index 2 raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoDealCpOrderid(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoDealCpOrderid");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoPayInfo(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:DoPayInfo() forwards null.
				obj.DoPayInfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table is converted and forwarded in element order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoPayInfo(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoPayInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoQueryCharmValue(IntPtr L)
	{
		try
		{
			// Same optional-payload shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoQueryCharmValue receives null on the receiver-only call.
				obj.DoQueryCharmValue(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2 to object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoQueryCharmValue(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoQueryCharmValue");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoExchangeCharmValue(IntPtr L)
	{
		try
		{
			// The count selects null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload: DoExchangeCharmValue gets null.
				obj.DoExchangeCharmValue(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A second value that is not array-like raises before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoExchangeCharmValue(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoExchangeCharmValue");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoIosPayInfoRtn(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null is forwarded when no table follows the receiver.
				obj.DoIosPayInfoRtn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table becomes the object[] argument to DoIosPayInfoRtn.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoIosPayInfoRtn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoIosPayInfoRtn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSynExchangeData(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; others raise.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:OnSynExchangeData() forwards null.
				obj.OnSynExchangeData(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 is converted before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnSynExchangeData(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnSynExchangeData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSynPearlExchangeCallback(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so OnSynPearlExchangeCallback gets null.
				obj.OnSynPearlExchangeCallback(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array form; a wrong type at index 2 raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnSynPearlExchangeCallback(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnSynPearlExchangeCallback");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGetRankInfo(IntPtr L)
	{
		try
		{
			// The count picks null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// OnGetRankInfo receives null when no table is given.
				obj.OnGetRankInfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table's elements arrive as object[] in order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnGetRankInfo(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnGetRankInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGetGuideState(IntPtr L)
	{
		try
		{
			// Optional payload; only counts 1 and 2 pass.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for OnGetGuideState.
				obj.OnGetGuideState(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts the table at index 2.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnGetGuideState(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnGetGuideState");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSetBankPwd(IntPtr L)
	{
		try
		{
			// Unlike its neighbours, this handler has no null form: CheckArgsCount insists on
			// exactly two values, so obj:OnSetBankPwd() raises.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// The payload table is mandatory and converted to object[] here.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.OnSetBankPwd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGetAllTurntableItems(IntPtr L)
	{
		try
		{
			// Two shapes are allowed, so the count is read by hand.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only: OnGetAllTurntableItems gets null.
				obj.OnGetAllTurntableItems(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table becomes the forwarded object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnGetAllTurntableItems(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnGetAllTurntableItems");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGetSelectItem(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches OnGetSelectItem when no table is passed.
				obj.OnGetSelectItem(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A non-array second value raises here.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnGetSelectItem(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnGetSelectItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSynVerInfo(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:OnSynVerInfo() forwards null.
				obj.OnSynVerInfo(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 arrives as object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnSynVerInfo(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnSynVerInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSynGetSMS(IntPtr L)
	{
		try
		{
			// The count selects the null or array form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload, so OnSynGetSMS receives null.
				obj.OnSynGetSMS(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2: index 2 is converted before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnSynGetSMS(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnSynGetSMS");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoBombGetCoin(IntPtr L)
	{
		try
		{
			// Same optional-payload shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// DoBombGetCoin gets null on the receiver-only call.
				obj.DoBombGetCoin(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table becomes object[] in element order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoBombGetCoin(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoBombGetCoin");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoBombOther(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 only; others raise.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for DoBombOther.
				obj.DoBombOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; a wrong type at index 2 raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoBombOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoBombOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynMailData(IntPtr L)
	{
		try
		{
			// Optional payload; the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:SynMailData() forwards null.
				obj.SynMailData(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table is converted and forwarded.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynMailData(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynMailData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynGetMailAttachment(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so SynGetMailAttachment gets null.
				obj.SynGetMailAttachment(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2 to object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynGetMailAttachment(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynGetMailAttachment");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynItemFreeGive(IntPtr L)
	{
		try
		{
			// The count decides whether a payload is forwarded.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches SynItemFreeGive when no table is given.
				obj.SynItemFreeGive(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A non-array value at index 2 raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynItemFreeGive(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynItemFreeGive");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynGetBankState(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// SynGetBankState receives null on the receiver-only call.
				obj.SynGetBankState(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table arrives as object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynGetBankState(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynGetBankState");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynSellItem(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload, so SynSellItem gets null.
				obj.SynSellItem(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 is converted before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynSellItem(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynSellItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynUserInfoByMailID(IntPtr L)
	{
		try
		{
			// The count picks null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:SynUserInfoByMailID() forwards null.
				obj.SynUserInfoByMailID(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array form; the table's elements keep their order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynUserInfoByMailID(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynUserInfoByMailID");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynAddOrDelItem(IntPtr L)
	{
		try
		{
			// Same optional-payload shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only: SynAddOrDelItem gets null.
				obj.SynAddOrDelItem(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts the table; a wrong type raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynAddOrDelItem(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynAddOrDelItem");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynAddOrDelItemOther(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid; others raise a Lua error naming SynAddOrDelItemOther.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for SynAddOrDelItemOther.
				obj.SynAddOrDelItemOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynAddOrDelItemOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynAddOrDelItemOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynShopTestMaxBuy(IntPtr L)
	{
		try
		{
			// Optional payload; the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// SynShopTestMaxBuy receives null when no table follows.
				obj.SynShopTestMaxBuy(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The second value must convert to object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynShopTestMaxBuy(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynShopTestMaxBuy");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynShopLayout(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:SynShopLayout() forwards null.
				obj.SynShopLayout(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table arrives as object[] in order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynShopLayout(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynShopLayout");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynShopGoodsData(IntPtr L)
	{
		try
		{
			// The count selects null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so SynShopGoodsData gets null.
				obj.SynShopGoodsData(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2 before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynShopGoodsData(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynShopGoodsData");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynCreateFish(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null reaches SynCreateFish when no table is passed.
				obj.SynCreateFish(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// A non-array second value raises here.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynCreateFish(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynCreateFish");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SynRedeemCode(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 only.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// SynRedeemCode receives null on the receiver-only call.
				obj.SynRedeemCode(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.SynRedeemCode(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.SynRedeemCode");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleWeapoinModle(IntPtr L)
	{
		try
		{
			// Same optional-payload shape.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// No payload, so OnUseDoubleWeapoinModle gets null.
				obj.OnUseDoubleWeapoinModle(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table is converted and forwarded.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUseDoubleWeapoinModle(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUseDoubleWeapoinModle");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleOwn(IntPtr L)
	{
		try
		{
			// The count picks null or array.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:OnUseDoubleOwn() forwards null.
				obj.OnUseDoubleOwn(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts index 2; a wrong type raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUseDoubleOwn(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUseDoubleOwn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleOwnModel(IntPtr L)
	{
		try
		{
			// Optional payload; counts above 2 are rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only: OnUseDoubleOwnModel gets null.
				obj.OnUseDoubleOwnModel(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table's elements arrive as object[] in order.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUseDoubleOwnModel(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUseDoubleOwnModel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleOther(IntPtr L)
	{
		try
		{
			// Same two-form dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Null path for OnUseDoubleOther.
				obj.OnUseDoubleOther(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Array path; a non-table value raises.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUseDoubleOther(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUseDoubleOther");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleOtherModel(IntPtr L)
	{
		try
		{
			// Counts 1 and 2 are valid.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// OnUseDoubleOtherModel receives null when no table follows.
				obj.OnUseDoubleOtherModel(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The table at index 2 becomes object[].
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUseDoubleOtherModel(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUseDoubleOtherModel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUnlockDouble(IntPtr L)
	{
		try
		{
			// Optional-payload dispatch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// obj:OnUnlockDouble() forwards null.
				obj.OnUnlockDouble(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Count 2 converts the table before the call.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.OnUnlockDouble(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.OnUnlockDouble");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnUseDoubleTips(IntPtr L)
	{
		try
		{
			// Like OnSetBankPwd, this handler has no null form: exactly the receiver and one table
			// are required.
			ToLua.CheckArgsCount(L, 2);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
			// The mandatory table is converted; a missing or non-array value raises.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.OnUseDoubleTips(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoVip(IntPtr L)
	{
		try
		{
			// Optional payload; the count is read directly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// Receiver only, so DoVip gets null.
				obj.DoVip(null);
				return 0;
			}
			else if (count == 2)
			{
				MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)ToLua.CheckObject<MileZa.Net.GFSocket>(L, 1);
				// The Lua table arrives as the object[] passed to DoVip.
				object[] arg0 = ToLua.CheckObjectArray(L, 2);
				obj.DoVip(arg0);
				return 0;
			}
			else
			{
				// Three or more values raise rather than dropping the extras.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: MileZa.Net.GFSocket.DoVip");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ISCONNECT_CENTER(IntPtr L)
	{
		try
		{
			// Reads the static field directly; no receiver is taken from the stack because the
			// value is one field for the whole class.
			LuaDLL.lua_pushboolean(L, MileZa.Net.GFSocket.ISCONNECT_CENTER);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MySocket(IntPtr L)
	{
		// o is declared before try so the catch can still see the receiver, which stays null if
		// ToObject never ran or found nil.
		object o = null;

		try
		{
			// ToObject, not CheckObject, is used, so a nil or foreign receiver is not rejected
			// here; the cast or the member access below then throws and the catch reports it.
			o = ToLua.ToObject(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)o;
			System.Net.Sockets.Socket ret = obj.MySocket;
			// PushObject hands the Socket to Lua as the single result.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and a fixed nil-index message are passed together so the error can
			// describe a call made on a missing receiver.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MySocket on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SocketNetMgr(IntPtr L)
	{
		object o = null;

		try
		{
			// Same unchecked receiver read as get_MySocket; a nil receiver throws at the member
			// access below.
			o = ToLua.ToObject(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)o;
			MileZa.Net.NetMgr ret = obj.SocketNetMgr;
			// The NetMgr is pushed as the only result; Lua cannot assign it back because the
			// registration gave no setter.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Reports a nil receiver with the fixed message, as the MySocket accessors do.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SocketNetMgr on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ISCONNECT_CENTER(IntPtr L)
	{
		try
		{
			// The new value is taken from index 2 and index 1 is not read; a non-boolean raises a
			// Lua error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Writes the shared static, so the change is seen through every instance and by any C#
			// code reading the field.
			MileZa.Net.GFSocket.ISCONNECT_CENTER = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MySocket(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is read unchecked; a nil receiver makes the assignment below throw and
			// go to the catch.
			o = ToLua.ToObject(L, 1);
			MileZa.Net.GFSocket obj = (MileZa.Net.GFSocket)o;
			// The new value must be a Socket userdata at index 2; CheckObject raises for a value
			// of another type.
			System.Net.Sockets.Socket arg0 = (System.Net.Sockets.Socket)ToLua.CheckObject<System.Net.Sockets.Socket>(L, 2);
			// Replaces the instance's Socket directly from Lua; nothing here closes or checks the
			// previous one.
			obj.MySocket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// Uses the same nil-receiver message as the getter, with o passed so the error can
			// describe a missing receiver.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MySocket on a nil value");
		}
	}
}
