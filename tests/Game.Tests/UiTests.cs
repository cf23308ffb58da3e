using UnityEngine;
using Xunit;

// A panel opened through its own Instance (UIMgr loads its view under the UI root's camera), shown
// with its labels, and hidden when its time is up.
public class UiPanelTests
{
    static GameObject UIRootWithCamera()
    {
        GameObject root = ViewLoader.Build("UI Root : UIRoot\n  Camera : Camera UICamera\n", "UI Root");
        SceneMgr.Instance.SetUIRoot(root.GetComponent<UIRoot>());
        return root;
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
