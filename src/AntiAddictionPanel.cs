/*
 * Shows a modal anti-addiction notice with one of two fixed messages and, depending on the value
 * passed to Show, makes the ok button return the player to the login scene. V_Init wires the ok
 * and cancel buttons once. Show then sets the text, the button layout and the mNeedCloseApp flag
 * that OnOk reads later. Leaving goes through onOutButtonClick, which quits any table in play and
 * hands off to SceneMgr.
 */
using MileZa.Net;
using UnityEngine;

public class AntiAddictionPanel : UIBase
{
    // Show(3) gives the three-hour text; any other value the five-hour one, which closes the game.
    public enum Type
    {
        AcnTip = 3,
        AcnLess = 5,
    }

    /// <summary>
    /// Cached on the first read of Instance. If the UI manager returns no component of this type,
    /// the cast leaves it null and the lookup repeats on the next read.
    /// </summary>
    public static AntiAddictionPanel m_Instance = null;

    Transform myTransform;
    UILabel mTips;
    UIButton mOkBtn;
    UIButton mCancelBtn;

    // 记录是否需要关闭游戏
    bool mNeedCloseApp;

    // 防沉迷信息
    string mThreeHour = "由于您未满18周岁，本日游戏累计时长已超过3小时，根据国家相关管理条例规定，游戏收益减半。                                                               为了您的健康，建议您离开游戏做适当休息，合理安排学习生活。";
    string mFiveHour =
        "由于您未满18周岁，本日游戏累计时长已超过5小时，根据国家相关管理条例规定，您已进入不健康游戏时间，为了您的健康，请您立即下线休息，如不下线，您的身体将受到损害，您的收益已降为零，直到您的累计下线时间满5小时后，才能恢复正常。";

    public static AntiAddictionPanel Instance
    {
        get
        {
            if (m_Instance == null)
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("AntiAddictionPanel") as AntiAddictionPanel;
            return m_Instance;
        }
    }


    protected override void V_Init()
    {
        base.V_Init();

        myTransform = base.transform;
        // The child names Label, ok and cancel are used as they stand; if a child is missing, Find
        // yields null and the GetComponent call throws.
        mTips = myTransform.Find("Label").GetComponent<UILabel>();

        mOkBtn = myTransform.Find("ok").GetComponent<UIButton>();
        UIEventListener.Get(mOkBtn.gameObject).onClick += OnOk;

        mCancelBtn = myTransform.Find("cancel").GetComponent<UIButton>();
        UIEventListener.Get(mCancelBtn.gameObject).onClick += OnCancel;
    }

    public void Show(int type)
    {
        if (type == 3)
        {
            mTips.text = mThreeHour;
            // When UserIsBind is 0, cancel is hidden and ok sits centred at x 0; otherwise cancel
            // is shown and ok moves to x 108, both at y -125.
            if (gameInfo.getInstance().UserIsBind == 0)
            {
                mCancelBtn.gameObject.SetActive(false);
                mOkBtn.transform.localPosition = new Vector3(0, -125, 0);
            }
            else
            {
                mCancelBtn.gameObject.SetActive(true);
                mOkBtn.transform.localPosition = new Vector3(108, -125, 0);
            }

            mNeedCloseApp = false;
        }
        else
        {
            mTips.text = mFiveHour;
            if (gameInfo.getInstance().UserIsBind == 0)
            {
                mCancelBtn.gameObject.SetActive(false);
                mOkBtn.transform.localPosition = new Vector3(0, -125, 0);
            }
            else
            {
                mCancelBtn.gameObject.SetActive(true);
                mOkBtn.transform.localPosition = new Vector3(108, -125, 0);
            }

            mNeedCloseApp = true;
        }

        myTransform.gameObject.SetActive(true);
    }

    void OnOk(GameObject go)
    {
        myTransform.gameObject.SetActive(false);

        // Only the five-hour case goes on to leave the game; in the three-hour case ok just hides
        // the panel.
        if (mNeedCloseApp)
        {
            onOutButtonClick();
        }
    }

    void OnCancel(GameObject go)
    {
        // Sends request 4 and then hides the panel. Cancel never leaves the game, even when
        // mNeedCloseApp is set, and the next Show overwrites that flag.
        NetMgr.GetSingletonPtr().SendReamNameQuenry(4);
        myTransform.gameObject.SetActive(false);
    }

    void onOutButtonClick()
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        Global.Instance.Reset();
        LoadingUI.Instance.ShowLoading(0f, LoadingTypeE.em_Type_Common);

        // The quit-scene message is sent only in the OnGame state, with the current table id; the
        // switch to the login scene below runs in every case.
        if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
        {
            NetMgr.GetSingletonPtr().SendQuitGamescene(gameInfo.getInstance().UserGameInfo.TableId);
        }
        SceneMgr.Instance.EnterToLoginSceneAsync(LoadingUI.Instance.gameObject, 5.0f);
    }

}
