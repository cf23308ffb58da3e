/*
 * SDKBase variant whose payment and Init methods have empty bodies and do nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class SDKPAP : SDKBase
{

    public SDKPAP()
    {
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
    }

    public void Init()
    {
    }
}
