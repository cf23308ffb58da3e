/*
 * Shows a reward popup with a count label and an item icon, played in with two alpha/scale tween
 * pairs. V_Init caches the children and hides the panel. RefreshDlg sets the content and a
 * three-second lifetime, ShowDlg restarts the tweens and activates the panel, and Update hides it
 * once the lifetime runs out, refreshing the game scene's bomb prop as it does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BombRewardUI : UIBase 
{
	private static BombRewardUI _instance = null;
    private bool _isReadyShow = false;
    
	private UILabel _rewardLabel;
	private UISprite _itemSprite;
	
	private TweenScale _scale1;
	private TweenAlpha _alpha1;
	
	private TweenScale _scale2;
	private TweenAlpha _alpha2;
	
	private List<GameObject> _cloneEffect = new List<GameObject>();
    private float durationTime = 0f;
	
	/// <summary>
	/// Resolved lazily through UIMgr by panel name and cached. If the lookup yields null, the next
	/// access looks it up again.
	/// </summary>
	public static BombRewardUI Instance
	{
		get
		{
			if( _instance == null )
			{
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("BombRewardUI") as BombRewardUI;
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
		UIEventListener.Get (g).onClick = CloseDlg;
		
		g = transform.Find("Effect_Obj").gameObject;
		_scale1 = g.transform.Find("Sprite_Effect3_1").GetComponent<TweenScale>();
		_alpha1 = g.transform.Find("Sprite_Effect3_1").GetComponent<TweenAlpha>();
		
		_scale2 = g.transform.Find("Sprite_Effect3_2").GetComponent<TweenScale>();
		_alpha2 = g.transform.Find("Sprite_Effect3_2").GetComponent<TweenAlpha>();
		// Delays the second effect's tweens by 0.2 s so the two pulses start staggered.
		const float DELAY_TIME = 0.2f;
		_scale2.delay = DELAY_TIME;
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
		
		this.gameObject.SetActive(true);

        MonoSingleton<gameScene>.Instance.refreshBomeProp();
	}

    /// <summary>
    /// Waits half a second, then sets the panel's scale back to exactly one.
    /// </summary>
    public IEnumerator ReturnOne()
    {
        yield return new WaitForSeconds(0.5f);
        this.transform.localScale = Vector3.one;
    }

	/// <summary>
	/// Sets durationTime, which Update counts down. If ShowDlg runs without this first, the timer
	/// is at or below zero, so the panel hides on its first frame.
	/// </summary>
	public void RefreshDlg(int itemId, int getReward)
    {
		this._isReadyShow = true;
		_rewardLabel.text = getReward.ToString();
		
        this.durationTime = 3f;
        // Item ids 0 and 1 both show icon05 upright and return early, so only other ids reach the
        // refreshBomeProp call below. Other ids take their icon name from the item CSV and are
        // tilted 12 degrees.
        if (itemId == 0)
        {
            _itemSprite.transform.eulerAngles = Vector3.zero;
            AtlasMaster.Instance.AssignSprite(_itemSprite, "icon05");
            return;
        }
        else if (itemId == 1)
        {
            _itemSprite.transform.eulerAngles = Vector3.zero;
            AtlasMaster.Instance.AssignSprite(_itemSprite, "icon05");
            return;
        }
        else
        {
            _itemSprite.transform.eulerAngles = new Vector3(0f, 0f, 12f);
            AtlasMaster.Instance.AssignSprite(_itemSprite,Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName (itemId));
        }
        MonoSingleton<gameScene>.Instance.refreshBomeProp();

    }
	
	private void CloseDlg(GameObject obj)
    {
    }

    /// <summary>
    /// Runs only while the panel is active. When the timer reaches zero the panel refreshes the
    /// bomb prop and deactivates itself, which stops these updates.
    /// </summary>
    void Update()
    {
        durationTime -= Time.deltaTime;
        if (durationTime <= 0f)
        {
            MonoSingleton<gameScene>.Instance.refreshBomeProp();
            this.gameObject.SetActive(false);
        }
    }
}
