/*
 * Drives a step-by-step tutorial and its highlighting. GuideInit reads a comma-separated table
 * from Resources into GuideStep1 entries and shows the first one. Each NextStep call passes the
 * entry at nowIndex to SetUIHighLight, which starts a GuidePanelUI coroutine, and then advances
 * the index. The other helpers act on shared scene singletons: they move fish onto a mask layer,
 * pause or resume every fish, and place tip icons over a fish or UI object. On entering a match,
 * CheckGameSceneGuide decides whether to show the first-login award and the upgrade hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuideDataMgr : Singleton<GuideDataMgr> {


	/// <summary>
	/// Parsed steps of the current table, in file order. It is cleared on every GuideInit, so only
	/// one table is live at a time.
	/// </summary>
	private List<GuideStep1> allStep1 = new List<GuideStep1>(); 
	private string fileDir = "Res/Tables/";

    public bool isOver;

	#region 变量
	private string nowCsvFile; //当前文件
	/// <summary>
	/// Index of the next step NextStep will show. GuideInit sets it to 0 and then immediately
	/// advances it to 1.
	/// </summary>
	public int nowIndex; //当前步骤
	/// <summary>
	/// Raw non-empty lines of the table; NextStep compares nowIndex against their count.
	/// </summary>
	public string[] steps;  //步骤 
	public fishObject highFish; //当前引导鱼
	#endregion

	#region 服务器-命令
	#endregion

	#region 客户端-命令
	//引导初始化
	public void GuideInit (string fileName) {
		nowCsvFile = fileName;
		nowIndex = 0;
		allStep1.Clear ();
		// The path is fileDir plus the given name, without an extension. Resources.Load returns
		// null when nothing exists at that path, and ToString on the result then throws.
		TextAsset binAsset = Resources.Load<TextAsset>(fileDir + nowCsvFile); 
		string mContent = binAsset.ToString();
		// Lines are split only on CRLF, so a file saved with bare LF arrives as a single line.
		// Empty lines are dropped.
		steps = mContent.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries); 
	 
		if (steps.Length <= 0) {
			return;
		}

		for (int i = 0; i < steps.Length; i++) {
			// Each line is split on commas. Fields 0 and 3 must parse as integers or int.Parse
			// throws, and field 1 fills both string arguments. A line with fewer than four fields
			// throws IndexOutOfRangeException.
			string[] step = steps[i].Split (new char[]{','});
			GuideStep1 Step1 = new GuideStep1 (int.Parse( step[0]),int.Parse( step[3]), step[1], step[1]);
			allStep1.Add (Step1); 
		}
		// Shows step 0 right away, so nowIndex is 1 once GuideInit returns.
		NextStep ();
	}
	//下一步
	public void NextStep () { 
		// Once past the last step the call does nothing, so extra calls have no effect.
		if (nowIndex < steps.Length) {
			SetUIHighLight (allStep1[nowIndex]);
			nowIndex++;
		}
	}
    #endregion


    #region 设置Rend
    //某一UIHighLight
    public void SetUIHighLight (GuideStep1 step) {
		// The coroutine is hosted by the GuidePanelUI instance, so it stops if that object is
		// disabled or destroyed.
		MonoSingleton<GuidePanelUI>.Instance.StartCoroutine (MonoSingleton<GuidePanelUI>.Instance.FindUI (step.targetUI, emGuideLayer.guide));
	}

	//某一UIHighLight
	public void SetUIHighLight (GameObject go) {
		// The routine belongs to GuidePanelUI but is hosted by GuideScene, so its lifetime follows
		// GuideScene.
		MonoSingleton<GuideScene>.Instance.StartCoroutine(MonoSingleton<GuidePanelUI>.Instance.ShowHight(go, emGuideLayer.guide));
	}

	//某一模型HighLight
	public void SetModelHighLight (Transform ts, bool isShow) {
		Global.Instance.StartCoroutine (GetFish (ts, isShow));
	}

    /// <summary>
    /// Waits one frame before changing layers. isShow picks the maskFish layer, otherwise Default.
    /// Only ts and its direct children are switched, because iterating a Transform yields only
    /// immediate children; deeper descendants keep their layer.
    /// </summary>
    public IEnumerator GetFish (Transform ts, bool isShow) {
		//屏蔽其他图层
		yield return null;
		ts.gameObject.layer = isShow ? LayerMask.NameToLayer (emGuideLayer.maskFish.ToString ()) : LayerMask.NameToLayer(emGuideLayer.Default.ToString());
		foreach (Transform go in ts.transform) {
			go.gameObject.layer = isShow ? LayerMask.NameToLayer (emGuideLayer.maskFish.ToString ()) : LayerMask.NameToLayer (emGuideLayer.Default.ToString ());
		}
	}
	//暂停或恢复鱼的移动
	public void StopOrResumeFishMove (bool canMove) {
        // Applies to every fish in fishManager.fishTable at the time of the call. Fish added
        // afterwards are not affected.
        foreach (KeyValuePair<int, fishObject> item in MonoSingleton<fishManager>.Instance.fishTable) {
            if (canMove) {
                item.Value.Hm.Resume();
            } else {
                item.Value.Hm.Pause ();
            }
        }

    }

	//设置鱼的HightLight
	public void setIconOnFish (int fishId) {
		// Projects the collider centre from the main camera into screen space, then back into the
		// UI camera's world space at depth 0. This places the tips over the fish on screen.
		Vector3 fishCollider = MonoSingleton<fishManager>.Instance.fishTable [fishId].GetComponent <Collider>().bounds.center;
		Vector3 pos = MonoSingleton<GuideBulletManager>.Instance.mainCamera.WorldToScreenPoint (fishCollider);
		Vector3 posUIWorld = MonoSingleton<GuideBulletManager>.Instance.uiCamera.ScreenToWorldPoint (new Vector3(pos.x, pos.y, 0));
		MonoSingleton<GuidePanelUI>.Instance.ChangFishTips.transform.position = posUIWorld;
		MonoSingleton<GuidePanelUI>.Instance.KillFishTips.transform.position = posUIWorld;
		// Both tips get the same position, but only ChangFishTips is left visible.
		MonoSingleton<GuidePanelUI>.Instance.KillFishTips.SetActive (false);
		MonoSingleton<GuidePanelUI>.Instance.ChangFishTips.SetActive (true);
	}

	/// <summary>
	/// Does nothing if either object is null. Otherwise it shows icon at the centre of UI's
	/// BoxCollider bounds, so UI must carry a BoxCollider.
	/// </summary>
	public void AttachIconOnUI (GameObject UI, GameObject icon, string right) {
		if (UI == null) {
			return;
		}
		if (icon == null) {
			return;
		}
		icon.SetActive (true);
		icon.transform.position = UI.GetComponent <BoxCollider>().bounds.center;
	}
	#endregion

	#region 逻辑事件
    
    /// <summary>
    /// 檢查共通的引導
    /// </summary>
    public void CheckCommonGuide()
    {
    }

    /// <summary>
    /// 檢查大漁廳场景
    /// </summary>
    public void CheckMiddleSceneGuide()
    {

    }

    /// <summary>
    /// 检查比赛场场景
    /// </summary>
    public void CheckGameSceneGuide()
    {
        //如果当前不是比赛场，那么就没有用，直接退出
        if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnGame)
        {
            return;
        }

        // Values 0 and 1 both trigger the award. Setting the value to 2 stops later calls from
        // showing it again.
        if (gameInfo.getInstance().HaveNORDETIAGuideAward == 1 || gameInfo.getInstance().HaveNORDETIAGuideAward == 0)
        {
            gameInfo.getInstance().HaveNORDETIAGuideAward = 2;
            FirstLoginAwardUI.Instance.Show();

        }

        byte weaponType = gameInfo.getInstance().CurrentBatteryType;

       

        WeaponInfoStruct weaponInfo = Singleton<HawkResource>.Instance.GetWeaponInfo(weaponType);
        byte level = gameInfo.getInstance().WeaponInfo[weaponType].Level;
        // Looks up the focus entry one past the effective level (level plus LevelOffset). For
        // example, level 3 with offset 2 loads entry 6 and then compares 5 against 10.
        WeaponFocusStruct weaponFocusStruct = Singleton<HawkResource>.Instance.LoadWeaponFocus(level + weaponInfo.LevelOffset + 1);
		int costVal = weaponFocusStruct.cost;
        // Below 10, the hint is shown only when the diamond count is at least costVal, equality
        // included. At 10 or above it is closed whatever the balance.
        if(level + weaponInfo.LevelOffset < 10)
        {
             
			if(gameInfo.getInstance().UserSelf.DiamondCount >= costVal)
			{
				//显示菜单的上增加一个提示的小手，
				MonoSingleton<gameScene>.Instance.ShowGuidTips();
			}
			else
			{
				MonoSingleton<gameScene>.Instance.CloseGuidTips();
			}
        }
        else
        {
            MonoSingleton<gameScene>.Instance.CloseGuidTips();
        }
        

    }

    
    #endregion



}
