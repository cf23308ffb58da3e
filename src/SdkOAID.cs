/*
 * SDKBase variant whose payment, OAIDInit and GetOAID methods have empty bodies, so calling them
 * has no effect.
 */
using UnityEngine;


public class SDKOAID : SDKBase
{
    private AndroidJavaObject jc = null;
   
    public SDKOAID()
    {
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
    }

    public void OAIDInit()
    {
    }

    public void GetOAID()
    {
    }
}
