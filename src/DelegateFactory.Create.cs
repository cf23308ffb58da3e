/*
 * Turns Lua functions into typed .NET delegates for a fixed set of delegate types, and takes them
 * back out of multicast delegates. CreateDelegate finds the factory registered for the requested
 * type in dict. It then reuses a LuaDelegate already recorded on the function's LuaState for the
 * same function (and self), or calls the factory and records the new target there. Each per-type
 * factory returns a no-op delegate when func is null; otherwise it wraps func in an _Event object
 * bound to Call or CallWithSelf and stores the bound MethodInfo in that object's method field,
 * which the reuse path needs. The RemoveDelegate overloads remove one Lua-backed entry from an
 * invocation list and pass its Lua references to DelayDispose, while the Check_/Push_ pairs test
 * and push each delegate type on the Lua stack.
 */
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a delegate of type t calling func without a self table. With func omitted or null it
    /// returns the factory's no-op delegate, and nothing is recorded on any LuaState.
    /// </summary>
    public static System.Delegate CreateDelegate(System.Type t, LuaFunction func = null)
    {
        DelegateCreate dele=null;

        // Only types with an entry in dict can be built; any other type fails here with a
        // LuaException naming the type, before func is looked at.
        if (!dict.TryGetValue(t, out dele))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // Asks the function's own state whether a LuaDelegate for this func is already
            // recorded, so repeated requests for one Lua function share a single target object.
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {
                // Reuse path: a fresh delegate of type t is bound to the existing target and its
                // recorded MethodInfo. Because the target object is shared, RemoveDelegate(obj,
                // dg) can later match entries by target identity. If method had never been set,
                // Delegate.CreateDelegate would receive a null method and throw.
                return System.Delegate.CreateDelegate(t, target, target.method);
            }
            else
            {
                // flag false makes the factory bind the wrapper's Call method, so func is invoked
                // without a self table.
                System.Delegate ret = dele(func, null, false);
                // The created delegate's Target is the _Event wrapper built by the factory, read
                // back as a LuaDelegate so it can be recorded.
                target = ret.Target as LuaDelegate;
                // Records the new target under func, so the next CreateDelegate for the same func
                // takes the reuse path above.
                state.AddLuaDelegate(target, func);
                return ret;
            } 
        }
        else
        {
            // No function, so the factory falls into its null branch and returns a delegate that
            // does nothing and returns the default value of its return type.
            return dele(null, null, false);
        }
    }

    /// <summary>
    /// Same as the overload above, but func is paired with a self table. The lookup and the record
    /// are keyed by both, and the factory is asked for the CallWithSelf binding.
    /// </summary>
    public static System.Delegate CreateDelegate(System.Type t, LuaFunction func, LuaTable self)
    {
        DelegateCreate dele = null;

        if (!dict.TryGetValue(t, out dele))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // Lookup includes self, so one func bound to two different tables yields two distinct
            // targets.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return System.Delegate.CreateDelegate(t, target, target.method);
            }
            else
            {
                // flag true selects the wrapper's CallWithSelf method, which receives self along
                // with func.
                System.Delegate ret = dele(func, self, true);
                target = ret.Target as LuaDelegate;
                // Recorded under the func and self pair, matching the lookup above.
                state.AddLuaDelegate(target, func, self);
                return ret;
            }
        }
        else
        {
            // self is not passed on here. With func null every factory returns its no-op delegate
            // whatever flag says.
            return dele(null, null, true);
        }
    }

    /// <summary>
    /// Removes from obj the first invocation-list entry whose LuaDelegate wraps func. Both obj and
    /// func are dereferenced unconditionally, so neither may be null.
    /// </summary>
    public static System.Delegate RemoveDelegate(System.Delegate obj, LuaFunction func)
    {
        LuaState state = func.GetLuaState();
        // Snapshot of the entries; obj is reassigned inside the loop, but the iteration continues
        // over this array.
        System.Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Entries not backed by a LuaDelegate are skipped. func is compared with ==, and self
            // is not considered, so a wrapper made with any self table can match.
            if (ld != null && ld.func == func)
            {
                // Example: obj = [A (wraps f), B (plain C# method)] and func = f. At i = 0, A
                // matches, and obj becomes B. If A were the only entry, Delegate.Remove returns
                // null and that null is returned.
                obj = System.Delegate.Remove(obj, ds[i]);
                // Only the removed wrapper's func is handed to DelayDispose; its self reference,
                // if any, is left alone in this overload.
                state.DelayDispose(ld.func);
                // Stops after the first match, so a func subscribed twice leaves its second entry
                // in place.
                break;
            }
        }

        // When nothing matched, obj comes back unchanged.
        return obj;
    }

    /// <summary>
    /// Removes dg from obj. When dg is Lua-backed, the match is made by target object rather than
    /// by delegate equality, and the wrapper's Lua references are disposed.
    /// </summary>
    public static System.Delegate RemoveDelegate(System.Delegate obj, System.Delegate dg)
    {
        LuaDelegate ld = dg.Target as LuaDelegate;
        System.Delegate[] ds;

        // A plain C# delegate is removed by the standard Delegate.Remove rules, with no Lua
        // cleanup.
        if (ld == null)
        {
            obj = System.Delegate.Remove(obj, dg);
            return obj;
        }

        // The state is taken from the wrapper's function, so dg must come from a wrapper whose
        // func is set.
        LuaState state = ld.func.GetLuaState();
        ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ltarget = ds[i].Target as LuaDelegate;

            // Matches the very same LuaDelegate object dg wraps. Since CreateDelegate shares one
            // target per func (and self), a delegate rebuilt for the same function still finds the
            // subscribed entry.
            if (ltarget != null && ltarget == ld)
            {
                obj = System.Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ltarget.func);
                // Unlike the LuaFunction overload, this one also passes the wrapper's self to
                // DelayDispose.
                state.DelayDispose(ltarget.self);
                // Only the first matching entry is removed; later duplicates remain in obj.
                break;
            }
        }

        return obj;
    }
	
	/// <summary>
	/// Factory for System.Action as stored in dict: func null gives a no-op, flag false binds Call,
	/// flag true binds CallWithSelf with self. Each non-null call creates a new wrapper; sharing is
	/// handled by CreateDelegate.
	/// </summary>
	public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Placeholder that ignores every call, so callers always get a non-null delegate of
            // the right type.
            System.Action tmp =  () => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            System_Action_Event action = new System_Action_Event(func);
            // Binding the method group ties the delegate's Target to this wrapper object, which
            // CreateDelegate reads back as ret.Target.
            System.Action target = action.Call;
            // Stores the bound MethodInfo on the wrapper so CreateDelegate's reuse path can
            // rebuild a delegate of this type around the same target.
            action.method = target.Method;
            return target;
        }
        else
        {
            System_Action_Event action = new System_Action_Event(func, self);
            // Same as above but bound to CallWithSelf, the wrapper constructed with both func and
            // self.
            System.Action target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Reports whether the Lua value at stack index pos in state L is acceptable as a
    /// System.Action, deferring to TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_System_Action(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }
	
    /// <summary>
    /// Pushes o onto the Lua stack of L through the ToLua.Push overload for delegates.
    /// </summary>
    private void Push_System_Action(System.IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for UnityAction with no parameters; same three-way branch as the System.Action
    /// factory, the null case doing nothing.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction tmp =  () => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            UnityEngine_Events_UnityAction_Event action = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event action = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for UnityAction, through TypeChecker.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }
	
    private void Push_UnityEngine_Events_UnityAction(System.IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for Predicate&lt;int&gt;. The no-op version ignores its argument and returns
    /// default(bool), so a null func makes every test false.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<int> tmp =  (param0) => 
            {
                return default(bool);
            };
            return tmp;
        }
        else if (!flag)
        {
            System_Predicate_int_Event action = new System_Predicate_int_Event(func);
            System.Predicate<int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            System_Predicate_int_Event action = new System_Predicate_int_Event(func, self);
            System.Predicate<int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Accepts the value at pos only if TypeChecker treats it as a Predicate&lt;int&gt;.
    /// </summary>
    private bool Check_System_Predicate_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }
	
    private void Push_System_Predicate_int(System.IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for Action&lt;int&gt;; the null-func version discards the integer it is given.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            System_Action_int_Event action = new System_Action_int_Event(func);
            System.Action<int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            System_Action_int_Event action = new System_Action_int_Event(func, self);
            System.Action<int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_System_Action_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }
	
    private void Push_System_Action_int(System.IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for Comparison&lt;int&gt;. The no-op version returns 0 for every pair, so with a
    /// null func all elements compare equal.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<int> tmp =  (param0,param1) => 
            {
                return default(int);
            };
            return tmp;
        }
        else if (!flag)
        {
            System_Comparison_int_Event action = new System_Comparison_int_Event(func);
            System.Comparison<int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            System_Comparison_int_Event action = new System_Comparison_int_Event(func, self);
            System.Comparison<int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for Comparison&lt;int&gt;, through TypeChecker.
    /// </summary>
    private bool Check_System_Comparison_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }
	
    private void Push_System_Comparison_int(System.IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for Func&lt;int,int&gt;. The null-func version maps every input to 0, for example 5
    /// to 0.
    /// </summary>
    public System.Func<int,int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Func<int,int> tmp =  (param0) => 
            {
                return default(int);
            };
            return tmp;
        }
        else if (!flag)
        {
            System_Func_int_int_Event action = new System_Func_int_int_Event(func);
            System.Func<int,int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            System_Func_int_int_Event action = new System_Func_int_int_Event(func, self);
            System.Func<int,int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_System_Func_int_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int,int>), L, pos);
    }
	
    private void Push_System_Func_int_int(System.IntPtr L, System.Func<int,int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOTween's TweenCallback; with a null func the callback fires and does nothing.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback tmp =  () => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_TweenCallback_Event action = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_TweenCallback_Event action = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for TweenCallback.
    /// </summary>
    private bool Check_DG_Tweening_TweenCallback(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }
	
    private void Push_DG_Tweening_TweenCallback(System.IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for UnityAction taking two Scene values; the null-func version ignores both scenes.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> tmp =  (param0,param1) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event action = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event action = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Checks the value at pos against the two-Scene UnityAction type.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>), L, pos);
    }
	
    private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(System.IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOSetter&lt;float&gt;; the placeholder accepts the value and discards it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<float> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            // The flag false path, as in every factory here: func alone, bound to Call.
            DG_Tweening_Core_DOSetter_float_Event action = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<float> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event action = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<float> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOSetter_float(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOSetter_float(System.IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOSetter&lt;int&gt;; a null func gives a setter that stores nothing.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<int> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event action = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event action = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOSetter_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOSetter_int(System.IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOSetter&lt;Vector2&gt;; the no-op ignores the vector it receives.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event action = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event action = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for DOSetter&lt;Vector2&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOSetter&lt;Vector3&gt;; same shape as the Vector2 version, with a discarding
    /// placeholder.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event action = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event action = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for DOSetter&lt;Vector3&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOGetter&lt;float&gt;. The null-func getter returns default(float), that is 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<float> tmp =  () => 
            {
                return default(float);
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_float_Event action = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<float> target = action.Call;
            // Without this MethodInfo on the wrapper, a second CreateDelegate for the same func
            // could not rebuild the getter from the recorded target.
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event action = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<float> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOGetter_float(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOGetter_float(System.IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOGetter&lt;double&gt;; the placeholder getter always yields 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<double> tmp =  () => 
            {
                return default(double);
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event action = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<double> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event action = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<double> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOGetter_double(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOGetter_double(System.IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOSetter&lt;double&gt;; the placeholder discards its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<double> tmp =  (param0) => 
            {
                return;
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event action = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<double> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event action = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<double> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOSetter_double(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOSetter_double(System.IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOGetter&lt;int&gt;; with a null func the getter returns 0 every time.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<int> tmp =  () => 
            {
                return default(int);
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event action = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<int> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event action = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<int> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    private bool Check_DG_Tweening_Core_DOGetter_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }
	
    private void Push_DG_Tweening_Core_DOGetter_int(System.IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Factory for DOGetter&lt;uint&gt;; the placeholder returns default(uint), which is 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<uint> tmp =  () => 
            {
                return default(uint);
            };
            return tmp;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event action = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<uint> target = action.Call;
            action.method = target.Method;
            return target;
        }
        else
        {
            // flag true path: the wrapper keeps self and is bound to CallWithSelf.
            DG_Tweening_Core_DOGetter_uint_Event action = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<uint> target = action.CallWithSelf;
            action.method = target.Method;
            return target;
        }
    }	
	
    /// <summary>
    /// Stack check at pos for DOGetter&lt;uint&gt;, through TypeChecker.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_uint(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
    }
	
    /// <summary>
    /// Pushes the uint getter onto L's stack through ToLua.Push.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_uint(System.IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }
}
