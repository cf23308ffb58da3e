/*
 * Shows a ranking panel with three tabs (coin, bomb, strength) that share one list of fifty
 * prebuilt rows. Choosing a tab, or calling ShowDlg, sends a RankDataMgr request and shows a
 * loading overlay. UpdateInfo later reads that type's CRank array from RankDataMgr.rankInfoHash,
 * fills, shows or hides the rows, and writes the player's own rank. Clicking a row's background
 * requests that player's sign info and opens the row's ObjSign panel, and RefreshSignInfo writes
 * the returned text into the first open ObjSign it finds. The BtnMySign button opens the
 * UiAlterSign child for the player's own sign.
 */
using System.Text;
using UnityEngine;

public class RankDialogUI : UIBase {
    private static RankDialogUI _instance = null;

    /// <summary>
    /// The panel is fetched lazily: while the cache is null, each access asks UIMgr again, so it
    /// resolves once the panel exists.
    /// </summary>
    public static RankDialogUI Instance {
        get {
            if (_instance == null) {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("RankDialogUI") as RankDialogUI;
            }

            return _instance;
        }
    }

    private UIToggle _coinToggle;
    private UIToggle _bombToggle;
    private UIToggle _strengthToggle;
    private GameObject _item;
    private GameObject _scrollViewObj;
    private UIScrollView _scrollView;
    private GameObject _warningObj;
    private UILabel _myRankLabel;

    private StringBuilder _strB;
    /// <summary>
    /// Filled in V_Init by splitting a string-table entry on the full-width comma '，'.
    /// </summary>
    private string[] charatcters;
    /// <summary>
    /// True unless a row's sign panel was opened by a background click, and set back to true when
    /// that panel's BgClickClose is clicked.
    /// </summary>
    private bool _isOwnSign = true;
    private UiAlterSign _uiAlterSign;
    private GameObject _redPoint;
    /// <summary>
    /// V_Init builds this many clones, and UpdateInfo and RefreshSignInfo look each one up by name,
    /// so all three depend on the same count.
    /// </summary>
    private int itemNum = 50;

    protected override void V_Init() {
        base.V_Init();
        // Every lookup in V_Init uses a fixed hierarchy path. If a child is renamed, Find returns
        // null and the chained call throws.
        _uiAlterSign = transform.Find("UIAlterSign").GetComponent<UiAlterSign>();
        UIEventListener.Get(transform.Find("BtnMySign").gameObject).onClick = _showMySign;
        _strB = new StringBuilder();
        charatcters = Util.LoadStringCsvFromDict(2080).Split('，');
        _redPoint = transform.Find("BtnMySign/RedPoint").gameObject;
        _myRankLabel = transform.Find("Sprite_Tabs/Label_Rank").GetComponent<UILabel>();
        transform.Find("Sprite_Tabs/Label_MyRank_desc").GetComponent<UILabel>().text = Util.LoadStringCsvFromDict(2083);
        _coinToggle = transform.Find("Sprite_Tabs/Sprite_Coin").GetComponent<UIToggle>();
        EventDelegate.Add(_coinToggle.onChange, CoinToggleClick);
        _bombToggle = transform.Find("Sprite_Tabs/Sprite_Bomb").GetComponent<UIToggle>();
        EventDelegate.Add(_bombToggle.onChange, BombToggleClick);
        _strengthToggle = transform.Find("Sprite_Tabs/Sprite_Strength").GetComponent<UIToggle>();
        EventDelegate.Add(_strengthToggle.onChange, StrengthToggleClick);
        GameObject go = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(go).onClick = CloseButtonClick;
        go = transform.Find("Button_Close").gameObject;
        UIEventListener.Get(go).onClick = CloseButtonClick;
        _warningObj = transform.Find("Label_Warning").gameObject;
        _warningObj.transform.GetComponent<UILabel>().text = Util.LoadStringCsvFromDict(2076);

        _scrollViewObj = transform.Find("Scroll View").gameObject;
        _scrollView = _scrollViewObj.transform.GetComponent<UIScrollView>();
        // The list stays hidden until UpdateInfo receives at least one entry; until then the
        // warning label is what shows.
        _scrollViewObj.SetActive(false);

        _item = _scrollViewObj.transform.Find("Item").gameObject;
        // The template stays inactive, and Instantiate copies that state, so every clone starts
        // hidden until UpdateInfo activates it.
        _item.SetActive(false);

        // Rows are named Item1 to Item50 (one-based), which are the names UpdateInfo and
        // RefreshSignInfo search for.
        for (int i = 0; i < itemNum; i++) {
            go = Instantiate(_item) as GameObject;
            go.name = "Item" + (i + 1);
            go.transform.parent = _scrollViewObj.transform;
            go.transform.localScale = Vector3.one;
            // Rows stack downward 108 units apart from y = 20: row 0 sits at 20, row 1 at -88 and
            // row 49 at -5272.
            go.transform.localPosition = new Vector3(-22, i * -108 + 20, 0);

            GameObject rankSpr = go.transform.Find("Sprite_Rank").gameObject;
            UILabel rank = go.transform.Find("Label_RankNum").GetComponent<UILabel>();
            // The shared builder is emptied before each use, because it also builds row and sprite
            // names elsewhere.
            _strB.Length = 0;
            int rankNum = i + 1;
            // The top three rows get a medal sprite named "rank-0" plus the rank (rank-01,
            // rank-02, rank-03) and hide the number label. Every other row shows its number,
            // recolours its name and coin labels, and uses a different background.
            if (i < 3) {
                _strB.Append("rank-0");
                _strB.Append(rankNum);
                UISprite s = rankSpr.GetComponent<UISprite>();
                Singleton<AtlasMaster>.Instance.AssignSprite(s, _strB.ToString(), false);
                rank.gameObject.SetActive(false);

                Singleton<AtlasMaster>.Instance.AssignSprite(go.transform.Find("Sprite_Bg").GetComponent<UISprite>(), "rank-bg1", false);
            } else {
                rankSpr.SetActive(false);
                rank.text = rankNum.ToString();
                go.transform.Find("Sprite_Name/Label_Name").GetComponent<UILabel>().color = new Color32(6, 89, 94, 255);
                go.transform.Find("Sprite_ShowCoin/Label_CoinNum").GetComponent<UILabel>().color = new Color32(255, 231, 55, 255);

                Singleton<AtlasMaster>.Instance.AssignSprite(go.transform.Find("Sprite_Bg").GetComponent<UISprite>(), "rank-bg2", false);
            }
        }
    }

