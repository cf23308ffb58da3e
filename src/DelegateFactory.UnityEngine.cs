/*
 * Turns a Lua function into a typed C# delegate for a fixed set of Unity, DOTween and .NET
 * delegate types, and gives each type a matching check helper and push helper. Every factory
 * method takes the same path. A null function yields an inert delegate. Otherwise a per-type Event
 * wrapper is built around the function, alone or together with a self table, and its Call or
 * CallWithSelf method becomes the returned delegate. The wrapper's method field is then set to
 * that delegate's MethodInfo, so each factory call produces one new wrapper paired with the one
 * delegate it backs. The Check methods defer to TypeChecker.CheckDelegateType with the exact
 * closed delegate type, and the Push methods hand a delegate to ToLua.Push unchanged.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class DelegateFactory {
	/// <summary>
	/// Builds a DOGetter for RectOffset values. The flag alone picks the binding, not whether self
	/// is null. When flag is false, self is ignored and Call is bound. When flag is true, self goes
	/// to the wrapper and CallWithSelf is bound, even if self is null.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// A getter must return a value even without a Lua function, so this fallback returns
			// null, and anything reading through it receives a null RectOffset.
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> instance = () => {
				return null;
			};
			return instance;
		}
		if (!flag) {
			// Static
			DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> instance = target.Call;
			// Reads MethodInfo from the delegate just created and stores it on the wrapper. It has
			// to follow the delegate's creation, because instance.Method only exists once the
			// delegate does.
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
			// Each call constructs a fresh wrapper, so two delegates made from the same func and
			// self have different targets and do not compare equal. A delegate built here to
			// remove a handler from an event therefore will not match one built by an earlier
			// call.
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	/// <summary>
	/// Passes the closed type DOGetter&lt;RectOffset&gt;, so the check is against this exact getter
	/// type, not a DOSetter or a getter of another value type.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
	}

	/// <summary>
	/// Forwards the delegate as it is, with no wrapping or null handling here, so how a null o is
	/// pushed is decided by ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter counterpart of the RectOffset getter above, with the same null, Call and CallWithSelf
	/// branching. The bound method receives the RectOffset passed to the delegate.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// With no Lua function the setter discards the value it receives, so anything driven
			// through it changes nothing.
			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> instance = (UnityEngine.RectOffset param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
	}

	void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Camera callbacks take one Camera argument. The static and self-bound branches differ only in
	/// which wrapper constructor runs and whether Call or CallWithSelf is bound.
	/// </summary>
	public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback ignores its Camera. Registering it has no effect, but it is still a
			// non-null delegate, so invoking it needs no null check.
			UnityEngine.Camera.CameraCallback instance = (UnityEngine.Camera param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
			UnityEngine.Camera.CameraCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
			UnityEngine.Camera.CameraCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
	}

	void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// A parameterless callback. The Event class name mirrors the factory method name, with one
	/// wrapper class for each closed delegate type handled in this file.
	/// </summary>
	public UnityEngine.Font.FontTextureRebuildCallback UnityEngine_Font_FontTextureRebuildCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// With a null func the callback has an empty body, so invoking it does nothing.
			UnityEngine.Font.FontTextureRebuildCallback instance = () => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Font_FontTextureRebuildCallback_Event target = new UnityEngine_Font_FontTextureRebuildCallback_Event(func);
			UnityEngine.Font.FontTextureRebuildCallback instance = target.Call;
			// The wrapper records the MethodInfo of Call here. In the self-bound branch it records
			// CallWithSelf instead, so the stored method always matches the binding that was
			// chosen.
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Font_FontTextureRebuildCallback_Event target = new UnityEngine_Font_FontTextureRebuildCallback_Event(func, self);
			UnityEngine.Font.FontTextureRebuildCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Font.FontTextureRebuildCallback), L, pos);
	}

	void Push_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, UnityEngine.Font.FontTextureRebuildCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Action&lt;Font&gt; is a separate delegate type from FontTextureRebuildCallback, so each has
	/// its own factory, check and push trio, and one cannot stand in for the other.
	/// </summary>
	public Action<UnityEngine.Font> System_Action_UnityEngine_Font(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Action<UnityEngine.Font> instance = (UnityEngine.Font param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Action_UnityEngine_Font_Event target = new System_Action_UnityEngine_Font_Event(func);
			Action<UnityEngine.Font> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Action_UnityEngine_Font_Event target = new System_Action_UnityEngine_Font_Event(func, self);
			Action<UnityEngine.Font> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	/// <summary>
	/// The check uses typeof(Action&lt;Font&gt;), so a value accepted here is judged against this
	/// generic action and not against the Font rebuild callback type.
	/// </summary>
	bool Check_System_Action_UnityEngine_Font(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Font>), L, pos);
	}

	void Push_System_Action_UnityEngine_Font(IntPtr L, Action<UnityEngine.Font> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Each callback of this type receives two strings and a bool. The self-bound path passes self
	/// into the wrapper before any call is made.
	/// </summary>
	public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// With no Lua function, all three arguments are dropped unread.
			UnityEngine.Application.AdvertisingIdentifierCallback instance = (string param0, bool param1, string param2) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
			UnityEngine.Application.AdvertisingIdentifierCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
			UnityEngine.Application.AdvertisingIdentifierCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
	}

	void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// A parameterless callback built the same way as the Font rebuild callback, through its own
	/// wrapper type.
	/// </summary>
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityEngine.Application.LowMemoryCallback instance = () => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
			UnityEngine.Application.LowMemoryCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
			UnityEngine.Application.LowMemoryCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
	}

	void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Log callbacks receive two strings and a LogType. Flag true binds CallWithSelf, so every
	/// invocation goes through the self-aware path of this wrapper.
	/// </summary>
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback swallows every log entry it is given, whatever its LogType.
			UnityEngine.Application.LogCallback instance = (string param0, string param1, UnityEngine.LogType param2) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
			UnityEngine.Application.LogCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
			UnityEngine.Application.LogCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
	}

	void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// For Func&lt;bool&gt; the delegate must produce a bool, so the null branch returns a value
	/// instead of an empty body.
	/// </summary>
	public Func<bool> System_Func_bool(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Func<bool> instance = () => {
				// default(bool) is false. A caller polling this delegate as a condition sees false
				// on every call, for example a wait that checks it each frame never finds it true.
				return default(bool);
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Func_bool_Event target = new System_Func_bool_Event(func);
			Func<bool> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Func_bool_Event target = new System_Func_bool_Event(func, self);
			Func<bool> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	/// <summary>
	/// Checks against Func&lt;bool&gt; only, so a Predicate or other bool-returning delegate type
	/// is a different type for this test.
	/// </summary>
	bool Check_System_Func_bool(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Func<bool>), L, pos);
	}

	void Push_System_Func_bool(IntPtr L, Func<bool> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Action&lt;AsyncOperation&gt;. The same null, Call and CallWithSelf branching applies, with
	/// one AsyncOperation argument per call.
	/// </summary>
	public Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Action<UnityEngine.AsyncOperation> instance = (UnityEngine.AsyncOperation param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
			Action<UnityEngine.AsyncOperation> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
			Action<UnityEngine.AsyncOperation> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.AsyncOperation>), L, pos);
	}

	void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, Action<UnityEngine.AsyncOperation> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// PCMReaderCallback receives a float array. Whatever the bound method writes into that array
	/// is visible to the caller, since arrays are passed by reference.
	/// </summary>
	public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// The no-op leaves the float array untouched, so whatever values the buffer already
			// holds stay in it.
			UnityEngine.AudioClip.PCMReaderCallback instance = (float[] param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
			UnityEngine.AudioClip.PCMReaderCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
			UnityEngine.AudioClip.PCMReaderCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
	}

	void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// PCMSetPositionCallback receives one int. The null branch ignores it, and the other branches
	/// pass it to the wrapper's bound method.
	/// </summary>
	public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityEngine.AudioClip.PCMSetPositionCallback instance = (int param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
			UnityEngine.AudioClip.PCMSetPositionCallback instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
			UnityEngine.AudioClip.PCMSetPositionCallback instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
	}

	void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// A two-argument UnityAction over Scene and LoadSceneMode. Its wrapper is distinct from the
	/// one-argument Scene action that follows, even though both start with a Scene.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> instance = (UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	/// <summary>
	/// The check names both generic arguments, so a UnityAction&lt;Scene&gt; alone will not satisfy
	/// it.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// The one-argument UnityAction&lt;Scene&gt;, with the same factory layout as the two-argument
	/// version.
	/// </summary>
	public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> instance = (UnityEngine.SceneManagement.Scene param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func, self);
			UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Predicate&lt;GameObject&gt; returns a bool, so like Func&lt;bool&gt; its null branch must
	/// still return a value.
	/// </summary>
	public Predicate<UnityEngine.GameObject> System_Predicate_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Predicate<UnityEngine.GameObject> instance = (UnityEngine.GameObject param0) => {
				// default(bool) rejects every GameObject. For example, List<GameObject>.FindAll
				// with this predicate returns an empty list, and Exists returns false.
				return default(bool);
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Predicate_UnityEngine_GameObject_Event target = new System_Predicate_UnityEngine_GameObject_Event(func);
			Predicate<UnityEngine.GameObject> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Predicate_UnityEngine_GameObject_Event target = new System_Predicate_UnityEngine_GameObject_Event(func, self);
			Predicate<UnityEngine.GameObject> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_System_Predicate_UnityEngine_GameObject(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Predicate<UnityEngine.GameObject>), L, pos);
	}

	void Push_System_Predicate_UnityEngine_GameObject(IntPtr L, Predicate<UnityEngine.GameObject> o) {
		ToLua.Push(L, o);
	}

	public Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Action<UnityEngine.GameObject> instance = (UnityEngine.GameObject param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func);
			Action<UnityEngine.GameObject> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func, self);
			Action<UnityEngine.GameObject> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.GameObject>), L, pos);
	}

	void Push_System_Action_UnityEngine_GameObject(IntPtr L, Action<UnityEngine.GameObject> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Comparison&lt;GameObject&gt; takes two GameObjects and returns an int, where the sign gives
	/// their order.
	/// </summary>
	public Comparison<UnityEngine.GameObject> System_Comparison_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			Comparison<UnityEngine.GameObject> instance = (UnityEngine.GameObject param0, UnityEngine.GameObject param1) => {
				// default(int) is 0, so every pair compares equal. A sort using this gives no
				// ordering, and because List.Sort is not stable it may still move equal elements.
				return default(int);
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Comparison_UnityEngine_GameObject_Event target = new System_Comparison_UnityEngine_GameObject_Event(func);
			Comparison<UnityEngine.GameObject> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Comparison_UnityEngine_GameObject_Event target = new System_Comparison_UnityEngine_GameObject_Event(func, self);
			Comparison<UnityEngine.GameObject> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	bool Check_System_Comparison_UnityEngine_GameObject(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Comparison<UnityEngine.GameObject>), L, pos);
	}

	void Push_System_Comparison_UnityEngine_GameObject(IntPtr L, Comparison<UnityEngine.GameObject> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Action&lt;long&gt; takes one 64-bit integer. The static branch binds Call and the self-bound
	/// branch binds CallWithSelf, as in every factory here.
	/// </summary>
	public Action<long> System_Action_long(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			// With a null func the long argument is ignored.
			Action<long> instance = (long param0) => {
			};
			return instance;
		}
		if (!flag) {
			// Static
			System_Action_long_Event target = new System_Action_long_Event(func);
			Action<long> instance = target.Call;
			target.method = instance.Method;
			return instance;
		}
		else {
			// Non-Static
			System_Action_long_Event target = new System_Action_long_Event(func, self);
			Action<long> instance = target.CallWithSelf;
			target.method = instance.Method;
			return instance;
		}
	}

	/// <summary>
	/// Checks against Action&lt;long&gt; exactly, so an Action over int or another numeric type is
	/// a different delegate type for this test.
	/// </summary>
	bool Check_System_Action_long(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(Action<long>), L, pos);
	}

	/// <summary>
	/// Like the other Push helpers, passes the delegate straight to ToLua.Push without converting
	/// or wrapping it.
	/// </summary>
	void Push_System_Action_long(IntPtr L, Action<long> o) {
		ToLua.Push(L, o);
	}

}
