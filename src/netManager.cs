/*
 * Pulls messages that the network layer has received and routes each one, by its type, to game
 * state, scene objects, UI panels and data-manager singletons. Update takes at most ten Hashtables
 * per frame from NetMgr through GetOneNetRecvData and hands each to parseMessage. parseMessage
 * reads the "type" entry as an MSGENTITY_TYPE, then reads that type's own payload keys, such as
 * "obj", "ids" or "result". Most in-game handlers act only while gameInfo's CurrentState is
 * OnGame, and several lobby handlers act only while it is OnMiddleUI. When the app returns from
 * the background, the waitBackStage flag drops new-fish messages for 1.5 seconds, and OnDestroy
 * stops networking and aborts gameInfo's TimeThread.
 */
using MileZa.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

/// <summary>
/// Reads NetMgr's receive queue from Update, which Unity runs on the main thread, so every handler
/// called from parseMessage can touch scene objects, UI singletons and gameInfo directly without
/// locking.
/// </summary>
public class netManager : MonoSingleton<netManager>
{	
	/// <summary>
	/// Cached gameInfo instance, set in Awake before any Update runs; most handlers read its
	/// CurrentState to decide whether a message still applies to the scene that is currently
	/// loaded.
	/// </summary>
	private gameInfo mGameInfo;
	/// <summary>
	/// Out-slot filled by GetOneNetRecvData through ref; Update clears it after each parse so the
	/// field does not keep holding the message it just handled.
	/// </summary>
	private Hashtable table;
	/// <summary>
	/// Set when the app resumes and cleared by waitBackFromBackstage 1.5 seconds later; while it is
	/// true, NEWFISH batches are thrown away rather than spawned.
	/// </summary>
	private bool waitBackStage;
	/// <summary>
	/// Per-frame message budget: Update counts it down once for each parsed message and puts it
	/// back to 10 when the frame's loop ends.
	/// </summary>
	private int recvCount = 10;

