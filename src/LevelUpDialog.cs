using MileZa.Net;
using UnityEngine;

/// <summary>
/// The weapon upgrade dialog inside the warehouse (wareHouseDialogUI/dialogPanel/levelUpDialog):
/// it shows one owned weapon; its upgrade button asks for the next level (c9), and the reply goes
/// to gameInfo.handleWeaponForce, which refreshes the warehouse. At the top level the max button
/// stands in its place.
/// </summary>
public class LevelUpDialog : MonoBehaviour
{
    private static LevelUpDialog _instance = null;

    private GameObject m_LevelUpBt;
    private GameObject m_MaxBt;
    private byte m_type;
    private byte m_level;

    public static LevelUpDialog Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = Util.Child(WareHouseDialogUI.Instance.transform, "dialogPanel/levelUpDialog");
                _instance = go.GetComponent<LevelUpDialog>();
                if (_instance == null)
                {
                    _instance = go.AddComponent<LevelUpDialog>();
                }
                _instance.Init();
            }
            return _instance;
        }
    }

    private void Init()
    {
        m_LevelUpBt = Util.Child(transform, "rightPanel/Sprite_shengjibt");
        m_MaxBt = Util.Child(transform, "rightPanel/Sprite_maxshengBt");
        UIEventListener.Get(m_LevelUpBt).onClick = onLevelUpClick;
    }

    /// <summary>
    /// Shows the dialog over the warehouse.
    /// </summary>
    public void Show()
    {
        WareHouseDialogUI ware = WareHouseDialogUI.Instance;
        ware.purchaseDialog.SetActive(false);
        ware.diamondLessDialog.SetActive(false);
        transform.parent.gameObject.SetActive(true);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the dialog for the weapon in hand (the stake went past what its level allows).
    /// </summary>
    public void showLevelUp()
    {
        gameInfo info = gameInfo.getInstance();
        byte type = info.CurrentBatteryType;
        byte level = info.WeaponInfo.ContainsKey(type) ? info.WeaponInfo[type].Level : (byte)0;
        updateLevelUpDialog(type, level);
        Show();
    }

    public GameObject GetLevelUpButton()
    {
        return m_LevelUpBt;
    }

    public void updateLevelUpDialog(byte type, byte level)
    {
        m_type = type;
        m_level = level;
        int offset = Singleton<HawkResource>.Instance.GetWeaponInfo(type).LevelOffset;
        bool max = offset + level + 1 > Singleton<HawkResource>.Instance.GetWeaponFocusMax();
        m_LevelUpBt.SetActive(!max);
        m_MaxBt.SetActive(max);
    }

    private void onLevelUpClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Common);
        NetMgr.GetSingletonPtr().SendWeaponforce(m_type, (sbyte)(m_level + 1));
    }
}
