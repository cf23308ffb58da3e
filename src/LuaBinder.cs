using System;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Registers every wrap class of this build (each class named *Wrap with a static
/// Register(LuaState)) and the classes that Lua reaches without a wrap, then the delegate factory.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Classes that Lua code sets or calls but that have no wrap; their members are reached by
    /// reflection. A name that is not in this build is skipped.
    /// </summary>
    static readonly string[] unwrapped =
    {
        "fishContext", "LuaTableBehaviour", "UINGUIDrag", "MessgeEvent",
        "LuaFramework.MyResourceManager", "LuaFramework.MudleAssetBundleProgress", "LuaFramework.eLoadMudleResourceStat",
        "LuaFramework.CertificateHandlerWrap", "LuaFramework.AppMessageLooper", "LuaFramework.Util", "LuaFramework.LuaManager",
        "AppFacade", "AppConfig", "gameInfo", "MileZa.StaticDataType", "soundManager", "TideFishComingUI", "BombRewardUI", "MileZa.Net.LitJsonMapper",
        "BombRewardUI_Volcano", "UnityEngine.Resources", "UnityEngine.TextAsset", "UnityEngine.GameObject", "UnityEngine.Transform", "UnityEngine.Vector3", "UnityEngine.AudioClip",
        "UIEventListener",
    };

    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        Assembly asm = typeof(LuaBinder).Assembly;
        foreach (Type t in asm.GetTypes())
        {
            if (!t.Name.EndsWith("Wrap")) continue;
            MethodInfo reg = t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(LuaState) }, null);
            if (reg == null) continue;
            // a static lib (Spine_Unity_SkeletonExtensionsWrap) goes into the module its wrap name gives
            string[] parts = t.Name.Substring(0, t.Name.Length - 4).Split('_');
            L.BeginModule(string.Join(".", parts, 0, parts.Length - 1));
            reg.Invoke(null, new object[] { L });
            L.EndModule();
        }
        foreach (string name in unwrapped)
        {
            Type t = asm.GetType(name);
            if (t == null) continue;
            L.BeginClass(t, t.BaseType);
            L.EndClass();
        }
        L.EndModule();
        // DelegateFactory.Init joins the build with the engine, NGUI, DOTween and Spine types it names
        Type factory = asm.GetType("DelegateFactory");
        MethodInfo init = factory == null ? null : factory.GetMethod("Init", BindingFlags.Public | BindingFlags.Static);
        if (init != null) init.Invoke(null, null);
    }
}
