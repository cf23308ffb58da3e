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
// with its label, and closed by a tap on its button. UIMgr and the panels reach the build with
// gameInfo (data and room); until then the types are looked up by name and the test has nothing to do.
public class UiPanelTests
{
    static readonly System.Reflection.Assembly Game = typeof(UIBase).Assembly;

    static object Static(string type, string member)
    {
        return Game.GetType(type).GetProperty(member, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy).GetValue(null);
    }

    static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).Invoke(target, args);
    }

    [Fact]
    public void TipDialogOpensFromItsInstanceAndOkHidesIt()
    {
        if (Game.GetType("UIMgr") == null || Game.GetType("TipDialogUI") == null) return;
        PlayerLoop.Reset();
        GameObject root = ViewLoader.Build("UI Root : UIRoot\n  Camera : Camera UICamera\n", "UI Root");
        Call(Static("SceneMgr", "Instance"), "SetUIRoot", root.GetComponent<UIRoot>());

        Component tip = (Component)Static("TipDialogUI", "Instance");
        Assert.Equal("UI Root/Camera/TipDialogUI", PlayerLoop.PathOf(tip.gameObject));
        Assert.False(tip.gameObject.activeSelf);
        Call(tip, "ShowTip", "Mail box is full", false);
        PlayerLoop.RunFrames(1);
        Assert.Contains("UI Root/Camera/TipDialogUI/Label = label \"Mail box is full\"", PlayerLoop.Show());
        Assert.DoesNotContain("TipDialogUI/cancel", PlayerLoop.Show());

        System.IO.StringWriter output = new System.IO.StringWriter();
        PlayerLoop.Execute("click UI Root/Camera/TipDialogUI/ok", output);
        Assert.Equal("", output.ToString());
        Assert.False(tip.gameObject.activeSelf);

        // The next lookup finds the same panel under the camera instead of loading the view again.
        object again = Call(Static("UIMgr", "Instance"), "GetPanelComponent", "TipDialogUI");
        Assert.Same(tip, again);
        Assert.Equal(1, root.transform.Find("Camera").childCount);
    }

    [Fact]
    public void LoadingWaitsPerRequestTypeUntilItsReplyOrTimeout()
    {
        if (Game.GetType("UIMgr") == null || Game.GetType("LoadingUI") == null) return;
        PlayerLoop.Reset();
        GameObject root = ViewLoader.Build("UI Root : UIRoot\n  Camera : Camera UICamera\n", "UI Root");
        Call(Static("SceneMgr", "Instance"), "SetUIRoot", root.GetComponent<UIRoot>());
        Component loading = (Component)Static("LoadingUI", "Instance");
        System.Func<bool> isLoading = () => (bool)loading.GetType().GetProperty("IsLoading").GetValue(loading);

        Call(loading, "ShowLoading", 2f, LoadingTypeE.em_Type_Mail);
        Call(loading, "ShowLoading", 0f, LoadingTypeE.em_Type_Chat);
        Assert.True(loading.gameObject.activeSelf);
        PlayerLoop.RunSeconds(2.1f);
        // The chat reply closes its own wait; the mail wait has timed out meanwhile.
        Call(loading, "CloseLoading", LoadingTypeE.em_Type_Chat);
        Assert.False(isLoading());
        Assert.False(loading.gameObject.activeSelf);

        // A wait without a timeout stays until its own reply, whatever else replies.
        Call(loading, "ShowLoading", 0f, LoadingTypeE.em_Type_Chat);
        PlayerLoop.RunSeconds(5f);
        Call(loading, "CloseLoading", LoadingTypeE.em_Type_Mail);
        Assert.True(isLoading());
        Assert.True(loading.gameObject.activeSelf);
        Call(loading, "CloseLoading", LoadingTypeE.em_Type_Chat);
        Assert.False(isLoading());

        Call(loading, "ShowLoading", 0f, LoadingTypeE.em_Type_Shop);
        Call(loading, "ShowLoading", 0f, LoadingTypeE.em_Type_Rank);
        Call(loading, "CloseLoading", LoadingTypeE.em_Type_Force);
        Assert.False(isLoading());
        Assert.False(loading.gameObject.activeSelf);
    }
}
