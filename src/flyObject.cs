/*
 * Plays pooled fly-in effects for coins, score text and prop icons with iTween, then handles what
 * happens when each animation ends. Each show method starts the tweens and names its end handlers
 * as strings in the iTween hash, so renaming coinTweenEnd, fadeUpdate, fadeEnd, propTweenStart or
 * propTweenEnd stops them from being called. Coins fly from a pop position to a desk. Own coins
 * then pulse the panel's coin area in the play coroutine before despawning. IsOwn is shared state:
 * coinTweenEnd and popTweenEnd(string) set it, and the parameterless popTweenEnd reads it to
 * choose the "own" or "other" sprite.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using DG.Tweening;
using LuaFramework;
using gameConfig;
using PathologicalGames;


public class flyObject : MonoBehaviour
{
    /// <summary>
    /// True when the effect belongs to the local player's desk, which selects sprites with the
    /// "own" prefix instead of "other".
    /// </summary>
    public bool IsOwn;

    public void showCoinTween(Vector3 destPos, float popHeight, float flySpeed, int deskIndex, Vector3 coinPos)
    {
        // Pop duration in seconds, for example 2 / 4 = 0.5, giving a 0.4 s pop and a flight that
        // starts after 0.75 s.
        float popSpeed = popHeight / GameData.coinPopSpeed;
        // Measured from the position at call time, before any tween moves the object, and used
        // below to set the flight time.
        float disPath = Vector3.Distance(destPos, transform.position);

        Vector3 forwardDir = Vector3.forward;

        iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.one / 10, "time", popSpeed*0.8f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(gameObject, iTween.Hash("position", coinPos, "time", popSpeed * 0.8f, "easetype", iTween.EaseType.easeOutSine));
        // Uses the same 1.5 × popSpeed delay as the flight, so this 0.15 s forward shift runs as
        // the curved path begins.
        iTween.MoveTo(gameObject, iTween.Hash("position", coinPos + 5*forwardDir, "time", 0.15f,"delay",popSpeed*1.5f, "easetype", iTween.EaseType.easeOutSine));

        // Builds the path's middle point from the midpoint, pushed 70% of the remaining x distance
        // toward the destination. For a start of (0,0,0), a destination of (10,0,4) and deskIndex
        // 0, the point is (8.5,0,3.4); with deskIndex 2 its z becomes 0.6.
        Vector3 popPos = (transform.position + destPos) / 2f;
        popPos += 0.7f * Vector3.right * (destPos.x - popPos.x);
        float temp = Mathf.Abs(destPos.z - popPos.z);
        popPos += 0.7f * Vector3.forward * (deskIndex > 1 ? -temp : temp);
        // The path's first point is the original position captured now, and deskIndex is passed on
        // to coinTweenEnd.
        iTween.MoveTo(gameObject, iTween.Hash("position", destPos, "time", disPath / flySpeed, "delay", 1.5f * popSpeed, "path", new Vector3[] { transform.position, popPos, destPos },
                "easetype", iTween.EaseType.easeInSine, "oncomplete", "coinTweenEnd", "oncompleteparams", deskIndex));
    }

    public void showScoreTween(Vector3 destPos)
    {
        // Flips the text when the destination has a larger z than the current position. destPos is
        // used only for this check.
        if ((transform.position - destPos).z < 0)  transform.eulerAngles = new Vector3(90f, 180f, 0f);
        iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.one / 10, "time", 0.7f, "easetype", iTween.EaseType.easeInOutSine));
        // Animates alpha from 1 to 0 through fadeUpdate over 0.7 s, after 0.5 s.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 0.7f, "delay", 0.5f, "onupdate", "fadeUpdate", "onupdatetarget", gameObject, "oncomplete", "fadeEnd"));
    }

    public void showPropTween(Vector3 destPos, int propType,int deskIndex,int itemNum)
    {
        float scale = 1f;
        float posX = 0.106f;
        // Only the icon scale and the x offset of the count text change. Types that are not listed
        // keep 1 and 0.106.
        switch ((PropType)propType)
        {
            case PropType.PROP_FREEZE:
            case PropType.PROP_AUTO:
            case PropType.PROP_LOCK:
            case PropType.PROP_FENGBAO:
                break;
            case PropType.PROP_SHOUJI:
                break;
            case PropType.PROP_TURNTABLE:
                break;
            case PropType.PROP_BOMB_1:
            case PropType.PROP_BOMB_2:
            case PropType.PROP_BOMB_3:
            case PropType.PROP_BOMB_4:
            case PropType.PROP_BOMB_5:
                scale = 0.2f;
                posX = 0.212635f;
				break;
            case PropType.PROP_FENGBAO_BULLET:
            case PropType.PROP_SZ_BULLET:
            case PropType.PROP_SZ:
                scale = 1f;
                posX = 0.212635f;
                break;
            default:
                break;
        }
       
        tk2dSprite sprite = gameObject.GetComponent<tk2dSprite>();
        // Sprite names are built from the numeric prop type, so each type needs matching
        // "attribute" and "propFont" sprites.
        sprite.SetSprite("attribute"+propType);
        sprite.scale = Vector3.one * scale;

        sprite = transform.Find("nameSprite").GetComponent<tk2dSprite>();
        sprite.SetSprite("propFont" + propType);

        tk2dTextMesh text = transform.Find("propText").GetComponent<tk2dTextMesh>();
        text.text = itemNum.ToString();
        text.transform.localPosition = new Vector3(posX, -0.43f, -0.1f);

        // Doubling and then halving after 2 s brings the icon back to its starting scale, just as
        // the move to destPos begins.
        iTween.ScaleBy(gameObject, iTween.Hash("amount", Vector3.one * 2, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.ScaleBy(gameObject, iTween.Hash("amount", Vector3.one / 2, "time", 0.5f, "delay", 2f, "easetype", iTween.EaseType.easeInOutSine));
        int[] param = new int[]{propType, deskIndex};

       
        iTween.MoveTo(gameObject, iTween.Hash("position", destPos, "time", 0.5f, "delay", 2f, "easetype", iTween.EaseType.easeInSine, "onstart", "propTweenStart", 
            "oncomplete", "propTweenEnd", "oncompleteparams", param));
    }



    /// <summary>
    /// Hides the name sprite and count text while the icon is moving.
    /// </summary>
    void propTweenStart()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }      
    }

    void propTweenEnd(int[] param)
    {      
		// Children are turned back on after despawn, so the next spawned copy shows them.
		PoolManager.Pools["animationPool"].Despawn (transform);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }

        // Only these four types refresh the panel's prop count, and the turntable tween plays only
        // for the local desk. The sound message is posted for every type.
        switch ((PropType)param[0])
        {
            case PropType.PROP_LOCK:
            case PropType.PROP_AUTO:
            case PropType.PROP_FENGBAO:
            case PropType.PROP_FREEZE:
                fishContext.getInstace().CallPanelGameMethod("UpdatePropAmount", new object[] { fishContext.getInstace().fish3DPanelGame, (byte)param[0] });
                break;
            case PropType.PROP_SHOUJI:
                break;
            case PropType.PROP_TURNTABLE:
                if (param[1] == bulletManager.Instance.OwnDeskIndex)
                {
                    fishContext.getInstace().CallPanelGameMethod("PlayTurnTableTween", null);
                }
                break;
            case PropType.PROP_BOMB_1:
            case PropType.PROP_BOMB_2:
            case PropType.PROP_BOMB_3:
            case PropType.PROP_BOMB_4:
            case PropType.PROP_BOMB_5:
                break;
            default:
                break;
        }

        AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { 15 });
    }

    void popTweenEnd()
    {
        // Freezes the animation on the final "own4" or "other4" frame, according to IsOwn.
        GetComponent<tk2dSpriteAnimator>().Stop();
        GetComponent<tk2dSprite>().SetSprite(IsOwn ? "own4" : "other4");
    }

    public void popTweenEnd(string spriteName)
    {
        IsOwn = spriteName == "own4";
    }
    void coinTweenEnd(int deskIndex)
    {
        // With no user game info, the object is only deactivated, not returned to the pool.
        if (gameInfo.getInstance().UserGameInfo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        IsOwn = deskIndex == bulletManager.Instance.OwnDeskIndex;

        // During a game only the owner's panel is told. Outside a game, the guide scene is flagged
        // if it exists.
        if (gameInfo.getInstance().CurrentState == GameState.OnGame)
        {
            if (IsOwn) fishContext.getInstace().CallPanelGameMethod("OnCoinTweenEnd", null);
        }
        else
        {
            if (GuideScene.Instance)
                GuideScene.Instance.IsAddCoinAnimationPlay = true;
        }
        GetComponent<tk2dSprite>().SetSprite(IsOwn ? "own1" : "other1");

        if (IsOwn)
        {
            // Stopping by name first means only one pulse coroutine runs on this object at a time.
            StopCoroutine("play");
            StartCoroutine("play", deskIndex);
        }
        else
        {
			PoolManager.Pools["animationPool"].Despawn(transform);
        }
    }

    IEnumerator play(int deskIndex)
    {
        fishContext fishContextIns = fishContext.getInstace();
        // Fetches the desk's coin area object from the panel, plays its TweenScale for 1 s, resets
        // it to unit scale, and only then despawns this effect.
        object[] objs = fishContextIns.CallPanelGameMethod("GetAreaCoinObj", new object[] { fishContextIns.fish3DPanelGame, deskIndex });

        if (objs != null)
        {
            GameObject coinObj = (GameObject)objs[0];
            if (coinObj)
            {
                TweenScale ts = coinObj.GetComponent<TweenScale>();
                if (ts != null)
                {
                    ts.enabled = true;
                    ts.PlayForward();
                    yield return new WaitForSeconds(1f);
                    ts.enabled = false;
                    coinObj.transform.localScale = Vector3.one;
					PoolManager.Pools["animationPool"].Despawn(this.transform);
                }
            }
        }
    }

    void fadeEnd()
    {
        tk2dTextMesh Text = GetComponent<tk2dTextMesh>();
        // Resets alpha to 1 before despawning, so a reused object starts fully visible.
        GetComponent<tk2dTextMesh>().color = new Color(Text.color.r, Text.color.g, Text.color.b, 1f);
		PoolManager.Pools["animationPool"].Despawn (transform);
    }
    void fadeUpdate(float value)
    {
        tk2dTextMesh Text = GetComponent<tk2dTextMesh>();
        // Keeps the text colour and replaces only its alpha with the tweened value.
        GetComponent<tk2dTextMesh>().color = new Color(Text.color.r, Text.color.g, Text.color.b, value);
    }
}
