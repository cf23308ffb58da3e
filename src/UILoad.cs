/*
 * Drives a loading screen: Awake anchors this object's UITexture and finds the tip label and
 * progress slider among its children by name, and UpdateProgress then writes to both.
 */
using System;
using UnityEngine;

public class UILoad : MonoBehaviour
{
    public UILabel lbTip;
    public UISlider sldProgress;

    public UILoad()
     {
     }

    void Awake()
    {
        UITexture hawk = base.GetComponent<UITexture>();
        hawk.SetAnchor(hawk.root.transform);
        lbTip = transform.Find("Label_Tip").GetComponent<UILabel>();
        sldProgress = transform.Find("Progress").GetComponent<UISlider>();
    }
    /// <summary>
    /// update the slider progress bar
    /// </summary>
	public void UpdateProgress(float fVal,string msg="")
    {
        // An omitted msg sets the tip text to empty.
        lbTip.text = msg;
        sldProgress.value = fVal;
    }
}
