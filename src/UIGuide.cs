/*
 * Drives a tutorial tip panel. Initialization finds two tip groups, hides the second and puts a
 * default welcome text in the first group's label. Init replaces that text, and Show makes the
 * panel visible and sets the static isShow flag.
 */
using UnityEngine;

public class UIGuide : UIBase
{

	private static UIGuide instance;

	public UILabel content_text;
	public GameObject callbackObj_1;
	public static bool isShow = false;

	public GameObject m_groupTip1;
    public GameObject m_groupTip2;

    public static UIGuide Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Singleton<UIMgr>.Instance.GetPanelComponent("UIGuide") as UIGuide;
            }
            return instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        m_groupTip1 	= Util.Child(transform, "m_groupTip1");
        m_groupTip2 	= Util.Child(transform, "m_groupTip2");
        m_groupTip2.SetActive(false);

        content_text	= Util.Get<UILabel>(transform, "m_groupTip1/Label_Content");
        content_text.text = "欢迎来到海洋世界，箭头指的就是你的[00ff00]炮台[-]位置";
        callbackObj_1	= Util.Child (transform, "Sprite_mask");
    }

    /// <summary>
    /// Hides only the first tip group. The GameObject parameter matches the click-handler signature
    /// used with UIEventListener.
    /// </summary>
    public void ShowNext(GameObject go)
    {
        m_groupTip1.SetActive(false);
    }

    void Start ()
    {
			
    }

    void Update ()
    {

    }

    public void Init(string contentText)
    {
        content_text.text = contentText;
    }

    public void Show()
    {
        SetVisible(true);
        isShow = true;
    }
}
