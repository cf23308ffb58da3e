/*
 * Shows a notice panel whose scrolling label swaps between string-table texts as the player taps
 * the tab buttons. V_Init finds the buttons and routes every tab to OnShowNotice. It picks a
 * layout from Global.Instance.mLabourGiftOpen, which decides the first tab and its text. The two
 * time helpers do not touch the panel and convert between local DateTime values and seconds since
 * the Unix epoch.
 */
using System;
using UnityEngine;

public class UINotice : UIBase {

    private static UINotice _instance = null;
    /// <summary>
    /// Resolves the panel from UIMgr by name on first use and caches it; a null result is looked up
    /// again on the next call.
    /// </summary>
    public static UINotice Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = UIMgr.Instance.GetPanelComponent("UINotice") as UINotice;
            }
            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick = this._panelClose;
        mLabelInfo = transform.Find("Scroll View/LabInfo").GetComponent<UILabel>();
        mBtnDoubleCharge = transform.Find("BtnDoubleCharge").GetComponent<UIButton>();
        UIEventListener.Get(mBtnDoubleCharge.gameObject).onClick = this.OnShowNotice;
        mToggle = transform.Find("Toggle").GetComponent<UIButton>();
        UIEventListener.Get(mToggle.gameObject).onClick = this.OnShowNotice;
        mToggleGQ = transform.Find("Toggleguoqin").GetComponent<UIButton>();
        UIEventListener.Get(mToggleGQ.gameObject).onClick = this.OnShowNotice;
        mToggleWY = transform.Find("Togglewuyi").GetComponent<UIButton>();
        UIEventListener.Get(mToggleWY.gameObject).onClick = this.OnShowNotice;
        // With the flag set, Togglewuyi takes the top slot with its text preloaded, and the other
        // buttons move down in 100-unit steps. Otherwise the plain Toggle tab takes the top slot.
        // Toggleguoqin is hidden in both layouts.
        if (Global.Instance.mLabourGiftOpen) {
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6692);
            mToggleWY.transform.localPosition = new Vector3(-297,138,0);
            mToggle.transform.localPosition = new Vector3(-297, 38, 0);
            mBtnDoubleCharge.transform.localPosition = new Vector3(-297, -62, 0);
            mToggleWY.GetComponent<UIToggle>().value = true;
            mToggleGQ.gameObject.SetActive(false);
            mToggleWY.gameObject.SetActive(true);
        } else {
            mBtnDoubleCharge.transform.localPosition = new Vector3(-297, 38, 0);
            mToggle.transform.localPosition = new Vector3(-297, 138, 0);
            mToggle.GetComponent<UIToggle>().value = true;;
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6655);;
            mToggleGQ.gameObject.SetActive(false);
        }
    }

    private UILabel mLabelInfo;

    void _panelClose(GameObject obj) {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
       this.gameObject.SetActive(false);
    }
    private UIButton mBtnDoubleCharge;
    private UIButton mToggle;
    private UIButton mToggleGQ;
    private UIButton mToggleWY;
    void OnShowNotice(GameObject go)
    {
        // The clicked object's name selects the text, and any unmatched name, including the plain
        // Toggle tab, falls through to string 6655. Each branch first resets the scroll view
        // before the label changes.
        if(go.name == "BtnDoubleCharge")
        {
            transform.Find("Scroll View").GetComponent<UIScrollView>().ResetPosition();
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6641);
        }
        else if (go.name == "Toggleguoqin")
        {
            transform.Find("Scroll View").GetComponent<UIScrollView>().ResetPosition();
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6587);
        }

        else if (go.name == "Togglewuyi")
        {
            transform.Find("Scroll View").GetComponent<UIScrollView>().ResetPosition();
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6692);
        }
        else
        {
            transform.Find("Scroll View").GetComponent<UIScrollView>().ResetPosition();
            mLabelInfo.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6655);
        }
    }

    public long GetCurrentTimeUnix()
    {
        // The epoch is converted to local time so that subtracting it from the local DateTime.Now
        // gives elapsed seconds; the cast drops the fraction.
        var elapsedTime = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
          long start = (long)elapsedTime.TotalSeconds;
        return start ;
    }
    public DateTime GetUnixDateTime(long unix)
    {
        // Inverse of GetCurrentTimeUnix: an input of 3600 returns one hour past the epoch,
        // expressed in local time.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        DateTime pTime = startTime.AddSeconds(unix);
        return pTime;
    }


}
