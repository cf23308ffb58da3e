using UnityEngine;

/// <summary>
/// Keeps the player's settings (volumes, mute, forbid chat) on this device between runs.
/// </summary>
public class localData
{
    private const string KeyGameVolum = "Set_GameVolum";
    private const string KeySoundEffectVolum = "Set_SoundEffectVolum";
    private const string KeyForbidChat = "Set_ForbidChat";
    private const string KeyMute = "Set_Mute";

    private static localData mInstance;

    public static localData getInstance()
    {
        if (mInstance == null)
        {
            mInstance = new localData();
        }
        return mInstance;
    }

    /// <summary>
    /// Writes gameInfo's settings to PlayerPrefs.
    /// </summary>
    public void saveUserSetting()
    {
        setInfo info = gameInfo.getInstance().SetInfo;
        PlayerPrefs.SetFloat(KeyGameVolum, info.GameVolum);
        PlayerPrefs.SetFloat(KeySoundEffectVolum, info.SoundEffectVolum);
        PlayerPrefs.SetInt(KeyForbidChat, info.isForbidChat ? 1 : 0);
        PlayerPrefs.SetInt(KeyMute, info.isMute ? 1 : 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Fills the settings from PlayerPrefs; a first run gets full volume, chat on, sound on.
    /// </summary>
    public void loadUserSetting(setInfo info)
    {
        info.isForbidChat = PlayerPrefs.GetInt(KeyForbidChat, 0) == 1;
        info.isMute = PlayerPrefs.GetInt(KeyMute, 0) == 1;
        info.GameVolum = PlayerPrefs.GetFloat(KeyGameVolum, 1f);
        info.SoundEffectVolum = PlayerPrefs.GetFloat(KeySoundEffectVolum, 1f);
    }
}
