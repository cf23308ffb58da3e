// Generated: the Lua-function targets (*_Event) of the delegates that DelegateFactory.Create.cs makes.
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// The one-argument constructor wraps a bare Lua function, the two-argument one also keeps a
    /// self table; Call and CallWithSelf differ only in the flag they pass to Run, false or true.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// An Action takes no arguments, so Run gets an empty array, and a new one is made on each
        /// call.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    /// <summary>
    /// Same shape as the Action target, for UnityAction, so a Lua function can be hooked to Unity
    /// events that take no arguments.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    /// <summary>
    /// The int is boxed into a one-element array, and Run's result goes through Ret&lt;bool&gt; to
    /// become the predicate's answer.
    /// </summary>
    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public bool Call(int param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(int param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    /// <summary>
    /// The int goes on as the Lua function's only argument; the result of Run is dropped because an
    /// Action returns nothing.
    /// </summary>
    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(int param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// The Lua function gets both ints in their given order, and its result, after Ret&lt;int&gt;,
    /// is read as a comparison: negative, zero or positive. E.g. to sort 3 before 5, the call with
    /// (3, 5) must return a negative number.
    /// </summary>
    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(int param0, int param1) { return Ret<int>(Run(false, new object[] { param0, param1 })); }
        public int CallWithSelf(int param0, int param1) { return Ret<int>(Run(true, new object[] { param0, param1 })); }
    }

    /// <summary>
    /// One int goes in, and Ret&lt;int&gt; turns Run's result into the int handed back to the
    /// caller.
    /// </summary>
    class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(int param0) { return Ret<int>(Run(false, new object[] { param0 })); }
        public int CallWithSelf(int param0) { return Ret<int>(Run(true, new object[] { param0 })); }
    }

    /// <summary>
    /// DOTween's TweenCallback takes no arguments, so a Lua function can serve as a tween hook such
    /// as its completion callback.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    /// <summary>
    /// Both Scene values are boxed and passed in their given order, e.g. the scene left and the
    /// scene made active when bound to SceneManager.activeSceneChanged.
    /// </summary>
    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.SceneManagement.Scene param0, global::UnityEngine.SceneManagement.Scene param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.SceneManagement.Scene param0, global::UnityEngine.SceneManagement.Scene param1) { Run(true, new object[] { param0, param1 }); }
    }

    /// <summary>
    /// DOTween setter over float: the tween calls it with each new value, and Run forwards that
    /// value to the Lua function.
    /// </summary>
    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(float param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Int setter, the same as the float one, with the int boxed into the argument array.
    /// </summary>
    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(int param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Vector2 setter; the struct is boxed into the one-element array like the scalar setters.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Vector2 param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Vector2 param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Vector3 setter, in the same form as the Vector2 one.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Vector3 param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Vector3 param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// DOTween getter over float: the tween asks for the current value, the Lua function returns
    /// it, and Ret&lt;float&gt; gives it the float type.
    /// </summary>
    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public float Call() { return Ret<float>(Run(false, new object[] {  })); }
        public float CallWithSelf() { return Ret<float>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Double getter; Ret&lt;double&gt; converts the Lua result in the same way as the float
    /// getter.
    /// </summary>
    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public double Call() { return Ret<double>(Run(false, new object[] {  })); }
        public double CallWithSelf() { return Ret<double>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Double setter, the counterpart of the double getter above.
    /// </summary>
    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(double param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(double param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Int getter; the number returned from Lua comes back through Ret&lt;int&gt;.
    /// </summary>
    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call() { return Ret<int>(Run(false, new object[] {  })); }
        public int CallWithSelf() { return Ret<int>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Uint getter; the value the Lua function returns is handed back through Ret&lt;uint&gt;.
    /// </summary>
    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public uint Call() { return Ret<uint>(Run(false, new object[] {  })); }
        public uint CallWithSelf() { return Ret<uint>(Run(true, new object[] {  })); }
    }
}
