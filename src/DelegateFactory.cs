/*
 * Declares one static field per delegate type, covering System, UnityEngine, DOTween and Spine
 * delegates as well as the game's own UI and gameplay callback types. It also has a static Init
 * entry point that hands all work to Register. Because the class is partial, every part of it
 * shares these fields. Being static, each field is one value for the whole application rather than
 * per instance.
 */
using System;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;

public partial class DelegateFactory
{
    /// <summary>
    /// Each field is private by default and static, so it starts as null until some code in this
    /// class assigns it.
    /// </summary>
    static Action actionCache;
    static UnityEngine.Events.UnityAction unityActionCache;
    /// <summary>
    /// Predicate&lt;int&gt;, Action&lt;int&gt;, Comparison&lt;int&gt; and Func&lt;int, int&gt; each
    /// need their own field, because C# delegate types do not convert to one another even when
    /// their signatures match.
    /// </summary>
    static Predicate<int> intPredicateCache;
    static Action<int> intActionCache;
    static Comparison<int> intComparisonCache;
    static Func<int, int> intFuncCache;
    static TweenCallback tweenCallbackCache;
    static UnityEngine.Events.UnityAction<Scene, Scene> activeSceneChangedCache;
    /// <summary>
    /// DOSetter&lt;T&gt; and DOGetter&lt;T&gt; come from DG.Tweening.Core. For most value types
    /// both a getter field and a setter field appear, though not next to each other: the float,
    /// int, Vector2 and Vector3 setters come first, and their getters follow further down.
    /// </summary>
    static DOSetter<float> floatSetterCache;
    static DOSetter<int> intSetterCache;
    static DOSetter<Vector2> vector2SetterCache;
    static DOSetter<Vector3> vector3SetterCache;
    static DOGetter<float> floatGetterCache;
    static DOGetter<double> doubleGetterCache;
    static DOSetter<double> doubleSetterCache;
    static DOGetter<int> intGetterCache;
    static DOGetter<uint> uintGetterCache;
    static DOSetter<uint> uintSetterCache;
    static DOGetter<long> longGetterCache;
    static DOSetter<long> longSetterCache;
    static DOGetter<ulong> ulongGetterCache;
    static DOSetter<ulong> ulongSetterCache;
    static DOGetter<string> stringGetterCache;
    static DOSetter<string> stringSetterCache;
    static DOGetter<Vector2> vector2GetterCache;
    static DOGetter<Vector3> vector3GetterCache;
    static DOGetter<Vector4> vector4GetterCache;
    static DOSetter<Vector4> vector4SetterCache;
    static DOGetter<Quaternion> quaternionGetterCache;
    static DOSetter<Quaternion> quaternionSetterCache;
    static DOGetter<Color> colorGetterCache;
    static DOSetter<Color> colorSetterCache;
    static DOGetter<Rect> rectGetterCache;
    static DOSetter<Rect> rectSetterCache;
    static DOGetter<RectOffset> rectOffsetGetterCache;
    static DOSetter<RectOffset> rectOffsetSetterCache;
    /// <summary>
    /// Delegate types nested in UnityEngine classes such as Camera, Font, Application and AudioClip
    /// must be named through their declaring class.
    /// </summary>
    static Camera.CameraCallback cameraCallbackCache;
    static Font.FontTextureRebuildCallback fontTextureRebuildCallbackCache;
    static Action<Font> fontActionCache;
    static Application.AdvertisingIdentifierCallback advertisingIdentifierCallbackCache;
    static Application.LowMemoryCallback lowMemoryCallbackCache;
    static Application.LogCallback logCallbackCache;
    static System.Func<bool> boolFuncCache;
    static Action<AsyncOperation> asyncOperationActionCache;
    static AudioClip.PCMReaderCallback pcmReaderCallbackCache;
    static AudioClip.PCMSetPositionCallback pcmSetPositionCallbackCache;
    static UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoadedCache;
    static UnityEngine.Events.UnityAction<Scene> sceneUnloadedCache;
    static Predicate<GameObject> gameObjectPredicateCache;
    static Action<GameObject> gameObjectActionCache;
    static Comparison<GameObject> gameObjectComparisonCache;
    static Action<long> longActionCache;
    static RollingComponent.Complete rollingCompleteCache;
    static Action<NotiData> notiDataActionCache;
    /// <summary>
    /// Because of the alias at the top of the file, the element type here is UnityEngine.Object,
    /// not System.Object.
    /// </summary>
    static Action<Object[]> objectArrayActionCache;
    static PathologicalGames.SpawnPoolsDict.OnCreatedDelegate spawnPoolCreatedCache;
    static Action<LuaFramework.MudleAssetBundleProgress> bundleProgressActionCache;
    static Action<object> objectActionCache;
    static Action<string> stringActionCache;
    static Predicate<LuaFramework.AssetBundleLoadItem> loadItemPredicateCache;
    static Action<LuaFramework.AssetBundleLoadItem> loadItemActionCache;
    static Comparison<LuaFramework.AssetBundleLoadItem> loadItemComparisonCache;
    static EventDelegate.Callback eventDelegateCallbackCache;
    static Predicate<TideFishInfo> tideFishPredicateCache;
    static Action<TideFishInfo> tideFishActionCache;
    static Comparison<TideFishInfo> tideFishComparisonCache;
    static LitJson.WrapperFactory wrapperFactoryCache;
    static Spine.Unity.UpdateBonesDelegate updateBonesCache;
    static Spine.Unity.MeshGeneratorDelegate meshGeneratorCache;
    static Spine.Unity.SkeletonRenderer.InstructionDelegate instructionDelegateCache;
    static Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate skeletonRendererDelegateCache;
    /// <summary>
    /// Func&lt;string, bool&gt; and Predicate&lt;string&gt; have the same shape, yet C# treats them
    /// as separate types, so this field holds only the Func form.
    /// </summary>
    static Func<string, bool> stringPredicateFuncCache;
    static Spine.Unity.SkeletonUtility.SkeletonUtilityDelegate skeletonUtilityDelegateCache;
    static Spine.AnimationState.TrackEntryDelegate trackEntryDelegateCache;
    static Spine.AnimationState.TrackEntryEventDelegate trackEntryEventDelegateCache;
    static UICamera.OnScreenResize screenResizeCache;
    static UICamera.OnCustomInput customInputCache;
    static Predicate<EventDelegate> eventDelegatePredicateCache;
    static Action<EventDelegate> eventDelegateActionCache;
    static Comparison<EventDelegate> eventDelegateComparisonCache;
    static UIWidget.OnDimensionsChanged dimensionsChangedCache;
    static UIWidget.HitCheck hitCheckCache;
    static UIPanel.OnGeometryUpdated geometryUpdatedCache;
    static SpringPanel.OnFinished springPanelFinishedCache;
    static UIGrid.OnReposition gridRepositionCache;
    static UITable.OnReposition tableRepositionCache;
    static UIInput.OnValidate inputValidateCache;
    static UIScrollView.OnDragFinished scrollViewDragFinishedCache;
    static UIEventListener.VoidDelegate voidDelegateCache;
    static UIEventListener.BoolDelegate boolDelegateCache;
    static UIEventListener.FloatDelegate floatDelegateCache;
    static UIEventListener.VectorDelegate vectorDelegateCache;
    static UIEventListener.ObjectDelegate objectDelegateCache;
    static UIEventListener.KeyCodeDelegate keyCodeDelegateCache;
    static UIProgressBar.OnDragFinished progressBarDragFinishedCache;
    static UITextList.TextListOnDrag textListDragCache;

    /// <summary>
    /// Must be static so it can be called without an instance; it only forwards to Register.
    /// </summary>
    public static void Init()
    {
        // Register is called without a qualifier from a static method, so it has to be a static
        // member of this class.
        Register();
    }

    /// <summary>
    /// All state in the class is static, so an instance carries no data of its own and this
    /// constructor has nothing to set up.
    /// </summary>
    public DelegateFactory()
    {
    }
}
