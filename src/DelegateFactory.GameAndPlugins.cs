/*
 * Turns Lua functions into typed .NET delegates for a fixed list of delegate types, and gives each
 * type a Lua stack check and, for most of them, a push helper. Each factory method takes the same
 * path: a null function yields a do-nothing delegate that returns its type's default result, and
 * otherwise a per-type _Event wrapper is built around the function and one of its methods is bound
 * as the delegate. The flag argument picks the binding: false binds Call on a wrapper that holds
 * only the function, and true binds CallWithSelf on a wrapper that also holds the self table.
 * After binding, the wrapper's method field is set from the new delegate, so the wrapper holds the
 * MethodInfo it is reached through. The Check_ helpers test a slot on Lua state L against one
 * exact delegate type, and the Push_ helpers hand a delegate to ToLua.Push.
 */
using UnityEngine;
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Builds a RollingComponent.Complete, which takes one Int32 and returns nothing, from a Lua
	/// function, choosing the wrapper method from flag.
	/// </summary>
	public RollingComponent.Complete RollingComponent_Complete(LuaFunction func, LuaTable self,bool flag)
	{
	// A missing Lua function is not an error here. The caller still gets a usable delegate, so
	// code that invokes the result needs no null test of its own.
	if (func == null)
	{
		// The int argument is accepted and ignored. For example, invoking this delegate with 5
		// runs nothing and returns at once.
		RollingComponent.Complete fn=delegate(System.Int32 param0){
			return ;
		};
		return fn;
	}
	// Without flag, self is not passed to the wrapper at all, even when it is non-null, and only
	// the delegate's own arguments reach Call.
	if (!flag)
	{
		// A new wrapper is built on every call of this factory, so two calls with the same func
		// return two distinct delegates with different targets.
		RollingComponent_Complete_Event target=new RollingComponent_Complete_Event(func);
		RollingComponent.Complete result=target.Call;
		// Set from the delegate that was just created, so in this branch the stored MethodInfo is
		// the wrapper's Call method.
		target.method=result.Method;
		return result;
	}
	else
	{
		// With flag set, the self table is stored in the wrapper next to func, and CallWithSelf
		// rather than Call becomes the delegate body.
		RollingComponent_Complete_Event target=new RollingComponent_Complete_Event(func,self);
		RollingComponent.Complete result=target.CallWithSelf;
		// In this branch the stored MethodInfo names CallWithSelf. This is how results built from
		// the same func differ between the two branches.
		target.method=result.Method;
		return result;
	}
	}

	/// <summary>
	/// Reports whether the value at index pos on Lua state L fits exactly this delegate type. The
	/// test itself is left to TypeChecker.CheckDelegateType, given the type object.
	/// </summary>
	bool Check_RollingComponent_Complete(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(RollingComponent.Complete),L,pos); }
	/// <summary>
	/// Passes the delegate to ToLua.Push for state L. No null test is made here, so a null o is
	/// handled however ToLua.Push handles it.
	/// </summary>
	void Push_RollingComponent_Complete(IntPtr L,RollingComponent.Complete o){ ToLua.Push(L,o); }

	/// <summary>
	/// Same shape as the factory above, for System.Action&lt;NotiData&gt;. The null-function
	/// fallback ignores the NotiData argument.
	/// </summary>
	public System.Action<NotiData> System_Action_NotiData(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<NotiData> fn=delegate(NotiData param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		// The single-argument wrapper, so the NotiData value goes through Call without self.
		System_Action_NotiData_Event target=new System_Action_NotiData_Event(func);
		System.Action<NotiData> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_NotiData_Event target=new System_Action_NotiData_Event(func,self);
		System.Action<NotiData> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_NotiData(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<NotiData>),L,pos); }
	void Push_System_Action_NotiData(IntPtr L,System.Action<NotiData> o){ ToLua.Push(L,o); }

	/// <summary>
	/// For an Action over a UnityEngine.Object array. The fallback ignores the array, whether it is
	/// null, empty or full.
	/// </summary>
	public System.Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<UnityEngine.Object[]> fn=delegate(UnityEngine.Object[] param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		// The wrapper type is specific to the array-taking Action, so the array argument reaches
		// Lua through this wrapper's Call.
		System_Action_UnityEngine_Objects_Event target=new System_Action_UnityEngine_Objects_Event(func);
		System.Action<UnityEngine.Object[]> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_UnityEngine_Objects_Event target=new System_Action_UnityEngine_Objects_Event(func,self);
		System.Action<UnityEngine.Object[]> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_UnityEngine_Objects(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object[]>),L,pos); }
	void Push_System_Action_UnityEngine_Objects(IntPtr L,System.Action<UnityEngine.Object[]> o){ ToLua.Push(L,o); }

	/// <summary>
	/// For PathologicalGames.SpawnPoolsDict.OnCreatedDelegate, whose one argument is a SpawnPool.
	/// The fallback drops that argument.
	/// </summary>
	public PathologicalGames.SpawnPoolsDict.OnCreatedDelegate PathologicalGames_SpawnPoolsDict_OnCreatedDelegate(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		PathologicalGames.SpawnPoolsDict.OnCreatedDelegate fn=delegate(PathologicalGames.SpawnPool param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event target=new PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event(func);
		PathologicalGames.SpawnPoolsDict.OnCreatedDelegate result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		// Self and func are both kept by this wrapper, and CallWithSelf is bound, just as in the
		// flag branches above.
		PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event target=new PathologicalGames_SpawnPoolsDict_OnCreatedDelegate_Event(func,self);
		PathologicalGames.SpawnPoolsDict.OnCreatedDelegate result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_PathologicalGames_SpawnPoolsDict_OnCreatedDelegate(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(PathologicalGames.SpawnPoolsDict.OnCreatedDelegate),L,pos); }
	void Push_PathologicalGames_SpawnPoolsDict_OnCreatedDelegate(IntPtr L,PathologicalGames.SpawnPoolsDict.OnCreatedDelegate o){ ToLua.Push(L,o); }

	/// <summary>
	/// For an Action over LuaFramework.MudleAssetBundleProgress. A null func gives a delegate that
	/// ignores the progress value.
	/// </summary>
	public System.Action<LuaFramework.MudleAssetBundleProgress> System_Action_LuaFramework_MudleAssetBundleProgress(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<LuaFramework.MudleAssetBundleProgress> fn=delegate(LuaFramework.MudleAssetBundleProgress param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		System_Action_LuaFramework_MudleAssetBundleProgress_Event target=new System_Action_LuaFramework_MudleAssetBundleProgress_Event(func);
		System.Action<LuaFramework.MudleAssetBundleProgress> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_LuaFramework_MudleAssetBundleProgress_Event target=new System_Action_LuaFramework_MudleAssetBundleProgress_Event(func,self);
		System.Action<LuaFramework.MudleAssetBundleProgress> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_LuaFramework_MudleAssetBundleProgress(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<LuaFramework.MudleAssetBundleProgress>),L,pos); }
	void Push_System_Action_LuaFramework_MudleAssetBundleProgress(IntPtr L,System.Action<LuaFramework.MudleAssetBundleProgress> o){ ToLua.Push(L,o); }

	/// <summary>
	/// The parameter is System.Object, so one delegate of this type can be handed a value of any
	/// .NET type. The fallback ignores every such value.
	/// </summary>
	public System.Action<System.Object> System_Action_object(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<System.Object> fn=delegate(System.Object param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		System_Action_object_Event target=new System_Action_object_Event(func);
		System.Action<System.Object> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_object_Event target=new System_Action_object_Event(func,self);
		System.Action<System.Object> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_object(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<System.Object>),L,pos); }
	void Push_System_Action_object(IntPtr L,System.Action<System.Object> o){ ToLua.Push(L,o); }

	/// <summary>
	/// For Action&lt;string&gt;. The fallback does nothing for any string, including null and the
	/// empty string.
	/// </summary>
	public System.Action<System.String> System_Action_string(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<System.String> fn=delegate(System.String param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		System_Action_string_Event target=new System_Action_string_Event(func);
		System.Action<System.String> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_string_Event target=new System_Action_string_Event(func,self);
		System.Action<System.String> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_string(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<System.String>),L,pos); }
	void Push_System_Action_string(IntPtr L,System.Action<System.String> o){ ToLua.Push(L,o); }

	/// <summary>
	/// The null-function fallback returns false for every item. With List&lt;T&gt;, Find then
	/// yields the default value, FindAll yields an empty list, and Exists yields false.
	/// </summary>
	public System.Predicate<LuaFramework.AssetBundleLoadItem> System_Predicate_LuaFramework_AssetBundleLoadItem(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Predicate<LuaFramework.AssetBundleLoadItem> fn=delegate(LuaFramework.AssetBundleLoadItem param0){
			// False is the default bool, which keeps the fallback in line with the default-result
			// rule used by the Comparison and WrapperFactory fallbacks.
			return false;
		};
		return fn;
	}
	if (!flag)
	{
		System_Predicate_LuaFramework_AssetBundleLoadItem_Event target=new System_Predicate_LuaFramework_AssetBundleLoadItem_Event(func);
		System.Predicate<LuaFramework.AssetBundleLoadItem> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Predicate_LuaFramework_AssetBundleLoadItem_Event target=new System_Predicate_LuaFramework_AssetBundleLoadItem_Event(func,self);
		System.Predicate<LuaFramework.AssetBundleLoadItem> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Predicate_LuaFramework_AssetBundleLoadItem(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Predicate<LuaFramework.AssetBundleLoadItem>),L,pos); }
	void Push_System_Predicate_LuaFramework_AssetBundleLoadItem(IntPtr L,System.Predicate<LuaFramework.AssetBundleLoadItem> o){ ToLua.Push(L,o); }

	/// <summary>
	/// Action over an AssetBundleLoadItem. A null func gives a delegate that ignores the item.
	/// </summary>
	public System.Action<LuaFramework.AssetBundleLoadItem> System_Action_LuaFramework_AssetBundleLoadItem(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<LuaFramework.AssetBundleLoadItem> fn=delegate(LuaFramework.AssetBundleLoadItem param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		System_Action_LuaFramework_AssetBundleLoadItem_Event target=new System_Action_LuaFramework_AssetBundleLoadItem_Event(func);
		System.Action<LuaFramework.AssetBundleLoadItem> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_LuaFramework_AssetBundleLoadItem_Event target=new System_Action_LuaFramework_AssetBundleLoadItem_Event(func,self);
		System.Action<LuaFramework.AssetBundleLoadItem> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_LuaFramework_AssetBundleLoadItem(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<LuaFramework.AssetBundleLoadItem>),L,pos); }
	void Push_System_Action_LuaFramework_AssetBundleLoadItem(IntPtr L,System.Action<LuaFramework.AssetBundleLoadItem> o){ ToLua.Push(L,o); }

	/// <summary>
	/// The null-function fallback returns 0, so every pair of items counts as equal. Because
	/// List&lt;T&gt;.Sort is not stable, sorting with it does not promise to keep the original
	/// order.
	/// </summary>
	public System.Comparison<LuaFramework.AssetBundleLoadItem> System_Comparison_LuaFramework_AssetBundleLoadItem(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		// Both items are ignored. For example, comparing items a and b returns 0 whichever order
		// they are passed in.
		System.Comparison<LuaFramework.AssetBundleLoadItem> fn=delegate(LuaFramework.AssetBundleLoadItem param0,LuaFramework.AssetBundleLoadItem param1){
			return 0;
		};
		return fn;
	}
	if (!flag)
	{
		System_Comparison_LuaFramework_AssetBundleLoadItem_Event target=new System_Comparison_LuaFramework_AssetBundleLoadItem_Event(func);
		System.Comparison<LuaFramework.AssetBundleLoadItem> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Comparison_LuaFramework_AssetBundleLoadItem_Event target=new System_Comparison_LuaFramework_AssetBundleLoadItem_Event(func,self);
		System.Comparison<LuaFramework.AssetBundleLoadItem> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Comparison_LuaFramework_AssetBundleLoadItem(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Comparison<LuaFramework.AssetBundleLoadItem>),L,pos); }
	void Push_System_Comparison_LuaFramework_AssetBundleLoadItem(IntPtr L,System.Comparison<LuaFramework.AssetBundleLoadItem> o){ ToLua.Push(L,o); }

	/// <summary>
	/// EventDelegate.Callback takes no arguments and returns nothing, so the fallback is an empty
	/// body, and the bound Call or CallWithSelf gets no delegate arguments.
	/// </summary>
	public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		EventDelegate.Callback fn=delegate(){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		EventDelegate_Callback_Event target=new EventDelegate_Callback_Event(func);
		EventDelegate.Callback result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		EventDelegate_Callback_Event target=new EventDelegate_Callback_Event(func,self);
		EventDelegate.Callback result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_EventDelegate_Callback(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback),L,pos); }
	void Push_EventDelegate_Callback(IntPtr L,EventDelegate.Callback o){ ToLua.Push(L,o); }

	/// <summary>
	/// Predicate over TideFishInfo. The false-returning fallback matches no item, so, for example,
	/// List&lt;T&gt;.RemoveAll with it removes 0 items.
	/// </summary>
	public System.Predicate<TideFishInfo> System_Predicate_TideFishInfo(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Predicate<TideFishInfo> fn=delegate(TideFishInfo param0){
			return false;
		};
		return fn;
	}
	if (!flag)
	{
		System_Predicate_TideFishInfo_Event target=new System_Predicate_TideFishInfo_Event(func);
		System.Predicate<TideFishInfo> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Predicate_TideFishInfo_Event target=new System_Predicate_TideFishInfo_Event(func,self);
		System.Predicate<TideFishInfo> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Predicate_TideFishInfo(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Predicate<TideFishInfo>),L,pos); }
	void Push_System_Predicate_TideFishInfo(IntPtr L,System.Predicate<TideFishInfo> o){ ToLua.Push(L,o); }

	/// <summary>
	/// Action over TideFishInfo. The fallback ignores the value passed in.
	/// </summary>
	public System.Action<TideFishInfo> System_Action_TideFishInfo(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Action<TideFishInfo> fn=delegate(TideFishInfo param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		System_Action_TideFishInfo_Event target=new System_Action_TideFishInfo_Event(func);
		System.Action<TideFishInfo> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Action_TideFishInfo_Event target=new System_Action_TideFishInfo_Event(func,self);
		System.Action<TideFishInfo> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Action_TideFishInfo(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Action<TideFishInfo>),L,pos); }
	void Push_System_Action_TideFishInfo(IntPtr L,System.Action<TideFishInfo> o){ ToLua.Push(L,o); }

	/// <summary>
	/// Comparison over TideFishInfo. Like the other Comparison fallback, it treats every pair as
	/// equal by returning 0.
	/// </summary>
	public System.Comparison<TideFishInfo> System_Comparison_TideFishInfo(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Comparison<TideFishInfo> fn=delegate(TideFishInfo param0,TideFishInfo param1){
			return 0;
		};
		return fn;
	}
	if (!flag)
	{
		System_Comparison_TideFishInfo_Event target=new System_Comparison_TideFishInfo_Event(func);
		System.Comparison<TideFishInfo> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		System_Comparison_TideFishInfo_Event target=new System_Comparison_TideFishInfo_Event(func,self);
		System.Comparison<TideFishInfo> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_System_Comparison_TideFishInfo(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Comparison<TideFishInfo>),L,pos); }
	void Push_System_Comparison_TideFishInfo(IntPtr L,System.Comparison<TideFishInfo> o){ ToLua.Push(L,o); }

	/// <summary>
	/// WrapperFactory takes no arguments and returns a value. When no Lua function is given,
	/// callers of the result receive null rather than an object.
	/// </summary>
	public LitJson.WrapperFactory LitJson_WrapperFactory(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		LitJson.WrapperFactory fn=delegate(){
			// Null is the default for the reference result this delegate returns. It is the only
			// fallback in this group that returns a reference.
			return null;
		};
		return fn;
	}
	if (!flag)
	{
		LitJson_WrapperFactory_Event target=new LitJson_WrapperFactory_Event(func);
		LitJson.WrapperFactory result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		LitJson_WrapperFactory_Event target=new LitJson_WrapperFactory_Event(func,self);
		LitJson.WrapperFactory result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_LitJson_WrapperFactory(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(LitJson.WrapperFactory),L,pos); }
	void Push_LitJson_WrapperFactory(IntPtr L,LitJson.WrapperFactory o){ ToLua.Push(L,o); }

	/// <summary>
	/// For Spine.Unity.UpdateBonesDelegate, whose argument is an ISkeletonAnimation. The fallback
	/// ignores it.
	/// </summary>
	public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		Spine.Unity.UpdateBonesDelegate fn=delegate(Spine.Unity.ISkeletonAnimation param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		Spine_Unity_UpdateBonesDelegate_Event target=new Spine_Unity_UpdateBonesDelegate_Event(func);
		Spine.Unity.UpdateBonesDelegate result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		Spine_Unity_UpdateBonesDelegate_Event target=new Spine_Unity_UpdateBonesDelegate_Event(func,self);
		Spine.Unity.UpdateBonesDelegate result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate),L,pos); }
	void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L,Spine.Unity.UpdateBonesDelegate o){ ToLua.Push(L,o); }

	/// <summary>
	/// For Spine.Unity.MeshGeneratorDelegate, whose argument is a MeshGeneratorBuffers. The
	/// fallback leaves the buffers untouched.
	/// </summary>
	public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		Spine.Unity.MeshGeneratorDelegate fn=delegate(Spine.Unity.MeshGeneratorBuffers param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		Spine_Unity_MeshGeneratorDelegate_Event target=new Spine_Unity_MeshGeneratorDelegate_Event(func);
		Spine.Unity.MeshGeneratorDelegate result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		Spine_Unity_MeshGeneratorDelegate_Event target=new Spine_Unity_MeshGeneratorDelegate_Event(func,self);
		Spine.Unity.MeshGeneratorDelegate result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate),L,pos); }
	void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L,Spine.Unity.MeshGeneratorDelegate o){ ToLua.Push(L,o); }

	/// <summary>
	/// For SkeletonRenderer.InstructionDelegate, taking a SkeletonRendererInstruction. The fallback
	/// does nothing with it.
	/// </summary>
	public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		Spine.Unity.SkeletonRenderer.InstructionDelegate fn=delegate(Spine.Unity.SkeletonRendererInstruction param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target=new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
		Spine.Unity.SkeletonRenderer.InstructionDelegate result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target=new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func,self);
		Spine.Unity.SkeletonRenderer.InstructionDelegate result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate),L,pos); }
	void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L,Spine.Unity.SkeletonRenderer.InstructionDelegate o){ ToLua.Push(L,o); }

	/// <summary>
	/// For SkeletonRenderer.SkeletonRendererDelegate, taking a SkeletonRenderer. The fallback
	/// ignores the renderer it is given.
	/// </summary>
	public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate fn=delegate(Spine.Unity.SkeletonRenderer param0){
			return ;
		};
		return fn;
	}
	if (!flag)
	{
		Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target=new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
		Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target=new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func,self);
		Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate),L,pos); }
	void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L,Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o){ ToLua.Push(L,o); }

	/// <summary>
	/// Func from string to bool. The null-function fallback answers false for every string,
	/// including null and the empty string.
	/// </summary>
	public System.Func<System.String, System.Boolean> System_Func_string_bool(LuaFunction func, LuaTable self,bool flag)
	{
	if (func == null)
	{
		System.Func<System.String, System.Boolean> fn=delegate(System.String param0){
			return false;
		};
		return fn;
	}
	if (!flag)
	{
		System_Func_string_bool_Event target=new System_Func_string_bool_Event(func);
		System.Func<System.String, System.Boolean> result=target.Call;
		target.method=result.Method;
		return result;
	}
	else
	{
		// Self and func go into the wrapper together, and CallWithSelf becomes the delegate body,
		// as in every other flag branch here.
		System_Func_string_bool_Event target=new System_Func_string_bool_Event(func,self);
		System.Func<System.String, System.Boolean> result=target.CallWithSelf;
		target.method=result.Method;
		return result;
	}
	}

	/// <summary>
	/// The check is against this exact constructed type. .NET treats it as distinct from
	/// Predicate&lt;string&gt;, even though both take a string and return bool.
	/// </summary>
	bool Check_System_Func_string_bool(IntPtr L,int pos){ return TypeChecker.CheckDelegateType(typeof(System.Func<System.String, System.Boolean>),L,pos); }
}
