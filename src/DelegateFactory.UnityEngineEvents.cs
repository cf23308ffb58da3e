// Generated: the Lua-function targets (*_Event) of the delegates that DelegateFactory.UnityEngine.cs makes.
using LuaInterface;

public partial class DelegateFactory
{
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A DOTween getter with no input: the getter's value is whatever Ret&lt;RectOffset&gt;
        /// makes of Run's return value.
        /// </summary>
        public global::UnityEngine.RectOffset Call() { return Ret<global::UnityEngine.RectOffset>(Run(false, new object[] {  })); }
        public global::UnityEngine.RectOffset CallWithSelf() { return Ret<global::UnityEngine.RectOffset>(Run(true, new object[] {  })); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter counterpart of the getter above: the RectOffset goes to Lua as the only array
        /// element, and nothing comes back.
        /// </summary>
        public void Call(global::UnityEngine.RectOffset param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.RectOffset param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Camera as the only element of the array; the call returns nothing.
        /// </summary>
        public void Call(global::UnityEngine.Camera param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Camera param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaDelegate
    {
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Takes no arguments, so Run gets an empty array on each call.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class System_Action_UnityEngine_Font_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Font_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Font_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Action&lt;Font&gt; passes the Font as the only element, unlike the parameterless rebuild
        /// wrapper above, which receives no Font.
        /// </summary>
        public void Call(global::UnityEngine.Font param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Font param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Passes three arguments in their given order: a string, a boxed bool and a second string.
        /// </summary>
        public void Call(string param0, bool param1, string param2) { Run(false, new object[] { param0, param1, param2 }); }
        public void CallWithSelf(string param0, bool param1, string param2) { Run(true, new object[] { param0, param1, param2 }); }
    }

    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Takes no arguments; Run's result is discarded.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Passes the two strings first and then the LogType enum, which is boxed at index 2.
        /// </summary>
        public void Call(string param0, string param1, global::UnityEngine.LogType param2) { Run(false, new object[] { param0, param1, param2 }); }
        public void CallWithSelf(string param0, string param1, global::UnityEngine.LogType param2) { Run(true, new object[] { param0, param1, param2 }); }
    }

    class System_Func_bool_Event : LuaDelegate
    {
        public System_Func_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Func&lt;bool&gt; has no input: Run gets an empty array, and Ret&lt;bool&gt; turns the
        /// Lua return value into the delegate's bool.
        /// </summary>
        public bool Call() { return Ret<bool>(Run(false, new object[] {  })); }
        public bool CallWithSelf() { return Ret<bool>(Run(true, new object[] {  })); }
    }

    class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Passes the AsyncOperation as the only element; nothing is returned.
        /// </summary>
        public void Call(global::UnityEngine.AsyncOperation param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.AsyncOperation param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The float[] is stored in the object array as a reference, as C# does for arrays; Call
        /// itself returns nothing.
        /// </summary>
        public void Call(float[] param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(float[] param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The int is boxed as the only element of the array.
        /// </summary>
        public void Call(int param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(int param0) { Run(true, new object[] { param0 }); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The Scene struct and the LoadSceneMode enum are both boxed, in that order.
        /// </summary>
        public void Call(global::UnityEngine.SceneManagement.Scene param0, global::UnityEngine.SceneManagement.LoadSceneMode param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.SceneManagement.Scene param0, global::UnityEngine.SceneManagement.LoadSceneMode param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Passes the Scene alone, boxed as the only element.
        /// </summary>
        public void Call(global::UnityEngine.SceneManagement.Scene param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.SceneManagement.Scene param0) { Run(true, new object[] { param0 }); }
    }

    class System_Predicate_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Predicate_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Predicate_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Predicate&lt;GameObject&gt;: the GameObject goes in alone, and the bool comes back
        /// through Ret&lt;bool&gt;.
        /// </summary>
        public bool Call(global::UnityEngine.GameObject param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(global::UnityEngine.GameObject param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The void form with the same single GameObject argument; Run's result is discarded.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0) { Run(true, new object[] { param0 }); }
    }

    class System_Comparison_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Comparison_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Comparison_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Comparison&lt;GameObject&gt;: both objects are passed in order, and Ret&lt;int&gt; gives
        /// the int whose sign orders them.
        /// </summary>
        public int Call(global::UnityEngine.GameObject param0, global::UnityEngine.GameObject param1) { return Ret<int>(Run(false, new object[] { param0, param1 })); }
        public int CallWithSelf(global::UnityEngine.GameObject param0, global::UnityEngine.GameObject param1) { return Ret<int>(Run(true, new object[] { param0, param1 })); }
    }

    class System_Action_long_Event : LuaDelegate
    {
        public System_Action_long_Event(LuaFunction func) : base(func) { }
        public System_Action_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The long is boxed into the array on every call.
        /// </summary>
        public void Call(long param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(long param0) { Run(true, new object[] { param0 }); }
    }
}
