/*
 * Shows a seven-day sign-in panel whose day slots are the Transforms in mDays. Show receives the
 * current day index, a ';'-separated status string, and per-day award id and count arrays;
 * SetDaysInfo then sets each slot's icon, count, highlight, and claimed or make-up state. The
 * claim button sends SendSevenDayDoClaim, and a slot's CallBackButton sends SendSevenDayDoFindLost
 * for that slot when VipLevel is not 0. GetSucces and FindGetSucces mark the slot held in
 * mGetIndex or mFindIndex, so those fields must still point at the slot the request was made for.
 */
using System.Collections.Generic;
using UnityEngine;

public class SevenDaysPanel : UIBase
{
    public static SevenDaysPanel m_Instance;

    public static SevenDaysPanel Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("SevenDaysPanel") as SevenDaysPanel;
            }

            return m_Instance;
        }
    }

    private UIButton mCloseButton;

    private UIButton mGetItemButton;

    private UILabel mTipLabel;

    /// <summary>
    /// Filled in the Inspector. List position is the day index used by Show, mGetIndex and
    /// mFindIndex.
    /// </summary>
    public List<Transform> mDays;

    /// <summary>
    /// Set by SetDaysInfo to the slot whose index equals dayIdx; if no slot matches, it keeps its
    /// earlier value.
    /// </summary>
    private int mGetIndex;

    // 记录上次绝代补签的item位置，用于从服务端返回时可以更新对应的UI
    private int mFindIndex;

    // Use this for initialization
    protected override void V_Init()
    {
        base.V_Init();
        mCloseButton = Util.Get<UIButton>(transform, "CloseButton");
        UIEventListener.Get(mCloseButton.gameObject).onClick = OnClose;
        mGetItemButton = Util.Get<UIButton>(transform, "GetButton");
        UIEventListener.Get(mGetItemButton.gameObject).onClick = OnGetItem;
        mTipLabel = Util.Get<UILabel>(transform, "TextDi/Label");
    }

    private void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
        // Closing also clears Global.Instance.SevenShow.
        Global.Instance.SevenShow = false;
    }

    private void OnGetItem(GameObject go)
    {
        MileZa.Net.NetMgr.GetSingletonPtr().SendSevenDayDoClaim();
    }


    public void Show(int dayIdx, string statusStr, string[] awardIds, string[] awardNums)
    {
        gameObject.SetActive(true);
        // statusStrArr, awardIds and awardNums each need at least mDays.Count entries, because
        // slot i reads index i of each.
        string[] statusStrArr = statusStr.Split(';');
        for (int i = 0; i < mDays.Count; i++)
        {
            SetDaysInfo(mDays[i], i, dayIdx, statusStrArr[i], awardIds[i], awardNums[i]);
        }

    }

    private void SetDaysInfo(Transform day,int index, int dayIdx, string statusStr, string awardIds, string awardNums)
    {
        UISprite standBg = day.GetComponent<UISprite>();
        UISprite icon = day.Find("Icon").GetComponent<UISprite>();
        // This is a single slot's award id, which must parse as an int.
        string iconName = Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(int.Parse(awardIds));
        Singleton<AtlasMaster>.Instance.AssignSprite(icon, iconName, true);
        UILabel number = day.Find("ItemNumLabel").GetComponent<UILabel>();
        number.text = awardNums;

        UIEventListener.Get(day.Find("CallBackButton").gameObject).onClick = OnCallBack;
        if (index == dayIdx)
        {
            // The current day's slot is highlighted, and index 6 uses a different background
            // sprite name from the others.
            if(index == 6)
            {
                standBg.spriteName = "img_kuandi_03"; 
            }
            else
            {
                standBg.spriteName = "img_di_03";
            }

            mGetIndex = dayIdx;
        }
        //1是补签过
        if (statusStr == "1")
        {            
            day.Find("ArGet").gameObject.SetActive(true);
            day.Find("CallBackButton").gameObject.SetActive(false);
            if (index == dayIdx)
            {                
                mGetItemButton.gameObject.SetActive(false);                
            }
        }
        else if(index < dayIdx)
        {            
            // Past days not marked "1" show the make-up button; future days are left as they were.
            day.Find("ArGet").gameObject.SetActive(false);
            day.Find("CallBackButton").gameObject.SetActive(true);            
        }
        else if (index == dayIdx)
        {
            day.Find("ArGet").gameObject.SetActive(false);
        }


        // A dayIdx above 6 hides the claim button for every slot.
        if (dayIdx > 6)
        {
            mGetItemButton.gameObject.SetActive(false);
        }
    }

    private void OnCallBack(GameObject go)
    {
        if (gameInfo.getInstance().UserSelf.VipLevel == 0)
        {
            string str = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6643);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, false, false);

        }
        else
        {
            string selectName = go.transform.parent.name;
            // The slot index is the parent's name with its first three characters removed, so a
            // three-character prefix followed by "3" gives 3. That number must match the slot's
            // position in mDays.
            mFindIndex = int.Parse(selectName.Substring(3));
            MileZa.Net.NetMgr.GetSingletonPtr().SendSevenDayDoFindLost(mFindIndex);
        }
    }

    public void GetSucces(bool changeWeapon)
    {
        // Uses mGetIndex as set by the most recent Show.
        Transform day = mDays[mGetIndex];
        day.Find("ArGet").gameObject.SetActive(true);

        mGetItemButton.gameObject.SetActive(false);

        TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5607), false);
    }

    public void FindGetSucces(bool changeWeapon)
    {
		Transform day = mDays[mFindIndex];
        day.Find("ArGet").gameObject.SetActive(true);
        day.Find("CallBackButton").gameObject.SetActive(false);

        TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5607), false);

      
    }

}
