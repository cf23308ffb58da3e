/*
 * Builds a panel of openable chests from MarineBabyDataMgr's lists and shows the reward each chest
 * yields. V_Init lays out one Spine chest per M_listMarine entry and hooks up the buttons.
 * Clicking a chest closes the click gate and sends a request. ShowTrunTableTipsDialog then plays
 * that chest's open animation and flies a reward popup from the chest to the centre. CompleteAnim
 * puts the chest back on its idle frame and reopens the gate. Show hides the other active panels
 * under the same parent, and Hide brings them back before destroying this panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MileZa.Net;
using UnityEngine;
using Spine;
using Spine.Unity;

public class MarineBabyUI : UIBase
{
    public static MarineBabyUI m_Instance = null;

    /// <summary>
    /// Fetched lazily from UIMgr. Hide clears m_Instance, so the next access looks the panel up
    /// again.
    /// </summary>
    public static MarineBabyUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("MarineBabyUI") as MarineBabyUI;
            }
            return m_Instance;
        }
    }

    private GameObject mBaoXiang;
    private GameObject mBaoXiangGrid;
    private GameObject BtnClose;

    private GameObject mTipGird;
    private GameObject mSprBg;
    private GameObject mBtnCloseTip;
    private GameObject TipDialogBtn_ok;
    private float mCellWidth = 0f;
    private float TipGirdCellWidth = 0f;
    private GameObject mJiangLiBg;
    private TweenScale mTweenJiangLiScale;
    private TweenPosition mTweenJiangLiPos;
    private GameObject mJiangLiBtn_ok;
    private GameObject mBgLgiht;
    private GameObject mSprChengHao;
    private UILabel mJiangLiLabel;

    /// <summary>
    /// Holds one Spine animation state per chest, in M_listMarine order. CurrentKickIndex indexes
    /// into this list.
    /// </summary>
    List<Spine.AnimationState> AnimBaoXiang = null;

    /// <summary>
    /// Cleared when a chest is clicked and set again only in CompleteAnim, so further chest clicks
    /// are ignored until the open animation has finished.
    /// </summary>
    public bool IsCanClick = true;

    /// <summary>
    /// The zero-based index of the chest most recently clicked. ShowJaingLi and CompleteAnim read
    /// it.
    /// </summary>
    private int CurrentKickIndex = 0;

    private UILabel mLabGold;
    private UILabel mLabDiamond;

    private GameObject ButtonAddCoin;
    private GameObject ButtonAddDiamond;

    /// <summary>
    /// Records the sibling panels that Show turned off, so that Hide can turn the same ones back
    /// on.
    /// </summary>
    List<Transform> CloseMiddleSceneObj = new List<Transform>();

    /// <summary>
    /// Expects M_MarineNeedList and M_MarineItemList to hold at least as many entries as
    /// M_listMarine, because both are indexed by chest index.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();
        IsCanClick = true;
        AnimBaoXiang = new List<Spine.AnimationState>();
        CloseMiddleSceneObj = new List<Transform>();
        mBaoXiangGrid = transform.Find("Scroll View/BaoXiangGrid").gameObject;
        mBaoXiang = mBaoXiangGrid.transform.Find("BaoXiangAnim").gameObject;
        BtnClose = transform.Find("prite_Collider/Sprite_btn_close").gameObject;
        mTipGird = transform.Find("TipView/TipScrollView/TipGrid").gameObject;
        mBtnCloseTip = transform.Find("TipView/BtnCloseTip").gameObject;
        UIEventListener.Get(mBtnCloseTip).onClick = closeTip;
        mJiangLiBg = transform.Find("JiangLiBg").gameObject;
        mTweenJiangLiPos = mJiangLiBg.GetComponentInChildren<TweenPosition>();
        mTweenJiangLiScale = mJiangLiBg.GetComponentInChildren<TweenScale>();
        mJiangLiBtn_ok = mJiangLiBg.transform.Find("JiangLi/mJiangLiBtn_ok").gameObject;
        UIEventListener.Get(mJiangLiBtn_ok).onClick = CloseJiangLiBg;
        mSprChengHao = mJiangLiBg.transform.Find("JiangLi/mSprChengHao").gameObject;
        mBgLgiht = mJiangLiBg.transform.Find("BgLight").gameObject;
        mTweenJiangLiPos.onFinished.Add(new EventDelegate(StopJiangLiBgAnim));
        mJiangLiLabel = mJiangLiBg.transform.Find("JiangLi/JiangLiLabel").GetComponent<UILabel>();
        mSprBg = mTipGird.transform.Find("SprBg").gameObject;
        mLabGold = transform.Find("Sprite_GoldBg/Label").GetComponent<UILabel>();
        mLabDiamond = transform.Find("Sprite_DiamondBg/Label").GetComponent<UILabel>();
        ButtonAddCoin = transform.Find("Sprite_GoldBg/ButtonAddCoin").gameObject;
        ButtonAddDiamond = transform.Find("Sprite_DiamondBg/ButtonAddDiamond").gameObject;
        UIEventListener.Get(ButtonAddCoin).onClick = onGoldAddClick;
        UIEventListener.Get(ButtonAddDiamond).onClick = onDiamondAddClick;
        TipGirdCellWidth = mTipGird.GetComponent<UIGrid>().cellWidth;
        UIEventListener.Get(BtnClose).onClick = Hide;
        mCellWidth = mBaoXiangGrid.GetComponent<UIGrid>().cellWidth;

        GameObject _item;
        // With fewer than four chests the layout is fixed and the scroll view is turned off. With
        // four or more the row scrolls from x -240.
        if (MarineBabyDataMgr.Instance.M_listMarine.Count < 4)
        {
            switch (MarineBabyDataMgr.Instance.M_listMarine.Count)
            {
                // A single chest keeps the grid position and cell width set on the prefab.
                case 1:
                    break;
                case 2:
                    mBaoXiangGrid.transform.localPosition = new Vector3(-60, 0f, 0f);
                    mBaoXiangGrid.GetComponent<UIGrid>().cellWidth = 480;
                    break;
                case 3:
                    mBaoXiangGrid.transform.localPosition = new Vector3(-150, 0f, 0f);
                    mBaoXiangGrid.GetComponent<UIGrid>().cellWidth = 320;
                    break;
                default:
                    break;

            }
            mBaoXiangGrid.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            mBaoXiangGrid.transform.parent.GetComponent<UIScrollView>().enabled = true;
            mBaoXiangGrid.transform.localPosition = new Vector3(-240, 0f, 0f);
            mBaoXiangGrid.GetComponent<UIGrid>().cellWidth = 320;
        }
        for (int i = 0; i < MarineBabyDataMgr.Instance.M_listMarine.Count; i++)
        {
            // Each chest is a clone of the hidden BaoXiangAnim template, activated and parented to
            // the grid.
            GameObject item = Instantiate(mBaoXiang);
            item.name = "Item" + (i + 1);
            item.SetActive(true);
            item.transform.parent = mBaoXiangGrid.transform;
            item.transform.localScale = Vector3.one;
            // Chests are spaced by mCellWidth on one row at y 50. For example, with a width of 320
            // the third chest sits at x 640.
            item.transform.localPosition = new Vector3(mCellWidth * i, 50, 0);
            AnimBaoXiang.Add(item.GetComponent<SkeletonAnimation>().AnimationState);
            // Copies i into a local so each click handler captures its own chest index.
            int index = i;
            UIEventListener.Get(item.gameObject).onClick = (GameObject go) =>
            {
                if (!IsCanClick)
                {
                    return;
                }
                // The gate closes before the request is sent, so a second chest cannot be started
                // while one is pending.
                IsCanClick = false;
                MileZa.Net.NetMgr.GetSingletonPtr().GetMarineBabyInfo(index + 1);
                CurrentKickIndex = index;
            };
            item.transform.Find("Sprite_GoldBg/Label").GetComponent<UILabel>().text = MarineBabyDataMgr.Instance.M_MarineNeedList[i].GoodNumber;

            // Chest index 0 gets "baoxiang1_1". A time scale of 0 holds it on its first frame as
            // the idle pose.
            AnimBaoXiang[i].SetAnimation(0, string.Format("baoxiang{0}_{1}", i + 1, 1), false);
            AnimBaoXiang[i].TimeScale = 0;
            // Opens the tip view, which is the grandparent of TipGrid, and fills it with one icon
            // and count per reward of this chest.
            UIEventListener.Get(item.transform.Find("Sprite_GoldBg/BtnDetail").gameObject).onClick = (GameObject go) =>
            {
                mTipGird.transform.parent.parent.gameObject.SetActive(true);
                for (int j = 0; j < MarineBabyDataMgr.Instance.M_MarineItemList[index].Count; j++)
                {
                    // Child 0 of TipGrid is the SprBg template, so reward j uses child j+1. A new
                    // child is cloned only when that slot does not exist yet; otherwise the
                    // existing one is reused.
                    if (mTipGird.transform.childCount <= j + 1)
                    {
                        _item = Instantiate(mSprBg);
                        _item.name = "item" + (i + 1);
                        _item.SetActive(true);
                        _item.transform.parent = mTipGird.transform;
                        _item.transform.localScale = Vector3.one;
                        // Cloned slots are spaced by the grid cell width, shifted 95 left and 13
                        // up.
                        _item.transform.localPosition = new Vector3((j * TipGirdCellWidth) - 95, 13, 0);
                    }
                    else
                    {
                        _item = mTipGird.transform.GetChild(j + 1).gameObject;
                        _item.SetActive(true);
                    }
                    _item.GetComponentInChildren<UILabel>().text = MarineBabyDataMgr.Instance.M_MarineItemList[index][j].GoodNumber;
                    Singleton<AtlasMaster>.Instance.AssignSprite(_item.GetComponent<UISprite>(), Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(int.Parse(MarineBabyDataMgr.Instance.M_MarineItemList[index][j].GoodID)), false);
                    SetSpriteDeiensions(_item.GetComponent<UISprite>(), int.Parse(MarineBabyDataMgr.Instance.M_MarineItemList[index][j].GoodID), 1);
                }
                // Hides slots left over from a chest with more rewards. For example, with 2
                // rewards and 5 children, children 3 and 4 are turned off.
                for (int k = MarineBabyDataMgr.Instance.M_MarineItemList[index].Count + 1; k < mTipGird.transform.childCount; k++)
                {
                    mTipGird.transform.GetChild(k).gameObject.SetActive(false);
                }

            };
        }
    }

    #region  mony operate
    /// <summary>
    /// Both add buttons set RealNameType to 3 and pick the shop tab before sending the query. They
    /// differ only in the tab they pick.
    /// </summary>
    private void onGoldAddClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Global.Instance.RealNameType = 3;
        Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
        NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
    }
    private void onDiamondAddClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Global.Instance.RealNameType = 3;
        Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Diamond;
        NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
    }
    #endregion
    /// <summary>
    /// Subscribes here and unsubscribes in OnDestroy, so item-count events refresh the gold and
    /// diamond labels while the panel exists.
    /// </summary>
    void Start()
    {
        GameEvent.Instance.Subscribe(ItemCountChangedEventArgs.EventId, SetGoldDiamondInfo);
    }

    void OnDestroy()
    {
        GameEvent.Instance.Unsubscribe(ItemCountChangedEventArgs.EventId, SetGoldDiamondInfo);
    }

    /// <summary>
    /// Reads the counts straight from gameInfo and ignores the event arguments.
    /// </summary>
    public void SetGoldDiamondInfo(object sender, GameEventArgs e)
    {
        mLabGold.text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
        mLabDiamond.text = gameInfo.getInstance().UserSelf.DiamondCount.ToString();
    }
    /// <summary>
    /// Plays the open animation, waits the given number of seconds, then shows the reward popup.
    /// Value is expected to contain "=" with the good id before it and the count after it.
    /// </summary>
    IEnumerator ShowJaingLi(float time, string value)
    {
        string CurrentValue = value;
        AnimBaoXiang[CurrentKickIndex].SetAnimation(0, string.Format("baoxiang{0}_{1}", CurrentKickIndex + 1, 2), false);
        AnimBaoXiang[CurrentKickIndex].TimeScale = 1;
        // CompleteAnim fires when the open animation ends and returns the chest to idle.
        AnimBaoXiang[CurrentKickIndex].Complete += CompleteAnim;
        yield return new WaitForSeconds(time);
        int index = CurrentValue.IndexOf("=");
        // Puts the popup over the clicked chest as seen through the scrolled grid. For example,
        // chest 2 with width 320, grid x -240 and scroll view x 0 gives 640 - 240 + 60 = 460.
        float x = CurrentKickIndex * mCellWidth - (Mathf.Abs(mBaoXiangGrid.transform.localPosition.x) + Mathf.Abs(mBaoXiangGrid.transform.parent.localPosition.x)) + 60;
        mTweenJiangLiScale.transform.localPosition = new Vector3(x, 0, 0);
        mTweenJiangLiPos.enabled = true;
        // The popup tweens from 250 above the chest down to the panel centre. StopJiangLiBgAnim
        // runs when this tween finishes.
        mTweenJiangLiPos.from = new Vector3(x, 250, 0);
        mTweenJiangLiPos.to = new Vector3(0, 0, 0);
        // The span before "=" is parsed as the good id for the icon. Scale 2 doubles its size.
        Singleton<AtlasMaster>.Instance.AssignSprite(mTweenJiangLiPos.transform.GetComponent<UISprite>(), Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(int.Parse(Singleton<MarineBabyDataMgr>.Instance.mGetString(CurrentValue, 0, index))), false);
        SetSpriteDeiensions(mTweenJiangLiPos.transform.GetComponent<UISprite>(), int.Parse(Singleton<MarineBabyDataMgr>.Instance.mGetString(CurrentValue, 0, index)), 2);
        mJiangLiBg.SetActive(true);
        // The span after "=" becomes the count, shown with an "X" in front.
        mJiangLiLabel.text = "X" + Singleton<MarineBabyDataMgr>.Instance.mGetString(CurrentValue, index + 1, CurrentValue.Length - (index + 1));

    }
    /// <summary>
    /// Freezes the chest back on its "_1" idle frame and lets chest clicks through again.
    /// </summary>
    void CompleteAnim(TrackEntry trackentry)
    {
        AnimBaoXiang[CurrentKickIndex].TimeScale = 0;
        AnimBaoXiang[CurrentKickIndex].SetAnimation(0, string.Format("baoxiang{0}_{1}", CurrentKickIndex + 1, 1), false);
        IsCanClick = true;
    }
    /// <summary>
    /// Good id 14 gets a 115 by 92 base size and every other id gets 56 by 56. Scale multiplies
    /// both, so id 14 at scale 2 becomes 230 by 184.
    /// </summary>
    void SetSpriteDeiensions(UISprite spr, int goodid, int Scale = 1)
    {
        if (goodid == 14)
        {
            spr.SetDimensions(115 * Scale, 92 * Scale);
        }
        else
        {
            spr.SetDimensions(56 * Scale, 56 * Scale);
        }
    }

    /// <summary>
    /// Starts the reward sequence for CurrentKickIndex after a one-second delay.
    /// </summary>
    public void ShowTrunTableTipsDialog(string value)
    {
        StartCoroutine(ShowJaingLi(1f, value));
    }

    /// <summary>
    /// After the fly-in, stops both tweens and reveals the OK button, title sprite, light and count
    /// label.
    /// </summary>
    void StopJiangLiBgAnim()
    {
        mTweenJiangLiPos.enabled = false;
        mTweenJiangLiScale.enabled = false;
        mJiangLiBtn_ok.SetActive(true);
        mSprChengHao.SetActive(true);
        mBgLgiht.SetActive(true);
        mJiangLiLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides everything StopJiangLiBgAnim revealed and rewinds both tweens, so the next reward
    /// plays from the start.
    /// </summary>
    void CloseJiangLiBg(GameObject go)
    {
        mJiangLiBg.SetActive(false);
        mJiangLiBtn_ok.SetActive(false);
        mSprChengHao.SetActive(false);
        mBgLgiht.SetActive(false);
        mJiangLiLabel.gameObject.SetActive(false);
        mTweenJiangLiPos.ResetToBeginning();
        mTweenJiangLiScale.ResetToBeginning();
    }


    /// <summary>
    /// Refreshes the currency labels, then hides every other active child of this panel's parent.
    /// It records those children so Hide can restore them.
    /// </summary>
    public void Show()
    {
        mLabGold.text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
        mLabDiamond.text = gameInfo.getInstance().UserSelf.DiamondCount.ToString();
        SetVisible(true);
        CloseMiddleSceneObj.Clear();
        // Skips this panel itself and any sibling that is already inactive. Only the ones this
        // call switched off are turned back on later.
        for (int i = 0; i < this.transform.parent.childCount; i++)
        {
            if (this.transform.parent.GetChild(i).gameObject.activeInHierarchy && this.transform.parent.GetChild(i) != this.transform)
            {
                CloseMiddleSceneObj.Add(this.transform.parent.GetChild(i));
            }
        }
        for (int i = 0; i < CloseMiddleSceneObj.Count; i++)
        {
            CloseMiddleSceneObj[i].gameObject.SetActive(false);
        }
    }

    private void closeTip(GameObject go)
    {
        mTipGird.transform.parent.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Restores the hidden siblings and closes the tip view, then destroys the panel. Clearing
    /// m_Instance first keeps Instance from returning the destroyed object.
    /// </summary>
    public void Hide(GameObject go)
    {
        for (int i = 0; i < CloseMiddleSceneObj.Count; i++)
        {
            CloseMiddleSceneObj[i].gameObject.SetActive(true);
        }
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        closeTip(null);
        m_Instance = null;
        GameObject.Destroy(this.gameObject);
    }
}
