/*
 * Holds global volume and on/off state for background music and sound effects. Turning effects off
 * deactivates every registered environment-effect GameObject, and turning music off mutes the
 * current background source by setting its volume to 0 rather than stopping it.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioMng : MonoSingleton<AudioMng>
{
    public AudioSource m_curBGSource = null;

    // 当前要播放的静态 UI 音效
    public AudioSource m_curUISE = null;
    public float m_volumeSE = 1.0f;              // 音效音量
    bool enableSE = true;
    public float m_volumeBG = 1.0f;              // 背景音乐音量
    bool enableBG = true;
    public List<GameObject> m_listEnvironmentSE = new List<GameObject>();
    /// <summary>
    /// Reads true only when both channels are on; setting it goes through both properties so their
    /// side effects run.
    /// </summary>
    public bool EnableBGSE
    {
        get
        {
            return enableBG && enableSE;
        }
        set
        {
            m_enableSE = value;
            m_enableBG = value;
        }
    }
    public bool m_enableSE
    {
        get
        {
            return enableSE;
        }
        set
        {
            enableSE = value;
            foreach (GameObject item in m_listEnvironmentSE)
            {
                // Skips entries that are null or whose GameObject has already been destroyed.
                if (item != null && !item.Equals(null))
                {
                    item.SetActive(enableSE);
                }
            }
        }
    }
    public bool m_enableBG
    {
        get
        {
            return enableBG;
        }
        set
        {
            enableBG = value;
            if (m_curBGSource != null)
            {
                // Re-enabling restores m_volumeBG, so volume changes made while disabled apply on
                // the next enable.
                m_curBGSource.volume = enableBG ? m_volumeBG : 0.0f;
            }
        }
    }
}