    /// <summary>
    /// Reports the flag kept by the row click handlers: false while a row's sign panel opened by a
    /// click is up, true otherwise.
    /// </summary>
    public bool IsOwnSignInfo() {
        return _isOwnSign;
    }

    public UiAlterSign GetAlterSign() {
        return _uiAlterSign;
    }

    /// <summary>
    /// Opens the local player's own sign editor; the row list is left unchanged.
    /// </summary>
    private void _showMySign(GameObject objBtn) {
        _uiAlterSign.SetInfo();
    }

    /// <summary>
    /// Opens the message dialog, clears both the red dot and the pending rank-chat flag, and hides
    /// this panel.
    /// </summary>
    private void _showMyChat(GameObject objBtn) {
        UIMessage.Instance.ShowDialog();
        _redPoint.SetActive(false);
        gameConfig.ChatData.IsNewRankChatInfo = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Start runs once, on first activation, and requests the local user's sign info by user id.
    /// </summary>
    private void Start() {
        MileZa.Net.NetMgr.GetSingletonPtr().SendGetSignInfo(gameInfo.getInstance().UserId.ToString());
    }

    /// <summary>
    /// Each time the panel is enabled, the red dot mirrors the pending rank-chat flag.
    /// </summary>
    private void OnEnable() {
        _redPoint.SetActive(gameConfig.ChatData.IsNewRankChatInfo);
    }

    /// <summary>
    /// The panel always opens on the coin tab: the coin toggle is set on and a Coin request is sent
    /// through SetTypeInfo's default argument.
    /// </summary>
    public void ShowDlg() {
        gameObject.SetActive(true);
        _coinToggle.value = true;
        SetTypeInfo();
    }

    /// <summary>
    /// This only starts the request; the rows are filled when UpdateInfo is later called for the
    /// type. The loading overlay uses Global.LoadingTipOutTime as its time-out.
    /// </summary>
    private void SetTypeInfo(RankTypeE type = RankTypeE.Coin) {
        Singleton<RankDataMgr>.Instance.SendInfo(type);
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Rank);
    }

