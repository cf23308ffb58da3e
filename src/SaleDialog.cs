/*
 * Drives the sell panel for one super-weapon item. InitSaleUI records the weapon id, sets the
 * icon, owned count and description, and zeroes the input and coin labels. The input clamp,
 * OnSellAll and OnSellItem all compare against the owned count as shown in Label_Count, and
 * OnSaleCountChanged recomputes the coin preview whenever the input changes. OnSellItem sends the
 * sell request to ItemDataMgr, and HandleSellItem refreshes the count and shows a tip once the
 * sale has been handled.
 */
using System;
using UnityEngine;

public class SaleDialog : UIBase {
    private static SaleDialog _instance = null;

    public static SaleDialog Instance {
        get {
            if (_instance == null) {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("SuperWeaponUI/SaleDialog") as SaleDialog;
            }

            return _instance;
        }
    }

    UISprite Sprite_Bg;
    UISprite Sprite_IconBg;
    UISprite Sprite_Icon;
    UILabel Label_Count;
    UISprite Sprite_CountBg;
    UIInput Input_SaleCount;
    UISprite Sprite_SaleCount;
    UILabel Label_SaleDesc;
    UILabel Label_SaleCoin;
    UISprite Sprite_SaleCoin;
    GameObject Button_Sale;
    GameObject Button_Cancle;
    GameObject Button_SaleAll;
    /// <summary>
    /// The weapon id set by InitSaleUI. Every count and sell call converts it to an item id with
    /// Util.GetSuperWeaponItemIDByID, so InitSaleUI has to run before the input or buttons are
    /// used.
    /// </summary>
    int _currentId;

    // Use this for initialization
    protected override void V_Init() {
        base.V_Init();
        Sprite_Bg = Util.Get<UISprite>(transform, "Sprite_Bg");
        Sprite_IconBg = Util.Get<UISprite>(transform, "Sprite_IconBg");
        Sprite_Icon = Util.Get<UISprite>(transform, "Sprite_Icon");
        Label_Count = Util.Get<UILabel>(transform, "Label_Count");
        Sprite_CountBg = Util.Get<UISprite>(transform, "Sprite_CountBg");
        Input_SaleCount = Util.Get<UIInput>(transform, "Input_SaleCount");
        Sprite_SaleCount = Util.Get<UISprite>(transform, "Sprite_SaleCount");
        Label_SaleDesc = Util.Get<UILabel>(transform, "Label_SaleDesc");
        Label_SaleCoin = Util.Get<UILabel>(transform, "Label_SaleCoin");
        Sprite_SaleCoin = Util.Get<UISprite>(transform, "Sprite_SaleCoin");
        Button_Sale = Util.Child(transform, "Button_Sale");
        Button_Cancle = Util.Child(transform, "Button_Cancle");
        Button_SaleAll = Util.Child(transform, "Button_SaleAll");

        UIEventListener.Get(Button_Sale).onClick = OnSellItem;
        UIEventListener.Get(Button_Cancle).onClick = Cancel;
        UIEventListener.Get(Button_SaleAll).onClick = OnSellAll;

        EventDelegate.Add(Input_SaleCount.onChange, OnSaleCountChanged);
    }

    /// <summary>
    /// Also switches SuperWeaponUI's title to the Sale state and fills the description with the
    /// weapon's name and unit sell price.
    /// </summary>
    public void InitSaleUI(int id) {
        SuperWeaponUI.Instance.ChangeTitleName(SuperState.Sale);
        _currentId = id;
        Singleton<AtlasMaster>.Instance.AssignSprite(Sprite_Icon, id.GetSuperIconNameByID());
        Input_SaleCount.value = "0";
        Label_SaleCoin.text = "0";
        int itemId = Util.GetSuperWeaponItemIDByID(id);
        Singleton<ItemDataMgr>.Instance.GetItemCount(itemId);
        Label_Count.text = Singleton<ItemDataMgr>.Instance.GetItemCount(itemId).ToString();
        Label_Count.color = Defines.UIColor.colYellowBtOL;
        Label_SaleDesc.text = string.Format(Util.LoadStringCsvFromDict(5653), id.GetSuperChineseNameByID(), id.GetSuperSellPriceByID());
    }

    void OnSaleCountChanged() {
        int itemId = Util.GetSuperWeaponItemIDByID(_currentId);
        // Text that isn't a number, or an amount above the owned count, is reset to the owned
        // count; the clamp reads it from the label text, not from ItemDataMgr.
        if (!string.IsNullOrEmpty(Input_SaleCount.value) && Singleton<ItemDataMgr>.Instance.GetItemCount(itemId) > 0) {
            int saleCount;
            if (!int.TryParse(Input_SaleCount.value, out saleCount) || saleCount > Convert.ToInt32(Label_Count.text)) {
                Input_SaleCount.value = Label_Count.text;
            }

            // The preview is count × unit price × 10000, computed as a float. For example, 3 items
            // at price 2 show "60000".
            Label_SaleCoin.text = (int.Parse(Input_SaleCount.value) * _currentId.GetSuperSellPriceByID() * 10000f).ToString();
        } else {
            // Empty input, or owning none of the item, forces both the input and the coin preview
            // back to "0".
            Input_SaleCount.value = "0";
            Label_SaleCoin.text = "0";
        }
    }

    /// <summary>
    /// Copies the owned count into the input; the coin preview then follows from the input's change
    /// handler.
    /// </summary>
    void OnSellAll(GameObject go) {
        Input_SaleCount.value = Label_Count.text;
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    /// <summary>
    /// Returns to SuperWeaponDialog with the main title and hides only this panel.
    /// </summary>
    void Cancel(GameObject go) {
        SuperWeaponDialog.Instance.Show();
        SuperWeaponUI.Instance.ChangeTitleName(SuperState.Main);
        SetVisible(false);
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }
    /// <summary>
    /// Unlike the parameterless Hide, this one also hides the whole SuperWeaponUI.
    /// </summary>
    public void Hide(GameObject go) {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        SetVisible(false);
        SuperWeaponUI.Instance.Hide();
    }

    public void Hide() {
        SetVisible(false);
    }

    public void OnSellItem(GameObject go) {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        // A count of "0" shows a tip instead of sending a request.
        if (Input_SaleCount.value != null && Input_SaleCount.value != "0") {
            int saleCount = int.Parse(Input_SaleCount.value);
            int total = int.Parse(Label_Count.text);
            // The request never exceeds the owned count shown on the label; for example, an input
            // of 9 with 5 owned sends 5.
            if (saleCount > total) {
                saleCount = total;
            }

            Singleton<ItemDataMgr>.Instance.SendSell(Util.GetSuperWeaponItemIDByID(_currentId), saleCount);
        } else {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5655), false);
        }
    }

    public void HandleSellItem() {
        // Acts only while MiddleScene is set and this panel is active; the count is re-read from
        // ItemDataMgr, but the input keeps its old value.
        if (gameInfo.getInstance().MiddleScene != null && gameObject.activeSelf) {
            int id = Util.GetSuperWeaponItemIDByID(_currentId);
            Label_Count.text = Singleton<ItemDataMgr>.Instance.GetItemCount(id).ToString();
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5659), false);
        }
    }

    public void Show() {
        SetVisible(true);
    }
}
