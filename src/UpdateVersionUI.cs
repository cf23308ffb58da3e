/*
 * Shows an update prompt. V_Init sets the panel depth and takes the label text from the string
 * table. Show closes the common loading overlay before appearing, OK opens the download URL from
 * local data, and close hides the panel.
 */
using UnityEngine;

public class UpdateVersionUI : UIBase 
{
	
	public static UpdateVersionUI m_Instance = null;
	public static UpdateVersionUI Instance
	{
		get
		{
			if(m_Instance == null)
			{		
				m_Instance = UIMgr.Instance.GetPanelComponent("UpdateVersionUI") as UpdateVersionUI;
			}
			return m_Instance;
		}
	}
	
	protected override void V_Init()
	{
		base.V_Init();

        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Panel_UpdateVersion;

        GameObject go = null;

		UILabel label = null;
		label = transform.Find ("Label").GetComponent <UILabel> ();
		label.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1508);	
		
		go = transform.Find("Sprite_CloseBt").gameObject;
		UIEventListener.Get(go).onClick = onCloseBtClick;			
		
		go = transform.Find("Sprite_OKBt").gameObject;
		UIEventListener.Get(go).onClick = onOkBtClick;			
		
	}
	
	public void Show()
	{
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
		SetVisible(true);
	}
	
	public void Hide()
	{
		SetVisible(false);
	}

    private void onCloseBtClick(GameObject obj)
    {
        Hide();
	}
	
	private void onOkBtClick(GameObject obj)
	{		
		string downloadUrl = LocalDataMgr.GetInstance().GetDataRoot().downloadUrl;
		// The panel stays visible after opening the link; only the close button hides it.
		Application.OpenURL(downloadUrl);
	}
}
