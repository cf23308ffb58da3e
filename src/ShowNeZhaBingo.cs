/// <summary>
/// Shows a score label briefly: ShowNeZhaScore sets the text, makes the panel visible, and
/// schedules Hide after the delay.
/// </summary>
public class ShowNeZhaBingo : UIBase
{
	private static ShowNeZhaBingo _instance = null;	
	public static ShowNeZhaBingo Instance {
		get {
			if (_instance == null) {
				_instance = Singleton<UIMgr>.Instance.GetPanelComponent ("ShowNeZhaBingo") as ShowNeZhaBingo;
			}			
			
			return _instance;
		}
	}
    UILabel mLabScore;

    protected override void V_Init()
    {
        base.V_Init();
        mLabScore = transform.Find("LabScore").GetComponent<UILabel>();
    }
    public void ShowNeZhaScore(long Score,float DelayedTime = 2.5f)
    {
        // Does nothing until V_Init has found LabScore.
        if(mLabScore != null)
        {
            mLabScore.text = Score.ToString();
            SetVisible(true);            
            // Invoke calls the parameterless Hide by name after DelayedTime seconds (2.5 by
            // default).
            Invoke("Hide", DelayedTime);
        }
    }
    /// <summary>
    /// 自动隐藏
    /// </summary>
    void Hide()
    {
        SetVisible(false);
    }
}
