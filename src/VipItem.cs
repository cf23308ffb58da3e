/*
 * Fills one VIP row with fixed content: the VIP sprite, coin icon and hook sprite from the atlas,
 * and three labels from the string table. It also hides two overlays under the VIP sprite, the get
 * marker and the fourth label. Awake and Init run the same lookups and assignments, so Init
 * returns a row to this default look.
 */
using UnityEngine;
using MileZa.Net;
using MileZa;

public class VipItem : MonoBehaviour {

    /// <summary>
    /// These public fields are overwritten by the lookups in Awake and Init, so values assigned to
    /// them beforehand do not survive.
    /// </summary>
    public UISprite vip;
    public UILabel text1;
    public UILabel text2;
    public UILabel text3;
    public UILabel text4;
    public UISprite icon;
    public UISprite hook;
    public GameObject myGet;

     void Awake()
    {
        vip = Util.Get<UISprite>(transform, "Sprite_vip");
        // Children 0 and 1 of the VIP sprite must exist; both are hidden here.
        vip.transform.GetChild(0).gameObject.SetActive(false);
        vip.transform.GetChild(1).gameObject.SetActive(false);
        text1 = Util.Get<UILabel>(transform, "Sprite_text_bg_1/Label");
        text2 = Util.Get<UILabel>(transform, "Sprite_text_bg_2/Label");
        text3 = Util.Get<UILabel>(transform, "Sprite_text_bg_3/Label");
        text4 = Util.Get<UILabel>(transform, "Sprite_text_bg_4/Label");
        icon = Util.Get<UISprite>(transform, "Sprite_coin_bg/Sprite");
        hook = Util.Get<UISprite>(transform, "Sprite_hook");
        Singleton<AtlasMaster>.Instance.AssignSprite(hook, "shop-tips-weikaitong");
        myGet = Util.Child(transform, "Sprite_get");
        myGet.SetActive(false);
        Singleton<AtlasMaster>.Instance.AssignSprite(vip, "shop-icon-vip1");
        Singleton<AtlasMaster>.Instance.AssignSprite(icon, "icon00");
        // Labels 1 and 2 each use one table string as a format template and fill its placeholder
        // with a second table string, e.g. entry 5500 formatted with entry 5504.
        text1.text = string.Format(Util.LoadStringCsvFromDict(5500),Util.LoadStringCsvFromDict(5504));
        text2.text = string.Format(Util.LoadStringCsvFromDict(5501),Util.LoadStringCsvFromDict(5505));
        text3.text = Util.LoadStringCsvFromDict(5503);
        text4.gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start () {
	
	}


    public void Init(int id)
    {
        vip = Util.Get<UISprite>(transform, "Sprite_vip");
        vip.transform.GetChild(0).gameObject.SetActive(false);
        vip.transform.GetChild(1).gameObject.SetActive(false);
        text1 = Util.Get<UILabel>(transform, "Sprite_text_bg_1/Label");
        text2 = Util.Get<UILabel>(transform, "Sprite_text_bg_2/Label");
        text3 = Util.Get<UILabel>(transform, "Sprite_text_bg_3/Label");
        text4 = Util.Get<UILabel>(transform, "Sprite_text_bg_4/Label");
        icon = Util.Get<UISprite>(transform, "Sprite_coin_bg/Sprite");
        hook = Util.Get<UISprite>(transform, "Sprite_hook");
		Singleton<AtlasMaster>.Instance.AssignSprite (hook, "shop-tips-weikaitong");
        myGet = Util.Child(transform, "Sprite_get");
        myGet.SetActive(false);
		Singleton<AtlasMaster>.Instance.AssignSprite(vip, "shop-icon-vip1");
		Singleton<AtlasMaster>.Instance.AssignSprite(icon, "icon00");
        text1.text = string.Format(Util.LoadStringCsvFromDict(5500), Util.LoadStringCsvFromDict(5504));
        text2.text = string.Format(Util.LoadStringCsvFromDict(5501), Util.LoadStringCsvFromDict(5505));
        text3.text = Util.LoadStringCsvFromDict(5503);
        text4.gameObject.SetActive(false);
       
    }

	// Update is called once per frame
	void Update () {
	
	}
}
