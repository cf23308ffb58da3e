using UnityEngine;

/// <summary>
/// Customer service (the lobby's service button): the official account's name, which the copy
/// button puts on the clipboard (PanelOfficialAccountsCp), the support contact (ContactDialogUI)
/// and a close button, which removes the panel (MainMenuUI loads a new one each time).
/// </summary>
public class OfficialAccountsPanel : MonoBehaviour
{
    public void Show()
    {
        gameObject.SetActive(true);
        UIEventListener.Get(Util.Child(transform, "Sprite_CloseBt")).onClick = onCloseBtClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_ContactBt")).onClick = onContactBtClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_CopyBt")).onClick = onCopyBtClick;
    }

    private void onCopyBtClick(GameObject go)
    {
        GetComponent<PanelOfficialAccountsCp>().CopyToClipBoard();
    }

    private void onContactBtClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        ContactDialogUI.Instance.ShowDlg();
    }

    private void onCloseBtClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Destroy(gameObject);
    }
}
