/*
 * Runs the tutorial prompt, which offers to skip the tutorial and join a table, or to enter the
 * guide scene. Both buttons show the loading indicator, play the enter-desk sound and start
 * enterOverTime. That timer closes the indicator after five seconds.
 */
using UnityEngine;
using System.Collections;
using MileZa;
using MileZa.Net;
using System.Xml.Schema;


public class GuideDialogUI : UIBase {

    //单例
    private static GuideDialogUI instance;
    //按钮
    private GameObject SkipBt;
    private GameObject EnterBt;
    private UILabel ContentText;
    //公共属性
    public static GuideDialogUI Instance
    {
        get
        {
            if (instance == null)
            {
                // Fetched lazily from UIMgr and cached in the static instance field.
                instance = Singleton<UIMgr>.Instance.GetPanelComponent("GuideDialogUI") as GuideDialogUI;
            }

            return instance;
        }
    }
    
    // Use this for initialization
    protected override void V_Init () 
    {
        base.V_Init();

        SkipBt = Util.Child(transform, "Skip");
        EnterBt = Util.Child(transform, "Enter");
        ContentText = Util.Get<UILabel>(transform,"LabelContent");

        UIEventListener.Get(SkipBt).onClick = OnSkiptClick;
        UIEventListener.Get(EnterBt).onClick = OnEnterClick;

        // The prompt text is loaded once, from string-table entry 1574.
        ContentText.text = Util.LoadStringCsvFromDict(1574);
    }

    void OnSkiptClick(GameObject go)
    {
        LoadingUI.Instance.ShowLoading(0f, LoadingTypeE.em_Type_GuideDialogUI);

        // The flag picks the table to request. When set, the fixed arguments 6 and 4 are sent.
        // Otherwise the current scene index and battery type from gameInfo are sent.
        if (Global.Instance.IsOnClickNewField)
        {
            //当点击首次进入新手场地按钮时，发送进入房间为6 4号协议
            NetMgr.GetSingletonPtr().SendInDesk(6,4);

        }
        else
        {
            NetMgr.GetSingletonPtr().SendInDesk(gameInfo.getInstance().CurrentSceneIndex, gameInfo.getInstance().CurrentBatteryType);
        }

        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.EnterDesk, 1f);
        StartCoroutine(enterOverTime());
    }

    void OnEnterClick(GameObject go)
    {

        LoadingUI.Instance.ShowLoading(0f, LoadingTypeE.em_Type_GuideDialogUI);

        SceneMgr.Instance.EnterAsyncSceneByName("guideScene");

        //音效
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.EnterDesk, 1f);
        StartCoroutine(enterOverTime());
    }

    IEnumerator enterOverTime()
    {
        // Closes the indicator after five seconds whether or not the table or scene has finished
        // loading.
        yield return new WaitForSeconds(5f);
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_GuideDialogUI);
    }
    //公有方法
    public void Show()
    {
        SetVisible(true);
    }
}
