/*
 * Outer panel for the super weapon screens, switching between the weapon list, the sale dialog and
 * the gift dialog. Each Show method shows one of the three and hides the other two. ShowDlg opens
 * the panel on the list. Clicking the close sprite or the background mask hides all three dialogs
 * and the panel itself.
 */
using UnityEngine;

/// <summary>
/// 超级武器UI
/// </summary>
public class SuperWeaponUI : UIBase
{
    #region member

    GameObject m_Sprite_Close;

    UISprite m_Sprite_Title;

    GameObject m_sprite_Mask;

    static SuperWeaponUI _instance = null;

    [HideInInspector]
    public SuperState superState;
    #endregion

    public static SuperWeaponUI Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = UIMgr.Instance.GetPanelComponent("SuperWeaponUI") as SuperWeaponUI;
            }

            return _instance;
        }
    }

	// Use this for initialization
	protected override void V_Init () {
        base.V_Init();

        // Panel depth comes from Defines, which sets how this panel layers against the others.
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.SuperWeapon;

        m_Sprite_Close = Util.Child(transform, "Sprite_Close");

        UIEventListener.Get(m_Sprite_Close).onClick = OnCollisionClick;

        m_sprite_Mask = Util.Child(transform, "Sprite_Collision");

        UIEventListener.Get(m_sprite_Mask).onClick = OnCollisionClick;

        m_Sprite_Title = Util.Get<UISprite>(transform, "Sprite_Title_Bg/Sprite_Title");

        // superState starts at Main, and this class writes it only here.
        superState = SuperState.Main;
    }

    /// <summary>
    /// 改变UISprite
    /// </summary>
    /// <param name="state"></param>
    public void ChangeTitleName(SuperState state)
    {
        // Each state maps to one title sprite, and any other value leaves the title unchanged.
        // Within this class only ShowSuperWeaponDialog calls this, with Main, so the sale and gift
        // views keep whatever title was last assigned.
        switch (state)
        {
            case SuperState.Main:
                AtlasMaster.Instance.AssignSprite(m_Sprite_Title, "super-title-font-chaojiwuqi");
                break;
            case SuperState.Sale:
                AtlasMaster.Instance.AssignSprite(m_Sprite_Title, "sale-font-chushou");
                break;
            case SuperState.Gave:
                AtlasMaster.Instance.AssignSprite(m_Sprite_Title, "give-font-zengsong");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shared by the close sprite and the mask.
    /// </summary>
    void OnCollisionClick(GameObject obj)
    {
        SuperWeaponDialog.Instance.Hide();

        GaveDialog.Instance.Hide();

        SaleDialog.Instance.Hide();

        SetVisible(false);
    }

    public void Hide()
    {
        SetVisible(false);
    }

    public void ShowDlg()
    {
        SetVisible(true);
        ShowSuperWeaponDialog();
    }

    /// <summary>
    /// The title is not changed here.
    /// </summary>
    public void ShowSaleDialog()
    {
        SuperWeaponDialog.Instance.Hide();

        GaveDialog.Instance.Hide();

        SaleDialog.Instance.Show();
    }

    public void ShowGaveDialog()
    {
        SuperWeaponDialog.Instance.Hide();

        GaveDialog.Instance.Show();

        SaleDialog.Instance.Hide();
    }

    public void ShowSuperWeaponDialog()
    {
        ChangeTitleName(SuperState.Main);

        SuperWeaponDialog.Instance.Show();

        GaveDialog.Instance.Hide();

        SaleDialog.Instance.Hide();
    }
}
