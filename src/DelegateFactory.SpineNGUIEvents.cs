// Generated: the Lua-function targets (*_Event) of the delegates that DelegateFactory.SpineNGUI.cs makes.
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Wraps a parameterless Lua callback: the constructor that takes self keeps the table in the
    /// LuaDelegate base, and CallWithSelf is the entry point that passes true to Run.
    /// </summary>
    class Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class Spine_AnimationState_TrackEntryDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The TrackEntry is the only element of the array handed to Run; a null entry is still
        /// passed, as a null element, and is not dropped.
        /// </summary>
        public void Call(global::Spine.TrackEntry param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::Spine.TrackEntry param0) { Run(true, new object[] { param0 }); }
    }

    class Spine_AnimationState_TrackEntryEventDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The arguments keep their C# order in the array, with the TrackEntry at index 0 and the
        /// Spine.Event at index 1.
        /// </summary>
        public void Call(global::Spine.TrackEntry param0, global::Spine.Event param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::Spine.TrackEntry param0, global::Spine.Event param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UICamera_OnScreenResize_Event : LuaDelegate
    {
        public UICamera_OnScreenResize_Event(LuaFunction func) : base(func) { }
        public UICamera_OnScreenResize_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Like every wrapper without arguments, each call still allocates an empty object array
        /// before it calls Run.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UICamera_OnCustomInput_Event : LuaDelegate
    {
        public UICamera_OnCustomInput_Event(LuaFunction func) : base(func) { }
        public UICamera_OnCustomInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Has the same shape as the screen-resize wrapper above; only the delegate type that
        /// DelegateFactory binds it to differs.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class System_Predicate_EventDelegate_Event : LuaDelegate
    {
        public System_Predicate_EventDelegate_Event(LuaFunction func) : base(func) { }
        public System_Predicate_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Predicate&lt;EventDelegate&gt; must return bool, so the value Run returns goes through
        /// Ret&lt;bool&gt; before it reaches the C# caller.
        /// </summary>
        public bool Call(EventDelegate param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(EventDelegate param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    class System_Action_EventDelegate_Event : LuaDelegate
    {
        public System_Action_EventDelegate_Event(LuaFunction func) : base(func) { }
        public System_Action_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Void counterpart of the predicate wrapper above: it takes the same single EventDelegate
        /// argument and discards Run's result.
        /// </summary>
        public void Call(EventDelegate param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(EventDelegate param0) { Run(true, new object[] { param0 }); }
    }

    class System_Comparison_EventDelegate_Event : LuaDelegate
    {
        public System_Comparison_EventDelegate_Event(LuaFunction func) : base(func) { }
        public System_Comparison_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Comparison&lt;EventDelegate&gt; needs an int whose sign orders the pair (negative when
        /// param0 sorts first, zero when the two are equal), so Run's result is converted with
        /// Ret&lt;int&gt;; both objects are passed in their original order.
        /// </summary>
        public int Call(EventDelegate param0, EventDelegate param1) { return Ret<int>(Run(false, new object[] { param0, param1 })); }
        public int CallWithSelf(EventDelegate param0, EventDelegate param1) { return Ret<int>(Run(true, new object[] { param0, param1 })); }
    }

    class UIWidget_OnDimensionsChanged_Event : LuaDelegate
    {
        public UIWidget_OnDimensionsChanged_Event(LuaFunction func) : base(func) { }
        public UIWidget_OnDimensionsChanged_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Takes no arguments and returns no result; Lua is called purely as a notification.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UIWidget_HitCheck_Event : LuaDelegate
    {
        public UIWidget_HitCheck_Event(LuaFunction func) : base(func) { }
        public UIWidget_HitCheck_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The Vector3 is a struct, so it is boxed into the array; the bool answer comes back
        /// through Ret&lt;bool&gt;.
        /// </summary>
        public bool Call(global::UnityEngine.Vector3 param0) { return Ret<bool>(Run(false, new object[] { param0 })); }
        public bool CallWithSelf(global::UnityEngine.Vector3 param0) { return Ret<bool>(Run(true, new object[] { param0 })); }
    }

    class UIPanel_OnGeometryUpdated_Event : LuaDelegate
    {
        public UIPanel_OnGeometryUpdated_Event(LuaFunction func) : base(func) { }
        public UIPanel_OnGeometryUpdated_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless wrapper, the same as the dimensions-changed wrapper apart from its name.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class SpringPanel_OnFinished_Event : LuaDelegate
    {
        public SpringPanel_OnFinished_Event(LuaFunction func) : base(func) { }
        public SpringPanel_OnFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless; Run receives an empty array and its result is discarded.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UIGrid_OnReposition_Event : LuaDelegate
    {
        public UIGrid_OnReposition_Event(LuaFunction func) : base(func) { }
        public UIGrid_OnReposition_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless; the UITable wrapper that follows is identical in shape.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UITable_OnReposition_Event : LuaDelegate
    {
        public UITable_OnReposition_Event(LuaFunction func) : base(func) { }
        public UITable_OnReposition_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless; it returns nothing to the caller.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UIInput_OnValidate_Event : LuaDelegate
    {
        public UIInput_OnValidate_Event(LuaFunction func) : base(func) { }
        public UIInput_OnValidate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The only wrapper here with three arguments and a char result: the string, int and char
        /// are placed in that order, with the int and char boxed, and Run's result becomes a char
        /// through Ret&lt;char&gt;.
        /// </summary>
        public char Call(string param0, int param1, char param2) { return Ret<char>(Run(false, new object[] { param0, param1, param2 })); }
        public char CallWithSelf(string param0, int param1, char param2) { return Ret<char>(Run(true, new object[] { param0, param1, param2 })); }
    }

    class UIScrollView_OnDragFinished_Event : LuaDelegate
    {
        public UIScrollView_OnDragFinished_Event(LuaFunction func) : base(func) { }
        public UIScrollView_OnDragFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless; it has the same shape as the progress-bar wrapper for the end of a drag.
        /// </summary>
        public void Call() { Run(false, new object[] {  }); }
        public void CallWithSelf() { Run(true, new object[] {  }); }
    }

    class UIEventListener_VoidDelegate_Event : LuaDelegate
    {
        public UIEventListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Takes a single GameObject; the UIEventListener wrappers below put a second argument
        /// after it, of type bool, float, Vector2 or GameObject.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0) { Run(false, new object[] { param0 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0) { Run(true, new object[] { param0 }); }
    }

    class UIEventListener_BoolDelegate_Event : LuaDelegate
    {
        public UIEventListener_BoolDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_BoolDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The bool is boxed as the array's second element, after the GameObject.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0, bool param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0, bool param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UIEventListener_FloatDelegate_Event : LuaDelegate
    {
        public UIEventListener_FloatDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_FloatDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The float is boxed at index 1, after the GameObject.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0, float param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0, float param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UIEventListener_VectorDelegate_Event : LuaDelegate
    {
        public UIEventListener_VectorDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_VectorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The Vector2 is a struct, so it is boxed at index 1, after the GameObject.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0, global::UnityEngine.Vector2 param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0, global::UnityEngine.Vector2 param1) { Run(true, new object[] { param0, param1 }); }
    }

    class UIEventListener_ObjectDelegate_Event : LuaDelegate
    {
        public UIEventListener_ObjectDelegate_Event(LuaFunction func) : base(func) { }
        public UIEventListener_ObjectDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Passes two GameObjects to Lua in the order in which the event supplied them.
        /// </summary>
        public void Call(global::UnityEngine.GameObject param0, global::UnityEngine.GameObject param1) { Run(false, new object[] { param0, param1 }); }
        public void CallWithSelf(global::UnityEngine.GameObject param0, global::UnityEngine.GameObject param1) { Run(true, new object[] { param0, param1 }); }
    }
}
