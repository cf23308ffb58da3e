using UnityEngine;

/// <summary>
/// Customer service (the lobby's service button): the official account's name, which the copy
/// button puts on the clipboard (PanelOfficialAccountsCp), and a close button, which removes the
/// panel (MainMenuUI loads a new one each time).
/// </summary>
public class OfficialAccountsPanel : MonoBehaviour
{
    public void Show()
    {
        gameObject.SetActive(true);
        UIEventListener.Get(Util.Child(transform, "Sprite_CloseBt")).onClick = onCloseBtClick;
    }

    private void onCloseBtClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Destroy(gameObject);
    }
}
