/*
 * Builds the scrollable list of super weapon entries. V_Init finds the template entry, hides it
 * and clones it once per weapon reported by HawkResource. Each clone is initialised with ids 1 to
 * the weapon count. Show makes the panel visible and refreshes every entry's count label from
 * ItemDataMgr.
 */
using UnityEngine;

/// <summary>
/// 超级武器UI dialog
/// </summary>
public class SuperWeaponDialog : UIBase
{
    #region member

    UISprite Sprite_Bg;

    UISprite Sprite_Bg_little;

    GameObject Items;

    static SuperWeaponDialog _instance = null;

    GameObject weaponItem;
    #endregion

    public static SuperWeaponDialog Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = UIMgr.Instance.GetPanelComponent("SuperWeaponUI/SuperWeaponDialog") as SuperWeaponDialog;
            }

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        Sprite_Bg = Util.Get<UISprite>(transform, "Sprite_Bg");

        Sprite_Bg_little = Util.Get<UISprite>(transform, "Sprite_Bg_little");

        Items = Util.Child(transform, "Items");

        weaponItem = Util.Child(transform, "SuperWeaponItem");

        // The template stays hidden, and only the clones under Items are shown.
        weaponItem.SetActive(false);

        InitWeapon();
    }

    public void InitWeapon()
    {
        // Scrolling is enabled only with more than two weapons.
        Items.GetComponent<UIScrollView>().enabled = HawkResource.Instance.GetSuperWeaponCount() > 2 ? true : false;

            GameObject objItem = null;
            SuperWeapon superItem = null;
            // Ids run from 1 to the count, 425 units apart. With 3 weapons, the clones sit at x =
            // 50, 475 and 900.
            for (int i = 1; i < HawkResource.Instance.GetSuperWeaponCount() + 1; i++)
            {
                objItem = (GameObject)Instantiate(weaponItem);
                if (objItem == null) return;
                objItem.SetActive(true);
                objItem.transform.parent = Items.transform;
                objItem.transform.localPosition = new Vector3(50f + (i - 1) * 425f, 0, 0f);
                objItem.transform.localScale = Vector3.one;

                objItem.name = "Item" + i;

                superItem = objItem.GetComponent<SuperWeapon>();

                superItem.InitItem(i);
            }
    }

    public void UpdateNumber()
    {
        for (int i = 0; i < Items.transform.childCount; ++i)
        {
            // Child index i is taken as weapon id i+1, matching the creation order in InitWeapon.
            // Only the label is updated, not the entry's _owned.
            Items.transform.GetChild(i).GetComponent<SuperWeapon>().Label_Count.text = ItemDataMgr.Instance.GetItemCount(Util.GetSuperWeaponItemIDByID(i+1)).ToString();
        }
    }

    public void Show()
    {
        SetVisible( true);

        UpdateNumber();
    }

    public void Hide()
    {
        SetVisible(false);
    }
    /// <summary>
    /// Deactivates the object directly instead of calling SetVisible, then hides the outer UI.
    /// </summary>
    public void CloseDialog(GameObject go)
    {
        this.gameObject.SetActive(false);
        SuperWeaponUI.Instance.Hide();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
