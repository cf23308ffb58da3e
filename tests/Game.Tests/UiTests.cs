using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The NGUI rules the panels rest on, and a panel's open/close path through UIMgr and its view.
public class UiTests
{
    static GameObject Make(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent;
        return go;
    }

    [Fact]
    public void ToggleGroupTapSwitchesTheOthersOffAndFiresOnChange()
    {
        PlayerLoop.Reset();
        UICamera.Hook();
        GameObject tabs = Make("Tabs");
        List<string> heard = new List<string>();
        UIToggle[] t = new UIToggle[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject go = Make("Tab" + i, tabs.transform);
            go.AddComponent<BoxCollider>();
            t[i] = go.AddComponent<UIToggle>();
            t[i].group = 7;
            UIToggle me = t[i];
            EventDelegate.Add(me.onChange, () => heard.Add(UIToggle.current.name + "=" + UIToggle.current.value));
        }
        t[0].value = true;
        heard.Clear();

        PlayerLoop.Tap(t[2].gameObject);
        Assert.True(t[2].value);
        Assert.False(t[0].value);
        Assert.Equal(new[] { "Tab0=False", "Tab2=True" }, heard.ToArray());

        // In a group without optionCanBeNone the active toggle stays on when tapped again.
        heard.Clear();
        PlayerLoop.Tap(t[2].gameObject);
        Assert.True(t[2].value);
        Assert.Empty(heard);
        Assert.Null(UIToggle.current);
    }

    [Fact]
    public void TypedTextPassesIntegerNumValidationAndTheCharacterLimit()
    {
        PlayerLoop.Reset();
        UICamera.Hook();
        GameObject go = Make("Input_Phone");
        UIInput input = go.AddComponent<UIInput>();
        input.validation = UIInput.Validation.IntegerNum;
        input.characterLimit = 4;
        int changes = 0;
        EventDelegate.Add(input.onChange, () => changes++);

        PlayerLoop.TypeText(go, "-1a2.3 45");
        Assert.Equal("1234", input.value);
        Assert.Equal(1, changes);

        input.validation = UIInput.Validation.Username;
        input.characterLimit = 0;
        input.value = "";
        PlayerLoop.TypeText(go, "Bob_7!");
        Assert.Equal("bob_7", input.value);
    }

    [Fact]
    public void TweenWaitsItsDelayThenRunsOnFinishedWithCurrentSet()
    {
        PlayerLoop.Reset();
        GameObject go = Make("Coin");
        TweenPosition tw = go.AddComponent<TweenPosition>();
        tw.enabled = false;
        tw.from = Vector3.zero;
        tw.to = new Vector3(10f, 0f, 0f);
        tw.duration = 0.5f;
        // RemoveDelayTime (first commit) gives the first play a 0.5 s delay and then takes its
        // callback out again by a new, equal delegate.
        go.AddComponent<RemoveDelayTime>();
        PlayerLoop.RunFrames(1);
        Assert.Equal(0.5f, tw.delay);

        List<string> finished = new List<string>();
        tw.AddOnFinished(() => finished.Add(UITweener.current.gameObject.name + "@" + UITweener.current.transform.localPosition.x));
        tw.PlayForward();
        PlayerLoop.RunSeconds(0.9f);
        Assert.Empty(finished);
        PlayerLoop.RunSeconds(0.2f);
        Assert.Equal(new[] { "Coin@10" }, finished.ToArray());
        Assert.Null(UITweener.current);
        Assert.False(tw.enabled);
        Assert.Equal(0f, tw.delay);
        Assert.Single(tw.onFinished);

        // Played back, without the delay now, it ends where it started.
        tw.PlayReverse();
        PlayerLoop.RunSeconds(0.6f);
        Assert.Equal(0f, go.transform.localPosition.x);
        Assert.Equal(2, finished.Count);
    }
}