	/// <summary>
	/// Caches gameInfo before the first Update can dispatch a message, then schedules SDKInit two
	/// seconds later through Unity's string-based Invoke, so renaming SDKInit breaks that delayed
	/// call.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		mGameInfo = gameInfo.getInstance();
		Invoke("SDKInit", 2f);
	}

	void Start() 
	{
    }

    void Update()
	{
		// recvCount is tested before the fetch, so once ten messages are handled in a frame
		// nothing more is pulled from NetMgr and the rest wait in its queue. Example: 25 queued
		// messages are handled as 10, 10 and 5 over three frames.
		while (recvCount > 0 && NetMgr.GetSingletonPtr().GetOneNetRecvData(ref table))
		{
			parseMessage(table);
			table = null;
			recvCount--;
		}
		// Restored on every frame, whether the budget ran out or the queue was empty first, so
		// each frame again allows up to ten messages.
		recvCount = 10;
	}
		
	/// <summary>
	/// Runs when this component is destroyed: networking is stopped first, and then gameInfo's
	/// background TimeThread is aborted if one was started, so neither keeps running without this
	/// component.
	/// </summary>
	void OnDestroy()
	{
		NetMgr.GetSingletonPtr().StopNet();
		if(mGameInfo.TimeThread != null)
		{
			mGameInfo.TimeThread.Abort();
		}
	}
	
	/// <summary>
	/// Unity passes true when the app goes to the background and false when it returns. The
	/// background flag is passed to NetMgr only while gameInfo says no SDK call is in progress.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(!mGameInfo.IsCallingSDK)
		{
			NetMgr.GetSingletonPtr().SetInBackstage(pauseStatus);
		}
		// Only a resume starts the grace period. Each resume starts its own coroutine, and the
		// first one to finish clears waitBackStage.
		if(!pauseStatus)
		{
			waitBackStage = true;
			StartCoroutine(waitBackFromBackstage());
		}
	}
	
	/// <summary>
	/// Coroutine that waits one second, then stops networking before asking Global to reload the
	/// game, so the reload starts with the connection already down.
	/// </summary>
	IEnumerator waitMainThreadDesroyObject()
	{
		yield return new WaitForSeconds(1f);
		NetMgr.GetSingletonPtr().StopNet();	
		Global.Instance.ReloadGame();		
	}
	
	/// <summary>
	/// After 1.5 seconds it lets new fish spawn again and force-closes the loading overlay. Both
	/// branches make the same call, so the overlay is left alone only when neither the middle scene
	/// nor the game scene is set.
	/// </summary>
	IEnumerator waitBackFromBackstage()
	{
		yield return new WaitForSeconds(1.5f);
		waitBackStage = false;
		if(gameInfo.getInstance().MiddleScene != null)
		{
			LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
		}
		else if(gameInfo.getInstance().GameScene != null)
		{
			LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
		}
	}

	/// <summary>
	/// Dispatches one received message. Unboxing casts such as (int)table["result"] throw if the
	/// key is missing or holds another type. The `as` casts used in some branches yield null
	/// instead, and several of those branches then skip the message. Types with no case are logged
	/// by the default branch.
	/// </summary>
	private void parseMessage(Hashtable table)
	{
		// Every message must carry "type" as a boxed MSGENTITY_TYPE (or its underlying integer
		// type), otherwise this unboxing throws before any branch runs.
		MSGENTITY_TYPE eumMsgType = (MSGENTITY_TYPE)table["type"];
		switch(eumMsgType)
		{
		case MSGENTITY_TYPE.MSGENTITY_LEVEL_SCENE:
            // The server-driven scene exit reuses gameScene's back-button handler; it is called
            // without checking CurrentState, so gameScene.Instance must exist when this message
            // arrives.
            gameScene.Instance.clickBack();
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_DEBUGINFO:
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_GETWORKIP:
			// The server hands over a worker host and port, and networking is restarted against
			// that endpoint with an empty first argument.
			string processip = (string)table["WORKIP"];
			int processport = (int)table["WORKPORT"];
			NetMgr.GetSingletonPtr().StartNet("", processip, processport);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_LOGIN:
            MsgEntityLogin entity = (MsgEntityLogin)table["obj"];
			// Login results are not gated on scene state; gameInfo decides what to do with them.
			mGameInfo.handleLogin(entity);
			break;			
		case MSGENTITY_TYPE.MSGENTITY_TYPE_INDESKOWN:
            MsgEntityInDeskOwn enterRoomSelfEntity = (MsgEntityInDeskOwn)table["obj"];
			mGameInfo.handleSelfEnterDesk(enterRoomSelfEntity);			
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_QUIT:
            MsgEntityQuit quitEntity = (MsgEntityQuit)table["obj"];
			// A quit message that arrives outside a game is dropped, because the seat display
			// lives in GameScene.
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				mGameInfo.GameScene.handleSomeoneQuit(quitEntity.zuoweihao, quitEntity.userid);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_INDESKOTHER:
            MsgEntityInDeskOther othersEnterDeskEntity = (MsgEntityInDeskOther)table["obj"];				
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				// The entering player's desk info is built with the local player's TableId, and
				// handleSomeoneEnterDesk receives both the wrapped objects and the raw user id and
				// userofdesk values.
				mGameInfo.GameScene.handleSomeoneEnterDesk(new userInfo(othersEnterDeskEntity.user), new userGameInfo(othersEnterDeskEntity.userofdesk, mGameInfo.UserGameInfo.TableId),
										othersEnterDeskEntity.user.id, othersEnterDeskEntity.userofdesk);
			}													
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_FAPAO_OWN:
				{
					// Confirmation of the local player's own shot. It is handled in every state:
					// BulletIDHelper drops the record for iOwnPaoDanID and is given jinbishu.
					var fireOwnEntity = (MsgEntityFapaoOwn)table["obj"];
                    Singleton<BulletIDHelper>.Instance.RemoveInfo(fireOwnEntity.iOwnPaoDanID, fireOwnEntity.jinbishu);
                }
		break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_FAPAO_OTHER:
			// Another player's shot: the seat's coin display and gun value are refreshed from the
			// message before bulletManager replays the shot, and nothing happens outside a game.
			var fireOtherEntity = (MsgEntityFapaoOther)table["obj"];
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				mGameInfo.GameScene.updateUserInfo(fireOtherEntity.zuoweihao, gameConfig.userInfoChangeType.CoinChanged, fireOtherEntity.jinbishu);
				mGameInfo.GameScene.updateUserInfo(fireOtherEntity.zuoweihao, gameConfig.userInfoChangeType.GunValueChanged, fireOtherEntity.paovalue);
				bulletManager.Instance.handleSomeoneFire(fireOtherEntity);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_NEWFISH:
			// The array is read in every state, but fish spawn only when all four conditions hold:
			// no resume grace period, in game, not in Tide model, and no payment in progress.
			// Otherwise the whole batch is discarded rather than deferred.
			net.CFish[] newFish = (net.CFish[])table["obj"];
			if(!waitBackStage && mGameInfo.CurrentState == gameConfig.GameState.OnGame && mGameInfo.CurrentModel != gameConfig.GameModel.Tide && !mGameInfo.IsInPaying)
			{
				int length = newFish.Length;
				for(int i=0; i<length; ++i)
				{
					fishManager.Instance.handleNewFish(newFish[i]);
				}
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_FISHDEAD_OWN:
			{
				// Kill result for the local player's shot. "ids", "itemIds" and "itemAlls" are
				// parallel data: itemIds[i] pairs with itemAlls[i].
				MsgEntityFishDeadOwn deadSelf = (MsgEntityFishDeadOwn)table["obj"];
				int ballRate = deadSelf.ballRate;

                int[] tempIds = (int[])table["ids"];
				int currentDiamond = (int)table["diamond"];
				int[] tempItemIds = (int[])table["itemIds"];
				int[] proAmounts = (int[])table["itemAdds"];
				int[] allAmounts = (int[])table["itemAlls"];
				if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
				{
					//prop
					int iCount = tempItemIds.Length;
					for(int i = 0;i < iCount;i++)
					{
						if(tempItemIds[i] >= 4)
						{
							Singleton<ItemDataMgr>.Instance.SynAddItem(tempItemIds, allAmounts);
						}
						else
						{
							// For item ids below 4, the id indexes PropAmount directly and the
							// stored amount is replaced by allAmounts[i], which is treated as a
							// total rather than an increment. Example: ids {1}, totals {6} sets
							// PropAmount[1] to 6 and refreshes prop 1's counter.
							mGameInfo.UserSelf.PropAmount[tempItemIds[i]] = allAmounts[i];
							mGameInfo.GameScene.updatePropAmount((byte)tempItemIds[i]);
						}
					}

					//money
					long newCoinCount = 0;
					// jinbishu is a balance, and the scene receives the change from the old one.
					// Example: an old CoinCount of 1000 and a jinbishu of 1250 give a newCoinCount
					// of 250 and store 1250. A negative jinbishu leaves the balance alone.
					if(deadSelf.jinbishu >= 0)
					{
						newCoinCount = deadSelf.jinbishu - mGameInfo.UserSelf.CoinCount;
						mGameInfo.UserSelf.CoinCount = deadSelf.jinbishu;
						if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
						{
							mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex, gameConfig.userInfoChangeType.CoinChanged, newCoinCount);
						}
					}
										
					//diamond
					if(currentDiamond >= 0)
					{
						// A negative diamond value marks "no change" and is skipped, just as a
						// negative jinbishu is.
						mGameInfo.UserSelf.DiamondCount = currentDiamond;
					}
										
					// The same tempIds go, in this order, to the bingo handler, the death
					// animation and fishManager, which removes the fish; the local desk index
					// marks them as the player's own kills.
					mGameInfo.NewHandleBingo(tempIds, deadSelf.addjinbi, mGameInfo.UserGameInfo.DeskIndex);					
					animationManager.getInstance().NewHandleFishDead(mGameInfo.UserGameInfo.DeskIndex, tempIds, deadSelf.paovalue, deadSelf.addzuanshi, deadSelf.addjinbi, deadSelf.daojushu, true, ballRate, null);
					fishManager.Instance.NewHandleFiNshDead(tempIds, true, -1, -1);
				}				
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_FISHDEAD_OTHER:
			// Another player's kill: values are passed to that seat's display as received, nothing
			// is written to UserSelf, and the same negative-means-absent rule applies to diamond
			// and jinbishu.
			MsgEntityFishDeadOther deadOthers = (MsgEntityFishDeadOther)table["obj"];
			int[] idsOthers = (int[])table["ids"];
			int iddiamond = (int)table["diamond"];
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				if(iddiamond >= 0)
				{
					mGameInfo.GameScene.updateUserInfo(deadOthers.zuoweihao, gameConfig.userInfoChangeType.DiamondChanged, iddiamond);
				}
				if(deadOthers.jinbishu >= 0)
				{
					mGameInfo.GameScene.updateUserInfo(deadOthers.zuoweihao, gameConfig.userInfoChangeType.CoinChanged, deadOthers.jinbishu);
				}
				mGameInfo.NewHandleBingo(idsOthers, deadOthers.addjinbi, deadOthers.zuoweihao);
                animationManager.getInstance().NewHandleFishDead(deadOthers.zuoweihao, idsOthers,
                                deadOthers.paovalue, deadOthers.addzuanshi, deadOthers.addjinbi,
                                deadOthers.daojushu, false, deadOthers.ballRate, null);

                // The trailing arguments differ from the own-kill call: false marks the kill as
                // another player's, and the killer's seat is passed instead of -1.
                fishManager.Instance.NewHandleFiNshDead(idsOthers, false, -1, deadOthers.zuoweihao);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_CONNECT:
			var entityConnect = (MsgEntityConnect)table["obj"];
            // A null tips string is replaced by string.Empty, so NetStateHandle always receives a
            // non-null message text.
            if (entityConnect.tips != null)
            {
                Singleton<NetStateHandle>.Instance.handleNet(entityConnect.result, entityConnect.tips);
            }
            else
            {
                Singleton<NetStateHandle>.Instance.handleNet(entityConnect.result, string.Empty);
            }
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_USERDATA_OWN:
			var userDataOwn = (MsgEntityUserData)table["obj"];
			// Changes to the local player's own data update UserSelf in every scene state. Several
			// change types are accepted but ignored here, and types that are not listed fall
			// through with no effect.
			switch((gameConfig.userInfoChangeType)userDataOwn.type)
			{		
			case gameConfig.userInfoChangeType.LevelChanged:
				// param1 is narrowed to byte, so a level above 255 wraps. Example: 300 is stored
				// as 44.
				mGameInfo.UserSelf.Level = (byte)userDataOwn.param1;
				break;
			case gameConfig.userInfoChangeType.ExperinenceChanged:
				mGameInfo.UserSelf.CurrentExperience = userDataOwn.param1;
				mGameInfo.UserSelf.NextTargetExperience = userDataOwn.param2;
				break;			
			case gameConfig.userInfoChangeType.DoubleExpPropChanged:
				break;
			case gameConfig.userInfoChangeType.DoubleCoinPropChanged:
				break;
			case gameConfig.userInfoChangeType.LockPropChanged:
				break;
			case gameConfig.userInfoChangeType.ViolentPropChanged:
				break;
			case gameConfig.userInfoChangeType.VipLevelChanged:
				// The personal info panel is refreshed only when a middle scene exists; in game,
				// only the stored value changes.
				mGameInfo.UserSelf.VipLevel = (int)userDataOwn.param1;
				if(mGameInfo.MiddleScene != null)
				{
					PersonalInfoUI.Instance.updateInfo();
				}
				break;
			case gameConfig.userInfoChangeType.TideStart:
				break;
			case gameConfig.userInfoChangeType.TideEnd:
				break;
			}
			break;
			
		case MSGENTITY_TYPE.MSGENTITY_TYPE_USERDATA_OTHER:
			var entityUserDataOther = (MsgEntityUserDataOther)table["obj"];
			// Changes to another player's data matter only for the seat display, so both handled
			// kinds are dropped outside a game.
			gameConfig.userInfoChangeType userInfoChange =(gameConfig.userInfoChangeType) entityUserDataOther.type;
			switch(userInfoChange)
			{		
			case gameConfig.userInfoChangeType.LevelChanged:
				if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
				{
					mGameInfo.GameScene.updateUserInfo(entityUserDataOther.zuoweihao, userInfoChange, (byte)entityUserDataOther.param1);	
				}
				break;
			case gameConfig.userInfoChangeType.ExperinenceChanged:
				if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
				{
					// Experience is passed as a two-element object array, param1 then param2,
					// which fit the single value argument that updateUserInfo takes.
					mGameInfo.GameScene.updateUserInfo(entityUserDataOther.zuoweihao, 
						gameConfig.userInfoChangeType.ExperinenceChanged, 
			                       new object[]{entityUserDataOther.param1, entityUserDataOther.param2});
				}
				break;			
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ACHIEVEMENT:
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_PAYCOMMODITY:
			MsgEntityPayCommodity entityPayCommodity = (MsgEntityPayCommodity)table["obj"];
			// Purchase, weapon-force and award messages go straight to gameInfo with no
			// scene-state gate; gameInfo's handlers decide whether UI is shown.
			mGameInfo.handlePurchase(entityPayCommodity);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_WEAPONFORCE:
			MsgEntityWeaponforce weaponForceEntity = (MsgEntityWeaponforce)table["obj"];
			mGameInfo.handleWeaponForce(weaponForceEntity);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SWITCHWEAPONOTHER:
			MsgEntitySwitchWeaponOther switchOtherEntity = (MsgEntitySwitchWeaponOther)table["obj"];
			
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{	
				// The other player's new weapon type is applied to the gun at that seat, and only
				// during a game.
				bulletManager.Instance.setBattery(switchOtherEntity.zuoweihao, switchOtherEntity.weapontype);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_GETAWARD:
			var entityGetAward = (MsgEntityGetaward)table["obj"];
			// GETAWARD and GETAWARDOK both pass only their award field on to gameInfo.
			mGameInfo.handleGetAward(entityGetAward.award);
			
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_GETAWARDOK:
            var entityGetAwardOK = (MsgEntityGetawardOK)table["obj"];
			mGameInfo.handleGetAwardOk(entityGetAwardOK.award);
			
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_LockFish:
			var entityLockFish = (MsgEntityLockFish)table["obj"];
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				// A lock on a fish is sent to both managers, bulletManager for the seat's aim and
				// fishManager for the fish side, using the same seat, fish id and type.
				bulletManager.Instance.handleLockFish(entityLockFish.zuoweihao, entityLockFish.fishid, entityLockFish.type);
				fishManager.Instance.hanleLockFish(entityLockFish.zuoweihao, entityLockFish.fishid, entityLockFish.type);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_PAYDAOJU:
			var payProp = (MsgEntityPaydaoju)table["obj"];
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				// The prop type is narrowed to byte for the scene's prop handler, and the message
				// is ignored outside a game.
				mGameInfo.GameScene.usePropHandle((byte)payProp.type);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_CHATINFO:
			var chatinfo = (MsgEntityChatinfo)table["obj"];
			// Chat is not gated on scene state, so ChatDialog.Instance must exist whenever a chat
			// message can arrive.
			ChatDialog.Instance.updateChatInfo((byte)chatinfo.zuoweihao, chatinfo.chatinfo, chatinfo.chattime);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ForbitChat:
			// The speaking permission is a plain flag on gameInfo; the ban and cancel messages
			// simply set it to false and back to true.
			mGameInfo.CanSpeak = false;
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_CancelForbitChat: //取消禁言
			mGameInfo.CanSpeak = true;
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_logingonggao:
			var loginAnnoucenEntity = (MsgEntitylogingonggao) table["obj"];
			mGameInfo.handleActivitys(loginAnnoucenEntity);
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_tempgonggao:
			var handleNoticeAnnoucenEntity = (MsgEntityothergonggao)table["obj"];
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				// Temporary notices shown during a game are added to the scene's notice list;
				// outside a game they are dropped rather than queued.
				mGameInfo.GameScene.addNotice(handleNoticeAnnoucenEntity.gonggaoinfo);
			}            
			break;	
		case MSGENTITY_TYPE.MSGENTITY_TYPE_EXCEPTION:
				var errorEntity = (MsgEntityException)table["obj"];
				// The exception type is passed on as a LOCAL_ERROR_CODE. Besides
				// em_ERROR_Ios_TimeOut, the raw value 19 also closes the iOS purchase loading
				// overlay.
				Singleton<NetStateHandle>.Instance.handleException((LOCAL_ERROR_CODE)errorEntity.type, errorEntity.errorMsg);
				if(errorEntity.type == 19 || errorEntity.type == (int)LOCAL_ERROR_CODE.em_ERROR_Ios_TimeOut)
				{
					LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_IosBuy);
				}
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ModifyImageindex:
				var linfoEntity = (MsgEntityModifyImageindex)table["obj"];		
                // The avatar index, personal info and gold messages (query, fetch and deposit, all
                // sharing MsgEntityGold) are forwarded to gameInfo unchanged.
                mGameInfo.handleModifyImageindex(linfoEntity.imageindex);	
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ModifyPersonalInfo:			
				var personalityEntity = (MsgEntityModifyPersonalInfo)table["obj"];
				mGameInfo.handleModifyPersonalInfo(personalityEntity.nickname, personalityEntity.sex, personalityEntity.phonenum);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_QueryGold:			
				var getGoldEntity = (MsgEntityGold)table["obj"];
				mGameInfo.handleQueryGold(getGoldEntity.goldnum);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_FetchGold:			
				var fetchGoldEntity = (MsgEntityGold)table["obj"];
				mGameInfo.handleFetchGold(fetchGoldEntity.goldnum);
				break;

			
		case MSGENTITY_TYPE.MSGENTITY_TYPE_DepositGold:
				var depositGoldEntity = (MsgEntityGold)table["obj"];
				mGameInfo.handleDepositGold(depositGoldEntity.goldnum);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_BindNORDETIA_OK:
				var bindInforEntity = (MsgEntityBindNORDETIA)table["obj"];
				// The bind confirmation passes phonenum, jjhgameid and iState to handleBindJJHOK
				// as received.
				mGameInfo.handleBindJJHOK(bindInforEntity.phonenum, bindInforEntity.jjhgameid, bindInforEntity.iState);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_AutoLoginFaild:
				mGameInfo.handleNotAutoLogin();
				break;
			
		case MSGENTITY_TYPE.MSGENTITY_TYPE_PlatGoods:
				var platgoodsEntity = (MsgEntityPlatGoods)table["obj"];
				// The platform goods list is replaced outright; it is not merged with the previous
				// one.
				mGameInfo.platgoods = platgoodsEntity.platgoods;
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_PaymoneyOK:
				var paymoneyEntity = (MsgEntityPaymoneyOK)table["obj"];
				// The "ext" string goes to the shop manager with the result, good id and count;
				// the forced loading overlay is closed after the shop has been updated.
				string szOutStr = (string)table["ext"];
				
				Singleton<ShopDataMgr>.Instance.SynPayFinished(paymoneyEntity.result, paymoneyEntity.iGoodID, szOutStr, paymoneyEntity.iGoodNum);
				LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_OnlineAward:
				var onlineAward = (MsgEntityOnlineAward)table["obj"];
				mGameInfo.handleOnlineAward(onlineAward);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_DealCpOrderid: //处理订单
				var cpOrderEntity = (MsgEntityDealCpOrderid)table["obj"];
				// The confirmed order ids are passed to gameInfo as received.
				mGameInfo.handleConfirmedOrders(cpOrderEntity.strCpOrderids);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_PayInfo: //发送获取的计费点计费指令
				var szPayInfoEntityEntity = (MsgEntityPayInfo)table["obj"];
				string szPayInfo = (string) table["ext"];
				// The pay info entity and its "ext" string are both forwarded to
				// gameInfo.handlePayInfo.
				mGameInfo.handlePayInfo(szPayInfoEntityEntity, szPayInfo);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_QueryCharmValue: //查询魅力值(new)
				var Charm = (MsgEntityCharmValue)table["obj"];
				// Querying and exchanging charm value share MsgEntityCharmValue and differ only in
				// the gameInfo handler they call.
				mGameInfo.handleQueryCharm(Charm);
				break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ExchangeCharmValue: //兑换魅力值(new)
				var Charm1 = (MsgEntityCharmValue)table["obj"];
				mGameInfo.handleExchangeCharm(Charm1);
				break;

		case MSGENTITY_TYPE.MSGENTITY_TYPE_IosPayRtn://ios充值返回
				var isopayrtnEntity = (MsgEntityIosPayRtn)table["obj"];
				// The iOS payment result is handled first, then the iOS purchase loading overlay
				// is closed; an exception of the iOS timeout kind also closes that overlay.
				mGameInfo.handleIosPayRtn(isopayrtnEntity);
				LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_IosBuy);
				break;
		case MSGENTITY_TYPE.MSGENTITY_CLIENT_SynExchangeRealData://同步兑换实物数据
            // The exchange syncs use `as` with a null check, so a missing or wrongly typed payload
            // is ignored instead of throwing.
            net.CExchgInfo[] real_info = table["obj"] as net.CExchgInfo[];
			if(real_info != null)
			{
				Singleton<ExchangeDataMgr>.Instance.OnSynRealData(real_info);
			}				
			break;
		case MSGENTITY_TYPE.MSGENTITY_CLIENT_SynExchangeVirtualData://同步兑换虚拟数据
            net.CExchgInfo[] virtual_info = table["obj"] as net.CExchgInfo[];
			if(virtual_info != null)
			{
				Singleton<ExchangeDataMgr>.Instance.OnSynVirtualData(virtual_info);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_CLIENT_NetExchgDealVO://同步兑换记录相关返回
            net.CExchgDeal[] record_info = table["obj"] as net.CExchgDeal[];
			if(record_info != null)
			{
				Singleton<ExchangeDataMgr>.Instance.OnSynRecordData(record_info);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynExchangeCallback://同步实物虚物兑换回复
            // An exchange reply goes to ExchangeDataMgr's success handler only when the payload
            // really is a SynPearlExchangeCallback.
            SynPearlExchangeCallback call_info = table["obj"] as SynPearlExchangeCallback;
			if(call_info != null)
			{
				Singleton<ExchangeDataMgr>.Instance.OnExchangeGoodSuccess(call_info);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_Rank://排行榜信息
			// The rank index goes through its decimal string and Enum.Parse, which accepts numeric
			// strings. Example: index 2 yields the RankTypeE value 2, and Enum.Parse returns it
			// even when no member has that value.
			int rank_index = (int)table["index"];
            net.CRank[] r_info = table["obj"] as net.CRank[];
			if(r_info != null)
			{
				Singleton<RankDataMgr>.Instance.OnRankInfoData((RankTypeE)Enum.Parse(typeof(RankTypeE), rank_index.ToString()), r_info);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SelectID://幸运转盘查询单次信息回调
            MsgEntityTurntable turntable_msg_1 = table["obj"] as MsgEntityTurntable;
			if(turntable_msg_1 != null)
			{
				Singleton<TurntableUIDataMgr>.Instance.SelectItemHandle(turntable_msg_1);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SelectAllID://幸运转盘查询全部信息回调
            MsgEntityTurntableAll turntable_msg_2 = table["obj"] as MsgEntityTurntableAll;
			if(turntable_msg_2 != null)
			{
				Singleton<TurntableUIDataMgr>.Instance.AllItemHandle(turntable_msg_2);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_VerInfo://版本信息回调
			// "aVer", "iVer", "iUiTag" and "aUiTag" must all be boxed ints. Only aVer goes to
			// checkVersion, and the two UI tags are stored on Global.
			int _aver = (int)table["aVer"];
			int _iVer = (int)table["iVer"];
			int iuiTag = (int)table["iUiTag"];
			int aUiTag = (int)table["aUiTag"];
			mGameInfo.checkVersion(_aver);
			Global.Instance.IOSUITAG = iuiTag;
			Global.Instance.ANDROIDUITAG = aUiTag;
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynGetSMS://获得短信验证码回调
			int result = (int)table["result"];
			// The SMS-code result goes straight to the register panel, which must exist when this
			// message arrives.
			Panel_Register.Instance.SynGetSMSCallback(result);
			break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_BombGetCoin:
            {
                MsgEntityBombGetCoin msgCoin = table["obj"] as MsgEntityBombGetCoin;
                // coinCount is a balance: the change is computed against the old CoinCount before
                // it is overwritten. The balance is stored in every state, but the reward dialog
                // and the seat display update only in game.
                long newDelta = msgCoin.coinCount - mGameInfo.UserSelf.CoinCount;
                mGameInfo.UserSelf.CoinCount = msgCoin.coinCount;
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    BombRewardUI.Instance.RefreshDlg(msgCoin.itemId, msgCoin.addCoin);
                    mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex,
                        gameConfig.userInfoChangeType.CoinChanged, newDelta);
                }
            }
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynMailData://获取邮件数据
            net.CMsg[] mail_msg = table["obj"] as net.CMsg[];
			// The mail array is forwarded even when the `as` cast yields null.
			Singleton<MailDataMgr>.Instance.SynMailData(mail_msg);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynGetMailAttachment://获取邮件附件回调
			int get_ret = (int)table["result"];
			int get_id = (int)table["id"];
			int get_state = (int)table["state"];
			// Attachment claims pass the result, the mail id and the new state to MailDataMgr as
			// three separate ints.
			Singleton<MailDataMgr>.Instance.SynGetMailAttachment(get_ret, get_id, get_state);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynItemFreeGive://赠送道具回调
			int give_result = (int)table["result"];
			int current_level = (int)table["level"];
			// The gift, sell and mail-nickname callbacks only unbox their fields and forward them
			// to ItemDataMgr.
			Singleton<ItemDataMgr>.Instance.SynFreeGiveCallback(give_result, current_level);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynSellItem://出售道具回调
			int sell_result = (int)table["result"];
			Singleton<ItemDataMgr>.Instance.SynSellCallback(sell_result);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynUseInfoByMailID://根据邮件ID获取昵称回调
			int _i_mailid = (int)table["mailid"];
			int _i_jjhid = (int)table["jjhid"];
			string _i_nick = (string)table["nick"];
			Singleton<ItemDataMgr>.Instance.SynQueryUserInfoByMailID(_i_mailid, _i_jjhid, _i_nick);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynAddItem:
			int[] itemIds = (int[])table["items"];
			int[] itemNums = (int[])table["nums"];
			// "itemjb" must be a boxed long and "itemzs" a boxed int; a negative value in either
			// means that field did not change.
			long i_jb = (long)table["itemjb"];
			int i_zs = (int)table["itemzs"];
            if (i_jb >= 0)
            {
                // Like the fish-kill path, the scene receives the difference. Example: an old
                // balance of 500 and an itemjb of 800 send +300 and store 800. The item-count
                // event fires even outside a game.
                long newCoinCount = i_jb - mGameInfo.UserSelf.CoinCount;
                mGameInfo.UserSelf.CoinCount = i_jb;
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex,
                        gameConfig.userInfoChangeType.CoinChanged, newCoinCount);
                }
                GameEvent.Instance.Fire(this, new ItemCountChangedEventArgs(5));
            }
            if (i_zs >= 0)
            {
                mGameInfo.UserSelf.DiamondCount = i_zs;
                GameEvent.Instance.Fire(this, new ItemCountChangedEventArgs(4));
            }
            // An empty items array skips ItemDataMgr; the coin and diamond updates above have
            // already run.
            if (itemIds.Length > 0)
            {
                Singleton<ItemDataMgr>.Instance.SynAddItem(itemIds, itemNums);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynAddItemOther:
			int[] itemIds_other = (int[])table["items"];
			int[] itemNums_other = (int[])table["nums"];
			long i_jb_other = (long)table["itemjb"];
			int i_zs_other = (int)table["itemzs"];
			// For another seat, nothing is stored locally; the coin and diamond values go to that
			// seat's display as received, and only during a game.
			int seatidx = (int)table["seatidx"];
            if (i_jb_other >= 0 && mGameInfo.CurrentState == gameConfig.GameState.OnGame)
				mGameInfo.GameScene.updateUserInfo((byte)seatidx, gameConfig.userInfoChangeType.CoinChanged, i_jb_other);
            if (i_zs_other >= 0 && mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                mGameInfo.GameScene.updateUserInfo((byte)seatidx, gameConfig.userInfoChangeType.DiamondChanged, i_zs_other);
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_TWENTYMINUTES://20分钟提示
			// "times" must be a boxed float. A value of zero or below ends play: any boss music is
			// stopped, IsTwentyMinutes is set and the scene is left. A positive value only shows
			// the countdown tip.
			float times = (float)table["times"];
			if(times <= 0)
			{
				if(Global.IsBossIn)
				{
					// IsBossIn is cleared before stopping the music, so a later boss message
					// starts from a clean state.
					Global.IsBossIn = false;
					soundManager.Instance.BGMusicStop();
				}
				SceneMgr.Instance.IsTwentyMinutes = true;
				gameScene.Instance.clickBack();
			}
			else
			{
				if(TipDialogUI.Instance != null)
					TipDialogUI.Instance.ShowTipDialogTimes(times);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ShopBuyTest:
			int back_result = (int)table["result"];
			int iGoodID = (int)table["ShopGoodID"];
			int iChanneID = (int)table["ChanneID"];
			string szCpOrderId = (string)table["ext"];
			string szPayCtrl = (string)table["PayCtrl"];
			int iPayDiscount = (int)table["PayDiscount"];
			// The shop purchase pre-check passes all six fields on to ShopDataMgr.
			Singleton<ShopDataMgr>.Instance.SynShopBuyMaxTest(back_result, iGoodID, iChanneID, szCpOrderId, szPayCtrl, iPayDiscount);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_BankType://银行柜台响应
			MsgEntityBankType bank_info = table["obj"] as MsgEntityBankType;
			int bank_result = bank_info.result;
			string msg = bank_info.msg;
            // Bank replies matter only in the lobby. When the bank was reached through the pirate
            // treasure entry and that panel is hidden, result 3 opens the panel and any other
            // result shows a fixed tip instead of the bank handler.
            if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                if (Global.Instance.OpenFormPriateTreasure && !UIPirateTreasure.Instance.gameObject.activeSelf)
                {
                    if (bank_result == 3)
                        UIPirateTreasure.Instance.Show((int)emExchange.em_BoyExchange_Mohe);
                    else
                        TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "魅力值不足！", false, false);
                }
                else
                {
                    Singleton<BankDataMgr>.Instance.HandleBankState(bank_result, msg);
                }
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynShopLayout:
			int sLayoutShopID = (int)table["ShopID"];
			int sVersionID = (int)table["ShopVer"];
            net.CShopTag[] arrayVo = table["obj"] as net.CShopTag[];
			// The shop layout and the goods data both carry the shop id and version, so
			// ShopDataMgr can match them; a mistyped payload reaches it as null.
			Singleton<ShopDataMgr>.Instance.SynShopLayout(sLayoutShopID, sVersionID, arrayVo);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynShopGoodsData:
			int sGShopID = (int)table["ShopID"];
			int sGVersionID = (int)table["ShopVer"];
			int sGTabIndex = (int)table["ShopTag"];
            net.CGoods[] arrayGoodsVo = table["obj"] as net.CGoods[];
			Singleton<ShopDataMgr>.Instance.SynGoodsData(sGShopID, sGVersionID, sGTabIndex, arrayGoodsVo);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_Bomb_Other:
			MsgEntityBombOther other_entity = table["obj"] as MsgEntityBombOther;
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_guidstate:
			MsgEntityGuideState guid_entity = table["obj"] as MsgEntityGuideState;
			if(guid_entity != null)
			{
				// The guide state is applied only when the payload really is a
				// MsgEntityGuideState.
				GuideScene.Instance.HandleChangeGuideState(guid_entity);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SetBankPwd://设置银行柜台密码回包
			MsgEntitySetBankPwd set_bank_info = table["obj"] as MsgEntitySetBankPwd;
			int set_bank_result = set_bank_info.result;
            // Setting the bank password is acknowledged only in the lobby, mirroring the bank
            // counter reply above.
            if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                Singleton<BankDataMgr>.Instance.HandleSetBankPwd(set_bank_result);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_NewTideFish:
			int new_tide_state = (int)table["TideState"];
			int new_tide_type = (int)table["TideType"];
			net.CFish[] newTideFish = table["obj"] as net.CFish[];
			// The tide fish array is passed by ref, so tideFishManager may replace the local
			// reference; it is dropped outside a game.
			if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
			{
                tideFishManager.Instance.SynNewTideFishInfo(new_tide_state, new_tide_type, ref newTideFish);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SynRedeemCode://使用兑换码成功与否回包
			int new_res = (int)table["redeemResult"];
            // The redeem-code result reaches its panel only in the lobby.
            if (mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
			    Panel_RedeemCode.Instance.SynRedeemCodeCallback(new_res);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOwn:
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOther:
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
			}
			break;

		case MSGENTITY_TYPE.MSGENTITY_TYPE_UnlockDouble:
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleWeapoinModle:
            {
                // "state" must be a List of at least two int arrays, and index 0 and index 1
                // become the two mode arrays. This query is not gated on scene state, unlike the
                // own and other use messages that follow.
                int[] getmode1 = (table["state"] as List<int[]>)[0];
                int[] getmode2 = (table["state"] as List<int[]>)[1];
                Singleton<DoubleDataMgr>.Instance.GetDoubleWeaponModel(getmode1, getmode2);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOwnModle:
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
                int[] usemode1 = (table["state"] as List<int[]>)[0];
                int[] usemode2 = (table["state"] as List<int[]>)[1];
				Singleton<DoubleDataMgr>.Instance.UseDouble(usemode1, usemode2);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleOtherModle:
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
				// Another player's double use also carries that player's desk index, read only
				// inside the in-game branch.
				int deskIndex = (int)table["deskIndex"];
                int[] usemode3 = (table["state"] as List<int[]>)[0];
                int[] usemode4 = (table["state"] as List<int[]>)[1];
				Singleton<DoubleDataMgr>.Instance.OtherUseDouble(deskIndex, usemode3, usemode4);
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseDoubleTips:
			if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
			{
                // Upgrade tips are read only during a game, and each entry goes to DoubleDataMgr
                // individually.
                net.CWeaponModeUp[] arraySO = table["obj"] as net.CWeaponModeUp[];
				if(arraySO.Length > 1)
				{
					for(int i = 0;i < arraySO.Length;i++)
					{
						Singleton<DoubleDataMgr>.Instance.UpdateManytimesState(arraySO[i]);
					}
				}
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_MobileNum:
			string mobile = (string)table["mobile"];
			// The mobile number is stored on UserSelf for later sends; nothing else refreshes.
			mGameInfo.UserSelf.SendPhoneNum = mobile;
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SendSMSCodeState:
			int smsState = (int)table["state"];
			Singleton<ItemDataMgr>.Instance.GetSmsCodeCallback(smsState);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_BindMobile:
			int smi = (int)table["state"];
			// Unlike the neighbouring SMS callbacks, the bind result is dropped when ItemDataMgr
			// has no instance.
			if(Singleton<ItemDataMgr>.Instance != null)
			{
				Singleton<ItemDataMgr>.Instance.HandleBindMobile(smi);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_UseChecked:
			int useState = (int)table["state"];
			int mailid = 0;
			int jjhid = 0;
			string nickname = string.Empty;
			// A state of -1 carries no other fields, so the mail id, jjh id and nickname keep
			// their defaults of 0, 0 and empty, and only the state is meaningful.
			if(useState != -1)
			{
				mailid = (int)table["mailID"];
				jjhid = (int)table["nordetiaID"];
				nickname = (string)table["nickName"];
			}
			Singleton<ItemDataMgr>.Instance.HandleUseVerificationCode(useState,mailid,jjhid,nickname);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SMSCodeState:
			int codeState = (int)table["state"];
			Singleton<ItemDataMgr>.Instance.sendGoodsCallBack(codeState);
			break;
		case MSGENTITY_TYPE.MSGENTITY_GET_SIGN:
			string temp = (string)table["signInfo"];
			// When the rank dialog is showing someone else's signature, the text is displayed.
			// When it is the player's own, it is stored on gameInfo instead.
			if(!RankDialogUI.Instance.IsOwnSignInfo())
			{
				RankDialogUI.Instance.RefreshSignInfo(temp);
			}
			else
			{
				gameInfo.getInstance().CurrentPlayerSignContent = temp;
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_ALTER_SIGN:
			// `result` is the local declared in the SynGetSMS section, since all switch sections
			// share one scope. A value of 1 stores the new diamond cost, saves the signature and
			// shows CSV string 6640; 2 shows string 6638; any other value shows nothing.
			result = (int)table["result"];
			if(result == 1)
			{
				gameInfo.getInstance().AlterSignNeedDiamondCount = (int)table["AlterSignNeedDiamondCount"];
				RankDialogUI.Instance.GetAlterSign().SaveAlterSignInfo();
				TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6640), false);
			}
			else if(result == 2)
			{
				TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6638), false);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_BankUseState:
			int state = (int)table["state"];
			// The bank usage state is stored on BankDataMgr without any UI refresh here.
			Singleton<BankDataMgr>.Instance.BankState = state;
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_DoubleCoinCountDown:
			int tm = (int)table["time"];
                // The countdown goes straight to gameScene.Instance with no state check, so the
                // game scene must be loaded.
                gameScene.Instance.SetDoubleCoinCountInfo(tm);
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_SEVEN_DAY_STATUS:
                // Layout of the object array: status at index 0, then total, awards and states at
                // 1 to 3, which are read only when the status is not -1.
                object[] message = (object[]) table["obj"];
                int status = (int)message[0];
                if (status != -1)
                {
                    string total = (string)message[1];
                    string[] awards = (string[]) message[2];
                    string[] states = (string[]) message[3];
                    if (Global.Instance.SevenShow)
                        SevenDaysPanel.Instance.Show(status, total, awards, states);
                }
                if (status == -1)
                {
                    // A status of -1 zeroes LoginSevenDay and asks the middle scene to update its
                    // login-reward entry, so MiddleScene must be set.
                    gameInfo.getInstance().LoginSevenDay = 0;
                    gameInfo.getInstance().MiddleScene.ShowOrHideLoginSeven();
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SEVEN_DAY_DO_CLAIM:
                // Reuses the `message` local from the status section. The array holds flat
                // key/value int pairs, so the pair count is Length / 2 and an odd trailing element
                // is ignored. Example: {34, 500, 7, 2} gives two pairs and isOK true.
                message = (object[]) table["obj"];
                bool isOK = false;
                Dictionary<int, int> needAward = new Dictionary<int, int>();
                int pairCount = message.Length / 2;
                int pos = 0;
                for (int i = 0; i < pairCount; i++)
                {
                    int awardKey = (int)message[pos];
                    int awardValue = (int)message[pos + 1];
                    pos += 2;
                    // Dictionary.Add throws ArgumentException if a key appears twice in one
                    // message.
                    needAward.Add(awardKey, awardValue);

                    if (awardKey == 34)
                        isOK = true;
                }
                // The success flag passed to the panel is true only when some pair had key 34.
                SevenDaysPanel.Instance.GetSucces(isOK);
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SEVEN_DAY_FIND_LOST:
                // The lost-reward recovery parses the same flat pair layout as a claim, with the
                // same odd-element, duplicate-key and key-34 behaviour.
                message = (object[])table["obj"];
                bool foundOk = false;
                Dictionary<int, int> lostAward = new Dictionary<int, int>();
                int lostCount = message.Length / 2;
                int lostPos = 0;
                for (int i = 0; i < lostCount; i++)
                {
                    int awardKey = (int)message[lostPos];
                    int awardValue = (int)message[lostPos + 1];
                    if (awardKey == 34)
                        foundOk = true;
                    lostPos += 2;
                    lostAward.Add(awardKey, awardValue);
                }
                SevenDaysPanel.Instance.FindGetSucces(foundOk);
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_GetSPECIALWEAPON:

                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIALWEAPON:
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_ENDSPECIALWEAPON:

                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_ENDSPECIALWEAPONCOIN:

                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SHOWMSGANDRANK: //解析飘字和排行榜的返回
            object[] switches  = (object[]) table["obj"];
            // The three switches are fixed positions: index 0 is ShowMsg, 1 is ShowRank and 2 is
            // ShowLotto, each a boxed int.
            Global.Instance.ShowMsg = (int) switches[0];
            Global.Instance.ShowRank = (int) switches[1];
            Global.Instance.ShowLotto = (int) switches[2];
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_ONKKEYLOGIN:
            break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_VIPINFO:
			var vipInfo = (MsgEntityVip)table["obj"];
			// The VIP data is stored first, so the broke-button check in the game scene and the
			// lobby refreshes that follow all see the new level.
			Singleton<VipDataMgr>.Instance.SetVipInfo(vipInfo.vip);
            if (gameScene.Instance != null)
                gameScene.Instance.ShowOrHideGoBroke();
            if (mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
			{
				GameEvent.Instance.Fire(this,new ItemCountChangedEventArgs((byte) ItemCountChangedEventArgs.ItemType.Vip));
                if (mGameInfo.MiddleScene != null)
                    PersonalInfoUI.Instance.updateInfo();
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_GOBROKE:
			object[] bokeinfo = (object[])table["obj"];
			int bokestate = (int) bokeinfo[0];
            if (bokestate == 1)
			{
				// Element 1's text is split on '=', the second piece is kept and ';' is removed
				// before parsing. Example: "x=3000;" gives 3000. Text without '=' throws
				// IndexOutOfRangeException, and non-numeric text throws FormatException.
				string coinText = bokeinfo[1].ToString().Split('=')[1].Replace(";", string.Empty);
                long addcoin = long.Parse(coinText);
                mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex,
                    gameConfig.userInfoChangeType.CoinChanged, addcoin);
                // The parsed amount is shown as a coin change at the local desk and played as the
                // go-broke mini-game award.
                animationManager.getInstance().handleLittleGameAward(mGameInfo.UserGameInfo.DeskIndex, 
				                                                     (int)emLittleGame.em_LittleGame_GoBroke, Vector3.zero);	
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_THEREALNAMESYSTEM:
			object[] realName = (object[]) table["obj"];
			int realResult = (int) realName[0];
            if (realResult == 1)
            {
                // With result 1, the code string picks which certification or anti-addiction panel
                // opens; codes not listed do nothing.
                switch ((string)realName[1])
                {
                    case "1001":
                        CertificationPanel.Instance.Show();
                        break;
                    case "1002":
                        CertificationExPanel.Instance.Show();
                        break;
                    case "2001": //成年
                        AntiAddictionPanel.Instance.Show((int)AntiAddictionPanel.Type.AcnTip);
                        break;
                    case "2002": //未成年
                        AntiAddictionPanel.Instance.Show((int)AntiAddictionPanel.Type.AcnLess);
                        break;
                }
            }
            else
            {
                // Any other result reopens the screen recorded in RealNameType before the query
                // was sent: 1 the fortune centre, 2 the bag, 3 the shop on GlobalEmShopTab, which
                // the MARINEBABY branch sets to 3 and coin.
                if (Global.Instance.RealNameType == 1)
                {
                    FortuneCenterUI.Instance.Show();
                }
                if (Global.Instance.RealNameType == 2)
                {
                    BagDialogUI.Instance.ShowEx();
                }
                if (Global.Instance.RealNameType == 3)
                {
                    Panel_Shop.Instance.Show(Global.Instance.GlobalEmShopTab);
                }
            }
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_THEREALNAMESYSTEMCODE:
			object[] realNamecode = (object[]) table["obj"];
			int codeResult = (int) realNamecode[0];
			// The send-code result selects one of four fixed tips; any other value shows nothing.
			if(codeResult == 1)
			{
				TipDialogUI.Instance.ShowTip("发送成功！",false);
			}
			else if(codeResult == 2)
			{
				TipDialogUI.Instance.ShowTip("手机号不合法！",false);
			}
			else if(codeResult == 3)
			{
				TipDialogUI.Instance.ShowTip("发送过于频繁！",false);
			}
			else if(codeResult == 4)
			{
				TipDialogUI.Instance.ShowTip("发送失败！",false);
			}
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_THEREALNAMESYSTEMINFO:
			object[] realResInfo = (object[]) table["obj"];
			int infoResult = (int) realResInfo[0];
			// Results 0 to 3 are fixed errors; 4 carries a sub-code string in element 1 that
			// selects the message, with a general failure tip for unknown codes; 5 closes both
			// certification panels.
			if(infoResult == 0)
			{
				TipDialogUI.Instance.ShowTip("缺少手机号验证码！",false);
			}
			else if(infoResult == 1)
			{
				TipDialogUI.Instance.ShowTip("验证码错误！",false);
			}
			else if(infoResult == 2)
			{
				TipDialogUI.Instance.ShowTip("游客不可实名认证！",false);
			}
			else if(infoResult == 3)
			{
				TipDialogUI.Instance.ShowTip("请求失败！",false);
			}
			else if(infoResult == 4)
			{
				var strRes = (string)realResInfo[1];
                if (strRes == "100101")
				{
					TipDialogUI.Instance.ShowTip("您所输入的真实姓名含有限制字符串，请更换真实姓名后操作！",false);
				}
				else if(strRes == "100102")
				{
					TipDialogUI.Instance.ShowTip("已经实名认证成功！",false);
				}
				else if(strRes == "10025" || strRes == "10015")
				{
					TipDialogUI.Instance.ShowTip("身份证号码有误！",false);
				}
				else if(strRes == "10016")
				{
					TipDialogUI.Instance.ShowTip("真实姓名有误！",false);
				}
				else if(strRes == "10017")
				{
					TipDialogUI.Instance.ShowTip("检查失败！",false);
				}
				else if(strRes == "10018")
				{
					TipDialogUI.Instance.ShowTip("非法的请求!",false);
				}
				else if(strRes == "10019")
				{
					TipDialogUI.Instance.ShowTip("手机号码有误！",false);
				}
				else
				{
					TipDialogUI.Instance.ShowTip("实名失败！",false);
				}
			}
			else if(infoResult == 5)
			{
				CertificationPanel.Instance.Hide();
				CertificationExPanel.Instance.OnClose(null);
				TipDialogUI.Instance.ShowTip("认证成功！",false);
			}
			break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_NEWFIELDINFOCOUNT:
			object[] newField = (object[]) table["obj"];
			// Only the first element, the new-field count, is read from this message.
			Global.Instance.NewFieldCount = (int)newField[0];
			break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_ROOKIEINFO:
            object[] rookieInfo = (object[])table["obj"];
            Global.Instance.IsNewField = true;
            // Coin (a boxed long) and diamond (a boxed int) are overwritten outright, and the
            // weapons are copied into a fixed five-slot array. Example: {3, 7} becomes {3, 7, 0,
            // 0, 0}, and a longer array is cut to its first five entries.
            mGameInfo.UserSelf.CoinCount = (long)rookieInfo[0];
            mGameInfo.UserSelf.DiamondCount = (int)rookieInfo[1];
            int[] rookieWeapons = new int[5];
            int rookieCount = (rookieInfo[2] as int[]).Length;
            if (rookieCount > 5)
                rookieCount = 5;
            for (int i = 0; i < rookieCount; i++)
            {
                rookieWeapons[i] = (rookieInfo[2] as int[])[i];
            }
            mGameInfo.SetWeaponInfo(rookieWeapons);
            break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_COMMONFIELD:
            object[] commonInfo = (object[])table["obj"];
            // The common-field entry uses the same layout and five-slot copy as the rookie one; it
            // differs only in clearing IsNewField.
            Global.Instance.IsNewField = false;
            mGameInfo.UserSelf.CoinCount = (long)commonInfo[0];
            mGameInfo.UserSelf.DiamondCount = (int)commonInfo[1];
            int[] commonWeapons = new int[5];
            int commonCount = (commonInfo[2] as int[]).Length;
            if (commonCount > 5)
                commonCount = 5;
            for (int i = 0; i < commonCount; i++)
            {
                commonWeapons[i] = (commonInfo[2] as int[])[i];
            }
            mGameInfo.SetWeaponInfo(commonWeapons);
            break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIAL_READY:
                object[] readyInfo = (object[]) table["obj"];
                // The seat arrives as a boxed int and is narrowed to byte, so it must be unboxed
                // as int first; a direct (byte) unboxing would throw.
                byte idx1 = (byte)(int)readyInfo[0];
                int tempPropId1 = (int)readyInfo[1];
                int batterType = 0;
        
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    // The ice mini-game prop selects the ice weapon; every other prop id selects
                    // the spring weapon.
                    batterType = tempPropId1 == (int)emLittleGame.em_LittleGame_ICE ? 
                        (int)net.net_weapon_type.net_cq_ice_weapon : (int)net.net_weapon_type.net_cq_spring_weapon;
                    // The wait flag is set at once, but the battery swap runs one second later
                    // through UnityTimer. The callback uses the captured seat and type and does
                    // not recheck CurrentState.
                    bulletManager.Instance._isWaitForSpecialFire = true;
                    UnityTimer.Start(this, 1f, () =>
                    {
                        mGameInfo.GameScene.RecoredPropState();
                        mGameInfo.GameScene.ChangeSpecialBattery(idx1, batterType);
                    });
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIAL_SHOOTING:
                object[] shootingInfo = (object[])table["obj"];
                byte idx2 = (byte)(int)shootingInfo[0];
                // The angle must be a boxed float, otherwise the unboxing throws even outside a
                // game.
                float touchAngle = (float)shootingInfo[1];
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    bulletManager.Instance.createSomeoneBulletBomb(idx2, touchAngle);
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIAL_END:
                object[] endInfo = (object[])table["obj"];
                int index = (int)endInfo[0];
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    // DestroySpecialBullet is a nullable callback on bulletManager, so the end
                    // message does nothing while no special bullet has registered one.
                    if (bulletManager.Instance.DestroySpecialBullet != null)
                    {
                        bulletManager.Instance.DestroySpecialBullet(index);
                    }
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIAL_GAIN_GOLD:
                object[] gainInfo = (object[])table["obj"];
                int id = (int)gainInfo[0];
                // The gold total is read from index 2 as a boxed long; index 1 is not read.
                long goldCount = (long)gainInfo[2];
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    bulletManager.Instance.superWeaponCoin = goldCount;
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_SPECIAL_LAST:
            break;
		case MSGENTITY_TYPE.MSGENTITY_TYPE_VISITORSHOW:
                var value = (int) table["VisitorValue"];
                // 1 shows the visitor entry and -1 hides it; any other value leaves IsHaveVisitor
                // unchanged.
                if (value == 1)
                {
                    mGameInfo.IsHaveVisitor = true;
                }
                else if (value == -1)
                {
                    mGameInfo.IsHaveVisitor = false;
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_QUERY:
                object[] queryBack = (object[]) table["obj"];
                net.CFriendInfo info = queryBack[0] as net.CFriendInfo;
                // The first element of the reply is shown in the friend info panel; a mistyped
                // element arrives there as null.
                FriendInfoUI.Instance.Show(info);
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_LIST:
                object[] friendListObj = (object[]) table["obj"];
				// A null or empty list still opens the friends view, with null, so the panel can
				// show an empty state.
				if (friendListObj != null && friendListObj.Length > 0)
                {
                    net.CFriendInfo[] friendList = friendListObj as net.CFriendInfo[];
                    FriendsUI.Instance.ShowFriend(friendListObj, true);
                }
                else
                {
                    FriendsUI.Instance.ShowFriend(null, true);
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_REQUEST_LIST:
                object[] applyListObj = (object[])table["obj"];
                // The loading overlay closes before the emptiness check, so it also clears when
                // there are no requests.
                LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
                if (applyListObj != null && applyListObj.Length > 0)
                {
                    FriendsUI.Instance.ShowApplyForFriend(applyListObj);
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_REQUEST:
                object[] applyObj = (object[]) table["obj"];
                // Incoming friend requests and new-friend notices are broadcast through GameEvent
                // only when the array has entries.
                if (applyObj != null && applyObj.Length > 0)
                {
                    GameEvent.Instance.Fire(this, new FriendApplyForEventArgs(applyObj));
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_NEW:
                object[] newFriendObj = (object[]) table["obj"];
                LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
                if (newFriendObj != null && newFriendObj.Length > 0)
                {
                    GameEvent.Instance.Fire(this, new FriendNewEventArgs(newFriendObj));
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_DEL:
                object[] delFobj = (object[]) table["obj"];
                // The removed friend's id is read from element 0 as a boxed int and broadcast.
                int delF = (int) delFobj[0];
                GameEvent.Instance.Fire(this, new FriendDelEventArgs(delF));
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_RECOMMEND_LIST:
                object[] recommendObj = (object[])table["obj"];
                if (recommendObj != null && recommendObj.Length > 0)
                {
                    net.CFriendInfo[] friendList = recommendObj as net.CFriendInfo[];
                    FriendsUI.Instance.ShowRecommendAFriend(recommendObj);
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_FRIEND_REDPOINT:
                object[] friendRedPoint = (object[])table["obj"];
                // The red-point count is stored on Global before the event fires, so listeners can
                // read either one.
                Global.Instance.mFriendRedPoint = (int)friendRedPoint[0];
                GameEvent.Instance.Fire(this, new FriendRedPointEventArgs(Global.Instance.mFriendRedPoint));
                break;

        case MSGENTITY_TYPE.MSGENTITY_TYPE_MARINEBABY:     //新版跑马灯路线
                object[] result_mb = table["obj"] as object[];
                // A one-element reply is the success path: it re-enables clicking, records shop
                // return type 3 on the coin tab and sends real-name query 3, whose reply is routed
                // by the THEREALNAMESYSTEM branch. A longer reply carries a tip string at index 1.
                if (result_mb.Length == 1)
                {
                    MarineBabyUI.Instance.IsCanClick = true;
                    Global.Instance.RealNameType = 3;
                    Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
                    NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                }
                else
                {
                    string strMBTip = (string)result_mb[1];
                    if (strMBTip != null)
                        MarineBabyUI.Instance.ShowTrunTableTipsDialog(strMBTip);
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_MARINEINFO:       //新版跑马灯查询物品信息
                List<net.CMarineThing> list = new List<net.CMarineThing>();
                list = table["obj"] as List<net.CMarineThing>;
                // The marine item list is handed to MarineBabyDataMgr even when the `as` cast
                // yields null.
                Singleton<MarineBabyDataMgr>.Instance.SetMarineInfo(list);
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_GETLOTTOHTTP:
                object[] button_1 = (object[])table["obj"];
                // Mode 2 passes the string through Uri to get its AbsoluteUri, which throws
                // UriFormatException when the text is not an absolute URI, and then loads it in
                // the main menu web view.
                if ((int)button_1[0] == 2)
                {
                    string webViewUrl = (string)button_1[1];
                    Uri webUrl = new Uri(webViewUrl);
                    string str = webUrl.AbsoluteUri;
                    MainMenuUI.Instance.SetWebViewScene(str);
                }
                if ((int)button_1[0] == 5)
                {
                    // In mode 5 the token is appended as a query parameter to a fixed payment
                    // address, which opens in the external browser; a null or empty token opens
                    // nothing.
                    string szToken = (string)button_1[1];
                    if (!string.IsNullOrEmpty(szToken))
                    {
                        string szUrl = "https://pay.example?token=" + szToken;
                        Application.OpenURL(szUrl);
                    }
                }
                break;
        case MSGENTITY_TYPE.MSGENTITY_TYPE_MAILREDPOINT:
                object[] mailRedPoint = (object[])table["obj"];
                int k = (int)mailRedPoint[0];
                // The mail red-point count from element 0 is broadcast through GameEvent without
                // being stored.
                GameEvent.Instance.Fire(this, new MailRedPointEventArgs(k));
                break;
            case MSGENTITY_TYPE.MSGENTITY_TYPE_LIZIWEAPON:
                var liziTemp = (object[])table["obj"];
                // The weapon entry comes from element 0 of the object array and is applied to the
                // battery only during a game.
                var temp2 = liziTemp[0] as net.CLiZiWeapon;
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                {
                    bulletManager.Instance.setBatteryLiZi(temp2);
                }
                
                break;
            case MSGENTITY_TYPE.MSGENTITY_TYPE_LABOURGIFT:
                object[] labourBack = (object[])table["obj"];
                int isOpen = (int)labourBack[0];
                // The open flag is stored on Global in every state, and the lobby panel's entry is
                // refreshed only while in the middle UI.
                Global.Instance.mLabourGiftOpen = (isOpen == 1);
                if (mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    PersonalInfoUI.Instance.ShowLaoDong(isOpen == 1);
                }
                
                break;
            case MSGENTITY_TYPE.MSGENTITY_TYPE_15DAYSTIPS:
                object[] num15 = (object[])table["obj"];
                int ccode = (int)num15[0];
                int time = (int) num15[1];
                // Visitor-mode codes: 1 shows a bind tip, 2 exits a running game and records that
                // on mVisitorOutGame, and 3 and 4 close the scenery loading and show bind tips;
                // other codes do nothing.
                switch (ccode)
                {
                    case 1:
                        string info2 = "您当前为游客模式登录，每日仅可在渔场内体验1个小时。绑定星游账号后可解除限制并获得更多会员专享福利！";
                        TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, info2, false, true);
                        break;
                    case 2:
                        if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                        {
                            Global.Instance.mVisitorOutGame = true;
                            gameScene.Instance.clickBack();
                        }
                        else
                        {
                            Global.Instance.mVisitorOutGame = false;
                        }
                        break;
                    case 3:
                        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Scenery);
                        string info3 = "您当前为游客模式登录，今日在渔场内体验时间已用完。绑定星游账号后可解除限制并获得更多会员专享福利！";
                        TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, info3, false, false);
                        break;
                    case 4:
                        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Scenery);
                        string info4 = "您当前为游客模式登录，需要绑定星游账号后才可以进入渔场！";
                        TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, info4, false, false);
                        break;
                }
                break;
            default:
                // Unhandled types are only logged, so adding a message type needs a new case here.
                Debug.Log("unKnownMessgae:::" + eumMsgType);
                break;
                }
    }

    /// <summary>
    /// Returns Unity's SystemInfo.deviceUniqueIdentifier as is.
    /// </summary>
    public string getUDID()
    {
        string udid = SystemInfo.deviceUniqueIdentifier;
        return udid;
    }

    /// <summary>
    /// Called by name through Invoke two seconds after Awake.
    /// </summary>
    protected void SDKInit()
    {
    }
}
