using System.Collections;
using UnityEngine;

/// <summary>
/// The tutorial overlay of the guide scene: a mask over the screen, with what the player should
/// touch lifted onto a highlight layer that the highlight camera draws above it; the tips (change
/// fish, kill fish, level up), the guide angel's text and, at the end, the exit button, which ends
/// the tutorial (GuideScene.clickBack).
/// </summary>
public class GuidePanelUI : MonoSingleton<GuidePanelUI>
{
    public GameObject ChangFishTips;
    public GameObject KillFishTips;
    public GameObject LevelUpTip;
    public Camera HighLightUICamera;
    public GameObject Mask;
    public GameObject Angel;
    public UILabel AngelLabel;
    public GameObject ExitButton;

    /// <summary>
    /// The "aim at another fish" hint and the second angel tip are each shown once.
    /// </summary>
    public bool isShowOtherfish = true;
    public bool isShowTips2 = true;

    private GameObject m_highLight;

    void Start()
    {
        if (ExitButton != null)
        {
            ExitButton.SetActive(false);
            UIEventListener.Get(ExitButton).onClick = onExitClick;
        }
        StartCoroutine(ShowFirstTip());
    }

    // the first tip points at the player's battery; a tap on its mask goes on. It waits a frame,
    // for GuideScene.Start to set the scene's UI root.
    IEnumerator ShowFirstTip()
    {
        yield return null;
        UIGuide.Instance.Show();
        UIEventListener.Get(UIGuide.Instance.callbackObj_1).onClick = UIGuide.Instance.ShowNext;
    }

    /// <summary>
    /// Waits until the named UI object is there, then highlights it.
    /// </summary>
    public IEnumerator FindUI(string targetUI, emGuideLayer layer)
    {
        GameObject go = GameObject.Find(targetUI);
        while (go == null)
        {
            yield return null;
            go = GameObject.Find(targetUI);
        }
        yield return StartCoroutine(ShowHight(go, layer));
    }

    /// <summary>
    /// Lifts the object (with its children) onto the layer's highlight; the object highlighted
    /// before goes back to the normal UI layer. The mask stands over the room while a UI object is
    /// highlighted and takes the taps off it; a fish marked for the shot (maskFish) is shot from the
    /// sea, so the mask goes down for it.
    /// </summary>
    public IEnumerator ShowHight(GameObject go, emGuideLayer layer)
    {
        if (m_highLight != null)
        {
            SetLayer(m_highLight.transform, LayerMask.NameToLayer(emGuideLayer.ngui.ToString()));
            UIEventListener.Get(m_highLight).onClick -= onHighLightClick;
        }
        m_highLight = go;
        UIEventListener.Get(go).onClick += onHighLightClick;
        SetLayer(go.transform, LayerMask.NameToLayer(layer.ToString()));
        if (Mask != null)
        {
            Mask.SetActive(layer == emGuideLayer.guide);
        }
        HighLightUICamera.gameObject.SetActive(true);
        yield return null;
    }

    // a tap on what is highlighted goes on to the next step of the guide table
    private void onHighLightClick(GameObject go)
    {
        Singleton<GuideDataMgr>.Instance.NextStep();
    }

    public void ShowHightWeaponLevelupUI()
    {
        StartCoroutine(ShowHight(LevelUpDialog.Instance.GetLevelUpButton(), emGuideLayer.guide));
    }

    /// <summary>
    /// Once the player shoots at the marked fish the mask goes down, so the room can be seen.
    /// </summary>
    public void SetMaskOnShot()
    {
        if (Mask != null)
        {
            Mask.SetActive(false);
        }
    }

    public void ShowAngel(int strId)
    {
        isShowTips2 = false;
        AngelLabel.text = Util.LoadStringCsvFromDict(strId);
        Angel.SetActive(true);
    }

    public void DelayShowExit()
    {
        Invoke("ShowExit", 2f);
    }

    private void ShowExit()
    {
        ExitButton.SetActive(true);
    }

    private void onExitClick(GameObject go)
    {
        ExitButton.SetActive(false);
        MonoSingleton<GuideScene>.Instance.clickBack();
    }

    private static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        foreach (Transform child in t)
        {
            SetLayer(child, layer);
        }
    }
}
