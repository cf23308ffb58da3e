using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class InstructDialogUI : UIBase {
    /// <summary>
    /// Cached panel component, fetched lazily by the name "InstructDialogUI"; because of the "as"
    /// cast it stays null if the lookup returns another type, and the lookup is retried on the next
    /// access.
    /// </summary>
    private static InstructDialogUI _instance = null;

    private Transform _objRealPanel;
    private Transform _objRealTemplate;
    /// <summary>
    /// Acts as a pool of inactive row objects named TemplateN that were moved out of _objRealPanel,
    /// so they can be reused instead of instantiated again.
    /// </summary>
    private Transform _objRealCreate;   // 先准备好的预置，需要时再使用
    /// <summary>
    /// Icon offset (y = -20) used only by the larger description layout in SetItemInfo.
    /// </summary>
    private Vector3 bigPos = new Vector3(0, -25 + 5f,0);
    public InstructDialogUI() {
    }

    public static InstructDialogUI Instance { 
        get {
            if (_instance == null) {
                _instance = UIMgr.Instance.GetPanelComponent("InstructDialogUI") as InstructDialogUI;
            }
            return _instance;
        }
    }

    private UIToggle _fishToggle;
    private UIToggle _weaponToggle;
    private UIToggle _propToggle;

    /// <summary>
    /// Every child is looked up by a fixed path, and ".gameObject" on a missing path would throw,
    /// so the prefab must contain all of them. Both the close button and the collision sprite close
    /// the dialog.
    /// </summary>
    protected override void V_Init() {
        base.V_Init();
        _objRealPanel = transform.Find("Scroll View/Panel");
        _objRealTemplate = transform.Find("Scroll View/Template");
        _objRealCreate = transform.Find("Scroll View/Create");

        _fishToggle = transform.Find("Sprite_Tabs/Sprite_Fish").gameObject.GetComponent<UIToggle>();
        EventDelegate.Add(_fishToggle.onChange, FishToggleClick);
        _weaponToggle = transform.Find("Sprite_Tabs/Sprite_Weapon").gameObject.GetComponent<UIToggle>();
        EventDelegate.Add(_weaponToggle.onChange, WeaponToggleClick);
        _propToggle = transform.Find("Sprite_Tabs/Sprite_Prop").gameObject.GetComponent<UIToggle>();
        EventDelegate.Add(_propToggle.onChange, PropToggleClick);


        GameObject closeButton = transform.Find("Scroll View/close").gameObject;
        UIEventListener.Get(closeButton).onClick = CloseButtonClick;
        closeButton = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(closeButton).onClick = CloseButtonClick;
        updateRealPanel(InstructTypeE.Fish);
    }

    public void ShowDlg() {
        gameObject.SetActive(true);
        _fishToggle.value = true;
        updateRealPanel(InstructTypeE.Fish);
    }

    public void SetFishType() {
        _fishToggle.value = true;
        updateRealPanel(InstructTypeE.Fish);
    }

    /// <summary>
    /// Lays out the ids as rows of four items. It relies on the panel holding rows Template1..k and
    /// the pool holding Template(k+1)..limit; moving extra rows to the pool in order keeps that
    /// true. Rows up to rowNum are taken from the panel, then from the pool, and only then
    /// instantiated from the template.
    /// </summary>
    private void updateRealPanel(InstructTypeE type) {
        if (_objRealPanel == null || _objRealTemplate == null || _objRealCreate == null) {
            return;
        }
        List<int> instructsId = Util.FindInstructFormType(type);
        int instructsCount = instructsId.Count;
        // Example: 9 ids gives ceil(9/4) = 3 rows; 0 ids gives 0 rows, so every panel row is moved
        // to the pool.
        int rowNum = Mathf.CeilToInt((float)instructsCount / 4);     // 行数
        int limit = _objRealPanel.transform.childCount + _objRealCreate.transform.childCount;   // Rows数

        StringBuilder strTmp = new StringBuilder();
        // With a single row there is nothing to scroll, so dragging is turned off.
        if (rowNum <= 1) {
            _objRealPanel.GetComponent<UIScrollView>().enabled = false;
        } else {
            _objRealPanel.GetComponent<UIScrollView>().enabled = true;
        }
        _objRealPanel.GetComponent<UIScrollView>().ResetPosition();

        float curY = 0 - 10f;
        // Runs over the larger of needed and existing rows, so rows left over from a longer list
        // are also visited and pooled.
        for (int i = 1; i <= Mathf.Max(rowNum, limit); ++i) {
            strTmp.Length = 0;
            strTmp.Append("Template");
            strTmp.Append(i);
            GameObject rowTmp = null;
            if (i > rowNum) {       // 把多余的放到预制
                // The first missing name ends the loop, because rows past it can only be in the
                // pool already.
                if (_objRealPanel.transform.Find(strTmp.ToString())) {
                    rowTmp = _objRealPanel.transform.Find(strTmp.ToString()).gameObject;
                    rowTmp.SetActive(false);
                    rowTmp.transform.parent = _objRealCreate.transform;
                } else break; 
            } else {      // 复用
                if (i <= _objRealPanel.transform.childCount) {
                    rowTmp = _objRealPanel.transform.Find(strTmp.ToString()).gameObject;
                } else if (i <= limit) {
                    rowTmp = _objRealCreate.transform.Find(strTmp.ToString()).gameObject;
                } else {
                    // Only reached when both panel and pool are exhausted; the new row gets its
                    // name and parent just below.
                    rowTmp = (GameObject)Instantiate(_objRealTemplate.gameObject);
                }
                if (rowTmp == null) {
                    Debug.Log("Instantiate Template error");
                    return;
                }
                rowTmp.name = strTmp.ToString();
                rowTmp.transform.parent = _objRealPanel.transform;
                rowTmp.transform.localScale = Vector3.one;
                rowTmp.transform.localPosition = new Vector3(0, curY, 0);
                rowTmp.SetActive(true);

                // Default row height; it grows to 237 if any item in the row uses the description
                // layout, which is the same condition SetItemInfo uses to choose bg2.
                int cellDeltaY = 185;
                for (int j = 1; j < 5; ++j) {
                    strTmp.Length = 0;
                    strTmp.Append("Item");
                    strTmp.Append(j);
                    string cellStr = strTmp.ToString();

                    GameObject item = rowTmp.transform.Find(cellStr).gameObject;
                    // Example: row 2, Item3 gives (1)*4 + 2 = 6. With 9 ids, row 3 shows only
                    // Item1 (idx 8) and hides Items 2 to 4.
                    int idx = (i-1) * 4 + j-1;
                    if(idx >= instructsCount) {
                        item.SetActive(false);
                        continue;
                    }
                    item.SetActive(true);
                    InstructCsvStruct instructInfo = Util.FindInstructFormId(instructsId[idx]);
                    // If the lookup fails, the item stays active but keeps whatever it showed
                    // before.
                    if (instructInfo == null) continue;

                    SetItemInfo(item, instructInfo);
                    if (instructInfo.descrition != 0 && instructInfo.spName != "shenmiyu") {
                        cellDeltaY = 237;
                    }
                }

                // The next row starts below this one, so a tall row pushes all later rows down.
                curY -= cellDeltaY;
            }
        }
    }

    /// <summary>
    /// Chooses between two layouts. The compact bg1 layout is used when there is no description or
    /// the sprite is "shenmiyu", with the icon centred. The bg2 layout shows the description text
    /// and moves the icon to bigPos.
    /// </summary>
    private void SetItemInfo(GameObject item, InstructCsvStruct info) {
        UILabel nameLab = item.transform.Find("Label_Name").GetComponent<UILabel>();
        nameLab.text = Util.LoadStringCsvFromDict(info.mName);

        UISprite icon = item.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        Singleton<AtlasMaster>.Instance.AssignSprite(icon, info.spName);
        GameObject bg1 = item.transform.Find("Sprite_Bg1").gameObject;
        GameObject bg2 = item.transform.Find("Sprite_Bg2").gameObject;

        if (info.descrition == 0 || info.spName == "shenmiyu") {
            icon.transform.localPosition = Vector3.zero;
            bg1.SetActive(true);
            bg2.SetActive(false);

            UILabel descLab = bg1.transform.Find("Label_Odds").GetComponent<UILabel>();
            GameObject coinIcon = bg1.transform.Find("Sprite_Coin").gameObject;
            // "shenmiyu" shows its description in the odds label at a smaller font and hides the
            // coin icon.
            if (info.spName == "shenmiyu") {
                descLab.text = Util.LoadStringCsvFromDict(info.descrition);
                descLab.fontSize = 17;
                coinIcon.SetActive(false);
            }
            else {
                // Example: a multiplyingPower of 50 produces "   50 " followed by string 1552,
                // next to the coin icon.
                StringBuilder strTmp = new StringBuilder();
                strTmp.Append("   ");
                strTmp.Append(info.multiplyingPower);
                strTmp.Append(" ");
                strTmp.Append(Util.LoadStringCsvFromDict(1552));
                descLab.text = strTmp.ToString();
                descLab.fontSize = 23;
                coinIcon.SetActive(true);
            }
        }
        else {
            icon.transform.localPosition = bigPos;
            bg1.SetActive(false);
            bg2.SetActive(true);

            UILabel descLab = bg2.transform.Find("Label_Desc").GetComponent<UILabel>();
            descLab.text = Util.LoadStringCsvFromDict(info.descrition);
        }
    }


    
    /// <summary>
    /// The click sound plays on every change of the toggle, but the panel is rebuilt only when this
    /// toggle becomes checked, not when it is unchecked by another tab.
    /// </summary>
    private void FishToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        if (_fishToggle.value) {
            updateRealPanel(InstructTypeE.Fish);
        }
    }

    private void WeaponToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        if (_weaponToggle.value) {
            updateRealPanel(InstructTypeE.Weapon);
        }
    }

    private void PropToggleClick() {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        if (_propToggle.value) {
            updateRealPanel(InstructTypeE.Prop);
        }
    }

    private void CloseButtonClick(GameObject obj) {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        // The dialog is only hidden, so the cached instance and the pooled rows stay available for
        // the next ShowDlg.
        gameObject.SetActive(false);
    }


}
