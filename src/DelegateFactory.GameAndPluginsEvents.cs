// Generated: the Lua-function targets (*_Event) of the delegates that DelegateFactory.GameAndPlugins.cs makes.
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// The int given to the completion callback is passed on unchanged as the Lua function's only
    /// argument.
    /// </summary>
    class RollingComponent_Complete_Event : LuaDelegate
    {
        public RollingComponent_Complete_Event(LuaFunction func) : base(func) { }
        public RollingComponent_Complete_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(int param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// NotiData reaches Lua as the single argument; nothing is returned.
    /// </summary>
    class System_Action_NotiData_Event : LuaDelegate
    {
        public System_Action_NotiData_Event(LuaFunction func) : base(func) { }
        public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(NotiData param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(NotiData param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// The Object[] is placed as the one element of a new object[]. Passed straight through as
    /// object[], array covariance would spread its items into separate arguments.
    /// </summary>
    class System_Action_UnityEngine_Objects_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Objects_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// E.g. an array of three objects reaches Lua as one argument holding three items, not as
        /// three arguments.
        /// </summary>
        public void Call(global::UnityEngine.Object[] param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Object[] param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Pool-created callback: the new SpawnPool is passed as the one argument.
    /// </summary>
    class PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event : LuaDelegate
    {
        public PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event(LuaFunction func) : base(func) { }
        public PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::PathologicalGames.SpawnPool param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::PathologicalGames.SpawnPool param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// The load-progress value is passed to Lua as one boxed argument.
    /// </summary>
    class System_Action_LuaFramework_MudleAssetBundleProgress_Event : LuaDelegate
    {
        public System_Action_LuaFramework_MudleAssetBundleProgress_Event(LuaFunction func) : base(func) { }
        public System_Action_LuaFramework_MudleAssetBundleProgress_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::LuaFramework.MudleAssetBundleProgress param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::LuaFramework.MudleAssetBundleProgress param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// A null param0 still gives a one-element array, so the Lua function gets one argument that is
    /// nil.
    /// </summary>
    class System_Action_object_Event : LuaDelegate
    {
        public System_Action_object_Event(LuaFunction func) : base(func) { }
        public System_Action_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(object param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// The string, null included, goes on as the one argument.
    /// </summary>
    class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(string param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Predicate over load items: Ret&lt;bool&gt; turns Run's result into the filter's answer for
    /// each item.
    /// </summary>
    class System_Predicate_LuaFramework_AssetBundleLoadItem_Event : LuaDelegate
    {
        public System_Predicate_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func) : base(func) { }
        public System_Predicate_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public bool Call(global::LuaFramework.AssetBundleLoadItem param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(global::LuaFramework.AssetBundleLoadItem param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    /// <summary>
    /// Action over a load item; the item is passed on and the result of Run is dropped.
    /// </summary>
    class System_Action_LuaFramework_AssetBundleLoadItem_Event : LuaDelegate
    {
        public System_Action_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func) : base(func) { }
        public System_Action_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::LuaFramework.AssetBundleLoadItem param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::LuaFramework.AssetBundleLoadItem param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Comparison over load items: both items go in their given order, and the sign of the
    /// Ret&lt;int&gt; result decides the order.
    /// </summary>
    class System_Comparison_LuaFramework_AssetBundleLoadItem_Event : LuaDelegate
    {
        public System_Comparison_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func) : base(func) { }
        public System_Comparison_LuaFramework_AssetBundleLoadItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(global::LuaFramework.AssetBundleLoadItem param0, global::LuaFramework.AssetBundleLoadItem param1) { return Ret<int>(Run(false, new object[] { param0, param1 })); }
        public int CallWithSelf(global::LuaFramework.AssetBundleLoadItem param0, global::LuaFramework.AssetBundleLoadItem param1) { return Ret<int>(Run(true, new object[] { param0, param1 })); }
    }

    /// <summary>
    /// NGUI's EventDelegate.Callback takes no arguments, so Run gets an empty array on each call.
    /// </summary>
    class EventDelegate_Callback_Event : LuaDelegate
    {
        public EventDelegate_Callback_Event(LuaFunction func) : base(func) { }
        public EventDelegate_Callback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    /// <summary>
    /// Predicate over TideFishInfo; it works like the load-item predicate, with Ret&lt;bool&gt;
    /// giving the answer.
    /// </summary>
    class System_Predicate_TideFishInfo_Event : LuaDelegate
    {
        public System_Predicate_TideFishInfo_Event(LuaFunction func) : base(func) { }
        public System_Predicate_TideFishInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public bool Call(TideFishInfo param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(TideFishInfo param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    /// <summary>
    /// Action over TideFishInfo; the value is passed on and nothing is returned.
    /// </summary>
    class System_Action_TideFishInfo_Event : LuaDelegate
    {
        public System_Action_TideFishInfo_Event(LuaFunction func) : base(func) { }
        public System_Action_TideFishInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(TideFishInfo param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(TideFishInfo param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Comparison over TideFishInfo: a negative result puts param0 first, zero keeps them equal,
    /// and a positive result puts param1 first.
    /// </summary>
    class System_Comparison_TideFishInfo_Event : LuaDelegate
    {
        public System_Comparison_TideFishInfo_Event(LuaFunction func) : base(func) { }
        public System_Comparison_TideFishInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(TideFishInfo param0, TideFishInfo param1) { return Ret<int>(Run(false, new object[] { param0, param1 })); }
        public int CallWithSelf(TideFishInfo param0, TideFishInfo param1) { return Ret<int>(Run(true, new object[] { param0, param1 })); }
    }

    /// <summary>
    /// LitJson wrapper factory: the Lua function is called with no arguments, and its result must
    /// convert through Ret to an IJsonWrapper.
    /// </summary>
    class LitJson_WrapperFactory_Event : LuaDelegate
    {
        public LitJson_WrapperFactory_Event(LuaFunction func) : base(func) { }
        public LitJson_WrapperFactory_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::LitJson.IJsonWrapper Call() { return Ret<global::LitJson.IJsonWrapper>(Run(false, new object[] {  })); }
        public global::LitJson.IJsonWrapper CallWithSelf() { return Ret<global::LitJson.IJsonWrapper>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Spine bone-update hook; the skeleton animation is passed to Lua as the only argument.
    /// </summary>
    class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::Spine.Unity.ISkeletonAnimation param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::Spine.Unity.ISkeletonAnimation param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Spine mesh-generator hook; the generator buffers are passed on as one argument.
    /// </summary>
    class Spine_Unity_MeshGeneratorDelegate_Event : LuaDelegate
    {
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::Spine.Unity.MeshGeneratorBuffers param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::Spine.Unity.MeshGeneratorBuffers param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Gets the renderer instruction as its one argument.
    /// </summary>
    class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::Spine.Unity.SkeletonRendererInstruction param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::Spine.Unity.SkeletonRendererInstruction param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Gets the SkeletonRenderer itself as its one argument.
    /// </summary>
    class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::Spine.Unity.SkeletonRenderer param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::Spine.Unity.SkeletonRenderer param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Func&lt;string,bool&gt;: one string in, and Ret&lt;bool&gt; gives the bool handed back to
    /// the caller.
    /// </summary>
    class System_Func_string_bool_Event : LuaDelegate
    {
        public System_Func_string_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public bool Call(string param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(string param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }
}
