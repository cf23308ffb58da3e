/*
 * Settings panel that binds two volume sliders and the mute and forbid-chat toggles to
 * gameInfo.SetInfo. ShowDlg copies the stored values into the controls before showing the panel,
 * and each control's onChange handler writes straight back into SetInfo. Settings are saved to
 * disk only when the panel closes through OnCloseClick. Muting zeroes both volumes, and raising
 * either volume above zero clears mute.
 */
using UnityEngine;

public class SetDialogUI : UIBase {
    private static SetDialogUI _instance = null;

    public static SetDialogUI Instance {
        get {
            if (_instance == null) {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("SetDialogUI") as SetDialogUI;
            }

            return _instance;
        }
    }

    /// <summary>
    /// Captured once when the component is created; every handler writes through this reference's
    /// SetInfo.
    /// </summary>
    private gameInfo _gameInfo = gameInfo.getInstance();
    private UISlider _gameVolumBar;
    private UISlider _buttonVolumBar;
    private UIToggle _forbidChat;
    private GameObject _forbidChatClose;
    private UIToggle _mute;
    private GameObject _muteClose;

    protected override void V_Init() {
        base.V_Init();
        GameObject go = transform.Find("close").gameObject;
        UIEventListener.Get(go).onClick = OnCloseClick;
        go = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(go).onClick = OnCloseClick;
        _gameVolumBar = transform.Find("gameVolumBar").GetComponent<UISlider>();
        EventDelegate.Add(_gameVolumBar.onChange, changeGameVolum);
        _buttonVolumBar = transform.Find("buttonVolumBar").GetComponent<UISlider>();
        EventDelegate.Add(_buttonVolumBar.onChange, changeButtonVolum);
        _forbidChat = transform.Find("forbidChat").GetComponent<UIToggle>();
        EventDelegate.Add(_forbidChat.onChange, changeForbidChat);
        _forbidChatClose = transform.Find("forbidChat/Sprite_close").gameObject;
        _mute = transform.Find("mute").GetComponent<UIToggle>();
        _muteClose = transform.Find("mute/Sprite_close").gameObject;
        EventDelegate.Add(_mute.onChange, changeMute);

        GameObject sprites = transform.Find("Sprites").gameObject;
        sprites.transform.Find("buttonVolumeBg").GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6170);
        sprites.transform.Find("gameVolumeBg").GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6171);
        sprites.transform.Find("mute").GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6172);
        sprites.transform.Find("forbidChat").GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6173);
    }

    public void ShowDlg() {
        _gameVolumBar.value = _gameInfo.SetInfo.GameVolum;
        _buttonVolumBar.value = _gameInfo.SetInfo.SoundEffectVolum;
        _forbidChat.value = _gameInfo.SetInfo.isForbidChat;
        _mute.value = _gameInfo.SetInfo.isMute;
        // Each Sprite_close child is shown while its toggle is off; for example, mute false shows
        // mute/Sprite_close.
        _forbidChatClose.SetActive(!_forbidChat.value);
        _muteClose.SetActive(!_mute.value);
        gameObject.SetActive(true);
    }

    private void changeGameVolum() {
        _gameInfo.SetInfo.GameVolum = _gameVolumBar.value;
        // Only a positive volume clears mute. A value of 0, such as the one changeMute writes,
        // leaves mute alone, so muting is not undone by its own slider updates.
        if (_gameVolumBar.value > 0) {
            _gameInfo.SetInfo.isMute = _mute.value = false;
        }
    }
    private void changeButtonVolum() {
        _gameInfo.SetInfo.SoundEffectVolum = _buttonVolumBar.value;
        if (_buttonVolumBar.value > 0) {
            _gameInfo.SetInfo.isMute = _mute.value = false;
        }
    }
    private void changeForbidChat() {
        _gameInfo.SetInfo.isForbidChat = _forbidChat.value;
        _forbidChatClose.SetActive(!_forbidChat.value);
    }
    private void changeMute() {
        _gameInfo.SetInfo.isMute = _mute.value;
        _muteClose.SetActive(!_mute.value);
        // Turning mute on writes 0 to both sliders and to SetInfo; turning it off does not bring
        // back the earlier volumes.
        if (_mute.value) {
            _gameInfo.SetInfo.SoundEffectVolum = _buttonVolumBar.value = 0;
            _gameInfo.SetInfo.GameVolum = _gameVolumBar.value = 0;
        }
    }
    private void OnCloseClick(GameObject obj) {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        // The save happens only here, so closing the panel any other way leaves the changes
        // unsaved.
        localData.getInstance().saveUserSetting();
        gameObject.SetActive(false);
    }
}
