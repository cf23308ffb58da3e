// Tests of the Unity engine stand-in rules that the game's code relies on.
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Engine state is static: the test classes must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineProbe : MonoBehaviour
{
    public GameObject target;
    [SerializeField] Transform outside;
    public string log = "";
    public Transform Outside { get { return outside; } set { outside = value; } }
    void Awake() { log += "Awake;"; }
    void OnEnable() { log += "OnEnable;"; }
    void Start() { log += "Start;"; }
    void OnDisable() { log += "OnDisable;"; }
    void OnDestroy() { log += "OnDestroy;"; }

    IEnumerator Steps()
    {
        log += "s0;";
        yield return null;
        log += "s1;";
        yield return 0.15f;
        log += "s2;";
        yield return new WaitForSeconds(0.1f);
        log += "s3;";
        yield return Inner();
        log += "s4;";
    }
    IEnumerator Inner() { yield return null; log += "inner;"; }
    IEnumerator Named(int n) { for (;;) { log += "n" + n + ";"; yield return null; } }
}

// looks up another root of its scene at its Awake, as scene code does
public class EngineSeeker : MonoBehaviour
{
    public string seek;
    public bool found;
    void Awake() { found = GameObject.Find(seek) != null; }
}

public class EngineTests : IDisposable
{
    public EngineTests() { PlayerLoop.Reset(); Resources.root = null; }
    public void Dispose() { PlayerLoop.Reset(); Resources.root = null; }

    [Fact]
    public void DestroyTakesEffectAtEndOfFrameAndLeavesAFakeNull()
    {
        EngineProbe p = new GameObject("a").AddComponent<EngineProbe>();
        GameObject go = p.gameObject;
        Assert.Equal("Awake;OnEnable;", p.log);
        Object.Destroy(go);
        Assert.True(go != null);
        PlayerLoop.RunFrame();
        Assert.True(go == null);
        Assert.True(p == null);
        Assert.True(p.Equals(null));
        Assert.False(go);
        Assert.Equal("Awake;OnEnable;Start;OnDisable;OnDestroy;", p.log);
        Assert.Null(GameObject.Find("a"));
    }

    [Fact]
    public void InstantiateClonesTheHierarchyAndRemapsReferencesIntoTheClone()
    {
        GameObject outside = new GameObject("outside");
        GameObject root = new GameObject("root");
        GameObject child = new GameObject("child");
        child.transform.parent = root.transform;
        child.SetActive(false);
        EngineProbe p = root.AddComponent<EngineProbe>();
        p.target = child;
        p.Outside = outside.transform;
        p.log = "";

        GameObject clone = Object.Instantiate(root);
        EngineProbe q = clone.GetComponent<EngineProbe>();
        Assert.Equal("root(Clone)", clone.name);
        Assert.NotSame(p, q);
        Assert.Same(clone.transform.Find("child").gameObject, q.target);
        Assert.False(q.target.activeSelf);
        Assert.Same(outside.transform, q.Outside);
        Assert.Equal("Awake;OnEnable;", q.log);
    }

    [Fact]
    public void CoroutinesFollowUnityYieldRulesAndStartByName()
    {
        EngineProbe p = new GameObject("c").AddComponent<EngineProbe>();
        p.log = "";
        p.StartCoroutine("Steps");
        Assert.Equal("s0;", p.log);
        PlayerLoop.RunFrame();
        Assert.Equal("s0;Start;s1;", p.log);
        PlayerLoop.RunFrame();                      // a number is one frame, not a delay
        Assert.Equal("s0;Start;s1;s2;", p.log);
        PlayerLoop.RunFrames(2);                    // 0.1 s = 3 frames of 1/30 s
        Assert.Equal("s0;Start;s1;s2;", p.log);
        PlayerLoop.RunFrame();
        Assert.Equal("s0;Start;s1;s2;s3;", p.log);
        PlayerLoop.RunFrame();
        Assert.Equal("s0;Start;s1;s2;s3;inner;s4;", p.log);

        p.log = "";
        p.StartCoroutine("Named", 7);
        PlayerLoop.RunFrame();
        p.StopCoroutine("Named");
        PlayerLoop.RunFrames(2);
        Assert.Equal("n7;n7;", p.log);

        p.log = "";
        p.StartCoroutine("Named", 8);
        p.gameObject.SetActive(false);              // deactivation stops coroutines
        p.gameObject.SetActive(true);
        PlayerLoop.RunFrames(2);
        Assert.Equal("n8;OnDisable;OnEnable;", p.log);
    }

    [Fact]
    public void AViewBuildsInactiveChildrenComponentsAndFieldReferences()
    {
        GameObject v = ViewLoader.Build(
            "Panel_Test : EngineProbe\n" +
            "  Obj_Tabs\n" +
            "    !Loading : BoxCollider\n" +
            "  - EngineProbe.target = @Obj_Tabs/Loading\n" +
            "  - EngineProbe.log = ready\n", "Panel_Test");
        EngineProbe p = v.GetComponent<EngineProbe>();
        Transform loading = v.transform.Find("Obj_Tabs/Loading");
        Assert.NotNull(loading);
        Assert.False(loading.gameObject.activeSelf);
        Assert.Same(loading.gameObject, p.target);
        Assert.NotNull(loading.GetComponent<BoxCollider>());
        Assert.Equal("readyAwake;OnEnable;", p.log);
        Assert.Null(GameObject.Find("Panel_Test/Obj_Tabs/Loading"));   // GameObject.Find sees active objects only
        Assert.NotNull(GameObject.Find("Panel_Test/Obj_Tabs"));
    }

    [Fact]
    public void LoadingASceneKeepsOnlyTheObjectsMarkedDontDestroyOnLoad()
    {
        Resources.root = Path.Combine(AppContext.BaseDirectory, "Engine");
        GameObject kept = new GameObject("kept");
        Object.DontDestroyOnLoad(kept);
        GameObject old = new GameObject("old");
        Application.LoadLevel("EngineTestScene");
        Assert.True(old == null);
        Assert.True(kept != null);
        GameObject scene = GameObject.Find("EngineTestScene");
        Assert.NotNull(scene);
        Assert.NotNull(GameObject.Find("EngineTestScene/Panel"));
        Assert.Equal("Awake;OnEnable;", scene.GetComponent<EngineProbe>().log);
        // every root of the scene exists before the first Awake
        Assert.True(GameObject.Find("Seeker").GetComponent<EngineSeeker>().found);
    }
}
