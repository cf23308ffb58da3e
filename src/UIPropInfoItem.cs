/*
 * Row widget for a property entry; its setters write the info text, the level bar fill and whether
 * the max tag is shown.
 */
using UnityEngine;

public class UIPropInfoItem : MonoBehaviour {

    public UILabel infoLabel;
    public UIProgressBar levelBar;
    public GameObject maxTag;


	// Use this for initialization
	void Start () {
	
	}

    public void setInfo(string info)
    {
        infoLabel.text = info;
    }
    public void setLevel(float value)
    {
        this.levelBar.value = value;
    }
    public void setMax(bool b)
    {
        this.maxTag.SetActive(b);
    }
}
