/*
 * Base for shop entry views, holding the widget references plus the tab, ID, index and parent
 * panel of one entry; subclasses fill these in through SetGoodUI and UpdateUI.
 */
using UnityEngine;
using HighlightingSystem;

public class ShopGoodInfoUIBase : UIBase
{
    #region COMMON
    protected Panel_Shop m_parent;

    public UISprite m_spItemIcon;
    public UISprite m_spGoodIcon;
    public UILabel m_lbName;
    public UILabel m_lbNum;
    public UILabel m_lbPrice;

    public int m_iTabTag;
    public int m_iGoodID;
	public int m_iGoodIdx;

    #endregion

    #region COMMON FUNC
    public virtual void SetGoodUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
    }

    public virtual void UpdateUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        // Subclasses call this before fetching their data, so these values are stored even when
        // the lookup finds nothing. Their click handlers read m_iGoodIdx, m_iGoodID and m_parent
        // later.
        m_iTabTag = iTabTag;
        m_iGoodID = iGoodID;
		m_iGoodIdx = iIdx;
        m_parent = parent;
    }

    #endregion
}
