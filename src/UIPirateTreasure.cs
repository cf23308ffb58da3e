/*
 * Runs a lottery wheel paid with charm points. Awake wires the buttons and clones one type button
 * per key from the pirate CSV, and choosing a type fills the wheel slots from that type's rows. A
 * draw passes local checks, sends a request through NetMgr and disables the draw and close
 * colliders. The server's answer arrives as a PirateTreasureResultEventArgs and either spins the
 * pointer to the won slot and shows a result dialog, or shows an error tip; both paths re-enable
 * the colliders.
 */
using MileZa.Net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPirateTreasure : UIBase {

    private static UIPirateTreasure m_Instance;
    public static UIPirateTreasure Instance {
        get {
            if(m_Instance==null) {
                m_Instance = UIMgr.Instance.GetPanelComponent("UIPirateTreasure") as UIPirateTreasure;
            }
            return m_Instance;
        }
    }

    private long _charmValue;
    private UILabel _labCoinCount;
    private UILabel _labLotteryNeedCount;
    private Transform _transObjItems;
    private Transform _transPointer;
    private BoxCollider _colliderLottery;
    private BoxCollider _colliderClose;
    private int _currentLotteryType = -1;
    private readonly List<UISprite> _sprLotteryBtns = new List<UISprite>();
    private GameObject _objPirateRule;
    private GameObject _objPirateDialog;
    private UILabel _labPirateResult;
    private UILabel _labResidue;

    private void Awake() {
        _objPirateRule = transform.Find("PirateRule").gameObject;
        UIEventListener.Get(_objPirateRule.transform.Find("BtnConfirm").gameObject).onClick = delegate (GameObject go) {
            _objPirateRule.gameObject.SetActive(false);
        };
        _objPirateDialog = transform.Find("PirateDialog").gameObject;
        UIEventListener.Get(_objPirateDialog.transform.Find("BtnConfirm").gameObject).onClick = delegate (GameObject go) {
            _objPirateDialog.gameObject.SetActive(false);
        };
        // Continue goes straight to _clickToLottery, skipping the count and charm checks in
        // _onLotteryClick; a server refusal still comes back through _pirateTreasureResult.
        UIEventListener.Get(_objPirateDialog.transform.Find("BtnContinue").gameObject).onClick = delegate (GameObject go) {
            _objPirateDialog.gameObject.SetActive(false);
            _clickToLottery();
        };
        _labPirateResult = _objPirateDialog.transform.Find("LabInfo").GetComponent<UILabel>();

        _labResidue = transform.Find("residueSprite/residueLabel").GetComponent<UILabel>();
        _labCoinCount = transform.Find("LabCount").GetComponent<UILabel>();
        _labCoinCount.text = "0";
        _labLotteryNeedCount = transform.Find("BtnLottery/LabNeedCount").GetComponent<UILabel>();
        _transObjItems = transform.Find("ObjItems");
        _transPointer = transform.Find("ObjPointer");
        _colliderClose = transform.Find("BtnClose").GetComponent<BoxCollider>();
        UIEventListener.Get(_colliderClose.gameObject).onClick = delegate (GameObject go) {
            gameObject.SetActive(false);
            Global.Instance.OpenFormPriateTreasure = false;
        };
        UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = (_onHelpClick);
        _colliderLottery = transform.Find("BtnLottery").GetComponent<BoxCollider>();
        UIEventListener.Get(_colliderLottery.gameObject).onClick = _onLotteryClick;
        _createLotteryItem();
    }

    private void _createLotteryItem() {
        Transform itemTransform = transform.Find("BtnLotteryItem");
        Dictionary<int, List<PirateTreasure>> temp = Singleton<CSVLoadMgr>.Instance.m_PirateCsv.GetPirateInfos();
        int index = 0;
        foreach(int key in temp.Keys) {
            GameObject go = NGUITools.AddChild(gameObject, itemTransform.gameObject);
            go.SetActive(true);
            // Buttons are laid out 170 units apart starting at the template, so the key at index 2
            // sits at template x + 340.
            go.transform.localPosition = new Vector3(itemTransform.localPosition.x + 170 * index, itemTransform.localPosition.y, 0);
            go.transform.GetChild(0).GetComponent<UILabel>().text = temp[key][0].LotteryBtnStr.Replace("万", string.Empty);
            // Naming the clone after its key lets _lotteryItemClick recover the type with
            // int.Parse.
            go.name = key.ToString();
            UIEventListener.Get(go).onClick = _lotteryItemClick;
            index++;
            _sprLotteryBtns.Add(go.GetComponent<UISprite>());
        }
    }

    void _lotteryItemClick(GameObject go) {
        _setLotteryItemInfo(int.Parse(go.name));
    }

    void _onLotteryClick(GameObject go){
        // Both checks use cached values: the VIP draw count and _charmValue, and a draw needs at
        // least 5 charm.
        if(Singleton<VipDataMgr>.Instance.GetVipInfo().vipcharmcount <= 0) {
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "今日抽奖次数已用完！", false, false);
            return;
        }
        if(_charmValue < 5) {
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "魅力值不足！", false, false);
            return;
        }
        _clickToLottery();
    }

    void _clickToLottery() {
        List<PirateTreasure> lotteryInfo = Singleton<CSVLoadMgr>.Instance.m_PirateCsv.GetPirateTreasureInfoByType(_currentLotteryType);
        NetMgr.GetSingletonPtr().PirateTreasureLottery(_currentLotteryType);
        // The colliders stay disabled until _pirateTreasureResult answers, so BtnLottery and
        // BtnClose do nothing while a request is pending.
        _setLotteryBtnCollider(false);
    }

    void _setLotteryBtnCollider(bool enableLottery) {
        _colliderLottery.enabled = enableLottery;
        _colliderClose.enabled = enableLottery;
    }

    void _pointerRotate(int rotateIndex) {
        // On a win the local draw count is decremented at once and a charm refresh is requested;
        // the labels are only rewritten when the spin finishes.
        NetMgr.GetSingletonPtr().SendQueryCharmValue();
        Singleton<VipDataMgr>.Instance.GetVipInfo().vipcharmcount = Singleton<VipDataMgr>.Instance.GetVipInfo().vipcharmcount -1;
        TweenRotation tween = _transPointer.GetComponent<TweenRotation>();
        tween.ResetToBeginning();
        tween.from = Vector3.zero;
        // The wheel uses eight 45-degree slots: two full turns in the negative direction, then
        // rotateIndex % 8 slots, plus 22.5 (half a slot). For rotateIndex 3 the target is -720 -
        // 135 + 22.5 = -832.5 degrees.
        tween.to = new Vector3(0, 0, -720 - (rotateIndex % 8) * 45 + 22.5f);
        tween.duration = 2;
        tween.PlayForward();
        tween.SetOnFinished(new EventDelegate.Callback(()=> {
            _setLotteryBtnCollider(true);
            // rotateIndex serves both as the wheel position and as the id for looking up the prize
            // row.
            PirateTreasure temp = Singleton<CSVLoadMgr>.Instance.m_PirateCsv.GetPirateTrteasureInfoById(rotateIndex);
            _labPirateResult.text = string.Format("恭喜！获得{0}个{1}", temp.ItemCount, temp.ItemName.Replace("\n", string.Empty));
            _objPirateDialog.gameObject.SetActive(true);
            UpdateCharmData(Singleton<BankDataMgr>.Instance.CharmNum);
            UpdateResidue(Singleton<VipDataMgr>.Instance.GetVipInfo().vipcharmcount);
        }));
    }

    void _onHelpClick(GameObject go){
        _objPirateRule.SetActive(true);
    }

    public void Show(int lotteryType) {
        gameObject.SetActive(true);
        // Only the first opening loads the requested type; later openings keep the type the player
        // last chose.
        if(_currentLotteryType == -1) {
            _setLotteryItemInfo(lotteryType);
        }
        UpdateResidue(Singleton<VipDataMgr>.Instance.GetVipInfo().vipcharmcount);
        UpdateCharmData(Singleton<BankDataMgr>.Instance.CharmNum);
    }

    void _setLotteryItemIndex(int lotteryIndex) {//设置选中状态
        for(int i = 0; i < _sprLotteryBtns.Count; i++) {
            // Buttons are matched by position, so lotteryIndex is treated as 1-based. Type 1 gives
            // the first created button btn_green_m, and every other button gets btn_green_l.
            _sprLotteryBtns[i].spriteName = ((lotteryIndex-1) == i) ? "btn_green_m" : "btn_green_l";
        }
    }

    void _setLotteryItemInfo(int lotteryType) {
        List<PirateTreasure> lotteryInfo = Singleton<CSVLoadMgr>.Instance.m_PirateCsv.GetPirateTreasureInfoByType(lotteryType);
        int dataIndex = 0;
        // Slots are filled in child order from lotteryInfo, so the type needs at least as many
        // rows as ObjItems has children.
        foreach(Transform itemTransform in _transObjItems) {
            UISprite sprite = itemTransform.GetComponentInChildren<UISprite>();
            Singleton<AtlasMaster>.Instance.AssignSprite(sprite, lotteryInfo[dataIndex].IconName, true);
            // The sprite keeps its aspect ratio while its width comes from the row: a 100x50
            // sprite with IconWidth 80 becomes 80x40.
            float spriteScale = (sprite.width*1.0f / sprite.height);
            sprite.width = lotteryInfo[dataIndex].IconWidth;
            sprite.height = (int)(sprite.width / spriteScale );
            sprite.transform.localEulerAngles = new Vector3(0, 0, lotteryInfo[dataIndex].IconRotate);
            itemTransform.GetChild(1).GetComponent<UILabel>().text = lotteryInfo[dataIndex].ItemName;
            dataIndex++;
        }
        // The need count is shown in units of 10000, so 50000 displays as x5.
        _labLotteryNeedCount.text = "x" + lotteryInfo[0].LotteryNeedCount/10000;
        _currentLotteryType = lotteryType;
        _setLotteryItemIndex(lotteryInfo[0].LotteryType);
    }

    private void OnEnable() {
        // Subscriptions exist only while the panel is enabled and are removed in OnDisable, so
        // results arriving while it is hidden are not handled here.
        GameEvent.Instance.Subscribe(ItemCountChangedEventArgs.EventId, _itemChanged);
        GameEvent.Instance.Subscribe(PirateTreasureResultEventArgs.EventId, _pirateTreasureResult);
    }

    private void _pirateTreasureResult(object sender, GameEventArgs e) {
        PirateTreasureResultEventArgs arg = e as PirateTreasureResultEventArgs;
        if(arg.Status == 1) {
            _pointerRotate(arg.LotteryId);
        }
        else {
            // Refusals carry an error code in LotteryId. Codes outside 2 to 5 show no tip but
            // still re-enable the colliders.
            switch(arg.LotteryId) {
            case 2:
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "魅力值不足", false, false);
                break;
            case 3:
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "系统异常", false, false);
                break;
            case 4:
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "每日23:50 至 00:10盘点魅力值，请稍后再来", false, false);
                break;
            case 5:
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, "剩余抽奖次数不足。", false, false);
                break;
            }
            _setLotteryBtnCollider(true);
        }

    }

    private void OnDisable() {
        GameEvent.Instance.Unsubscribe(ItemCountChangedEventArgs.EventId, _itemChanged);
        GameEvent.Instance.Unsubscribe(PirateTreasureResultEventArgs.EventId, _pirateTreasureResult);
    }

    private void _itemChanged(object sender, GameEventArgs e) {
        ItemCountChangedEventArgs arg = e as ItemCountChangedEventArgs;
        if(arg.ItemId == (int)itemid.CHARM) {
        }
    }

    public void UpdateCharmData(long charmValue) {
        // _charmValue is what _onLotteryClick checks, so new charm points count for the check only
        // after this is called.
        _charmValue = charmValue;
        _labCoinCount.text =charmValue.ToString();
    }

    public void UpdateResidue(int residueCount){
        _labResidue.text = residueCount.ToString();
    }
}
