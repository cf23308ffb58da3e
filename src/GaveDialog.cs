/*
 * Runs the panel for giving the current super-weapon item to another player. InitUI must run
 * first: it stores the item ID in _currentId, shows the item's icon and owned count, and clears
 * both inputs. Every edit to the amount is checked against the owned count, and "give all" copies
 * that count in. Submit checks stock, recipient and amount, reads a number from recipient text of
 * the form "m<digits>", and sends a user query with it. When HandleQueryMailInfo is called with
 * the result, it closes the mail loading indicator and opens SuperGaveConfirmDialog with the typed
 * amount and the looked-up nickname.
 */
using UnityEngine;

public class GaveDialog : UIBase {
    //交互
    UISprite Sprite_Bg;
    UISprite Sprite_IconBg;
    UISprite Sprite_Icon;
    UILabel Label_Count;
    UISprite Sprite_CountBg;
    UIInput Input_Email;
    UISprite Sprite_Email;
    UILabel Label_EmailDesc;
    UIInput Input_GaveCount;
    UISprite Sprite_GaveCount;
    GameObject Button_GaveAll;
    GameObject Button_Gave;
    GameObject Button_Cancle;
    GameObject GaveConfirmDialog;

    //当前超能武器不同物品的ID
    public int _currentId;
    /// <summary>
    /// Fetched from UIMgr on first access and cached in _instance, so every later access returns
    /// the same panel component.
    /// </summary>
    public static GaveDialog Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("SuperWeaponUI/GaveDialog") as GaveDialog;
            }

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        Sprite_Bg = Util.Get<UISprite>(transform, "Sprite_Bg");
        Sprite_IconBg = Util.Get<UISprite>(transform, "Sprite_IconBg");
        Sprite_Icon = Util.Get<UISprite>(transform, "Sprite_Icon");
        Label_Count = Util.Get<UILabel>(transform, "Label_Count");
        Sprite_CountBg = Util.Get<UISprite>(transform, "Sprite_CountBg");

        Input_Email = Util.Get<UIInput>(transform, "Input_Email");
        // Limits what the recipient field accepts to the characters NGUI's Username validation
        // allows.
        Input_Email.validation = UIInput.Validation.Username;

        // Looks up the "Input_Email" object itself, not a separate sprite node.
        Sprite_Email = Util.Get<UISprite>(transform, "Input_Email");
        Label_EmailDesc = Util.Get<UILabel>(transform, "Label_EmailDesc");
        Input_GaveCount = Util.Get<UIInput>(transform, "Input_GaveCount");
        Sprite_GaveCount = Util.Get<UISprite>(transform, "Sprite_GaveCount");
        Button_GaveAll = Util.Child(transform, "Button_GaveAll");
        Button_Gave = Util.Child(transform, "Button_Gave");
        Button_Cancle = Util.Child(transform, "Button_Cancle");
        GaveConfirmDialog = Util.Child(transform, "GaveConfirmDialog");

        UIEventListener.Get(Button_GaveAll).onClick = OnGaveAll;
        UIEventListener.Get(Button_Gave).onClick = OnGaveSubmit;
        UIEventListener.Get(Button_Cancle).onClick = OnCancelSubmit;

        // Runs OnGaveCountChanged on every edit of the amount, so the field is checked as it is
        // typed.
        EventDelegate.Add(Input_GaveCount.onChange, OnGaveCountChanged);
    }

    void OnGaveCountChanged()
    {
        //限制赠送数量是否合法
        if (!string.IsNullOrEmpty(Input_GaveCount.value))
        {
            int itmeId = Util.GetSuperWeaponItemIDByID(_currentId);
            // Text that isn't a number, or an amount above what the player holds,
            // is reset to the owned count shown in Label_Count.
            int gaveCount;
            if (!int.TryParse(Input_GaveCount.value, out gaveCount) || gaveCount > Singleton<ItemDataMgr>.Instance.GetItemCount(itmeId))
            {
                // For example, with Label_Count showing "3", typing "7" or "x" turns the field
                // into "3". Empty text skips the check, so the field can still be cleared.
                Input_GaveCount.value = Label_Count.text;
            }
        }
    }

    public void InitUI(int id)
    {
        // Switches the shared title to the gift state. OnCancelSubmit switches it back to Main.
        SuperWeaponUI.Instance.ChangeTitleName(SuperState.Gave);

        _currentId = id;

        //赋值
        Singleton<AtlasMaster>.Instance.AssignSprite(Sprite_Icon, Util.GetSuperIconNameByID(id), false);
        // Clears the previous recipient and amount so nothing carries over from an earlier item.
        Input_Email.value = string.Empty;
        Input_GaveCount.value = string.Empty;

        int itmeId = Util.GetSuperWeaponItemIDByID(id);
        int count = Singleton<ItemDataMgr>.Instance.GetItemCount(itmeId);
        // Label_Count holds the owned count as read here. The amount check and OnGaveAll both copy
        // this text as the maximum.
        Label_Count.text = count.ToString();
        Label_Count.color = Defines.UIColor.colYellowBtOL;

        Label_EmailDesc.text = Util.LoadStringCsvFromDict(5654);
    }

    //点击返回按钮
    void OnCancelSubmit(GameObject go)
    {
        // Returns to the main super-weapon dialog before this panel hides itself.
        SuperWeaponDialog.Instance.Show();

        SuperWeaponUI.Instance.ChangeTitleName(SuperState.Main);

        //关闭
        this.SetVisible(false);

        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    //赠送按钮
    void OnGaveSubmit(GameObject go)
    {
        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        int itmeId = Util.GetSuperWeaponItemIDByID(_currentId);
        // With none of the item held, the click does nothing and shows no tip.
        if (Singleton<ItemDataMgr>.Instance.GetItemCount(itmeId) <= 0)
        {
            return;
        }
        // A blank or all-space recipient shows the tip from entry 5651 and stops.
        if (Input_Email.value.Trim() == string.Empty || Input_Email.value.Trim().Equals(null))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5651), false);
            return;
        }

        if (Input_GaveCount.value.Trim() == string.Empty)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5652), false);
            return;
        }

        // An amount of zero or less shows the same tip as an empty amount.
        if (int.Parse(Input_GaveCount.value) <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5652), false);
            return;
        }

        //邮箱解析
        string strPost = Input_Email.value.Substring(0, 1);
        // The recipient must start with a lowercase "m". Anything else is reported as EC_NoUser
        // through NetStateHandle.
        if (strPost != "m")
        {
            Singleton<NetStateHandle>.Instance.handleException(MileZa.Net.LOCAL_ERROR_CODE.EC_NoUser, string.Empty);
            return;
        }
        else
        {
            // The rest after the "m" must be all digits, so "m1234" queries mail ID
            // 1234, while "mabc" or a bare "m" is reported as no such user.
            strPost = Input_Email.value.Substring(1);
            int mailId;
            if (!int.TryParse(strPost, out mailId))
            {
                Singleton<NetStateHandle>.Instance.handleException(MileZa.Net.LOCAL_ERROR_CODE.EC_NoUser, string.Empty);
                return;
            }
            // Sending the query is the last step here. The flow continues only when
            // HandleQueryMailInfo is called with the lookup result.
            Singleton<ItemDataMgr>.Instance.SendQueryUserInfoByMailID(mailId);
        }
    }

    public void HandleQueryMailInfo(int iMailID, int iUserID, string strNickName)
    {
        // Closes the loading indicator of the mail type.
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);

        //打开再次确认界面
        SuperGaveConfirmDialog.Instance.Show();
        // Reads the amount field at the moment of the call, so an edit made after submitting
        // changes what the confirm dialog shows.
        SuperGaveConfirmDialog.Instance.InitLableText(Input_GaveCount.value, Util.GetSuperChineseNameByID(_currentId), strNickName, iMailID, iUserID);
    }

    //全部赠送
    void OnGaveAll(GameObject go)
    {
        // Sets the amount to the owned count from Label_Count. The amount check then accepts it,
        // because it equals the held count.
        Input_GaveCount.value = Label_Count.text;

        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    //关闭界面
    void OnCloseDialog(GameObject go)
    {
        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        //关闭
        SetVisible(false);

        // Hides the parent SuperWeaponUI as well, whereas OnCancelSubmit goes back to
        // SuperWeaponDialog.
        SuperWeaponUI.Instance.Hide();
    }

    public void Show()
    {
        this.SetVisible(true);
    }

    public void Hide()
    {
        this.SetVisible(false);
    }

    private static GaveDialog _instance = null;
}
