// Generated: the Lua-function targets (*_Event) of the delegates that DelegateFactory.DOTween.cs makes.
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Uint setter: each new value from the tween is boxed into a one-element array and handed to
    /// Run, with flag false from Call or true from CallWithSelf.
    /// </summary>
    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(uint param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(uint param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Long getter. It pairs with the long setter below: DOTween reads the start value through the
    /// getter, then writes each step through the setter.
    /// </summary>
    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// No arguments go to Lua; the whole answer is Run's result as converted by
        /// Ret&lt;long&gt;.
        /// </summary>
        public long Call() { return Ret<long>(Run(false, new object[] {  })); }
        public long CallWithSelf() { return Ret<long>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Long setter; the step value is boxed and passed as the only argument.
    /// </summary>
    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(long param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(long param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Ulong getter, in the same form as the long one, with Ret&lt;ulong&gt; producing the returned
    /// value.
    /// </summary>
    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public ulong Call() { return Ret<ulong>(Run(false, new object[] {  })); }
        public ulong CallWithSelf() { return Ret<ulong>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Ulong setter, the counterpart of the ulong getter above.
    /// </summary>
    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(ulong param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(ulong param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// String getter; whatever Ret&lt;string&gt; makes of the Lua result is what the tween reads as
    /// the current text.
    /// </summary>
    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public string Call() { return Ret<string>(Run(false, new object[] {  })); }
        public string CallWithSelf() { return Ret<string>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// String setter; a null string still makes a one-element array holding null, so the Lua
    /// function gets one argument.
    /// </summary>
    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(string param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Vector2 getter; the Lua function must give back something Ret&lt;Vector2&gt; can turn into a
    /// Vector2.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Vector2 Call() { return Ret<global::UnityEngine.Vector2>(Run(false, new object[] {  })); }
        public global::UnityEngine.Vector2 CallWithSelf() { return Ret<global::UnityEngine.Vector2>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Vector3 getter, used with the Vector3 setter in the other part of this class.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Vector3 Call() { return Ret<global::UnityEngine.Vector3>(Run(false, new object[] {  })); }
        public global::UnityEngine.Vector3 CallWithSelf() { return Ret<global::UnityEngine.Vector3>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Vector4 getter, in the same form as the Vector2 and Vector3 ones.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Vector4 Call() { return Ret<global::UnityEngine.Vector4>(Run(false, new object[] {  })); }
        public global::UnityEngine.Vector4 CallWithSelf() { return Ret<global::UnityEngine.Vector4>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Vector4 setter; the struct is boxed into the argument array.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Vector4 param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Vector4 param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Quaternion getter, for tweening a rotation whose current value is held on the Lua side.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Quaternion Call() { return Ret<global::UnityEngine.Quaternion>(Run(false, new object[] {  })); }
        public global::UnityEngine.Quaternion CallWithSelf() { return Ret<global::UnityEngine.Quaternion>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Quaternion setter; each step's rotation is passed as the only argument.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Quaternion param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Quaternion param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Color getter; Ret&lt;Color&gt; gives the returned value its Color type.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Color Call() { return Ret<global::UnityEngine.Color>(Run(false, new object[] {  })); }
        public global::UnityEngine.Color CallWithSelf() { return Ret<global::UnityEngine.Color>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Color setter, the counterpart of the Color getter above.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Color param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Color param0) { Run(true, new object[] { param0 }); }
    }

    /// <summary>
    /// Rect getter; the tween reads the starting rectangle through it.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public global::UnityEngine.Rect Call() { return Ret<global::UnityEngine.Rect>(Run(false, new object[] {  })); }
        public global::UnityEngine.Rect CallWithSelf() { return Ret<global::UnityEngine.Rect>(Run(true, new object[] {  })); }
    }

    /// <summary>
    /// Rect setter; each interpolated Rect is boxed and handed to Run.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(global::UnityEngine.Rect param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.Rect param0) { Run(true, new object[] { param0 }); }
    }
}
