using System.Runtime.InteropServices;
using UnityEngine;

public class IosMethdMgr : Singleton<IosMethdMgr>
{
    
    [DllImport("__Internal")]
    private static extern bool GetIsIphoneX ();

    public bool GetIsIPoneX ()
    {
#if UNITY_IPHONE
        return GetIsIphoneX();
#else
        return false;
#endif
    }
}
