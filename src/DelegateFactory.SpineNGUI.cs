/*
 * Turns Lua functions into typed C# delegates for Spine animation callbacks, UI widget events and
 * several generic System delegates, and pushes such delegates back to Lua. Each delegate type has
 * three members in the same shape: a factory that takes a LuaFunction, an optional LuaTable and a
 * flag; a Check_ method that asks TypeChecker whether a Lua stack slot fits that delegate type;
 * and a Push_ method that hands a C# delegate to ToLua for the given Lua state. Each factory
 * returns a no-op delegate when no Lua function is given. Otherwise it wraps the function in a
 * per-type _Event object and binds a delegate to that object's Call or CallWithSelf method. Before
 * returning, the factory stores the bound MethodInfo on the object, so the object and the delegate
 * leave the factory already paired.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Forwards a Func&lt;string, bool&gt; to ToLua.Push on Lua state L. Like the other Push_
    /// methods here, it adds no checks of its own, so how a null o is pushed is left to ToLua.
    /// </summary>
    private void Push_System_Func_string_bool(IntPtr L, global::System.Func<string, bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a SkeletonUtilityDelegate from Lua. A null func gives an empty delegate; flag false
    /// binds target.Call with func alone; flag true binds target.CallWithSelf with both func and
    /// self. The self table is passed on only in the flag true branch, so with flag false it is
    /// ignored.
    /// </summary>
    public global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // With no Lua function there is nothing to call, so a new do-nothing delegate is returned
        // instead of null. Callers can invoke the result without a null check, and self and flag
        // are never read on this path.
        if (func == null)
        {
            global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate fn = delegate()
            {
                return;
            };

            return fn;
        }

        // Each call creates a new target object, so two calls with the same func give delegates
        // that are not equal under delegate equality, because their targets differ. Removing one
        // from an event by passing the other will not match.
        if (flag == false)
        {
            Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event target = new Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(func);
            global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate d = target.Call;
            // d.Method is the MethodInfo of the bound Call method. It is written to target before
            // d leaves the factory, so the target is never seen with this field unset.
            target.method = d.Method;
            return d;
        }
        else
        {
            // With flag true, the table self is stored next to func, and the delegate binds to
            // CallWithSelf rather than Call, so the target holds both references.
            Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event target = new Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate_Event(func, self);
            global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Tests the Lua value at stack index pos in state L against the SkeletonUtilityDelegate type
    /// and returns only the bool that TypeChecker.CheckDelegateType gives.
    /// </summary>
    bool Check_Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate), L, pos);
    }

    /// <summary>
    /// Pushes o into Lua state L through ToLua.Push; this is the reverse of the factory above.
    /// </summary>
    private void Push_Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate(IntPtr L, global::Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Uses the same three-way choice as the other factories, here for TrackEntryDelegate, whose
    /// callback receives one Spine.TrackEntry argument.
    /// </summary>
    public global::Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op accepts the TrackEntry and drops it, so when func is missing every track
            // callback is silently ignored.
            global::Spine.AnimationState.TrackEntryDelegate fn = delegate(global::Spine.TrackEntry param0)
            {
                return;
            };

            return fn;
        }

        // flag false: only func is captured, and any self argument is not stored.
        if (flag == false)
        {
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func);
            global::Spine.AnimationState.TrackEntryDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // flag true: func and self both go into the target, and CallWithSelf is the bound
            // method.
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func, self);
            global::Spine.AnimationState.TrackEntryDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for TrackEntryDelegate at stack slot pos, handed entirely to TypeChecker.
    /// </summary>
    bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::Spine.AnimationState.TrackEntryDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a TrackEntryDelegate into Lua state L without changing it.
    /// </summary>
    private void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L, global::Spine.AnimationState.TrackEntryDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for TrackEntryEventDelegate, a two-argument callback that takes a TrackEntry and a
    /// Spine.Event. Its null, flag false and flag true branches match the other factories.
    /// </summary>
    public global::Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty delegate discards both the track entry and the event.
            global::Spine.AnimationState.TrackEntryEventDelegate fn = delegate(global::Spine.TrackEntry param0, global::Spine.Event param1)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func);
            global::Spine.AnimationState.TrackEntryEventDelegate d = target.Call;
            // The MethodInfo can only be recorded after binding, because d.Method exists only once
            // d has been created from target.Call.
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func, self);
            global::Spine.AnimationState.TrackEntryEventDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks whether stack slot pos holds something usable as a TrackEntryEventDelegate.
    /// </summary>
    bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::Spine.AnimationState.TrackEntryEventDelegate), L, pos);
    }

    /// <summary>
    /// Hands a TrackEntryEventDelegate to ToLua for state L.
    /// </summary>
    private void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, global::Spine.AnimationState.TrackEntryEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the parameterless UICamera.OnScreenResize callback. It returns a new delegate on
    /// every call, even when func is the same.
    /// </summary>
    public global::UICamera.OnScreenResize UICamera_OnScreenResize(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UICamera.OnScreenResize fn = delegate()
            {
                return;
            };

            return fn;
        }

        // The plain branch binds Call, and the self table plays no part.
        if (flag == false)
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func);
            global::UICamera.OnScreenResize d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func, self);
            global::UICamera.OnScreenResize d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Delegate-type check for UICamera.OnScreenResize at stack index pos.
    /// </summary>
    bool Check_UICamera_OnScreenResize(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UICamera.OnScreenResize), L, pos);
    }

    /// <summary>
    /// Pushes an OnScreenResize delegate into Lua state L.
    /// </summary>
    private void Push_UICamera_OnScreenResize(IntPtr L, global::UICamera.OnScreenResize o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UICamera.OnCustomInput, another parameterless void callback. With a null func it
    /// gives a delegate that does nothing when invoked.
    /// </summary>
    public global::UICamera.OnCustomInput UICamera_OnCustomInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UICamera.OnCustomInput fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func);
            global::UICamera.OnCustomInput d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func, self);
            global::UICamera.OnCustomInput d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Lua stack check for the OnCustomInput delegate type.
    /// </summary>
    bool Check_UICamera_OnCustomInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UICamera.OnCustomInput), L, pos);
    }

    /// <summary>
    /// Pushes an OnCustomInput delegate through ToLua.
    /// </summary>
    private void Push_UICamera_OnCustomInput(IntPtr L, global::UICamera.OnCustomInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unlike the void delegates, Predicate&lt;EventDelegate&gt; returns bool. The null-func
    /// fallback returns default(bool), which is false, so a List&lt;EventDelegate&gt;.FindAll given
    /// this fallback would return an empty list.
    /// </summary>
    public global::System.Predicate<EventDelegate> System_Predicate_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::System.Predicate<EventDelegate> fn = delegate(EventDelegate param0)
            {
                // default(System.Boolean) is false for every EventDelegate passed in, including
                // null.
                return default(global::System.Boolean);
            };

            return fn;
        }

        if (flag == false)
        {
            System_Predicate_EventDelegate_Event target = new System_Predicate_EventDelegate_Event(func);
            global::System.Predicate<EventDelegate> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // self is kept only here, so the Lua function can be called with its owning table
            // through CallWithSelf.
            System_Predicate_EventDelegate_Event target = new System_Predicate_EventDelegate_Event(func, self);
            global::System.Predicate<EventDelegate> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against Predicate&lt;EventDelegate&gt;.
    /// </summary>
    bool Check_System_Predicate_EventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::System.Predicate<EventDelegate>), L, pos);
    }

    /// <summary>
    /// Pushes a Predicate&lt;EventDelegate&gt; into Lua state L.
    /// </summary>
    private void Push_System_Predicate_EventDelegate(IntPtr L, global::System.Predicate<EventDelegate> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;EventDelegate&gt;. The fallback takes one EventDelegate and returns
    /// without using it.
    /// </summary>
    public global::System.Action<EventDelegate> System_Action_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::System.Action<EventDelegate> fn = delegate(EventDelegate param0)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            // Binding target.Call to an Action<EventDelegate> requires Call to accept one
            // EventDelegate and return void; the compiler enforces that match for every factory in
            // this file.
            System_Action_EventDelegate_Event target = new System_Action_EventDelegate_Event(func);
            global::System.Action<EventDelegate> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_EventDelegate_Event target = new System_Action_EventDelegate_Event(func, self);
            global::System.Action<EventDelegate> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for Action&lt;EventDelegate&gt; at position pos.
    /// </summary>
    bool Check_System_Action_EventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::System.Action<EventDelegate>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;EventDelegate&gt; through ToLua.
    /// </summary>
    private void Push_System_Action_EventDelegate(IntPtr L, global::System.Action<EventDelegate> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Comparison&lt;EventDelegate&gt;. The null fallback returns default(int), which
    /// is 0, so for any pair (a, b) it reports them as equal, and a sort using it gets no ordering
    /// between elements.
    /// </summary>
    public global::System.Comparison<EventDelegate> System_Comparison_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::System.Comparison<EventDelegate> fn = delegate(EventDelegate param0, EventDelegate param1)
            {
                // default(System.Int32) is 0, meaning "equal" under the Comparison contract.
                return default(global::System.Int32);
            };

            return fn;
        }

        // Without the flag, the wrapper calls func with only the two EventDelegates.
        if (flag == false)
        {
            System_Comparison_EventDelegate_Event target = new System_Comparison_EventDelegate_Event(func);
            global::System.Comparison<EventDelegate> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_EventDelegate_Event target = new System_Comparison_EventDelegate_Event(func, self);
            global::System.Comparison<EventDelegate> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against Comparison&lt;EventDelegate&gt;.
    /// </summary>
    bool Check_System_Comparison_EventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::System.Comparison<EventDelegate>), L, pos);
    }

    /// <summary>
    /// Pushes a Comparison&lt;EventDelegate&gt; into Lua state L.
    /// </summary>
    private void Push_System_Comparison_EventDelegate(IntPtr L, global::System.Comparison<EventDelegate> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the parameterless UIWidget.OnDimensionsChanged callback, with the same null,
    /// plain and self branches.
    /// </summary>
    public global::UIWidget.OnDimensionsChanged UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIWidget.OnDimensionsChanged fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func);
            global::UIWidget.OnDimensionsChanged d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func, self);
            global::UIWidget.OnDimensionsChanged d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Delegate-type check for UIWidget.OnDimensionsChanged.
    /// </summary>
    bool Check_UIWidget_OnDimensionsChanged(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIWidget.OnDimensionsChanged), L, pos);
    }

    /// <summary>
    /// Pushes an OnDimensionsChanged delegate through ToLua.
    /// </summary>
    private void Push_UIWidget_OnDimensionsChanged(IntPtr L, global::UIWidget.OnDimensionsChanged o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIWidget.HitCheck, which takes a Vector3 and returns bool. With a null func the
    /// fallback answers false for any point, for example (0, 0, 0) gives false.
    /// </summary>
    public global::UIWidget.HitCheck UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIWidget.HitCheck fn = delegate(global::UnityEngine.Vector3 param0)
            {
                // The fallback never reports a hit, whatever position it is asked about.
                return default(global::System.Boolean);
            };

            return fn;
        }

        // With a Lua func and flag false, the bool result comes from the wrapper's Call.
        if (flag == false)
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func);
            global::UIWidget.HitCheck d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func, self);
            global::UIWidget.HitCheck d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against the HitCheck delegate type.
    /// </summary>
    bool Check_UIWidget_HitCheck(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIWidget.HitCheck), L, pos);
    }

    /// <summary>
    /// Pushes a HitCheck delegate into Lua state L.
    /// </summary>
    private void Push_UIWidget_HitCheck(IntPtr L, global::UIWidget.HitCheck o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIPanel.OnGeometryUpdated, a void callback with no arguments.
    /// </summary>
    public global::UIPanel.OnGeometryUpdated UIPanel_OnGeometryUpdated(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIPanel.OnGeometryUpdated fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func);
            global::UIPanel.OnGeometryUpdated d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func, self);
            global::UIPanel.OnGeometryUpdated d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for UIPanel.OnGeometryUpdated at pos.
    /// </summary>
    bool Check_UIPanel_OnGeometryUpdated(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIPanel.OnGeometryUpdated), L, pos);
    }

    /// <summary>
    /// Pushes an OnGeometryUpdated delegate into Lua state L.
    /// </summary>
    private void Push_UIPanel_OnGeometryUpdated(IntPtr L, global::UIPanel.OnGeometryUpdated o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for SpringPanel.OnFinished. A null func yields a callback that does nothing, so
    /// invoking it has no effect.
    /// </summary>
    public global::SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::SpringPanel.OnFinished fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func);
            global::SpringPanel.OnFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func, self);
            global::SpringPanel.OnFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Lua stack check for SpringPanel.OnFinished.
    /// </summary>
    bool Check_SpringPanel_OnFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::SpringPanel.OnFinished), L, pos);
    }

    /// <summary>
    /// Pushes an OnFinished delegate through ToLua.
    /// </summary>
    private void Push_SpringPanel_OnFinished(IntPtr L, global::SpringPanel.OnFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIGrid.OnReposition, a parameterless void callback.
    /// </summary>
    public global::UIGrid.OnReposition UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIGrid.OnReposition fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func);
            global::UIGrid.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func, self);
            global::UIGrid.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against UIGrid.OnReposition specifically, not the UITable one.
    /// </summary>
    bool Check_UIGrid_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIGrid.OnReposition), L, pos);
    }

    /// <summary>
    /// Pushes a UIGrid.OnReposition delegate into Lua state L.
    /// </summary>
    private void Push_UIGrid_OnReposition(IntPtr L, global::UIGrid.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UIGrid and UITable each declare their own OnReposition. Because the two delegate types are
    /// distinct, each has its own factory, check and push, and a delegate from one factory cannot
    /// be passed where the other type is expected.
    /// </summary>
    public global::UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UITable.OnReposition fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func);
            global::UITable.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func, self);
            global::UITable.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for UITable.OnReposition at pos.
    /// </summary>
    bool Check_UITable_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UITable.OnReposition), L, pos);
    }

    /// <summary>
    /// Pushes a UITable.OnReposition delegate through ToLua.
    /// </summary>
    private void Push_UITable_OnReposition(IntPtr L, global::UITable.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIInput.OnValidate, which takes a string, an int and a char and returns a char.
    /// The three-way choice matches the other factories.
    /// </summary>
    public global::UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIInput.OnValidate fn = delegate(System.String param0, System.Int32 param1, System.Char param2)
            {
                // default(System.Char) is '\0', so for example ("abc", 3, 'd') gives '\0' from the
                // fallback, whatever the inputs are.
                return default(global::System.Char);
            };

            return fn;
        }

        if (flag == false)
        {
            // On this branch the returned char comes from Call on the wrapper built with func
            // alone.
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func);
            global::UIInput.OnValidate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func, self);
            global::UIInput.OnValidate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against UIInput.OnValidate.
    /// </summary>
    bool Check_UIInput_OnValidate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIInput.OnValidate), L, pos);
    }

    /// <summary>
    /// Pushes an OnValidate delegate into Lua state L.
    /// </summary>
    private void Push_UIInput_OnValidate(IntPtr L, global::UIInput.OnValidate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIScrollView.OnDragFinished, a void callback with no parameters.
    /// </summary>
    public global::UIScrollView.OnDragFinished UIScrollView_OnDragFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIScrollView.OnDragFinished fn = delegate()
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIScrollView_OnDragFinished_Event target = new UIScrollView_OnDragFinished_Event(func);
            global::UIScrollView.OnDragFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_OnDragFinished_Event target = new UIScrollView_OnDragFinished_Event(func, self);
            global::UIScrollView.OnDragFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for UIScrollView.OnDragFinished at pos.
    /// </summary>
    bool Check_UIScrollView_OnDragFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIScrollView.OnDragFinished), L, pos);
    }

    /// <summary>
    /// Pushes an OnDragFinished delegate through ToLua.
    /// </summary>
    private void Push_UIScrollView_OnDragFinished(IntPtr L, global::UIScrollView.OnDragFinished o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIEventListener.VoidDelegate, which receives one GameObject. The fallback
    /// ignores it.
    /// </summary>
    public global::UIEventListener.VoidDelegate UIEventListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIEventListener.VoidDelegate fn = delegate(global::UnityEngine.GameObject param0)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIEventListener_VoidDelegate_Event target = new UIEventListener_VoidDelegate_Event(func);
            global::UIEventListener.VoidDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIEventListener_VoidDelegate_Event target = new UIEventListener_VoidDelegate_Event(func, self);
            global::UIEventListener.VoidDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against UIEventListener.VoidDelegate.
    /// </summary>
    bool Check_UIEventListener_VoidDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.VoidDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a VoidDelegate into Lua state L.
    /// </summary>
    private void Push_UIEventListener_VoidDelegate(IntPtr L, global::UIEventListener.VoidDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIEventListener.BoolDelegate, which receives a GameObject and a bool. A null
    /// func drops both values.
    /// </summary>
    public global::UIEventListener.BoolDelegate UIEventListener_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIEventListener.BoolDelegate fn = delegate(global::UnityEngine.GameObject param0, System.Boolean param1)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIEventListener_BoolDelegate_Event target = new UIEventListener_BoolDelegate_Event(func);
            global::UIEventListener.BoolDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIEventListener_BoolDelegate_Event target = new UIEventListener_BoolDelegate_Event(func, self);
            global::UIEventListener.BoolDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for BoolDelegate at pos.
    /// </summary>
    bool Check_UIEventListener_BoolDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.BoolDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a BoolDelegate through ToLua.
    /// </summary>
    private void Push_UIEventListener_BoolDelegate(IntPtr L, global::UIEventListener.BoolDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIEventListener.FloatDelegate, with a GameObject and a float argument. The
    /// fallback returns without using them.
    /// </summary>
    public global::UIEventListener.FloatDelegate UIEventListener_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIEventListener.FloatDelegate fn = delegate(global::UnityEngine.GameObject param0, System.Single param1)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIEventListener_FloatDelegate_Event target = new UIEventListener_FloatDelegate_Event(func);
            global::UIEventListener.FloatDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIEventListener_FloatDelegate_Event target = new UIEventListener_FloatDelegate_Event(func, self);
            global::UIEventListener.FloatDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against FloatDelegate.
    /// </summary>
    bool Check_UIEventListener_FloatDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.FloatDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a FloatDelegate into Lua state L.
    /// </summary>
    private void Push_UIEventListener_FloatDelegate(IntPtr L, global::UIEventListener.FloatDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIEventListener.VectorDelegate, which passes a GameObject and a Vector2. The
    /// structure is the same as the other factories.
    /// </summary>
    public global::UIEventListener.VectorDelegate UIEventListener_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIEventListener.VectorDelegate fn = delegate(global::UnityEngine.GameObject param0, global::UnityEngine.Vector2 param1)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIEventListener_VectorDelegate_Event target = new UIEventListener_VectorDelegate_Event(func);
            global::UIEventListener.VectorDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIEventListener_VectorDelegate_Event target = new UIEventListener_VectorDelegate_Event(func, self);
            global::UIEventListener.VectorDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Type check for VectorDelegate at pos.
    /// </summary>
    bool Check_UIEventListener_VectorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.VectorDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a VectorDelegate through ToLua.
    /// </summary>
    private void Push_UIEventListener_VectorDelegate(IntPtr L, global::UIEventListener.VectorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UIEventListener.ObjectDelegate, which receives two GameObjects. A missing func
    /// gives a delegate that ignores both.
    /// </summary>
    public global::UIEventListener.ObjectDelegate UIEventListener_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            global::UIEventListener.ObjectDelegate fn = delegate(global::UnityEngine.GameObject param0, global::UnityEngine.GameObject param1)
            {
                return;
            };

            return fn;
        }

        if (flag == false)
        {
            UIEventListener_ObjectDelegate_Event target = new UIEventListener_ObjectDelegate_Event(func);
            global::UIEventListener.ObjectDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIEventListener_ObjectDelegate_Event target = new UIEventListener_ObjectDelegate_Event(func, self);
            global::UIEventListener.ObjectDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks stack slot pos against ObjectDelegate.
    /// </summary>
    bool Check_UIEventListener_ObjectDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(global::UIEventListener.ObjectDelegate), L, pos);
    }

    /// <summary>
    /// Pushes an ObjectDelegate into Lua state L.
    /// </summary>
    private void Push_UIEventListener_ObjectDelegate(IntPtr L, global::UIEventListener.ObjectDelegate o)
    {
        ToLua.Push(L, o);
    }
}
