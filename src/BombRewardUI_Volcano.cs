/*
 * Reward popup that shows a count label with the same child lookups and staggered effect tweens as
 * the bomb reward panel. Here the panel pops in with an iTween scale and closes itself after three
 * seconds or on a click on Sprite_Collision. RefreshDlg only sets the count text and the ready
 * flag, and CloseDlg clears that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BombRewardUI_Volcano : UIBase
{
    private static BombRewardUI_Volcano _instance = null;
    private bool _isReadyShow = false;

    private UILabel _rewardLabel;
    private UISprite _itemSprite;
    
    private TweenScale _scale1;
    private TweenAlpha _alpha1;

    private TweenScale _scale2;
    private TweenAlpha _alpha2;

    private List<GameObject> _cloneEffect = new List<GameObject>();

    public static BombRewardUI_Volcano Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("BombRewardUI_Volcano") as BombRewardUI_Volcano;
            }
            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        _rewardLabel = transform.Find("Label_RewardCount").GetComponent<UILabel>();
        _itemSprite = transform.Find("Sprite_item").GetComponent<UISprite>();

        GameObject g = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(g).onClick = CloseDlg;

        g = transform.Find("Effect_Obj").gameObject;
        _scale1 = g.transform.Find("Sprite_Effect3_1").GetComponent<TweenScale>();
        _alpha1 = g.transform.Find("Sprite_Effect3_1").GetComponent<TweenAlpha>();

        _scale2 = g.transform.Find("Sprite_Effect3_2").GetComponent<TweenScale>();
        _alpha2 = g.transform.Find("Sprite_Effect3_2").GetComponent<TweenAlpha>();
        const float DELAY_TIME = 0.2f;
        _scale2.delay = DELAY_TIME;
        // The second effect's tweens start 0.2 s after the first pair.
        _alpha2.delay = DELAY_TIME;

        base.gameObject.SetActive(false);
    }

    public bool IsReadyShow
    {
        get { return this._isReadyShow; }
    }

    public void ShowDlg()
    {
        _alpha1.ResetToBeginning();
        _alpha1.enabled = true;

        _scale1.ResetToBeginning();
        _scale1.enabled = true;

        _alpha2.ResetToBeginning();
        _alpha2.enabled = true;

        _scale2.ResetToBeginning();
        _scale2.enabled = true;

        base.gameObject.SetActive(true);

        // Scales up from a tenth of full size over 0.5 s with an overshooting ease. ReturnOne then
        // sets the scale to exactly one after the same half second.
        iTween.ScaleFrom(this.gameObject, iTween.Hash("scale",  Vector3.one/10, "time", .5f , "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine(ReturnOne());
        // Started by name so that CloseDlg can stop it with StopCoroutine using the same string.
        StartCoroutine("AutoCloseDlg");
    }

    public IEnumerator ReturnOne()
    {
        yield return new WaitForSeconds(0.5f);
        this.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// itemId is not used here, so the icon keeps whatever sprite it already has.
    /// </summary>
    public void RefreshDlg(int itemId, int getReward)
    {
        this._isReadyShow = true;
        _rewardLabel.text = getReward.ToString();   
    }

    IEnumerator AutoCloseDlg()
    {
        yield return new WaitForSeconds(3f);
        CloseDlg(null);
    }

    /// <summary>
    /// Reached both from the click and from the timer; obj is null when the timer closes the panel.
    /// </summary>
    private void CloseDlg(GameObject obj)
    {
        _isReadyShow = false;
        this.gameObject.SetActive(false);
        StopCoroutine("AutoCloseDlg");
    }

}