// A panel opened through its own Instance (UIMgr loads its view under the UI root's camera), shown
// with its label, and closed by a tap on its button; LoadingUI's modal wait per request type.
public class UiPanelTests
{
    static GameObject UIRootWithCamera()
    {
        GameObject root = ViewLoader.Build("UI Root : UIRoot\n  Camera : Camera UICamera\n", "UI Root");
        SceneMgr.Instance.SetUIRoot(root.GetComponent<UIRoot>());
        return root;
    }

    [Fact]
    public void TipDialogOpensFromItsInstanceAndOkHidesIt()
    {
        PlayerLoop.Reset();
        GameObject root = UIRootWithCamera();
        // OK plays the button sound on the kept sound manager (loadScene makes it with the game)
        GameObject sound = new GameObject("soundManager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<soundManager>();

        TipDialogUI tip = TipDialogUI.Instance;
        Assert.Equal("UI Root/Camera/TipDialogUI", PlayerLoop.PathOf(tip.gameObject));
        Assert.False(tip.gameObject.activeSelf);
        tip.ShowTip("Mail box is full", false);
        PlayerLoop.RunFrames(1);
        Assert.Contains("UI Root/Camera/TipDialogUI/Label = label \"Mail box is full\"", PlayerLoop.Show());
        Assert.DoesNotContain("TipDialogUI/cancel", PlayerLoop.Show());

        System.IO.StringWriter output = new System.IO.StringWriter();
        PlayerLoop.Execute("click UI Root/Camera/TipDialogUI/ok", output);
        Assert.Equal("", output.ToString());
        Assert.False(tip.gameObject.activeSelf);

        // The next lookup finds the same panel under the camera instead of loading the view again.
        Assert.Same(tip, Singleton<UIMgr>.Instance.GetPanelComponent("TipDialogUI"));
        Assert.Equal(1, root.transform.Find("Camera").childCount);
    }

    [Fact]
    public void LoadingWaitsPerRequestTypeUntilItsReplyOrTimeout()
    {
        PlayerLoop.Reset();
        UIRootWithCamera();
        LoadingUI loading = LoadingUI.Instance;

        loading.ShowLoading(2f, LoadingTypeE.em_Type_Mail);
        loading.ShowLoading(0f, LoadingTypeE.em_Type_Chat);
        Assert.True(loading.gameObject.activeSelf);
        PlayerLoop.RunSeconds(2.1f);
        // The chat reply closes its own wait; the mail wait has timed out meanwhile.
        loading.CloseLoading(LoadingTypeE.em_Type_Chat);
        Assert.False(loading.IsLoading);
        Assert.False(loading.gameObject.activeSelf);

        // A wait without a timeout stays until its own reply, whatever else replies.
        loading.ShowLoading(0f, LoadingTypeE.em_Type_Chat);
        PlayerLoop.RunSeconds(5f);
        loading.CloseLoading(LoadingTypeE.em_Type_Mail);
        Assert.True(loading.IsLoading);
        Assert.True(loading.gameObject.activeSelf);
        loading.CloseLoading(LoadingTypeE.em_Type_Chat);
        Assert.False(loading.IsLoading);

        loading.ShowLoading(0f, LoadingTypeE.em_Type_Shop);
        loading.ShowLoading(0f, LoadingTypeE.em_Type_Rank);
        loading.CloseLoading(LoadingTypeE.em_Type_Force);
        Assert.False(loading.IsLoading);
        Assert.False(loading.gameObject.activeSelf);
    }

    // The level-up tip in the room names the award of every level a player reaches, past the first few.
    [Fact]
    public void LevelUpTipShowsTheAwardOfTheLevelReached()
    {
        PlayerLoop.Reset();
        UIRootWithCamera();
        levelUpTipDialogUI.Instance.Show(41);
        Assert.Contains("levelUpTipDialogUI/Label_Level = label \"42\"", PlayerLoop.Show());
        Assert.Contains("levelUpTipDialogUI/Label_Award = label \"" + Util.GetReAwardNumberFromLevel(41) + "\"", PlayerLoop.Show());
        PlayerLoop.RunSeconds(3.1f);
        Assert.False(levelUpTipDialogUI.Instance.gameObject.activeSelf);
    }
}
