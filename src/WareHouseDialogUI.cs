/*
 * Weapon warehouse panel that shows every weapon as a WeaponItem card in a grid, styles owned,
 * unowned and in-use cards, and turns card clicks into battery switches, purchase prompts or the
 * level-up dialog. V_Init finds the sub-dialogs, hides them, wires their buttons and hides the
 * panel; OnEnable and Show refresh the cards through initScene. Cards are named item plus the
 * weapon id and skip item1, because WeaponItem.Init shifts ids above 0 up by one, and clickItem
 * and updateWeaponFocus find cards by that name. Ownership and levels come from
 * gameInfo.WeaponInfo, and weapon data comes from HawkResource.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class WareHouseDialogUI : UIBase
{
    /// <summary>
    /// Captured once when the component is created; V_Init stores this panel on it and OnDestroy
    /// clears it again.
    /// </summary>
    gameInfo mGameInfo = gameInfo.getInstance();
    public  UIGrid grid;
    [HideInInspector]
    public  GameObject dialogPanel;
    GameObject weaponItem;
    Animator levelUpAni;
    GameObject levelUpButton;
    GameObject levelUpClosebtn;
    private GameObject levelUpTips;
    private UISprite levelUpTitle;
    private byte currentLevelUpType;
    private UISprite batteryIcon;
    private UISprite batteryName;
    private UILabel batteryLevel;
    private UILabel levelUpCost;
    private UILabel describe;
    private UILabel nextLevelAttribute;
    private GameObject Sprite_Collision;
    [HideInInspector]
    public  GameObject purchaseDialog;
    public byte currentPurchaseType;
    private UILabel tipContent;
    [HideInInspector]
    public  GameObject diamondLessDialog;

    int currentBattteryIndex=0;
    UISprite coinGetOneSprite;
    UISprite coinGetAllSprite;
    UISprite levelUpSprite;
    UISprite levalUpMaxSprite;

    private static WareHouseDialogUI m_Instance;
    /// <summary>
    /// Looked up from UIMgr by panel name on first access and then cached; while the lookup yields
    /// null it is retried on every get.
    /// </summary>
    public static WareHouseDialogUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("wareHouseDialogUI") as WareHouseDialogUI;
            }
            return m_Instance;
        }
    }
    /*-----------------------------------------------------
    * 初始化场景脚本
    * 
    *----------------------------------------------------*/
    override protected void V_Init()
    {

        base.V_Init();
        mGameInfo.WareHouseScene = this;
        dialogPanel = Util.Child(transform, "dialogPanel");
        weaponItem = Util.Child(transform, "frame/WeaponItem");
        // The card template stays hidden; initScene clones it and activates each copy.
        weaponItem.SetActive(false);
        purchaseDialog = Util.Child(dialogPanel, "purchaseDialog");
        tipContent = Util.Get<UILabel>(purchaseDialog, "tipContent");
        diamondLessDialog = Util.Child(dialogPanel, "diamondLessDialog");

        // The not-enough-currency text id depends on the field type: 6654 for the new field, 4503
        // otherwise.
        if (Global.Instance.IsNewField)
        {
            Util.Get<UILabel>(diamondLessDialog, "UIlable").text = Util.LoadStringCsvFromDict(6654);
        }
        else
        {
            Util.Get<UILabel>(diamondLessDialog, "UIlable").text = Util.LoadStringCsvFromDict(4503);
        }

        Sprite_Collision = Util.Child(transform, "Sprite_Collision");



        purchaseDialog.SetActive(false);
        diamondLessDialog.SetActive(false);
        dialogPanel.SetActive(false);

        // Only the OK button leads on to addDiamond; return, the background collider and the close
        // button just close.
        UIEventListener.Get(Util.Child(diamondLessDialog, "Button_ok")).onClick = addDiamond;
        UIEventListener.Get(Util.Child(diamondLessDialog, "Button_retrn")).onClick = clickCancel;
        UIEventListener.Get(Sprite_Collision).onClick = OnCloseBtClick;

        GameObject closeButton = Util.Child(transform, "frame/button_close");
        UIEventListener.Get(closeButton).onClick = OnCloseBtClick;

        this.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ChatDialog;

        GameObject showTip = Util.Child(transform, "frame/Tips");
        Util.Get<UILabel>(showTip, "Label").text = Util.LoadStringCsvFromDict(4723);




        // The panel starts hidden; OnEnable refreshes the grid each time it is activated again.
        gameObject.SetActive(false);

        // Currency and level-up icons are cached here so Show can swap them between the new-field
        // and normal looks.
        coinGetOneSprite = Util.Child(dialogPanel, "levelUpDialog/rightPanel/Sprite_reward_one/Sprite").GetComponent<UISprite>();
        coinGetAllSprite = Util.Child(dialogPanel, "levelUpDialog/rightPanel/Sprite_reward_all/Sprite").GetComponent<UISprite>();
        levelUpSprite = Util.Child(dialogPanel,"levelUpDialog/rightPanel/Sprite_shengjibt/TipSprite/Sprite").GetComponent<UISprite>();
        levalUpMaxSprite = Util.Child(dialogPanel, "levelUpDialog/rightPanel/Sprite_maxshengBt/TipSprite/Sprite").GetComponent<UISprite>();

    }


    void OnEnable()
    {
        initScene();
    }

    //大砲購買狀態
    public byte GetPurchaseType()
    {
        return currentPurchaseType;
    }
    void OnDestroy()
    {
        mGameInfo.WareHouseScene = null;
    }

    public void initScene()
    {
        // An empty grid means first use, so one card is built per weapon; otherwise existing cards
        // are reset to the unowned look and the owned pass below restores owned ones.
        if (grid.transform.childCount < 1)
        {
            int weaponCount = Singleton<HawkResource>.Instance.GetWeaponCount();
            for (int i = 0; i < weaponCount; i++)
            {
                GameObject item = UnityEngine.Object.Instantiate(weaponItem) as GameObject;
                // A failed clone aborts the whole refresh, including the owned-weapon pass.
                if (item == null)
                {
                    return;
                }
                item.SetActive(true);
                item.GetComponent<WeaponItem>().Init(i);
                item.transform.SetParent(grid.transform);
                item.transform.localScale = Vector3.one;
                int id = i;
                // Names skip item1, matching the id shift in WeaponItem.Init: with 4 weapons the
                // cards are item0, item2, item3, item4.
                if (i > 0)
                {
                    id = i + 1;
                }
                item.name = "item" + id;
            }
        }
        else
        {
            int weaponCount = Singleton<HawkResource>.Instance.GetWeaponCount();
            for (int i = 0; i < weaponCount; i++)
            {
                int id = i;
                if (i > 0)
                {
                    id = i + 1;
                }
                Transform item = Util.Child(grid.transform, "item" + id).transform;
                if (item != null)
                {
                    // Unowned look: purchase markers shown and the max-value label hidden.
                    Util.Child(item, "weigoumai").SetActive(true);
                    Util.Child(item, "diamond").SetActive(true);

                    GameObject maxValue = Util.Child(item, "MaxValue");
                    maxValue.SetActive(false);
                }
            }
        }
        // WeaponInfo keys are weapon ids and must match the card names, so each owned id needs an
        // item{id} card.
        foreach (KeyValuePair<byte, weaponInfo> pair in gameInfo.getInstance().WeaponInfo)
        {
            byte id = pair.Key;
            Transform item = Util.Child(grid.transform, "item" + id).transform;
            Util.Child(item, "buttonBg/buttonBg_texp_pic").SetActive(true);
            // Only the card of the current battery type gets the selected styling.
            if (pair.Value.Type == gameInfo.getInstance().CurrentBatteryType)
            {
                SelectItem(item);
            }
            else
            {
                NormalItem(item);
            }
            WeaponInfoStruct ws = Singleton<HawkResource>.Instance.GetWeaponInfo(pair.Key);

            UISprite _sprite = Util.Get<UISprite>(item, "buttonBg/buttonBg_texp_pic");
            // Highest level this weapon can reach is the global focus maximum minus its
            // LevelOffset; e.g. a maximum of 30 and an offset of 5 give 25, so at level 25 or more
            // the button shows the maxed sprite.
            int levelMax = Singleton<HawkResource>.Instance.GetWeaponFocusMax() - ws.LevelOffset;
            Singleton<AtlasMaster>.Instance.AssignSprite(Util.Get<UISprite>(item, "icon"), Singleton<HawkResource>.Instance.GetWeaponIconName(id), true);
            if (pair.Value.Level >= levelMax)
            {
                Singleton<AtlasMaster>.Instance.AssignSprite(_sprite, "mine-btn-yimanji1", true);
            }
            else
            {
                Singleton<AtlasMaster>.Instance.AssignSprite(_sprite, "update-btn-shengji1", true);
            }
            Util.Child(item, "weigoumai").SetActive(false);
            Util.Child(item, "diamond").SetActive(false);

            GameObject maxValue = Util.Child(item, "MaxValue");
            maxValue.SetActive(true);
            WeaponInfoStruct weaponValue = Singleton<HawkResource>.Instance.GetWeaponInfo(id);
            // Weapon levels are per weapon, while the focus table is indexed by level plus
            // LevelOffset; that entry's value is shown as the card's max value.
            WeaponFocusStruct wf = Singleton<HawkResource>.Instance.LoadWeaponFocus(pair.Value.Level + weaponValue.LevelOffset);
            WeaponFocusStruct next = Singleton<HawkResource>.Instance.LoadWeaponFocus(pair.Value.Level + weaponValue.LevelOffset + 1);
            Util.Get<UILabel>(maxValue, "Label").text = wf.value.ToString();

        }

    }

    /// <summary>
    /// Selected look: background on, name, describe and button moved, button drawn above other
    /// widgets at depth 3, and the hook set to its in-use sprite.
    /// </summary>
    static void SelectItem(Transform itemTrans)
    {
        Util.Child(itemTrans, "Sprite_bg").SetActive(true);
        Singleton<AtlasMaster>.Instance.AssignSprite(itemTrans.GetComponent<UISprite>(), "mine-bg", true);
        Util.Child(itemTrans, "name").transform.localPosition = new Vector3(-3f, 150f, 0f);
        Util.Child(itemTrans, "describe").transform.localPosition = new Vector3(0f, -81f, 0f);
        UISprite hook = Util.Get<UISprite>(itemTrans, "hook");
        Util.Child(itemTrans, "buttonBg").transform.localPosition = new Vector3(0f, -159f);
        Util.Child(itemTrans, "buttonBg").GetComponent<UISprite>().depth = 3;
        Singleton<AtlasMaster>.Instance.AssignSprite(hook, "mine-tips-shiyongzhong", true);
        hook.transform.localPosition = new Vector3(-56f, 170f, 0f);
    }

    /// <summary>
    /// Normal look: background off, card resized to 208×378, button at depth 2, and name, button
    /// and hook moved to the unselected layout.
    /// </summary>
    static void NormalItem(Transform itemTrans)
    {
        Util.Child(itemTrans, "Sprite_bg").SetActive(false);
        Singleton<AtlasMaster>.Instance.AssignSprite(itemTrans.GetComponent<UISprite>(), "mine-bg", false);

        itemTrans.GetComponent<UIWidget>().SetDimensions(208, 378);
        Util.Child(itemTrans, "name").transform.localPosition = new Vector3(-2f, 138f, 0f);
        Util.Child(itemTrans, "describe").transform.localPosition = new Vector3(0f, -81f, 0f);
        UISprite hook = Util.Get<UISprite>(itemTrans, "hook");
        Util.Child(itemTrans, "buttonBg").transform.localPosition = new Vector3(-3f, -143f, 0f);

        Util.Child(itemTrans, "buttonBg").GetComponent<UISprite>().depth = 2;
        Singleton<AtlasMaster>.Instance.AssignSprite(hook, "mine-tips-shiyong", true);
        hook.transform.localPosition = new Vector3(-52f, 151f, 0f);
    }
    void OnCloseBtClick(GameObject go)
    {
        SetVisible(false);
    }
    /// <summary>
    /// Refreshes the cards and closes any open sub-dialog before switching the currency icons for
    /// the field type.
    /// </summary>
    public void Show()
    {
        SetVisible(true);
        initScene();
        purchaseDialog.SetActive(false);
        diamondLessDialog.SetActive(false);
        dialogPanel.SetActive(false);

        // The new field uses the silver-coin and alternate level-up icons at 15×18; otherwise coin
        // and diamond icons at 20×20.
        if (Global.Instance.IsNewField)
        {
            coinGetAllSprite.spriteName = "yinbi";
            coinGetOneSprite.spriteName = "yinbi";
            levelUpSprite.spriteName = "img_lan_02";
            levalUpMaxSprite.spriteName = "img_lan_02";
            levelUpSprite.SetDimensions(15,18);
            levalUpMaxSprite.SetDimensions(15,18);
        }
        else 
        {
            coinGetAllSprite.spriteName = "coin";
            coinGetOneSprite.spriteName = "coin";
            levelUpSprite.spriteName = "diamond";
            levalUpMaxSprite.spriteName = "diamond";
            levelUpSprite.SetDimensions(20, 20);
            levalUpMaxSprite.SetDimensions(20, 20);
        }
    }

    public void clickItem(GameObject go)
    {
        //如果当前场景炮台为特殊类型，则屏蔽切换炮台
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType) == true)
        {
            var str = "装备特殊炮台期间无法切换炮台！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, false, false);
            return;
        }

        if(Global.Instance.mIsLiziPao == true)
        {
            var str = "粒子炮期间无法切换炮台！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, false, false);
            return;
        }
        
        // Card names are item followed by the weapon id, so the id is the text after the first
        // four characters: item3 gives 3.
        byte id = Convert.ToByte(go.name.Substring(4, go.name.Length - 4));
        // Switching happens only for an owned weapon other than the current one; any other click
        // still runs the guide check and sound below.
        if (id != mGameInfo.CurrentBatteryType && mGameInfo.WeaponInfo.ContainsKey(id))
        {
            //只允许玩家，在自己的场景炮台下才按这个门槛
            int weaponOffset =  Singleton<CSVLoadMgr>.Instance.m_WeaponInfoCsv.Dict[id].LevelOffset;

            // Scene 6 requires a global level (level plus LevelOffset) of at least 11; e.g. level
            // 7 with offset 3 gives 10, so tip 6600 is shown instead.
            if (mGameInfo.CurrentSceneIndex == 6 && mGameInfo.WeaponInfo[id].Level + weaponOffset < 11)
            {
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6600), false);
                return;
            }


            Transform item = Util.Child(grid.transform, "item" + id).transform;
            SelectItem(item);

            // The previous card is found through CurrentBatteryType, so it must be read before
            // that value is overwritten below.
            Transform pretype = Util.Child(grid.transform, "item" + mGameInfo.CurrentBatteryType).transform;

            NormalItem(pretype);
            // The game scene switches the battery first, then the stored current type is updated.
            mGameInfo.GameScene.changeBattery(id);
            mGameInfo.CurrentBatteryType = id;
        }

        GuideDataMgr.Instance.CheckGameSceneGuide();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);

    }

    //点击商店确认弹出商店界面
    public void addDiamond(GameObject go)
    {
        // Closes the sub-dialogs and the warehouse; only fields that use diamonds go on to open
        // the diamond top-up.
        clickCancel();
        mGameInfo.GameScene.clickCloseWareHouse();

        //如果是用金币的场，不需要钻石
        if (!Global.Instance.IsNewField)
        {
            mGameInfo.GameScene.clickAddDiamond();
        }
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }
    public void clickPurchaseOrLevelUp(GameObject go)
    {
        // Bound to a card's button, whose parent holds the WeaponItem that carries the battery
        // type.
        byte type = Convert.ToByte(go.transform.parent.GetComponent<WeaponItem>().batteryType);
        currentBattteryIndex = go.transform.parent.GetComponent<WeaponItem>().batteryType;
        // Owned weapons open the level-up dialog at their current level; others show the purchase
        // prompt and remember the type in currentPurchaseType.
        if (mGameInfo.WeaponInfo.ContainsKey(type))
        {
            byte level = this.mGameInfo.WeaponInfo[type].Level;
            LevelUpDialog.Instance.updateLevelUpDialog(type, level);
            LevelUpDialog.Instance.Show();
        }
        else
        {
            currentPurchaseType = type;
            string str = Util.LoadStringCsvFromDict(4502);
            // The template's s% and w% markers are replaced by the weapon's price and name.
            str = str.Replace("s%", Singleton<HawkResource>.Instance.GetWeaponPrice(type).ToString());
            str = str.Replace("w%", Singleton<HawkResource>.Instance.GetWeaponName(type));
            this.tipContent.text = str;
            purchaseDialog.SetActive(true);
        }
        // The shared dialog backdrop opens in both cases.
        dialogPanel.SetActive(true);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }
    /// <summary>
    /// Click-handler overload for UIEventListener; it does the same as the parameterless version
    /// that addDiamond calls.
    /// </summary>
    public void clickCancel(GameObject go)
    {
        purchaseDialog.SetActive(false);
        diamondLessDialog.SetActive(false);
        dialogPanel.SetActive(false);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }
    public void clickCancel()
    {
        purchaseDialog.SetActive(false);
        diamondLessDialog.SetActive(false);
        dialogPanel.SetActive(false);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }
    
    /// <summary>
    /// Closes the common loading indicator, then restyles card item{weaponType} as owned but not
    /// selected: normal hook, red button at depth 3, upgrade marker on, purchase markers off and
    /// max value shown.
    /// </summary>
    public void updateWeaponFocus(byte weaponType, byte level)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        Transform item = grid.transform.Find("item" + weaponType);
        UISprite hook = Util.Get<UISprite>(item, "hook");
        Singleton<AtlasMaster>.Instance.AssignSprite(hook, "mine-tips-shiyong", true);
        Util.Child(item, "buttonBg").GetComponent<UISprite>().depth = 3;
        Singleton<AtlasMaster>.Instance.AssignSprite(Util.Get<UISprite>(item, "buttonBg"), "super-btn-red1", true);
        Util.Child(item, "buttonBg/buttonBg_texp_pic").SetActive(true);
        Util.Child(item, "diamond").SetActive(false);
        Util.Child(item, "weigoumai").SetActive(false);

        Util.Child(item, "MaxValue").SetActive(true);
       
    }
}