    //刷新
    public void UpdateInfo(RankTypeE type) {
        // The rank text is reset to the default string first, so it keeps that text when the
        // player is not among the shown entries. An empty array shows the warning label, hides the
        // list and returns early.
        _myRankLabel.text = Util.LoadStringCsvFromDict(2078);
        net.CRank[] infos = Singleton<RankDataMgr>.Instance.rankInfoHash[type] as net.CRank[];
        if (infos.Length <= 0) {
            _warningObj.SetActive(true);
            _scrollViewObj.SetActive(false);
            return;
        } else {
            if (_warningObj.activeSelf) {
                _warningObj.SetActive(false);
            }

            if (!_scrollViewObj.activeSelf) {
                _scrollViewObj.SetActive(true);
            }

            _scrollView.ResetPosition();
            // Scrolling is enabled only for more than four entries; with four or fewer, the view
            // stays where ResetPosition put it.
            _scrollView.enabled = infos.Length > 4;
        }

        // Stays 0 unless the local user's custId appears in the first itemNum entries; a rank of 0
        // also leaves the default text in place.
        int myRank = 0;
        for (int i = 0; i < itemNum; i++) {
            _strB.Length = 0;
            _strB.Append("Item");
            _strB.Append(i + 1);
            GameObject item = _scrollViewObj.transform.Find(_strB.ToString()).gameObject;
            // Rows beyond the data are hidden, and data beyond itemNum is never shown; for
            // example, 60 entries fill rows 1 to 50 only.
            if (i >= infos.Length) {
                item.SetActive(false);
                continue;
            } else {
                if (!item.activeSelf) {
                    item.SetActive(true);
                }

                net.CRank info = infos[i];

                UILabel nameLabel = item.transform.Find("Sprite_Name/Label_Name").GetComponent<UILabel>();
                nameLabel.text = info.name;

                UILabel coinLabel = item.transform.Find("Sprite_ShowCoin/Label_CoinNum").GetComponent<UILabel>();
                // The coin container is hidden on every filled row, even though its label still
                // receives the value.
                item.transform.Find("Sprite_ShowCoin").gameObject.SetActive(false);
                coinLabel.text = info.num.ToString();

                UISprite icon = item.transform.Find("Sprite_Icon").GetComponent<UISprite>();
                _strB.Length = 0;
                _strB.Append("avatar");
                _strB.Append(info.icon);
                Singleton<AtlasMaster>.Instance.AssignSprite(icon, _strB.ToString(), false);

                // Handlers are assigned with =, so each refresh replaces the row's previous
                // callback. Because info and item are declared inside the loop body, each closure
                // keeps its own row's entry.
                UIEventListener.Get(item.transform.Find("Sprite_Bg").gameObject).onClick = (GameObject go) => {
                    _isOwnSign = false;
                    Debug.Log(123);
                    MileZa.Net.NetMgr.GetSingletonPtr().SendGetSignInfo(info.custId.ToString());
                    item.transform.Find("ObjSign").gameObject.SetActive(true);
                };
                // Closing a row's sign panel hides it and sets _isOwnSign back to true.
                UIEventListener.Get(item.transform.Find("ObjSign/BgClickClose").gameObject).onClick = (GameObject go) => {
                    _isOwnSign = true;
                    item.transform.Find("ObjSign").gameObject.SetActive(false);
                };

                if (info.custId == gameInfo.getInstance().UserId) {
                    myRank = info.rank;
                }
            }
        }

        // Fills the player's rank into the string-table template; for example, rank 7 replaces
        // placeholder {0} with 7.
        if (myRank > 0) {
            _myRankLabel.text = string.Format(Util.LoadStringCsvFromDict(2077), myRank);
        }
    }

    /// <summary>
    /// Checks rows in Item1 to Item50 order, writes the text into the first one whose ObjSign is
    /// active, then stops. If no row panel is open, the text is dropped.
    /// </summary>
    public void RefreshSignInfo(string signInfo) {
        for (int i = 0; i < itemNum; i++) {
            GameObject selfItem = _scrollViewObj.transform.Find("Item" + (i + 1)).gameObject;
            GameObject _signObject = selfItem.transform.Find("ObjSign").gameObject;
            if (_signObject.activeSelf) {
                _signObject.transform.Find("ObjSignInfo/Label").GetComponent<UILabel>().text = signInfo;
                break;
            }

        }
    }

    /// <summary>
    /// onChange also fires when a toggle turns off, so each handler plays the click sound, but only
    /// the toggle now set to true sends a request.
    /// </summary>
    private void CoinToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        if (_coinToggle.value) {
            SetTypeInfo(RankTypeE.Coin);
        }
    }

    private void BombToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        if (_bombToggle.value) {
            SetTypeInfo(RankTypeE.Bomb);
        }
    }

    private void StrengthToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        if (_strengthToggle.value) {
            SetTypeInfo(RankTypeE.Strength);
        }
    }

    /// <summary>
    /// Shared by the background collider and the close button. It hides the panel but keeps the
    /// rows as they are.
    /// </summary>
    private void CloseButtonClick(GameObject obj) {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        gameObject.SetActive(false);
    }
}
