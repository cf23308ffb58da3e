/*
 * Registers, for each of 96 delegate types, the code that creates, checks and pushes that type,
 * all inside one static Register method. Register first empties dict, then adds one DelegateCreate
 * per delegate Type. It then passes the same creator methods to
 * LuaInterface.DelegateTraits<T>.Init, a Check_ method to LuaInterface.TypeTraits<T>.Init and a
 * Push_ method to LuaInterface.StackTraits<T>.Push. The four groups list the same delegate types
 * in the same order, so each type can be reached both by a runtime Type key and through a generic
 * trait class closed over it. dict and factory are static members that Register uses but does not
 * create.
 */
using System;
using UnityEditor;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Register can run more than once. dict is emptied first, and every Push member is assigned
    /// rather than added to, so both end up holding fresh delegates for the same types. What a
    /// repeated Init does with its argument is up to Init. To support another delegate type, add
    /// one matching line to each of the four groups and write the creator, Check_ and Push_ methods
    /// they name. A type listed in only some groups can be reached through those routes and not the
    /// others.
    /// </summary>
    public static void Register()
    {
        // Clearing first means a repeat call never meets keys left by an earlier one. If dict is a
        // Dictionary, Add throws ArgumentException for a key already present. Without this line, a
        // second Register would then stop at the first Add, for System.Action, and skip every
        // statement after it.
        dict.Clear();
        // Each entry keys dict by the delegate's runtime Type and stores a DelegateCreate that
        // wraps the creator for that type. The method name is the type's full name with dots
        // turned into underscores: System.Action gives System_Action. The Check_ and Push_ methods
        // further down put their prefix in front of that same stem.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
        // UnityAction and System.Action both take no arguments and return nothing, but typeof
        // gives two different Type objects for them. They therefore need separate keys and
        // separate creators, and a lookup with one type does not reach the other's entry.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Generic arguments appear in the stem in their C# keyword form.
        // System.Predicate<System.Int32> becomes System_Predicate_int, and
        // System.Func<System.Int32, System.Int32> below becomes System_Func_int_int, with one
        // suffix per type argument in declaration order.
        dict.Add(typeof(System.Predicate<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Action_int));
        // Predicate<int>, Action<int> and Comparison<int> form a trio of distinct keys here. The
        // same three generic shapes come back later for UnityEngine.GameObject,
        // LuaFramework.AssetBundleLoadItem, TideFishInfo and EventDelegate, again as three
        // separate entries each.
        dict.Add(typeof(System.Comparison<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        dict.Add(typeof(System.Func<System.Int32, System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
        // Types from DG.Tweening get stems that start with DG_Tweening, and deeper namespaces only
        // add segments. For example, DG.Tweening.Core.DOSetter<System.Single> below becomes
        // DG_Tweening_Core_DOSetter_float.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        // Closed generic types with different arguments are different keys.
        // UnityAction<Scene,Scene> here, and UnityAction<Scene,LoadSceneMode> and
        // UnityAction<Scene> further down, are three entries. Namespace-qualified arguments keep
        // their full names in the stem, so this stem ends in UnityEngine_SceneManagement_Scene
        // twice, once per argument.
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
        // System.Single is written float in the stem and System.Int32 is written int on the next
        // line. DOSetter<float> and DOSetter<int> therefore map to DG_Tweening_Core_DOSetter_float
        // and DG_Tweening_Core_DOSetter_int. Two closings of one generic definition with different
        // arguments never share a creator.
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        // DOGetter<T> and DOSetter<T> are separate generic definitions, so an argument type used
        // by both needs a getter key and a setter key. From here on, the getter and setter for
        // double, uint, long, ulong, string, Vector4, Quaternion, Color, Rect and RectOffset sit
        // next to each other.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        // The int, Vector2 and Vector3 getters appear away from their setters, which were added
        // earlier. Position in this list carries no pairing; each key stands on its own.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        // Unsigned arguments also take the keyword: System.UInt32 becomes uint and, a few lines
        // down, System.UInt64 becomes ulong. This keeps DOGetter<uint> and DOGetter<int> on
        // distinct stems as well as distinct keys.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // Reference-type arguments are named the same way as value types. System.String becomes
        // string in the stem, and DOGetter<string> and DOSetter<string> are keys as distinct as
        // the numeric ones above.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // UnityEngine types used as arguments keep their namespace in the stem, unlike the System
        // ones, which shorten to a keyword. For example, DOGetter<UnityEngine.RectOffset> becomes
        // DG_Tweening_Core_DOGetter_UnityEngine_RectOffset.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // A delegate nested in a class is named through its declaring type:
        // UnityEngine.Camera.CameraCallback yields UnityEngine_Camera_CameraCallback. The stem
        // alone therefore does not show where the namespace ends and the class begins.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
        // System.Action<UnityEngine.Font> and UnityEngine.Font.FontTextureRebuildCallback both
        // mention Font but are unrelated keys. One is a generic System delegate with a Font
        // argument; the other is a delegate declared inside Font.
        dict.Add(typeof(System.Action<UnityEngine.Font>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
        // Three delegates nested in UnityEngine.Application each get their own entry. Being
        // declared in the same class does not merge them into one key.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // System.Func<System.Boolean> gets the stem System_Func_bool. A Func's return type is part
        // of the stem just like its parameters, as System_Func_string_bool further down shows for
        // Func<string, bool>.
        dict.Add(typeof(System.Func<System.Boolean>), new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        // Action<UnityEngine.AsyncOperation> is keyed apart from every other Action<T>. The
        // generic definition is shared, but each closed type is its own Type.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // PCMReaderCallback and PCMSetPositionCallback are two delegates nested in
        // UnityEngine.AudioClip. They are registered as two keys whose stems differ only in the
        // last segment.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // UnityAction<Scene,LoadSceneMode> differs from the UnityAction<Scene,Scene> key only in
        // its second argument. That is enough for typeof to return another Type, so it needs its
        // own creator.
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
        dict.Add(typeof(System.Predicate<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_GameObject));
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        dict.Add(typeof(System.Comparison<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_GameObject));
        // Action<long> and Action<int> are separate keys, so the int entries near the top do not
        // cover 64-bit arguments. The DOGetter and DOSetter entries for long are also separate
        // keys from this one.
        dict.Add(typeof(System.Action<System.Int64>), new DelegateFactory.DelegateCreate(factory.System_Action_long));
        // Types written without a namespace give stems with no namespace prefix:
        // RollingComponent.Complete becomes RollingComponent_Complete. The same holds below for
        // NotiData, TideFishInfo, EventDelegate and the UI classes.
        dict.Add(typeof(RollingComponent.Complete), new DelegateFactory.DelegateCreate(factory.RollingComponent_Complete));
        dict.Add(typeof(System.Action<NotiData>), new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
        // An array argument is named by adding s to the element's stem, so
        // Action<UnityEngine.Object[]> becomes System_Action_UnityEngine_Objects. T[] and T are
        // different types, so an Action of a single UnityEngine.Object would not match this key.
        dict.Add(typeof(System.Action<UnityEngine.Object[]>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Objects));
        // PathologicalGames.SpawnPoolsDict.OnCreatedDelegate follows the nested-type rule: the
        // namespace, the declaring class and the delegate name are joined with underscores.
        dict.Add(typeof(PathologicalGames.SpawnPoolsDict.OnCreatedDelegate), new DelegateFactory.DelegateCreate(factory.PathologicalGames_SpawnPoolsDict_OnCreatedDelegate));
        // The stem copies the type name exactly as written, so
        // LuaFramework.MudleAssetBundleProgress appears unchanged in
        // System_Action_LuaFramework_MudleAssetBundleProgress. Renaming that type means changing
        // the key and all four method names together.
        dict.Add(typeof(System.Action<LuaFramework.MudleAssetBundleProgress>), new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_MudleAssetBundleProgress));
        // System.Object is written object in the stem. Action<object> is its own key, and
        // Action<string> is a different closed type. Action<string> therefore needs the separate
        // entry on the next line, even though an Action<object> could be called with a string
        // argument.
        dict.Add(typeof(System.Action<System.Object>), new DelegateFactory.DelegateCreate(factory.System_Action_object));
        dict.Add(typeof(System.Action<System.String>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
        dict.Add(typeof(System.Predicate<LuaFramework.AssetBundleLoadItem>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_AssetBundleLoadItem));
        dict.Add(typeof(System.Action<LuaFramework.AssetBundleLoadItem>), new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_AssetBundleLoadItem));
        dict.Add(typeof(System.Comparison<LuaFramework.AssetBundleLoadItem>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_AssetBundleLoadItem));
        // EventDelegate.Callback is keyed separately from the Predicate, Action and Comparison
        // entries for EventDelegate further down. Those take an EventDelegate as argument, while
        // this is a delegate nested inside EventDelegate.
        dict.Add(typeof(EventDelegate.Callback), new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        dict.Add(typeof(System.Predicate<TideFishInfo>), new DelegateFactory.DelegateCreate(factory.System_Predicate_TideFishInfo));
        dict.Add(typeof(System.Action<TideFishInfo>), new DelegateFactory.DelegateCreate(factory.System_Action_TideFishInfo));
        dict.Add(typeof(System.Comparison<TideFishInfo>), new DelegateFactory.DelegateCreate(factory.System_Comparison_TideFishInfo));
        // LitJson.WrapperFactory is a delegate declared directly in the LitJson namespace, so its
        // stem has only two segments: LitJson_WrapperFactory.
        dict.Add(typeof(LitJson.WrapperFactory), new DelegateFactory.DelegateCreate(factory.LitJson_WrapperFactory));
        // UpdateBonesDelegate and MeshGeneratorDelegate sit directly in Spine.Unity, while the
        // next two are nested in SkeletonRenderer. The stems reflect that:
        // Spine_Unity_MeshGeneratorDelegate, but Spine_Unity_SkeletonRenderer_InstructionDelegate.
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        // Func<string, bool> has the same shape a Predicate<string> would have, but only this Func
        // is registered. A Predicate<string> is a different type and would not match this key.
        dict.Add(typeof(System.Func<System.String, System.Boolean>), new DelegateFactory.DelegateCreate(factory.System_Func_string_bool));
        dict.Add(typeof(Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate), new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate));
        // Spine.AnimationState declares two delegates here, TrackEntryDelegate and
        // TrackEntryEventDelegate. They are keyed separately because they are distinct types,
        // regardless of how their signatures compare.
        dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        // UICamera's two nested delegates, OnScreenResize and OnCustomInput, get stems
        // UICamera_OnScreenResize and UICamera_OnCustomInput.
        dict.Add(typeof(UICamera.OnScreenResize), new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        dict.Add(typeof(UICamera.OnCustomInput), new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        dict.Add(typeof(System.Predicate<EventDelegate>), new DelegateFactory.DelegateCreate(factory.System_Predicate_EventDelegate));
        dict.Add(typeof(System.Action<EventDelegate>), new DelegateFactory.DelegateCreate(factory.System_Action_EventDelegate));
        dict.Add(typeof(System.Comparison<EventDelegate>), new DelegateFactory.DelegateCreate(factory.System_Comparison_EventDelegate));
        // UIWidget contributes two nested delegates, OnDimensionsChanged and HitCheck, each with
        // its own creator.
        dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        dict.Add(typeof(UIWidget.HitCheck), new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        dict.Add(typeof(SpringPanel.OnFinished), new DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        // UIGrid.OnReposition and UITable.OnReposition on the next line share a simple name but
        // are nested in different classes. They are therefore two types, two keys and two stems.
        dict.Add(typeof(UIGrid.OnReposition), new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        dict.Add(typeof(UITable.OnReposition), new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        dict.Add(typeof(UIInput.OnValidate), new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        // UIScrollView.OnDragFinished and UIProgressBar.OnDragFinished further down repeat the
        // pattern of two types with the same simple name. The declaring class in the stem keeps
        // them apart.
        dict.Add(typeof(UIScrollView.OnDragFinished), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragFinished));
        // UIEventListener declares six delegates, listed from VoidDelegate to KeyCodeDelegate.
        // Each is a separate key even where only the argument type differs.
        dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
        dict.Add(typeof(UIEventListener.BoolDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_BoolDelegate));
        dict.Add(typeof(UIEventListener.FloatDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_FloatDelegate));
        dict.Add(typeof(UIEventListener.VectorDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_VectorDelegate));
        dict.Add(typeof(UIEventListener.ObjectDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_ObjectDelegate));
        dict.Add(typeof(UIEventListener.KeyCodeDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_KeyCodeDelegate));
        dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        // Last dict entry. Since no key above repeats, dict now holds 96 entries, one for each
        // delegate type that the three groups below also register.
        dict.Add(typeof(UITextList.TextListOnDrag), new DelegateFactory.DelegateCreate(factory.UITextList_TextListOnDrag));

        // The same creators go to LuaInterface.DelegateTraits<T>.Init, with one closed generic
        // class per delegate type. Static state in a generic class is kept per closed type, so the
        // calls on DelegateTraits<System.Action> and DelegateTraits<UnityAction> reach separate
        // classes. Each new DelegateCreate here is a new delegate object, not the one already
        // stored in dict.
        LuaInterface.DelegateTraits<System.Action>.Init(new DelegateFactory.DelegateCreate(factory.System_Action));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // The type argument names the same delegate as the dict key above.
        // DelegateTraits<System.Predicate<System.Int32>> receives System_Predicate_int, the method
        // dict stores under typeof(System.Predicate<System.Int32>).
        LuaInterface.DelegateTraits<System.Predicate<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        LuaInterface.DelegateTraits<System.Action<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int));
        LuaInterface.DelegateTraits<System.Comparison<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        LuaInterface.DelegateTraits<System.Func<System.Int32, System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        // The trait class is closed over the full nested generic, UnityAction<Scene,Scene>. The
        // Scene,LoadSceneMode and single-Scene variants get their own Init calls further down.
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
        // DelegateCreate is written without type arguments, so the same wrapper type is used for
        // every entry. The compiler therefore cannot check that DelegateTraits<DOSetter<float>> is
        // given DG_Tweening_Core_DOSetter_float rather than another creator. The pairing, here and
        // in dict, holds only because the lines are written to match.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // Nested delegates such as UnityEngine.Camera.CameraCallback close the trait class over
        // the nested type itself, matching the key used in dict.
        LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Font));
        LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        LuaInterface.DelegateTraits<System.Func<System.Boolean>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
        LuaInterface.DelegateTraits<System.Predicate<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_GameObject));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        LuaInterface.DelegateTraits<System.Comparison<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_GameObject));
        LuaInterface.DelegateTraits<System.Action<System.Int64>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_long));
        LuaInterface.DelegateTraits<RollingComponent.Complete>.Init(new DelegateFactory.DelegateCreate(factory.RollingComponent_Complete));
        LuaInterface.DelegateTraits<System.Action<NotiData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
        // For the array delegate, the trait class is closed over Action<UnityEngine.Object[]>.
        // That is a different class from any closing over Action<UnityEngine.Object>.
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Object[]>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Objects));
        LuaInterface.DelegateTraits<PathologicalGames.SpawnPoolsDict.OnCreatedDelegate>.Init(new DelegateFactory.DelegateCreate(factory.PathologicalGames_SpawnPoolsDict_OnCreatedDelegate));
        LuaInterface.DelegateTraits<System.Action<LuaFramework.MudleAssetBundleProgress>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_MudleAssetBundleProgress));
        // DelegateTraits<Action<object>> and DelegateTraits<Action<string>> on the next line are
        // two classes. A creator given to one is not seen through the other, even though the
        // delegate types themselves are related by variance.
        LuaInterface.DelegateTraits<System.Action<System.Object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_object));
        LuaInterface.DelegateTraits<System.Action<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string));
        LuaInterface.DelegateTraits<System.Predicate<LuaFramework.AssetBundleLoadItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LuaFramework_AssetBundleLoadItem));
        LuaInterface.DelegateTraits<System.Action<LuaFramework.AssetBundleLoadItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LuaFramework_AssetBundleLoadItem));
        LuaInterface.DelegateTraits<System.Comparison<LuaFramework.AssetBundleLoadItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LuaFramework_AssetBundleLoadItem));
        LuaInterface.DelegateTraits<EventDelegate.Callback>.Init(new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        LuaInterface.DelegateTraits<System.Predicate<TideFishInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_TideFishInfo));
        LuaInterface.DelegateTraits<System.Action<TideFishInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_TideFishInfo));
        LuaInterface.DelegateTraits<System.Comparison<TideFishInfo>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_TideFishInfo));
        LuaInterface.DelegateTraits<LitJson.WrapperFactory>.Init(new DelegateFactory.DelegateCreate(factory.LitJson_WrapperFactory));
        LuaInterface.DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_UpdateBonesDelegate));
        LuaInterface.DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_MeshGeneratorDelegate));
        LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_InstructionDelegate));
        LuaInterface.DelegateTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        LuaInterface.DelegateTraits<System.Func<System.String, System.Boolean>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_string_bool));
        LuaInterface.DelegateTraits<Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate));
        LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryDelegate));
        LuaInterface.DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Spine_AnimationState_TrackEntryEventDelegate));
        LuaInterface.DelegateTraits<UICamera.OnScreenResize>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        LuaInterface.DelegateTraits<UICamera.OnCustomInput>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        LuaInterface.DelegateTraits<System.Predicate<EventDelegate>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_EventDelegate));
        LuaInterface.DelegateTraits<System.Action<EventDelegate>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_EventDelegate));
        LuaInterface.DelegateTraits<System.Comparison<EventDelegate>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_EventDelegate));
        LuaInterface.DelegateTraits<UIWidget.OnDimensionsChanged>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        LuaInterface.DelegateTraits<UIWidget.HitCheck>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        LuaInterface.DelegateTraits<UIPanel.OnGeometryUpdated>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        LuaInterface.DelegateTraits<SpringPanel.OnFinished>.Init(new DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        LuaInterface.DelegateTraits<UIGrid.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        LuaInterface.DelegateTraits<UITable.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        LuaInterface.DelegateTraits<UIInput.OnValidate>.Init(new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        LuaInterface.DelegateTraits<UIScrollView.OnDragFinished>.Init(new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragFinished));
        LuaInterface.DelegateTraits<UIEventListener.VoidDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
        LuaInterface.DelegateTraits<UIEventListener.BoolDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_BoolDelegate));
        LuaInterface.DelegateTraits<UIEventListener.FloatDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_FloatDelegate));
        LuaInterface.DelegateTraits<UIEventListener.VectorDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_VectorDelegate));
        LuaInterface.DelegateTraits<UIEventListener.ObjectDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_ObjectDelegate));
        LuaInterface.DelegateTraits<UIEventListener.KeyCodeDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_KeyCodeDelegate));
        LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Init(new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        // Last Init of this group. If any Init above throws, Register stops there: dict is already
        // full, but this call and every TypeTraits and StackTraits assignment below are skipped.
        LuaInterface.DelegateTraits<UITextList.TextListOnDrag>.Init(new DelegateFactory.DelegateCreate(factory.UITextList_TextListOnDrag));

        // TypeTraits<T>.Init receives a Check_ method, named by putting Check_ in front of the
        // same stem. Each method is converted to Func<IntPtr, Int32, Boolean>, so it must take an
        // IntPtr and an Int32 and return a bool, or the file does not compile.
        LuaInterface.TypeTraits<System.Action>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Events_UnityAction));
        // Func<IntPtr, Int32, Boolean> is the same type for every entry. The compiler checks only
        // the signature of Check_System_Predicate_int, not that it belongs to Predicate<int>, so
        // the Check_ prefix and shared stem are what tie each checker to its type.
        LuaInterface.TypeTraits<System.Predicate<System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Predicate_int));
        LuaInterface.TypeTraits<System.Action<System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_int));
        LuaInterface.TypeTraits<System.Comparison<System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Comparison_int));
        LuaInterface.TypeTraits<System.Func<System.Int32, System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Func_int_int));
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_TweenCallback));
        // The stem for a nested generic argument list is kept whole after the prefix, so this
        // method is Check_ followed by the full UnityAction<Scene,Scene> stem.
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_uint));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_uint));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // Nested delegates get their checker through the same rule, Check_ plus the nested-type
        // stem, e.g. Check_UnityEngine_Camera_CameraCallback.
        LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Camera_CameraCallback));
        LuaInterface.TypeTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Font_FontTextureRebuildCallback));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Font>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_UnityEngine_Font));
        LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Application_LowMemoryCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Application_LogCallback));
        LuaInterface.TypeTraits<System.Func<System.Boolean>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Func_bool));
        LuaInterface.TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_UnityEngine_AsyncOperation));
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
        LuaInterface.TypeTraits<System.Predicate<UnityEngine.GameObject>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Predicate_UnityEngine_GameObject));
        LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_UnityEngine_GameObject));
        LuaInterface.TypeTraits<System.Comparison<UnityEngine.GameObject>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Comparison_UnityEngine_GameObject));
        LuaInterface.TypeTraits<System.Action<System.Int64>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_long));
        LuaInterface.TypeTraits<RollingComponent.Complete>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_RollingComponent_Complete));
        LuaInterface.TypeTraits<System.Action<NotiData>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_NotiData));
        // The checker for the array delegate carries the s-suffixed stem,
        // Check_System_Action_UnityEngine_Objects.
        LuaInterface.TypeTraits<System.Action<UnityEngine.Object[]>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_UnityEngine_Objects));
        LuaInterface.TypeTraits<PathologicalGames.SpawnPoolsDict.OnCreatedDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_PathologicalGames_SpawnPoolsDict_OnCreatedDelegate));
        LuaInterface.TypeTraits<System.Action<LuaFramework.MudleAssetBundleProgress>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_LuaFramework_MudleAssetBundleProgress));
        LuaInterface.TypeTraits<System.Action<System.Object>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_object));
        LuaInterface.TypeTraits<System.Action<System.String>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_string));
        LuaInterface.TypeTraits<System.Predicate<LuaFramework.AssetBundleLoadItem>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Predicate_LuaFramework_AssetBundleLoadItem));
        LuaInterface.TypeTraits<System.Action<LuaFramework.AssetBundleLoadItem>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_LuaFramework_AssetBundleLoadItem));
        LuaInterface.TypeTraits<System.Comparison<LuaFramework.AssetBundleLoadItem>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Comparison_LuaFramework_AssetBundleLoadItem));
        LuaInterface.TypeTraits<EventDelegate.Callback>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_EventDelegate_Callback));
        LuaInterface.TypeTraits<System.Predicate<TideFishInfo>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Predicate_TideFishInfo));
        LuaInterface.TypeTraits<System.Action<TideFishInfo>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_TideFishInfo));
        LuaInterface.TypeTraits<System.Comparison<TideFishInfo>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Comparison_TideFishInfo));
        LuaInterface.TypeTraits<LitJson.WrapperFactory>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_LitJson_WrapperFactory));
        LuaInterface.TypeTraits<Spine.Unity.UpdateBonesDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_Unity_UpdateBonesDelegate));
        LuaInterface.TypeTraits<Spine.Unity.MeshGeneratorDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_Unity_MeshGeneratorDelegate));
        LuaInterface.TypeTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_Unity_SkeletonRenderer_InstructionDelegate));
        LuaInterface.TypeTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate));
        LuaInterface.TypeTraits<System.Func<System.String, System.Boolean>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Func_string_bool));
        LuaInterface.TypeTraits<Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate));
        LuaInterface.TypeTraits<Spine.AnimationState.TrackEntryDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_AnimationState_TrackEntryDelegate));
        LuaInterface.TypeTraits<Spine.AnimationState.TrackEntryEventDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_Spine_AnimationState_TrackEntryEventDelegate));
        LuaInterface.TypeTraits<UICamera.OnScreenResize>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UICamera_OnScreenResize));
        LuaInterface.TypeTraits<UICamera.OnCustomInput>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UICamera_OnCustomInput));
        LuaInterface.TypeTraits<System.Predicate<EventDelegate>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Predicate_EventDelegate));
        LuaInterface.TypeTraits<System.Action<EventDelegate>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Action_EventDelegate));
        LuaInterface.TypeTraits<System.Comparison<EventDelegate>>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_System_Comparison_EventDelegate));
        LuaInterface.TypeTraits<UIWidget.OnDimensionsChanged>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIWidget_OnDimensionsChanged));
        LuaInterface.TypeTraits<UIWidget.HitCheck>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIWidget_HitCheck));
        LuaInterface.TypeTraits<UIPanel.OnGeometryUpdated>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIPanel_OnGeometryUpdated));
        LuaInterface.TypeTraits<SpringPanel.OnFinished>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_SpringPanel_OnFinished));
        LuaInterface.TypeTraits<UIGrid.OnReposition>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIGrid_OnReposition));
        LuaInterface.TypeTraits<UITable.OnReposition>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UITable_OnReposition));
        LuaInterface.TypeTraits<UIInput.OnValidate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIInput_OnValidate));
        LuaInterface.TypeTraits<UIScrollView.OnDragFinished>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIScrollView_OnDragFinished));
        LuaInterface.TypeTraits<UIEventListener.VoidDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_VoidDelegate));
        LuaInterface.TypeTraits<UIEventListener.BoolDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_BoolDelegate));
        LuaInterface.TypeTraits<UIEventListener.FloatDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_FloatDelegate));
        LuaInterface.TypeTraits<UIEventListener.VectorDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_VectorDelegate));
        LuaInterface.TypeTraits<UIEventListener.ObjectDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_ObjectDelegate));
        LuaInterface.TypeTraits<UIEventListener.KeyCodeDelegate>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIEventListener_KeyCodeDelegate));
        LuaInterface.TypeTraits<UIProgressBar.OnDragFinished>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UIProgressBar_OnDragFinished));
        // After this line, TypeTraits has been initialised for each of the 96 delegate types that
        // dict and DelegateTraits cover.
        LuaInterface.TypeTraits<UITextList.TextListOnDrag>.Init(new System.Func<IntPtr,Int32,Boolean>(factory.Check_UITextList_TextListOnDrag));

        // StackTraits<T>.Push is assigned with =, not combined with +=, so each run replaces any
        // earlier Push for that type. The wrapper here is Action<IntPtr, T> with the delegate type
        // itself as T. The compiler therefore rejects a Push_ method that does not accept an
        // IntPtr and this exact delegate type, or a base class of it, and return void.
        LuaInterface.StackTraits<System.Action>.Push = new System.Action<System.IntPtr,System.Action>(factory.Push_System_Action);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = new System.Action<System.IntPtr,UnityEngine.Events.UnityAction>(factory.Push_UnityEngine_Events_UnityAction);
        // Because T appears in the wrapper, a Push_ method written for Predicate<long> would not
        // compile against StackTraits<Predicate<int>>. In this group the pairing is checked by the
        // compiler, unlike in the three groups above.
        LuaInterface.StackTraits<System.Predicate<System.Int32>>.Push = new System.Action<System.IntPtr,System.Predicate<System.Int32>>(factory.Push_System_Predicate_int);
        LuaInterface.StackTraits<System.Action<System.Int32>>.Push = new System.Action<System.IntPtr,System.Action<System.Int32>>(factory.Push_System_Action_int);
        LuaInterface.StackTraits<System.Comparison<System.Int32>>.Push = new System.Action<System.IntPtr,System.Comparison<System.Int32>>(factory.Push_System_Comparison_int);
        LuaInterface.StackTraits<System.Func<System.Int32, System.Int32>>.Push = new System.Action<System.IntPtr,System.Func<System.Int32, System.Int32>>(factory.Push_System_Func_int_int);
        LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = new System.Action<System.IntPtr,DG.Tweening.TweenCallback>(factory.Push_DG_Tweening_TweenCallback);
        // The wrapper repeats the full closed type, Action<IntPtr, UnityAction<Scene,Scene>>.
        // Changing the trait's type argument without changing it here fails to compile instead of
        // silently pairing the wrong method.
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>>.Push = new System.Action<System.IntPtr,UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>>(factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Single>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.Single>>(factory.Push_DG_Tweening_Core_DOSetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.Int32>>(factory.Push_DG_Tweening_Core_DOSetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Single>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.Single>>(factory.Push_DG_Tweening_Core_DOGetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Double>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.Double>>(factory.Push_DG_Tweening_Core_DOGetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Double>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.Double>>(factory.Push_DG_Tweening_Core_DOSetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.Int32>>(factory.Push_DG_Tweening_Core_DOGetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.UInt32>>(factory.Push_DG_Tweening_Core_DOGetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.UInt32>>(factory.Push_DG_Tweening_Core_DOSetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.Int64>>(factory.Push_DG_Tweening_Core_DOGetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.Int64>>(factory.Push_DG_Tweening_Core_DOSetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.UInt64>>(factory.Push_DG_Tweening_Core_DOGetter_ulong);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.UInt64>>(factory.Push_DG_Tweening_Core_DOSetter_ulong);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.String>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<System.String>>(factory.Push_DG_Tweening_Core_DOGetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.String>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<System.String>>(factory.Push_DG_Tweening_Core_DOSetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = new System.Action<System.IntPtr,DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = new System.Action<System.IntPtr,UnityEngine.Camera.CameraCallback>(factory.Push_UnityEngine_Camera_CameraCallback);
        LuaInterface.StackTraits<UnityEngine.Font.FontTextureRebuildCallback>.Push = new System.Action<System.IntPtr,UnityEngine.Font.FontTextureRebuildCallback>(factory.Push_UnityEngine_Font_FontTextureRebuildCallback);
        // Push for Action<UnityEngine.Font> is a separate member from Push for
        // FontTextureRebuildCallback on the line above, because the two StackTraits closings are
        // different classes.
        LuaInterface.StackTraits<System.Action<UnityEngine.Font>>.Push = new System.Action<System.IntPtr,System.Action<UnityEngine.Font>>(factory.Push_System_Action_UnityEngine_Font);
        LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = new System.Action<System.IntPtr,UnityEngine.Application.AdvertisingIdentifierCallback>(factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = new System.Action<System.IntPtr,UnityEngine.Application.LowMemoryCallback>(factory.Push_UnityEngine_Application_LowMemoryCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = new System.Action<System.IntPtr,UnityEngine.Application.LogCallback>(factory.Push_UnityEngine_Application_LogCallback);
        LuaInterface.StackTraits<System.Func<System.Boolean>>.Push = new System.Action<System.IntPtr,System.Func<System.Boolean>>(factory.Push_System_Func_bool);
        LuaInterface.StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = new System.Action<System.IntPtr,System.Action<UnityEngine.AsyncOperation>>(factory.Push_System_Action_UnityEngine_AsyncOperation);
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = new System.Action<System.IntPtr,UnityEngine.AudioClip.PCMReaderCallback>(factory.Push_UnityEngine_AudioClip_PCMReaderCallback);
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = new System.Action<System.IntPtr,UnityEngine.AudioClip.PCMSetPositionCallback>(factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>>.Push = new System.Action<System.IntPtr,UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>>(factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Push = new System.Action<System.IntPtr,UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>(factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
        LuaInterface.StackTraits<System.Predicate<UnityEngine.GameObject>>.Push = new System.Action<System.IntPtr,System.Predicate<UnityEngine.GameObject>>(factory.Push_System_Predicate_UnityEngine_GameObject);
        LuaInterface.StackTraits<System.Action<UnityEngine.GameObject>>.Push = new System.Action<System.IntPtr,System.Action<UnityEngine.GameObject>>(factory.Push_System_Action_UnityEngine_GameObject);
        LuaInterface.StackTraits<System.Comparison<UnityEngine.GameObject>>.Push = new System.Action<System.IntPtr,System.Comparison<UnityEngine.GameObject>>(factory.Push_System_Comparison_UnityEngine_GameObject);
        LuaInterface.StackTraits<System.Action<System.Int64>>.Push = new System.Action<System.IntPtr,System.Action<System.Int64>>(factory.Push_System_Action_long);
        LuaInterface.StackTraits<RollingComponent.Complete>.Push = new System.Action<System.IntPtr,RollingComponent.Complete>(factory.Push_RollingComponent_Complete);
        LuaInterface.StackTraits<System.Action<NotiData>>.Push = new System.Action<System.IntPtr,System.Action<NotiData>>(factory.Push_System_Action_NotiData);
        // The array delegate's pusher keeps the s-suffixed stem and is typed Action<IntPtr,
        // Action<UnityEngine.Object[]>>.
        LuaInterface.StackTraits<System.Action<UnityEngine.Object[]>>.Push = new System.Action<System.IntPtr,System.Action<UnityEngine.Object[]>>(factory.Push_System_Action_UnityEngine_Objects);
        LuaInterface.StackTraits<PathologicalGames.SpawnPoolsDict.OnCreatedDelegate>.Push = new System.Action<System.IntPtr,PathologicalGames.SpawnPoolsDict.OnCreatedDelegate>(factory.Push_PathologicalGames_SpawnPoolsDict_OnCreatedDelegate);
        LuaInterface.StackTraits<System.Action<LuaFramework.MudleAssetBundleProgress>>.Push = new System.Action<System.IntPtr,System.Action<LuaFramework.MudleAssetBundleProgress>>(factory.Push_System_Action_LuaFramework_MudleAssetBundleProgress);
        // Action<object> converts to Action<string> by delegate variance. Even so,
        // StackTraits<Action<object>> and StackTraits<Action<string>> are distinct classes, and
        // each gets its own Push.
        LuaInterface.StackTraits<System.Action<System.Object>>.Push = new System.Action<System.IntPtr,System.Action<System.Object>>(factory.Push_System_Action_object);
        LuaInterface.StackTraits<System.Action<System.String>>.Push = new System.Action<System.IntPtr,System.Action<System.String>>(factory.Push_System_Action_string);
        LuaInterface.StackTraits<System.Predicate<LuaFramework.AssetBundleLoadItem>>.Push = new System.Action<System.IntPtr,System.Predicate<LuaFramework.AssetBundleLoadItem>>(factory.Push_System_Predicate_LuaFramework_AssetBundleLoadItem);
        LuaInterface.StackTraits<System.Action<LuaFramework.AssetBundleLoadItem>>.Push = new System.Action<System.IntPtr,System.Action<LuaFramework.AssetBundleLoadItem>>(factory.Push_System_Action_LuaFramework_AssetBundleLoadItem);
        LuaInterface.StackTraits<System.Comparison<LuaFramework.AssetBundleLoadItem>>.Push = new System.Action<System.IntPtr,System.Comparison<LuaFramework.AssetBundleLoadItem>>(factory.Push_System_Comparison_LuaFramework_AssetBundleLoadItem);
        LuaInterface.StackTraits<EventDelegate.Callback>.Push = new System.Action<System.IntPtr,EventDelegate.Callback>(factory.Push_EventDelegate_Callback);
        LuaInterface.StackTraits<System.Predicate<TideFishInfo>>.Push = new System.Action<System.IntPtr,System.Predicate<TideFishInfo>>(factory.Push_System_Predicate_TideFishInfo);
        LuaInterface.StackTraits<System.Action<TideFishInfo>>.Push = new System.Action<System.IntPtr,System.Action<TideFishInfo>>(factory.Push_System_Action_TideFishInfo);
        LuaInterface.StackTraits<System.Comparison<TideFishInfo>>.Push = new System.Action<System.IntPtr,System.Comparison<TideFishInfo>>(factory.Push_System_Comparison_TideFishInfo);
        LuaInterface.StackTraits<LitJson.WrapperFactory>.Push = new System.Action<System.IntPtr,LitJson.WrapperFactory>(factory.Push_LitJson_WrapperFactory);
        LuaInterface.StackTraits<Spine.Unity.UpdateBonesDelegate>.Push = new System.Action<System.IntPtr,Spine.Unity.UpdateBonesDelegate>(factory.Push_Spine_Unity_UpdateBonesDelegate);
        LuaInterface.StackTraits<Spine.Unity.MeshGeneratorDelegate>.Push = new System.Action<System.IntPtr,Spine.Unity.MeshGeneratorDelegate>(factory.Push_Spine_Unity_MeshGeneratorDelegate);
        LuaInterface.StackTraits<Spine.Unity.SkeletonRenderer.InstructionDelegate>.Push = new System.Action<System.IntPtr,Spine.Unity.SkeletonRenderer.InstructionDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_InstructionDelegate);
        LuaInterface.StackTraits<Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>.Push = new System.Action<System.IntPtr,Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate>(factory.Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        // The Func<string, bool> pusher is typed Action<IntPtr, Func<string, bool>>, so it accepts
        // a Func but not a Predicate<string>, which is a separate type.
        LuaInterface.StackTraits<System.Func<System.String, System.Boolean>>.Push = new System.Action<System.IntPtr,System.Func<System.String, System.Boolean>>(factory.Push_System_Func_string_bool);
        LuaInterface.StackTraits<Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate>.Push = new System.Action<System.IntPtr,Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate>(factory.Push_Spine_Unity_SkeletonUtility_SkeletonUtilityDelegate);
        LuaInterface.StackTraits<Spine.AnimationState.TrackEntryDelegate>.Push = new System.Action<System.IntPtr,Spine.AnimationState.TrackEntryDelegate>(factory.Push_Spine_AnimationState_TrackEntryDelegate);
        LuaInterface.StackTraits<Spine.AnimationState.TrackEntryEventDelegate>.Push = new System.Action<System.IntPtr,Spine.AnimationState.TrackEntryEventDelegate>(factory.Push_Spine_AnimationState_TrackEntryEventDelegate);
        LuaInterface.StackTraits<UICamera.OnScreenResize>.Push = new System.Action<System.IntPtr,UICamera.OnScreenResize>(factory.Push_UICamera_OnScreenResize);
        LuaInterface.StackTraits<UICamera.OnCustomInput>.Push = new System.Action<System.IntPtr,UICamera.OnCustomInput>(factory.Push_UICamera_OnCustomInput);
        LuaInterface.StackTraits<System.Predicate<EventDelegate>>.Push = new System.Action<System.IntPtr,System.Predicate<EventDelegate>>(factory.Push_System_Predicate_EventDelegate);
        LuaInterface.StackTraits<System.Action<EventDelegate>>.Push = new System.Action<System.IntPtr,System.Action<EventDelegate>>(factory.Push_System_Action_EventDelegate);
        LuaInterface.StackTraits<System.Comparison<EventDelegate>>.Push = new System.Action<System.IntPtr,System.Comparison<EventDelegate>>(factory.Push_System_Comparison_EventDelegate);
        LuaInterface.StackTraits<UIWidget.OnDimensionsChanged>.Push = new System.Action<System.IntPtr,UIWidget.OnDimensionsChanged>(factory.Push_UIWidget_OnDimensionsChanged);
        LuaInterface.StackTraits<UIWidget.HitCheck>.Push = new System.Action<System.IntPtr,UIWidget.HitCheck>(factory.Push_UIWidget_HitCheck);
        LuaInterface.StackTraits<UIPanel.OnGeometryUpdated>.Push = new System.Action<System.IntPtr,UIPanel.OnGeometryUpdated>(factory.Push_UIPanel_OnGeometryUpdated);
        LuaInterface.StackTraits<SpringPanel.OnFinished>.Push = new System.Action<System.IntPtr,SpringPanel.OnFinished>(factory.Push_SpringPanel_OnFinished);
        LuaInterface.StackTraits<UIGrid.OnReposition>.Push = new System.Action<System.IntPtr,UIGrid.OnReposition>(factory.Push_UIGrid_OnReposition);
        LuaInterface.StackTraits<UITable.OnReposition>.Push = new System.Action<System.IntPtr,UITable.OnReposition>(factory.Push_UITable_OnReposition);
        LuaInterface.StackTraits<UIInput.OnValidate>.Push = new System.Action<System.IntPtr,UIInput.OnValidate>(factory.Push_UIInput_OnValidate);
        LuaInterface.StackTraits<UIScrollView.OnDragFinished>.Push = new System.Action<System.IntPtr,UIScrollView.OnDragFinished>(factory.Push_UIScrollView_OnDragFinished);
        LuaInterface.StackTraits<UIEventListener.VoidDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.VoidDelegate>(factory.Push_UIEventListener_VoidDelegate);
        LuaInterface.StackTraits<UIEventListener.BoolDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.BoolDelegate>(factory.Push_UIEventListener_BoolDelegate);
        LuaInterface.StackTraits<UIEventListener.FloatDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.FloatDelegate>(factory.Push_UIEventListener_FloatDelegate);
        LuaInterface.StackTraits<UIEventListener.VectorDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.VectorDelegate>(factory.Push_UIEventListener_VectorDelegate);
        LuaInterface.StackTraits<UIEventListener.ObjectDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.ObjectDelegate>(factory.Push_UIEventListener_ObjectDelegate);
        LuaInterface.StackTraits<UIEventListener.KeyCodeDelegate>.Push = new System.Action<System.IntPtr,UIEventListener.KeyCodeDelegate>(factory.Push_UIEventListener_KeyCodeDelegate);
        LuaInterface.StackTraits<UIProgressBar.OnDragFinished>.Push = new System.Action<System.IntPtr,UIProgressBar.OnDragFinished>(factory.Push_UIProgressBar_OnDragFinished);
        // After this last assignment, all four registrations (dict, DelegateTraits, TypeTraits and
        // StackTraits) cover the same 96 delegate types.
        LuaInterface.StackTraits<UITextList.TextListOnDrag>.Push = new System.Action<System.IntPtr,UITextList.TextListOnDrag>(factory.Push_UITextList_TextListOnDrag);
    }
}
