/*
 * Turns a Lua function, with or without a self table, into one of three NGUI delegate types so
 * that C# events can call into Lua, and gives the binder a type check and a push for each type.
 * Each factory method picks one of three outcomes: an empty delegate when func is null, a delegate
 * bound to the nested wrapper's Call when flag is false, or one bound to its CallWithSelf when
 * flag is true. The wrapper classes at the end hold func, and self when given, through their
 * LuaDelegate base. They forward each event's arguments to Run as an object array.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// The three NGUI delegate types that Register names: key presses, the end of a progress bar
    /// drag, and a text list's scroll.
    /// </summary>
    public global::UIEventListener.KeyCodeDelegate UIEventListener_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func still yields a non-null delegate whose body does nothing, so the result can
        // be added or invoked without a null check; self and flag are ignored in this case.
        if (func == null)
        {
            global::UIEventListener.KeyCodeDelegate fn = delegate(global::UnityEngine.GameObject param0, global::UnityEngine.KeyCode param1)
            {
                return;
            };

            return fn;
        }

        // With flag false the one-argument constructor is used, so a self table passed in is
        // dropped and the Lua function gets only the event's arguments.
        if (flag == false)
        {
            UIEventListener_KeyCodeDelegate_Event target = new UIEventListener_KeyCodeDelegate_Event(func);
            global::UIEventListener.KeyCodeDelegate d = target.Call;
            // Stores the MethodInfo of the bound method on the wrapper before the delegate is
            // returned; here d.Method is Call, and in the other branch it is CallWithSelf.
            target.method = d.Method;
            return d;
        }
        else
        {
            // With flag true, self goes to the LuaDelegate base together with func, and the
            // delegate targets CallWithSelf, which passes true as Run's first argument.
            UIEventListener_KeyCodeDelegate_Event target = new UIEventListener_KeyCodeDelegate_Event(func, self);
            global::UIEventListener.KeyCodeDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIEventListener_KeyCodeDelegate(IntPtr L, int pos)
    {
        // Asks TypeChecker whether the Lua value at stack index pos fits KeyCodeDelegate; the
        // other two Check_ methods differ only in the type they pass.
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.KeyCodeDelegate), L, pos);
    }

    private void Push_UIEventListener_KeyCodeDelegate(IntPtr L, global::UIEventListener.KeyCodeDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three-way choice for a delegate with no parameters: the empty fallback takes no
    /// arguments and Call passes Run an empty array.
    /// </summary>
    public global::UIProgressBar.OnDragFinished UIProgressBar_OnDragFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIProgressBar.OnDragFinished fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func);
            global::UIProgressBar.OnDragFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func, self);
            global::UIProgressBar.OnDragFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIProgressBar_OnDragFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIProgressBar.OnDragFinished), L, pos);
    }

    private void Push_UIProgressBar_OnDragFinished(IntPtr L, global::UIProgressBar.OnDragFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for a single float argument, which is boxed into the object array on every
    /// call.
    /// </summary>
    public global::UITextList.TextListOnDrag UITextList_TextListOnDrag(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UITextList.TextListOnDrag fn = delegate(float param0)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UITextList_TextListOnDrag_Event target = new UITextList_TextListOnDrag_Event(func);
            global::UITextList.TextListOnDrag d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITextList_TextListOnDrag_Event target = new UITextList_TextListOnDrag_Event(func, self);
            global::UITextList.TextListOnDrag d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UITextList_TextListOnDrag(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UITextList.TextListOnDrag), L, pos);
    }

    private void Push_UITextList_TextListOnDrag(IntPtr L, global::UITextList.TextListOnDrag o)
    {
        ToLua.Push(L, o);
    }

    class UIEventListener_KeyCodeDelegate_Event : LuaDelegate
    {
        public UIEventListener_KeyCodeDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_KeyCodeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Each call allocates a new two-element array with the GameObject first and the boxed
        /// KeyCode second; Run's first argument is the only difference between Call and
        /// CallWithSelf.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0, global::UnityEngine.KeyCode param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0, global::UnityEngine.KeyCode param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UIProgressBar_OnDragFinished_Event : LuaDelegate
    {
        public UIProgressBar_OnDragFinished_Event(LuaFunction func) : base(func) { }
        public UIProgressBar_OnDragFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UITextList_TextListOnDrag_Event : LuaDelegate
    {
        public UITextList_TextListOnDrag_Event(LuaFunction func) : base(func) { }
        public UITextList_TextListOnDrag_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(float param0) { Run(true, new object[] { param0 }); }
    }
}
