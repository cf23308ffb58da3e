/*
 * Loops a UI effect on this object with a pause of DelayTime seconds between runs. With a positive
 * FillAmountTime it ramps the UISprite fill from 0 to 1 and back, taking FillAmountTime seconds
 * each way. Otherwise it replays the UITweener, which is held disabled and forced to Once so that
 * OnTweenFinished can count runs and start each pause. The delay starts at zero, so the first run
 * begins at once.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour
{
    private float mDelayTime;
    public float DelayTime;
    private float mFillAmountTime;
    public float FillAmountTime;
    private bool mInvertFill = true;
    private UISprite mFillAmountSprite;

    [HideInInspector]
    public int mCurrPlayTimes;
    private UITweener.Style mOldTweenStyle;
    private UITweener mTweener;

	void Start()
    {
		mDelayTime = 0f;
        if (FillAmountTime > 0f)
        {
            mFillAmountSprite = base.transform.GetComponent<UISprite>();
        }
        else
        {
            mTweener = base.transform.GetComponent<UITweener>();
            if (mTweener != null)
            {
                mTweener.enabled = false;
                mOldTweenStyle = mTweener.style;
                // Once makes onFinished fire after every run, and the saved old style decides
                // whether OnTweenFinished plays a reverse half.
                mTweener.style = UITweener.Style.Once;
                EventDelegate.Add(mTweener.onFinished, new EventDelegate.Callback(this.OnTweenFinished));
            }
        }
	}

	void Update()
    {
        if (mDelayTime > 0f)
        {
            mDelayTime -= UnityEngine.Time.deltaTime;
        }
        else if ((FillAmountTime > 0f) && (mFillAmountSprite != null))
        {
            if (mInvertFill)
            {
                mFillAmountTime += Time.deltaTime;
                if (mFillAmountTime >= FillAmountTime)
                {
                    mInvertFill = false;
                }
            }
            else
            {
                mFillAmountTime -= Time.deltaTime;
                if (mFillAmountTime <= 0f)
                {
                    mDelayTime = DelayTime;
                    mInvertFill = true;
                    mFillAmountTime = 0f;
                }
            }
            // Example: with FillAmountTime 2 and DelayTime 1, the fill rises from 0 to 1 over 2 s,
            // falls over 2 s, then holds at 0 for 1 s.
            mFillAmountSprite.fillAmount = mFillAmountTime / FillAmountTime;
        }
        else if ((mTweener != null) && !mTweener.enabled)
        {
            mTweener.enabled = true;
        }
	}

    public void OnTweenFinished()
    {
        mCurrPlayTimes++;
        // PingPong
        if (mOldTweenStyle == UITweener.Style.PingPong)
        {
            // An odd count means the forward half just ended, so the reverse starts at once with
            // no pause between the halves.
            if ((mCurrPlayTimes % 2) == 1)
            {
                mTweener.PlayReverse();
                return;
            }
            else
            {
                mTweener.PlayForward();
            }
        }
        mTweener.enabled = false;
        mDelayTime = DelayTime;
    }
}
