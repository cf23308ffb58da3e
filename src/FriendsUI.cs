/*
 * Runs a three-tab friends panel (friend list, search/recommendations, incoming requests) on top
 * of NGUI widgets and the game's network manager. Server data arrives as object arrays of
 * CFriendInfo, either through public Show methods or through GameEvent events. Each array is kept
 * as the current list and drawn into pooled row objects named with a fixed prefix plus index. Each
 * tab has its own dictionary mapping a row name to its CFriendInfo, so row buttons find their data
 * through their parent's name. Local edits, such as removing a row, rebuild the array and redraw
 * the whole tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using net;

public class FriendsUI : UIBase
{
	private Transform myTransform;

	private Transform mCloseBtn;
	private UIToggle mFriendTog;
	private UIToggle mSearchTog;
	private UIToggle mApplyForTog;
	private UISprite mSprite_Title;

	#region Friend
	private GameObject mFriend;
	private UILabel mFriendNumber;
	private UIInput mFriendInPut;
	private UIButton mFriendBtn;
	private GameObject mFriendItem;
    
	private GameObject mFriendScrollViewObj; 
	private UIScrollView mFriendScrollView;

	/// <summary>
	/// Size of the friend row pool built once in V_Init; ShowFriend never draws more rows than
	/// this, even when given a longer array.
	/// </summary>
	private int mItemFriendNum = 50;
	/// <summary>
	/// Last array passed to ShowFriend. ReGetFriend, ReSetApplyForList and OnFriendClick all work
	/// from this copy rather than asking the server again.
	/// </summary>
	private object[] mFriendObj;
	#endregion

	#region Search
	private GameObject mSearch;
	private UIInput mSearchInPut;
	private UIButton mSearchBtn;
	private GameObject mSearchItem;

	private GameObject mSearchScrollViewObj;
	private UIScrollView mSearchScrollView;

	private object[] mSearchObj;
	#endregion

	#region ApplyFor
	private GameObject mApplyFor;
	private UIButton mApplyForOKBtn;
	private UIButton mApplyForCancelBtn;
	private GameObject mApplyForItem;

	private GameObject mApplyForScrollViewObj;
	private UIScrollView mApplyForScrollView;

	/// <summary>
	/// Current request list, or null after ShowApplyForFriend(null). ReSetApplyForExList,
	/// ReSetApplyForList and OnRemoveBtn build on it.
	/// </summary>
	private object[] mApplyForListObj;
	#endregion

	private GameObject mRedPoint;

	#region FriendStruct
	/// <summary>
	/// Keys are row object names such as "FriendItem3", not friend ids. Each Show call clears and
	/// refills the dictionary, so a lookup only finds rows from the latest draw.
	/// </summary>
	private Dictionary<string, CFriendInfo> mFriendInfoDic = new Dictionary<string, CFriendInfo>();
	private Dictionary<string, CFriendInfo> mSearchCFriendInfo = new Dictionary<string, CFriendInfo>();
	private Dictionary<string, CFriendInfo> mApplyForCFriendInfo = new Dictionary<string, CFriendInfo>();
	#endregion

	private static FriendsUI _instance = null;
	/// <summary>
	/// Lazily fetched from UIMgr by the panel name "FriendsUI" and cached after the first non-null
	/// result.
	/// </summary>
	public static FriendsUI Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = Singleton<UIMgr>.Instance.GetPanelComponent("FriendsUI") as FriendsUI;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Subscriptions are paired with OnDisable, so events only reach the panel while its GameObject
	/// is active.
	/// </summary>
	void OnEnable()
	{
		GameEvent.Instance.Subscribe(FriendApplyForEventArgs.EventId, this.ShowFriendApply);
		GameEvent.Instance.Subscribe(FriendRedPointEventArgs.EventId, this.ShowRedPoint);
		GameEvent.Instance.Subscribe(FriendNewEventArgs.EventId, this.AddFriend);
		GameEvent.Instance.Subscribe(FriendDelEventArgs.EventId, this.DelFriend);
	}

	void OnDisable()
	{
		GameEvent.Instance.Unsubscribe(FriendApplyForEventArgs.EventId, this.ShowFriendApply);
		GameEvent.Instance.Unsubscribe(FriendRedPointEventArgs.EventId, this.ShowRedPoint);
		GameEvent.Instance.Unsubscribe(FriendNewEventArgs.EventId, this.AddFriend);
		GameEvent.Instance.Unsubscribe(FriendDelEventArgs.EventId, this.DelFriend);
	}

	/// <summary>
	/// Merges the pushed applicants into the request list first. It then either re-requests the
	/// full list, when the request tab is showing, or only refreshes the red point state.
	/// </summary>
	private void ShowFriendApply(object sender,GameEventArgs e)
	{
        FriendApplyForEventArgs ne = e as FriendApplyForEventArgs;
		ReSetApplyForExList(ne.Param);
		if(mApplyForTog.value)
		{
			MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRequstList();
		}
		else
		{
			MileZa.Net.NetMgr.GetSingletonPtr().SendGetRedPoint();
		}
	}

	/// <summary>
	/// The red point stays hidden while the request tab is selected. Otherwise it shows only when
	/// the event's RedPoint equals 1.
	/// </summary>
	private void ShowRedPoint(object sender,GameEventArgs e)
	{
		FriendRedPointEventArgs ne = e as FriendRedPointEventArgs;
		if(mApplyForTog.value)
		{
			ShowOrHideRedPoint(false);
		}
		else
		{
			ShowOrHideRedPoint(ne.RedPoint == 1);
		}
	}

	private void AddFriend(object sender,GameEventArgs e)
	{
		FriendNewEventArgs ne = e as FriendNewEventArgs;
		ReSetApplyForList(ne.Param);
	}

	private void DelFriend(object sender, GameEventArgs e)
	{
		FriendDelEventArgs ne = e as FriendDelEventArgs;
		ReGetFriend(ne.FriendId);
	}

	/// <summary>
	/// Resolves every widget by its hierarchy path, so renaming a child in the prefab breaks the
	/// matching Find call. Only the friend tab's rows are created here. Search and request rows are
	/// instantiated on demand by their Show methods.
	/// </summary>
	protected override void V_Init()
	{
		base.V_Init();
		myTransform = transform;
		mSprite_Title = myTransform.Find("Sprite_Title").GetComponent<UISprite>();

		mCloseBtn = myTransform.Find("Button_Close");
		UIEventListener.Get(mCloseBtn.gameObject).onClick += OnClose;
		
		mFriendTog = myTransform.Find("Sprite_Tabs/Sprite_Friend").GetComponent<UIToggle>();
       	EventDelegate.Add(mFriendTog.onChange, FriendToggleClick); 

		mSearchTog = myTransform.Find("Sprite_Tabs/Sprite_Search").GetComponent<UIToggle>();
		EventDelegate.Add(mSearchTog.onChange, SearchToggleClick); 
		
		mApplyForTog = myTransform.Find("Sprite_Tabs/Sprite_ApplyFor").GetComponent<UIToggle>();
		EventDelegate.Add(mApplyForTog.onChange, ApplyForToggleClick); 

		#region Friend
		mFriend = myTransform.Find("Friend").gameObject;

		mFriendNumber = myTransform.Find("Friend/FriendLabel").GetComponent<UILabel>();

		mFriendInPut = myTransform.Find("Friend/InputFriendId").GetComponent<UIInput>();
		
		mFriendBtn = myTransform.Find("Friend/SearchBtn").GetComponent<UIButton>();
		UIEventListener.Get(mFriendBtn.gameObject).onClick += OnFriendClick;

		mFriendScrollViewObj = myTransform.Find("Friend/Scroll View").gameObject;
		mFriendScrollView = mFriendScrollViewObj.GetComponent<UIScrollView>();
		

		mFriendItem = myTransform.Find("Friend/Item").gameObject;
		// The template row is deactivated so only its clones are ever visible. Clones copy it
		// inactive and stay hidden until ShowFriend fills them.
		mFriendItem.SetActive(false);
		for (int i = 0; i < mItemFriendNum; i++)
		{
			GameObject item = (GameObject)Instantiate(mFriendItem);
			item.name = "FriendItem" + i;
			item.transform.parent = mFriendScrollViewObj.transform;
			item.transform.localScale = Vector3.one;
			// Rows stack downward 92 units apart: item 0 at y=5, item 1 at y=-87, item 2 at
			// y=-179.
			item.transform.localPosition = new Vector3(0, (5 - i * 92), 0);
		}
		#endregion

		#region Search
		mSearch = myTransform.Find("Search").gameObject;

		mSearchInPut = myTransform.Find("Search/InputFriendId").GetComponent<UIInput>();

		mSearchBtn = myTransform.Find("Search/SearchBtn").GetComponent<UIButton>();
		UIEventListener.Get(mSearchBtn.gameObject).onClick += OnSearchClick;

		mSearchScrollViewObj = myTransform.Find("Search/Scroll View").gameObject;
		mSearchScrollView = mSearchScrollViewObj.GetComponent<UIScrollView>();

		mSearchItem = myTransform.Find("Search/Item").gameObject;
		mSearchItem.SetActive(false);

		#endregion

		#region ApplyFor
		mApplyFor = myTransform.Find("ApplyFor").gameObject;

		mApplyForOKBtn = myTransform.Find("ApplyFor/AgreeBtn").GetComponent<UIButton>();
		UIEventListener.Get(mApplyForOKBtn.gameObject).onClick += OnApplyForOKClick;

		mApplyForCancelBtn = myTransform.Find("ApplyFor/RefuseBtn").GetComponent<UIButton>();
		UIEventListener.Get(mApplyForCancelBtn.gameObject).onClick += OnApplyForCancelClick;

		mApplyForScrollViewObj = myTransform.Find("ApplyFor/Scroll View").gameObject;
		mApplyForScrollView = mApplyForScrollViewObj.GetComponent<UIScrollView>(); 
		mApplyForItem = myTransform.Find("ApplyFor/Item").gameObject;
		mApplyForItem.SetActive(false);
		#endregion

		mRedPoint = myTransform.Find("Sprite_Tabs/Sprite_ApplyFor/RedPoint").gameObject;

	}

	public void Show()
	{
		this.gameObject.SetActive(true);
	}

	/// <summary>
	/// Besides hiding, this clears both search inputs and the request-tab red point flag. Paths
	/// that only call SetActive(false), like OnPresentedFri, keep all three.
	/// </summary>
	public void Hide()
	{
		this.gameObject.SetActive(false);
		mFriendInPut.value = string.Empty;
		mSearchInPut.value = string.Empty;
		Global.Instance.mFriendRedPointToggle = false;
	}

	private void ShowOrHideRedPoint(bool show)
	{
		mRedPoint.SetActive(show);
	}

	#region Friend
	/// <summary>
	/// Closes the common loading indicator, which is the one opened by ApplyForToggleClick and
	/// OnApplyForOKClick. With resetFriend true it also switches to the friend tab before drawing.
	/// </summary>
	public void ShowFriend(object[] cfriendInfo, bool resetFriend = false)
	{
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
		this.gameObject.SetActive(true);
		if(resetFriend)
		{
			mFriendTog.value = true;
			FriendToggleClick();
		}
		mFriendScrollView.ResetPosition();
        mFriendInfoDic.Clear();
		mFriendObj = cfriendInfo;
		// A null array shows "0/50" and hides every pooled row but leaves mFriendObj null. That is
		// why OnFriendClick and ReSetApplyForList check for null before converting it.
		if(cfriendInfo == null)
		{
			mFriendNumber.text = "0/50";
			for (int i = 0; i < mItemFriendNum; i++)
			{
				string itemname = "FriendItem" + i;
				GameObject friendGo = (GameObject)mFriendScrollViewObj.transform.Find(itemname).gameObject;
				friendGo.SetActive(false);
			}
		}
		else
		{
			// Scrolling is only enabled with more than 4 entries. With 4 or fewer, all rows fit
			// and dragging is turned off.
			mFriendScrollView.enabled = cfriendInfo.Length > 4;
			mFriendNumber.text = cfriendInfo.Length + "/50";
			for (int i = 0; i < mItemFriendNum; i++)
			{
		        string itemname = "FriendItem" + i;
		        GameObject friendGo = (GameObject)mFriendScrollViewObj.transform.Find(itemname).gameObject;
		        // Rows past the array length are hidden, so a list that shrinks from 10 to 3 hides
		        // rows 3 through 9.
		        if (i >= cfriendInfo.Length)
		        {
		            friendGo.SetActive(false);
		        }
		        else
		        {
		            CFriendInfo info = cfriendInfo[i] as CFriendInfo;

				    if(mFriendInfoDic.ContainsKey(itemname))
				    {
				    	mFriendInfoDic.Remove(itemname);
				    }
				    mFriendInfoDic.Add(itemname,info);

		            // Only rows with an index below the scroll view's child count are filled and
		            // shown. Their dictionary entry is added in either case.
		            if(i < mFriendScrollViewObj.transform.childCount)
		            {
						SetMyFriend(friendGo, info);
						friendGo.SetActive(true);
		            }
		        }                 
			}
		}

    }

	private void SetMyFriend(GameObject go,CFriendInfo info)
	{
		if(info != null)
		{
			UISprite mIcon = go.transform.Find("Sprite_Bg/Sprite_Icon").GetComponent<UISprite>();
			// The icon listener sits on the icon's parent, Sprite_Bg, so in OnShowInfo go is
			// Sprite_Bg and go.transform.parent is the row. That row name is the dictionary key.
			UIEventListener.Get(mIcon.parent.gameObject).onClick += OnShowInfo;
			mIcon.spriteName =  "avatar" + info.avatar;

			UILabel mName = go.transform.Find("Label_Name").GetComponent<UILabel>();
			mName.text = info.nickname;

			UILabel mLevel = go.transform.Find("Label_Level").GetComponent<UILabel>();
			// The stored level is shown plus one, so a level value of 0 displays as 1 after the
			// localized prefix.
			mLevel.text = Util.LoadStringCsvFromDict(6666) + (info.level + 1);

			UILabel mTime = go.transform.Find("Label_Time").GetComponent<UILabel>();
			mTime.text = ShowTime(info.nearestLoginTime);

			UIButton mPresented = go.transform.Find("PresentedBtn").GetComponent<UIButton>();
			// Buttons use plain assignment, so redrawing a reused row replaces the previous
			// handler instead of adding another.
			UIEventListener.Get(mPresented.gameObject).onClick = OnPresentedFri;

			UIButton mRemove = go.transform.Find("RemoveBtn").GetComponent<UIButton>();
			UIEventListener.Get(mRemove.gameObject).onClick = OnRemoveFri;
		}
	}

    /// <summary>
    /// Takes a duration in seconds. Under an hour it shows whole minutes with a floor of 1: 30 s
    /// shows 1 and 125 s shows 2. 7200 s gives hour 2, shown with string 6668. 90000 s gives hour
    /// 25, so day is 1.04, shown as 1 with string 6669.
    /// </summary>
    private string ShowTime(int times)
    {
        float minute = times / 60f;
		if(minute < 60)
		{
			if(minute < 1f)
			{
				minute = 1;
			}
			return (int)minute + Util.LoadStringCsvFromDict(6667);
		}

        float hour = times / 3600f;
		if(hour > 1 && hour < 24)
		{
			return (int)hour + Util.LoadStringCsvFromDict(6668);
		}
		else if(hour > 24)
		{
			float day = hour / 24;
			return (int)day + Util.LoadStringCsvFromDict(6669);
		}
		// Reached when no branch matches, for example exactly 3600 s (hour equal to 1) or exactly
		// 86400 s (hour equal to 24).
		return string.Empty;
    }


	private void OnShowInfo(GameObject go)
	{
		// The clicked object is Sprite_Bg, so its parent's name is the row key in mFriendInfoDic.
		CFriendInfo info = GetFriendIdFormDic(go.transform.parent.name);
		if(info != null)
		{
			FriendInfoExUI.Instance.Show(info);
		}
	}

	private void OnPresentedFri(GameObject go)
	{
        CFriendInfo info = GetFriendIdFormDic(go.transform.parent.name);
		if (info != null)
		{
            BagDialogUI.Instance.ShowFormFriend(info.friendId);
			// Hides the panel directly rather than through Hide, so the inputs and the red point
			// flag keep their values while the bag dialog is open.
			this.gameObject.SetActive(false);
		}
    }

	private void OnRemoveFri(GameObject go)
	{
		CFriendInfo info = GetFriendIdFormDic(go.transform.parent.name);
		if (info != null)
		{
			// The id goes into Global.Instance.mDelFriendId because the tip call receives only the
			// tip type and text, not the friend.
			Global.Instance.mDelFriendId = info.friendId;
			string delFriendStr = Util.LoadStringCsvFromDict(6670);
			TipDialogUI.Instance.ShowTips(NetTipTypeE.DelFriend, delFriendStr, false, true);
		}
	}

	private CFriendInfo GetFriendIdFormDic(string id)
	{
		 if (mFriendInfoDic.ContainsKey(id))
		 {
			 return mFriendInfoDic[id];
		 }
		 return null;
	}

	/// <summary>
	/// Removes the first entry whose friendId matches and redraws with resetFriend false. For
	/// example, ids [7, 9, 12] with delFriend 9 redraw as [7, 12]. An id not in the list redraws
	/// the same entries.
	/// </summary>
	public void ReGetFriend(int delFriend)
	{
		List<object> lst = mFriendObj.ToList<object>();
		for(int i = 0,iMax = lst.Count; i < iMax; i++)
		{
			CFriendInfo info = lst[i] as CFriendInfo;
			if(info.friendId == delFriend)
			{
				lst.Remove(info);
				break;
			}
		}			
		object[] objs = lst.ToArray();
		ShowFriend(objs);
	}
	#endregion

	#region Search
	/// <summary>
	/// Reuses existing SearchItemN children and instantiates more when the list is longer than the
	/// pool. Extra rows are hidden, never destroyed, so the pool only grows to the longest list
	/// seen. Find by name assumes each child below goCount is named SearchItemN.
	/// </summary>
	public void ShowRecommendAFriend(object[] cfriendInfo)
	{
		mSearchScrollView.ResetPosition();
		mSearchCFriendInfo.Clear();
		mSearchObj = cfriendInfo;
		int goCount = mSearchScrollViewObj.transform.childCount;
		// When a list shrinks from 6 to 2 rows, rows 2 through 5 are hidden.
		if(goCount > cfriendInfo.Length)
		{
			for (int i = cfriendInfo.Length; i < goCount; i++) 
			{
				GameObject GetGo = null; 
				string itemname = "SearchItem" + i; 
				GetGo = mSearchScrollViewObj.transform.Find(itemname).gameObject; 
				GetGo.SetActive(false); 
			}
		}
		for (int i = 0; i < cfriendInfo.Length; i++) 
		{
			GameObject recommendGo; 
			string itemname = "SearchItem" + i; 
			CFriendInfo info = cfriendInfo[i] as CFriendInfo;
			if(mSearchCFriendInfo.ContainsKey(itemname))
			{
				mSearchCFriendInfo.Remove(itemname);
			}
			mSearchCFriendInfo.Add(itemname,info);
			if (i < goCount)
			{
				recommendGo = mSearchScrollViewObj.transform.Find(itemname).gameObject;
				SetRecommendAFriend(recommendGo, info);
				recommendGo.SetActive(true);
			}
			else 
			{
				recommendGo = (GameObject)Instantiate(mSearchItem);
				recommendGo.name = itemname;
				recommendGo.transform.parent = mSearchScrollViewObj.transform;
				recommendGo.transform.localScale = Vector3.one;
				// New rows use the same 92-unit spacing as the friend pool, so row 5 lands at
				// y=5-460=-455.
				recommendGo.transform.localPosition = new Vector3(0, (5 - i * 92), 0);
				recommendGo.SetActive(true);
				SetRecommendAFriend(recommendGo, info);

			}


 
		}
	}

	private void SetRecommendAFriend(GameObject go,CFriendInfo info)
	{
		UISprite mIcon = go.transform.Find("Sprite_Bg/Sprite_Icon").GetComponent<UISprite>();
		UIEventListener.Get(mIcon.parent.gameObject).onClick += OnShowInfoEx;
		mIcon.spriteName = "avatar" +info.avatar;

		UILabel mName = go.transform.Find("Label_Name").GetComponent<UILabel>();
		mName.text = info.nickname;

		UILabel mLevel = go.transform.Find("Label_Level").GetComponent<UILabel>();
		mLevel.text = Util.LoadStringCsvFromDict(6666) + (info.level + 1);

		UIButton btn = go.transform.Find("ApplyForBtn").GetComponent<UIButton>();
		UIEventListener.Get(btn.gameObject).onClick = OnApplyFor;

	}

	private void OnApplyFor(GameObject go)
	{
		CFriendInfo info = SearchItemDic(go.transform.parent.name);
		if(info != null)
		{
			// Requests are sent with the "m" prefix before the numeric id, so friendId 123 becomes
			// "m123".
			string searchId = "m" + info.friendId;
			if(MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRequst(searchId))
			{
				// The row is only removed from the recommendation list when the send call returns
				// true. Otherwise the list stays as it was.
				ReSetSearchList(info);
			}
		}
	}

	/// <summary>
	/// Drops the first entry with the matching friendId from the current recommendation array and
	/// redraws the whole search tab from the shorter array.
	/// </summary>
	private void ReSetSearchList(CFriendInfo info)
	{
		List<object> lst = mSearchObj.ToList<object>();
		int max = lst.Count;
		for(int i = 0; i < lst.Count;i++)
		{
			CFriendInfo data = lst[i] as CFriendInfo;
			if(data.friendId == info.friendId)
			{
				lst.Remove(info);
				break;
			}
		}
		object[] objs = lst.ToArray();
		ShowRecommendAFriend(objs);
	}

	private void OnShowInfoEx(GameObject go)
	{
		CFriendInfo info = SearchItemDic(go.transform.parent.name);
		if (info != null)
		{
			FriendInfoExUI.Instance.Show(info);
		}
	}

	public CFriendInfo SearchItemDic(string itemName)
	{
		if (mSearchCFriendInfo.ContainsKey(itemName))
		{
			return mSearchCFriendInfo[itemName];
		}
		return null;
	}
	#endregion

	#region FriendRequest
	/// <summary>
	/// Same pooled-row scheme as the search tab, using ApplyForItemN names. Null hides every row
	/// and clears mApplyForListObj. An empty array also hides every row but keeps the empty array
	/// as the current list.
	/// </summary>
	public void ShowApplyForFriend(object[] cfriendInfo)
	{
		mApplyForScrollView.ResetPosition();
		mApplyForCFriendInfo.Clear();
		int goCount = mApplyForScrollViewObj.transform.childCount;
		if(cfriendInfo == null)
		{
			for (int i = 0; i < goCount; i++) 
			{
				string itemname = "ApplyForItem" + i; 
				GameObject forGo = mApplyForScrollViewObj.transform.Find(itemname).gameObject; 
				forGo.SetActive(false); 
			}
			mApplyForListObj = null;
			return;
		}
		// As with friends, dragging is enabled only when there are more than 4 requests.
		mApplyForScrollView.enabled = cfriendInfo.Length > 4;
		mApplyForListObj = cfriendInfo;
		if(goCount > cfriendInfo.Length)
		{
			for (int i = cfriendInfo.Length; i < goCount; i++)
			{
				string itemname = "ApplyForItem" + i;
				GameObject forGo = mApplyForScrollViewObj.transform.Find(itemname).gameObject;
				forGo.SetActive(false);
			}
		}
		for (int i = 0; i < cfriendInfo.Length; i++) 
		{
			CFriendInfo info = cfriendInfo[i] as CFriendInfo;
			string itemname = "ApplyForItem" + i;
			if(mApplyForCFriendInfo.ContainsKey(itemname))
			{
				mApplyForCFriendInfo.Remove(itemname);
			}
			mApplyForCFriendInfo.Add(itemname,info);

			GameObject forGo;
			if (i < goCount)
			{
				forGo = mApplyForScrollViewObj.transform.Find(itemname).gameObject;
				SetApplyForFriend(forGo, info);
				forGo.SetActive(true);
			}
			else
			{
				forGo = (GameObject)Instantiate(mApplyForItem);
				forGo.name = itemname;
				forGo.transform.parent = mApplyForScrollViewObj.transform;
				forGo.transform.localScale = Vector3.one;
				forGo.transform.localPosition = new Vector3(0, (5 - i * 92), 0);
				forGo.SetActive(true);
				SetApplyForFriend(forGo, info);
			}      
		}
	}

	/// <summary>
	/// Moves each incoming applicant that is already in the current request list to the front, then
	/// redraws. For example, current [A, B] with incoming [B] becomes [B, A]. When the current list
	/// is empty, the incoming entry is put at the front instead.
	/// </summary>
	public void ReSetApplyForExList(object[] cfriendInfo)
	{
		int cfriendLenth = cfriendInfo.Length;
		List<object> newFriendLst = new List<object>();
		if(mApplyForListObj != null)
		{
			newFriendLst = mApplyForListObj.ToList<object>();
		}
		
		for(int i = 0; i < cfriendLenth; i++)
		{
			CFriendInfo info = cfriendInfo[i] as CFriendInfo;
			for(int j = 0;j < newFriendLst.Count; j++)
			{
				CFriendInfo friend = newFriendLst[j] as CFriendInfo;
				if(friend.friendId == info.friendId)
				{
					// Inserting at 0 shifts the matched item to index j+1, which is why the
					// removal uses j+1 rather than j.
					newFriendLst.Insert(0,newFriendLst[j]);
					newFriendLst.RemoveAt(j + 1);
					break;
				}
			}
			if(newFriendLst.Count == 0)
			{
				newFriendLst.Insert(0,info);
			}
		}

		object[] newObjects = newFriendLst.ToArray();
		ShowApplyForFriend(newObjects);
	}

	/// <summary>
	/// Moves newly accepted friends from the request list into the friend list and redraws both
	/// tabs. Each new friend is inserted at index 0 in turn, so incoming [X, Y] ends up as [Y, X,
	/// ...old friends].
	/// </summary>
	public void ReSetApplyForList(object[] cfriendInfo)
	{
		int cfriendLenth = cfriendInfo.Length;
		List<object> newFriendLst = new List<object>();
		List<object> newApplyForLst = new List<object>();
		if(mApplyForListObj != null)
		{
			newApplyForLst = mApplyForListObj.ToList<object>();
		}
		
		if(mFriendObj != null)
		{
			newFriendLst = mFriendObj.ToList<object>();
		}

		// One new friend produces a tip formatted with that friend's nickname (string 6671).
		// Several produce string 6672 formatted with the count. Zero produces no tip.
		if(cfriendLenth == 1)
		{
			CFriendInfo info = cfriendInfo[0] as CFriendInfo;
			TipDialogUI.Instance.ShowTip(string.Format(Util.LoadStringCsvFromDict(6671),info.nickname), false);
		}

		if (cfriendLenth > 1)
		{
			TipDialogUI.Instance.ShowTip(string.Format(Util.LoadStringCsvFromDict(6672), cfriendLenth), false);
		}

		for(int i = 0; i < cfriendLenth; i++)
		{
			CFriendInfo info = cfriendInfo[i] as CFriendInfo;
			newFriendLst.Insert(0, info);
			for(int j = 0;j < newApplyForLst.Count; j++)
			{
				CFriendInfo friend = newApplyForLst[j] as CFriendInfo;
				if(friend.friendId == info.friendId)
				{
					newApplyForLst.Remove(newApplyForLst[j]);
				}
			}
		}

		object[] objsEx = newApplyForLst.ToArray();
		ShowApplyForFriend(objsEx);
		object[] objsFri = newFriendLst.ToArray();
		// ShowFriend is called without resetFriend, so the selected tab is not changed by this
		// redraw.
		ShowFriend(objsFri);
	}

	private void SetApplyForFriend(GameObject go, CFriendInfo info)
	{
		UISprite mIcon = go.transform.Find("Sprite_Bg/Sprite_Icon").GetComponent<UISprite>();
		UIEventListener.Get(mIcon.parent.gameObject).onClick += OnApplyForEx;
		mIcon.spriteName = "avatar" + info.avatar;

		UILabel mName = go.transform.Find("Label_Name").GetComponent<UILabel>();
		mName.text = info.nickname;

		UILabel mLevel = go.transform.Find("Label_Level").GetComponent<UILabel>();
		mLevel.text = Util.LoadStringCsvFromDict(6666) + (info.level + 1);

		UIButton mPresented = go.transform.Find("PresentedBtn").GetComponent<UIButton>();
		// In the request tab, PresentedBtn accepts and RemoveBtn refuses, despite sharing child
		// names with the friend row buttons.
		UIEventListener.Get(mPresented.gameObject).onClick =  OnPresented;

		UIButton mRemoveBtn = go.transform.Find("RemoveBtn").GetComponent<UIButton>();
		UIEventListener.Get(mRemoveBtn.gameObject).onClick = OnRemoveBtn;
	}

	private void OnApplyForEx(GameObject go)
	{
		CFriendInfo info = ApplyForItemDic(go.transform.parent.name);
		if (info != null)
		{
			 FriendInfoExUI.Instance.Show(info);
		}
	}

	public CFriendInfo ApplyForItemDic(string itemName)
	{
		if (mApplyForCFriendInfo.ContainsKey(itemName))
		{
			return mApplyForCFriendInfo[itemName];
		}
		return null;
	}

	private void OnPresented(GameObject go)
	{
		// Only sends the accept; this tab is not redrawn here. An accepted request leaves the list
		// through ReSetApplyForList.
		int id = ApplyForItemDic(go.transform.parent.name).friendId;
		MileZa.Net.NetMgr.GetSingletonPtr().SendFriendAgree(id);
	}

	/// <summary>
	/// Sends the refusal and redraws locally right away without waiting for a reply. Every entry
	/// with that friendId is filtered out of the current array.
	/// </summary>
	private void OnRemoveBtn(GameObject go)
	{
		CFriendInfo info = ApplyForItemDic(go.transform.parent.name);
		if (info != null)
		{
			MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRefuse(info.friendId);
			List<object> lst = mApplyForListObj.ToList<object>();
			for (int i = 0; i < lst.Count; i++)
			{
				CFriendInfo _info =  lst[i] as CFriendInfo;
				if(_info.friendId == info.friendId)
				{
					lst.Remove(lst[i]);
				}
			}
			object[] objects = lst.ToArray();
			ShowApplyForFriend(objects);
		}
    }

	/// <summary>
	/// The loading indicator opened here is closed by ShowFriend.
	/// </summary>
	private void OnApplyForOKClick(GameObject go)
	{
		LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
		MileZa.Net.NetMgr.GetSingletonPtr().SendFriendAgreeAll();
	}

	/// <summary>
	/// Refuses all requests on the server and immediately clears the tab locally by passing null.
	/// </summary>
	private void OnApplyForCancelClick(GameObject go)
	{
		MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRefuseAll();
		ShowApplyForFriend(null);
	}
	#endregion

	private void OnClose(GameObject go)
	{
		Hide();
	}

	/// <summary>
	/// NGUI onChange fires both when a toggle turns on and when it turns off. Each tab handler only
	/// acts when its own toggle is now on.
	/// </summary>
	private void FriendToggleClick()
	{
		if (mFriendTog.value)
        {
            mFriend.gameObject.SetActive(true);
            mSearch.gameObject.SetActive(false);
            mApplyFor.gameObject.SetActive(false);
			mSearchInPut.value = string.Empty;
			SetFriendTitle("title_haoyou");
			mFriendScrollView.ResetPosition();
			MileZa.Net.NetMgr.GetSingletonPtr().SendGetRedPoint();
			Global.Instance.mFriendRedPointToggle = false;
        }
	}
	
	private void SearchToggleClick()
	{
		if (mSearchTog.value)
        {
			// The recommendation list is requested on every switch to this tab, so
			// ShowRecommendAFriend redraws it each time.
			MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRecommendList();
            mFriend.gameObject.SetActive(false);
            mSearch.gameObject.SetActive(true);
            mApplyFor.gameObject.SetActive(false);
			mFriendInPut.value = string.Empty;
			SetFriendTitle("title_chazhao");
			MileZa.Net.NetMgr.GetSingletonPtr().SendGetRedPoint();
			Global.Instance.mFriendRedPointToggle = false;
        }
	}

	private void ApplyForToggleClick()
	{
		if (mApplyForTog.value)
        {
			MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRequstList();
            mFriend.gameObject.SetActive(false);
            mSearch.gameObject.SetActive(false);
            mApplyFor.gameObject.SetActive(true);
			SetFriendTitle("title_shenqing");
			MileZa.Net.NetMgr.GetSingletonPtr().SendGetRedPoint();
			// The common loading indicator stays up until ShowFriend closes it.
			LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
			// The red point flag is true only while the request tab is selected. The other two
			// tabs and Hide set it false.
			Global.Instance.mFriendRedPointToggle = true;
        }
	}
	private void SetFriendTitle(string spritename)
	{
		mSprite_Title.spriteName = spritename;
		// MakePixelPerfect resizes the title to the new sprite's native size, since the three
		// title sprites can differ in dimensions.
		mSprite_Title.MakePixelPerfect();
	}

	/// <summary>
	/// Searches only the locally held friend array, taking the first entry whose id, nickname or
	/// nordetiaGameId text equals the input. With no match, or no friend list yet, it shows string
	/// 6660 as a tip.
	/// </summary>
	private void OnFriendClick(GameObject go)
	{
		if(!string.IsNullOrEmpty(mFriendInPut.value))
		{
			List<object> lst = new List<object>();
			if(mFriendObj != null)
			{
				lst = mFriendObj.ToList<object>();
			}
			int max = lst.Count;
			for(int i = 0; i < max; i++)
			{
				CFriendInfo info = lst[i] as CFriendInfo;
				string inPutStr = mFriendInPut.value;
				// The input may carry the "m" id prefix. Every "m" in it is removed before
				// comparing against friendId, nickname and nordetiaGameId.
				if(inPutStr.StartsWith("m"))
				{
					inPutStr = inPutStr.Replace("m",string.Empty);
				}
				if(info.friendId.ToString() == inPutStr
				||info.nickname == inPutStr
				||info.nordetiaGameId.ToString() == inPutStr)
				{
					FriendInfoUI.Instance.Show(info);
					return;
				}
			}
			string notHuntStr = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6660);
			TipDialogUI.Instance.ShowTip(notHuntStr, false);
		}
    }

	/// <summary>
	/// Sends a friend request with the raw input text. After a send that returns true, it removes
	/// every "m" from the input. It shows tip 6663 only when the result differs from the local
	/// user's id. An empty input sends nothing.
	/// </summary>
	private void OnSearchClick(GameObject go)
	{
		if(!string.IsNullOrEmpty(mSearchInPut.value))
		{
			if(MileZa.Net.NetMgr.GetSingletonPtr().SendFriendRequst(mSearchInPut.value))
			{
				string inputStr = mSearchInPut.value.Replace("m",string.Empty);
				if(gameInfo.getInstance().UserId.ToString() != inputStr)
				{
					TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6663), false);
					return;
				}
			}
		}
	}
}
