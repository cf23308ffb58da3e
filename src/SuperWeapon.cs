/*
 * Drives one entry in the super weapon list. Awake binds the child widgets and buttons, and it
 * picks which buttons show from the active scene. InitItem fills the icon, name, description and
 * owned count for a weapon id. Each button handler checks the count, then either shows tip 5656 or
 * hands off to SuperWeaponUI, GaveDialog or SaleDialog with the stored id.
 */
using UnityEngine;
/// <summary>
/// 超级武器子项
/// </summary>
public class SuperWeapon : MonoBehaviour
{
    #region member
    protected UISprite Sprite_IconBg;
    protected UISprite Sprite_Icon;
    protected GameObject Button_Sale;
    protected GameObject Button_Give;
    protected GameObject Button_Use;
    protected UISprite Sprite_Name;
    protected UILabel Label_Desc;
    protected UISprite Sprite_DescBg;
    public UILabel Label_Count;
    protected UISprite Sprite_CountBg;

    /// <summary>
    /// Weapon id set by InitItem. Util maps it to the item id used for counts.
    /// </summary>
    int _currentId;

    /// <summary>
    /// Owned count is taken only in InitItem, so Give and Sell check that snapshot, while Use
    /// queries the live count.
    /// </summary>
    int _owned;

    #endregion

    void Awake()
    {
        Sprite_IconBg = Util.Get<UISprite>(this.transform, "Sprite_IconBg");

        Sprite_Icon = Util.Get<UISprite>(this.transform, "Sprite_Icon");

        Button_Sale = Util.Child(this.transform, "Button_Sale");

        Button_Give = Util.Child(this.transform, "Button_Give");

        Button_Use = Util.Child(this.transform, "Button_Use");

        Sprite_Name = Util.Get<UISprite>(this.transform, "Sprite_Name");

        Label_Desc = Util.Get<UILabel>(this.transform, "Label_Desc");

        Sprite_DescBg = Util.Get<UISprite>(this.transform, "Sprite_DescBg");

        Label_Count = Util.Get<UILabel>(this.transform, "Label_Count");

        Sprite_CountBg = Util.Get<UISprite>(this.transform, "Sprite_CountBg");

        UIEventListener.Get(Button_Sale).onClick = OnSellItems;

        UIEventListener.Get(Button_Give).onClick = OnGaveItems;

        UIEventListener.Get(Button_Use).onClick = OnUsedItems;

        // With GameScene set, only Use shows. With MiddleScene set, only Sell and Give show. If
        // both are set the second block wins, and if neither is set the prefab's button states
        // stay.
        if (gameInfo.getInstance().GameScene != null)
        {
            Button_Use.SetActive(true);

            Button_Sale.SetActive(false);

            Button_Give.SetActive(false);
        }

        if (gameInfo.getInstance().MiddleScene != null)
        {
            Button_Use.SetActive(false);

            Button_Sale.SetActive(true);

            Button_Give.SetActive(true);
        }
    }

    void OnUsedItems(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);

        int itemID = Util.GetSuperWeaponItemIDByID(_currentId);

        // Zero or fewer items shows tip 5656 and keeps the UI open. Otherwise this only hides the
        // outer SuperWeaponUI.
        if (ItemDataMgr.Instance.GetItemCount(itemID) <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5656), false);
            return;
        }

        SuperWeaponUI.Instance.Hide();
    }

    void OnGaveItems(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);

        if (_owned <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5656), false);

            return;
        }

        // GaveDialog is switched in, then filled for this weapon id. SuperGaveConfirmDialog later
        // reads GaveDialog's _currentId.
        SuperWeaponUI.Instance.ShowGaveDialog();

        GaveDialog.Instance.InitUI(_currentId);
    }

    void OnSellItems(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);

        if (_owned <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5656), false);

            return;
        }

        SuperWeaponUI.Instance.ShowSaleDialog();

        SaleDialog.Instance.InitSaleUI(_currentId);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitItem(int id)
    {
        // An id whose item id is 0 is ignored entirely, so the entry keeps its previous id,
        // sprites and count.
        if (0 == Util.GetSuperWeaponItemIDByID(id)) return;

        _currentId = id;

        AtlasMaster.Instance.AssignSprite(Sprite_Icon, Util.GetSuperIconNameByID(id), false);

        AtlasMaster.Instance.AssignSprite(Sprite_Name, Util.GetSuperNameByID(id), false);

        // Four full-width spaces are prepended, indenting the first line of the description.
        Label_Desc.text = "　　　　" + Util.GetSuperDescByID(id);

        // The count is read twice from ItemDataMgr: once for the label and once for _owned.
        Label_Count.text = ItemDataMgr.Instance.GetItemCount(Util.GetSuperWeaponItemIDByID(id)).ToString();
        _owned = ItemDataMgr.Instance.GetItemCount(Util.GetSuperWeaponItemIDByID(id));
    }
}
