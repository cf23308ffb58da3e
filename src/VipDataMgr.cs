/*
 * Keeps the last CVip passed to SetVipInfo; GetVipInfo returns that same object.
 */
using UnityEngine;
using net;
public class VipDataMgr : Singleton<VipDataMgr>
{
    CVip GetVip = new CVip();
    public void SetVipInfo(CVip cvip)
    {
        GetVip = cvip;
    }
    public CVip GetVipInfo()
    {
        return GetVip;
    }
}
