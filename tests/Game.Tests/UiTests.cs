using System.Collections.Generic;
using UnityEngine;
using Xunit;

// A panel opened through its own Instance (UIMgr loads its view under the UI root's camera), shown
// with its label, and closed by a tap on its button.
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

    // The level-up tip in the room names the award of every level a player reaches, past the first few.
    [Fact]
    public void LevelUpTipShowsTheAwardOfTheLevelReached()
    {
        PlayerLoop.Reset();
        UIRootWithCamera();
        levelUpTipDialogUI.Instance.Show(41);
        Assert.Contains("levelUpTipDialogUI/Label_Level = label \"42\"", PlayerLoop.Show());
        Assert.Contains("levelUpTipDialogUI/Label_Award = label \"41000\"", PlayerLoop.Show());
        PlayerLoop.RunSeconds(3.1f);
        Assert.False(levelUpTipDialogUI.Instance.gameObject.activeSelf);
    }
}
