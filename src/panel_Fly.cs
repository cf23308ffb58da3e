/*
 * A panel reached through a lazily cached Instance. Its close button hides it, and its go-to
 * button calls SendVoviChannel with em_VoviChannelType_SongHuaJi before hiding it. Show
 * reactivates the same object.
 */
using UnityEngine;

public class panel_Fly : UIBase {
    private Transform myTransform;
    private GameObject mCloseBtn;
    private GameObject mGoToBtn;
    public static panel_Fly m_Instance = null;
    public static panel_Fly Instance {
        get {
            // If UIMgr returns null or another type, the `as` cast gives null, so the lookup is
            // tried again on the next access.
            if( m_Instance == null ) {
                m_Instance = UIMgr.Instance.GetPanelComponent( "Panel_Fly" ) as panel_Fly;
            }
            return m_Instance;
        }
    }

    protected override void V_Init() {
        base.V_Init();
        myTransform = transform;
        // Both children must exist, because the result of Find is dereferenced directly.
        mCloseBtn = myTransform.Find( "Sprite_CloseBt" ).gameObject;
        UIEventListener.Get( mCloseBtn ).onClick += OnClose;
        mGoToBtn = myTransform.Find( "GoToBtn" ).gameObject;
        UIEventListener.Get( mGoToBtn ).onClick += OnGoTo;
    }

    public void Show() {
        gameObject.SetActive( true );
    }

    private void OnClose( GameObject go ) {
        gameObject.SetActive( false );
    }

    private void OnGoTo( GameObject go ) {
        MileZa.Net.NetMgr.GetSingletonPtr().SendVoviChannel(MileZa.em_VoviChannelType.em_VoviChannelType_SongHuaJi, string.Empty);
        gameObject.SetActive( false );
    }
}
