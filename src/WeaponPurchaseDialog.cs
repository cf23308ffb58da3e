using MileZa.Net;
using UnityEngine;

/// <summary>
/// The warehouse's purchase prompt (wareHouseDialogUI/dialogPanel/purchaseDialog): its confirm buys
/// the cannon the warehouse offered (WareHouseDialogUI.GetPurchaseType) for its price in diamonds
/// (c8). The reply goes to gameInfo.handlePurchase, which shows the cannon as owned; too few
/// diamonds is the server's refusal.
/// </summary>
public class WeaponPurchaseDialog : MonoBehaviour
{
    // the commodity class of a cannon in c8
    private const byte BigTypeWeapon = 1;

    public void clickOk()
    {
        WareHouseDialogUI.Instance.clickCancel();
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Common);
        NetMgr.GetSingletonPtr().SendPayCommodity(BigTypeWeapon, WareHouseDialogUI.Instance.GetPurchaseType());
    }
}
