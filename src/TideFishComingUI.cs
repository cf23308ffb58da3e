/*
 * Plays a three-second arrival banner. V_Init registers fish and label sprite names per fish type,
 * clones the light sprite fifteen times with random heights and delays, and caches the animator
 * and sprites. ShowDlg activates the panel and lights, assigns the sprites for the given type and
 * enables the animator. It then starts a coroutine that hides everything after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class ComingInfo
{
    public string fishImg;
    public string labelImg;
    public Vector3 formPos;
    public Vector3 toPos;
}
public class TideFishComingUI:UIBase
{
    private TweenPosition[]     _lightGOs;
    private Transform           _lightGO;
    private Animator            _comingAnim;
    private UISprite            _fishImg;
    private UISprite            _labelImg;
    /// <summary>
    /// Keyed by fish type. -1 is the entry ShowDlg uses when no type is given.
    /// </summary>
    private Dictionary<int, ComingInfo> _comingInfo=new Dictionary<int,ComingInfo>();

    static TideFishComingUI _instance = null;
    private int lightMax=15;
    public static TideFishComingUI Instance 
    {
        get
        {
            if(_instance == null)
                _instance = UIMgr.Instance.GetPanelComponent("TideFishComingUI") as TideFishComingUI;

            return _instance;
        }
    }
    protected override void V_Init()
    {
        base.V_Init();
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.TideFishComing;

        // Dictionary.Add throws on a repeated key, so each id can be registered only once.
        addComingInfo(-1,  "boss-img-yuqun", "boss-font-yuchaolaixi");
        addComingInfo(23, "boss-img-pangxie", "boss-font-jixiexiewang");
        addComingInfo(24, "boss-img-eyu", "boss-font-wannianjue");
        addComingInfo(25, "boss-img-ankang", "boss-font-shenhaiankang");
        addComingInfo(26, "boss-img-zhangyu", "boss-font-shiqianhaiguai");
        addComingInfo(30, "boss-img-lg", "boss-font-chiyanshengui");
        addComingInfo(35, "img_nz", "boss-font-motongjianshi");

        _lightGO =transform.Find("Sprite_Light");
        // The original light is hidden. Clones made from it start inactive until ShowDlg turns
        // them on.
        _lightGO.gameObject.SetActive(false);

        Transform _tempGO;
        float _posY = 0;
        _lightGOs = new TweenPosition[lightMax];
        for (int i = 0; i < lightMax; ++i)
        {
            _tempGO = Object.Instantiate(_lightGO);
            _tempGO.parent = _lightGO.transform.parent;
            // Integer Random.Range excludes its maximum, so each light's height falls between -100
            // and 199.
            _posY = Random.Range(-100, 200); 
            _tempGO.localPosition = Vector3.zero;
            _tempGO.localScale = Vector3.one;
            _lightGOs[i] = _tempGO.GetComponent<TweenPosition>();
            // Each clone sweeps from the original's x to its mirror, e.g. from x = -600 to 600, at
            // its own height, starting 0 to 0.5 s late.
            _lightGOs[i].from = new Vector3(_lightGO.localPosition.x, _posY, 0f);
            _lightGOs[i].to = new Vector3(-_lightGO.localPosition.x, _posY, 0f);
            _lightGOs[i].delay = Random.Range(0, 0.5f);
            _lightGOs[i].enabled=false;
        }
        _comingAnim = transform.Find("Sprite_Animation").GetComponent<Animator>();
        _comingAnim.enabled = false;
        _fishImg = transform.Find("Sprite_Animation/Sprite_Fish").GetComponent<UISprite>();
        _labelImg=transform.Find("Sprite_Animation/Sprite_Label").GetComponent<UISprite>();


    }
    private void addComingInfo(int id,string fishImgName,string labelImgName)
    {
        ComingInfo _info=new ComingInfo();
        _info.fishImg = fishImgName;
        _info.labelImg = labelImgName;

        _comingInfo.Add(id,_info);
    }

    public void ShowDlg(int fishType = -1)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < lightMax; ++i)
        {
            _lightGOs[i].gameObject.SetActive(true);
            _lightGOs[i].enabled = true;
        }
        // A type not registered in V_Init throws KeyNotFoundException here, after the panel and
        // lights are already active.
        AtlasMaster.Instance.AssignSprite(_fishImg, _comingInfo[fishType].fishImg);
        AtlasMaster.Instance.AssignSprite(_labelImg, _comingInfo[fishType].labelImg);

        _fishImg.MakePixelPerfect();
        _labelImg.MakePixelPerfect();
        _comingAnim.enabled = true;
        // Started after SetActive(true), since Unity cannot start a coroutine on an inactive
        // object.
        StartCoroutine(waitHideDlg());
    }
    /// <summary>
    /// 延时消失
    /// </summary>
    /// <returns></returns>
    IEnumerator waitHideDlg()
    {
        yield return new WaitForSeconds(3);
        hideDlg();
    }

    /// <summary>
    /// Tweens and animator are disabled, so the next ShowDlg has to re-enable them.
    /// </summary>
    private void hideDlg()
    {
        for (int i = 0; i < _lightGOs.Length; ++i)
        {
            _lightGOs[i].gameObject.SetActive(false);
            _lightGOs[i].enabled = false;
        }
        _comingAnim.enabled = false;
        gameObject.SetActive(false);
    }
}
