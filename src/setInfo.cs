/// <summary>
/// Holds the player's settings: two volume levels plus chat-forbid and mute flags. Setting either
/// volume stores the value and passes it straight on to the soundManager singleton.
/// </summary>
public class setInfo
{
    float mGameVolum = 0f;
    float mSoundEffectVolum = 0f;
    public bool isForbidChat = false;
    public bool isMute = false;

    public float GameVolum
    {
        get { return mGameVolum; }
        set
        {
            this.mGameVolum = value;
            MonoSingleton<soundManager>.Instance.setBgMusicVolum(value);
        }
    }

    public float SoundEffectVolum
    {
        get { return mSoundEffectVolum; }
        set
        {
            this.mSoundEffectVolum = value;
            MonoSingleton<soundManager>.Instance.setSoundEffectVolum(value);
        }
    }
}
