/*
 * Plays all of the game's audio through one singleton, with a separate AudioSource for each sound
 * category so that one kind of sound does not cut off another. A sound enum is mapped to a
 * resource path through the music CSV table, and the clip is then loaded from Resources and cached
 * by that path in a static dictionary. Update rotates the background music and switches to the
 * boss track while Global.IsBossIn is set. Effect requests go through PlayMusic and Common, which
 * drop a request when effects are off or the clip is missing. A per-category callback then decides
 * whether to skip, interrupt or loop. DoMyAwake must run before any play call or Update, since it
 * assigns the sources.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Collections;

public class soundManager : MonoSingleton<soundManager> {
   
    /// <summary>
    /// The background source is the manager's own AudioSource, set in DoMyAwake. The other sources
    /// are child objects created there, one per category, so each category's isPlaying check only
    /// sees its own sounds.
    /// </summary>
    AudioSource bgMusicSource;//背景音乐
    AudioSource normalSoundSource;//一般的操作音效
    AudioSource killFishSoundSource;//杀鱼时候的音效

    AudioSource collisionSoundSource;//碰撞时候的音效
    AudioSource fireSoundSource;//开炮时候的音效
    AudioSource jiguangSource;//激光的音效

    /// <summary>
    /// Filled lazily by GetbgMusic. Index 4 is the boss track, which Update and BGMusicStop read
    /// directly.
    /// </summary>
    List<AudioClip> bgMusic = new List<AudioClip>();
    /// <summary>
    /// Cannon clips, indexed by the battery index, possibly remapped, in GetFireAudio.
    /// </summary>
    private List<AudioClip> fire = new List<AudioClip>();
    /// <summary>
    /// Update wraps this to 0 when it reaches Count - 1. With five clips, the rotation plays
    /// indexes 0 to 3, and the boss track is reached only through the boss branch.
    /// </summary>
    int nextMusicClipIndex = 0;

    AudioClip currentSoundEffect = null;//记录正在播放的杀鱼音效
    /// <summary>
    /// Static, so the path-to-clip cache is shared by every instance of the class.
    /// </summary>
    static Dictionary<string, AudioClip> musics = new Dictionary<string, AudioClip>();//记录所有
    float m_fMusicVol;
    float m_fEffectVol;
    /// <summary>
    /// False after the effect volume is set to 0. PlayMusic and playFireSound then drop requests
    /// without loading clips.
    /// </summary>
    public bool isSoundEffectAble = true;
    public float MusicVol { get { return m_fMusicVol; } }
    public float EffectVol { get { return m_fEffectVol;} }

    void GetbgMusic()
    {
        // The count check makes the fill run only once. The order matters, because callers read
        // the clips by position.
        if (bgMusic.Count <= 0)
        {
            bgMusic.Add(getAudioClip(soundEffectType.Bg2));
            bgMusic.Add(getAudioClip(soundEffectType.Bg3));
            bgMusic.Add(getAudioClip(soundEffectType.Bg4));
            bgMusic.Add(getAudioClip(soundEffectType.Bg7));
            bgMusic.Add(getAudioClip(soundEffectType.BgBoss));
        }
    }

    void getFireMusic()
    {
        if (fire.Count <= 0)
        {
            fire.Add(getAudioClip(soundEffectType.Fire0));
            fire.Add(getAudioClip(soundEffectType.Fire1));
            fire.Add(getAudioClip(soundEffectType.Fire2));
            fire.Add(getAudioClip(soundEffectType.Fire3));
            fire.Add(getAudioClip(soundEffectType.Fire4));
            fire.Add(getAudioClip(soundEffectType.Fire5));
            fire.Add(getAudioClip(soundEffectType.Fire6));
            fire.Add(getAudioClip(soundEffectType.Fire7));
            fire.Add(getAudioClip(soundEffectType.Fire8));
        }
    }

    /// <summary>
    /// Caches clips by path. An entry whose cached clip compares null in Unity, such as a failed
    /// load or a destroyed asset, is removed and loaded again. A missing asset is therefore retried
    /// on every call rather than kept as null.
    /// </summary>
    public AudioClip LoadAudioClip(string strPath)
    {
        AudioClip acClip = null;
        if (musics.ContainsKey(strPath))
        {
            acClip = musics[strPath];

            if (acClip == null)
            {
                musics.Remove(strPath);
                acClip = Resources.Load<AudioClip>(strPath);
                musics.Add(strPath, acClip);
            }
        }
        else
        {
            acClip = Resources.Load<AudioClip>(strPath);
            musics.Add(strPath, acClip);
        }
        return acClip;
    }

    AudioSource GetAudiosource(string name)
    {
        // Each source gets its own child GameObject so it can play independently of the others.
        // Parenting it to the manager keeps it alongside the singleton.
        AudioSource bgm = new GameObject(name).AddComponent<AudioSource>();
        bgm.transform.parent = this.transform;
        return bgm;
    }

    public override void DoMyAwake()
    {
        base.DoMyAwake();
        // All sources stay null until they are assigned here, so Update and the play methods
        // depend on this having run.
        bgMusicSource = GetComponent<AudioSource>();
        normalSoundSource = GetAudiosource("UI");
        killFishSoundSource = GetAudiosource("killFish");
        collisionSoundSource = GetAudiosource("collision");
        fireSoundSource = GetAudiosource("fire");
        jiguangSource = GetAudiosource("jiguang");
    }

    void Update()
    {
        // Boss mode overrides the rotation. bgMusic is filled first here, because
        // bgMusic[4] is read before the else branch's lazy fill.
        GetbgMusic();
        // The clip comparison stops this branch from restarting the boss track every frame once it
        // is set.
        if (Global.IsBossIn && bgMusicSource.clip != bgMusic[4]) 
        {
            // Stop runs first so that isPlaying is false and the boss clip replaces whatever was
            // playing at once.
            bgMusicSource.Stop();
            if (!bgMusicSource.isPlaying) {
                bgMusicSource.clip = bgMusic[4];
                bgMusicSource.Play();
            }
        }
        else if (!bgMusicSource.isPlaying)
        {
            if (bgMusic.Count <= 0)
            {
                GetbgMusic();
            }

            // Post-increment plays the current slot and then advances. Example: after index 3
            // plays, the index becomes 4, which equals Count - 1, so it resets to 0.
            bgMusicSource.clip = bgMusic[nextMusicClipIndex++];
            if (nextMusicClipIndex == bgMusic.Count - 1)
            {
                nextMusicClipIndex = 0;
            }
            bgMusicSource.Play();
        }
    }

    /// <summary>
    /// Only when a clip is set does this swap the clip to the boss track and stop playback. It
    /// relies on bgMusic already being filled, which Update does each frame while the component is
    /// enabled.
    /// </summary>
    public void BGMusicStop()
    {
    if (bgMusicSource.clip != null)
    {
        AudioClip ac = bgMusic[4];
        bgMusicSource.clip = ac;
    if (ac)
            bgMusicSource.Stop();
        }
    }

    /// <summary>
    /// Maps each sound type to a row id in the music CSV and returns the path stored there. A type
    /// with no case returns null. Several types share a row id and so get the same clip.
    /// </summary>
    public string GetAudioPath(soundEffectType soundEft)
    {
        string path = null;
        switch (soundEft)
        {
            case soundEffectType.Bomb: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1007); break;
            case soundEffectType.Bg2: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1017); break;
            case soundEffectType.Bg3: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1018); break;
            case soundEffectType.Bg4: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1019); break;
            case soundEffectType.Bg7: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1020); break;
            case soundEffectType.Fire0: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1021); break;
            case soundEffectType.Fire1: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1022); break;
            case soundEffectType.Fire2: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1023); break;
            case soundEffectType.Fire3: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1024); break;
            case soundEffectType.Fire4: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1025); break;
            case soundEffectType.NormalButton: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1001); break;
            case soundEffectType.EnterDesk: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1002); break;
            case soundEffectType.ChangeGunValue: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1003); break;
            case soundEffectType.GetProp: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1004); break;
            case soundEffectType.ComeGroupFish: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1005); break;
            case soundEffectType.BingoSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1006); break;
            case soundEffectType.CoinTurnSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1008); break;
            case soundEffectType.TurnTable: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1009); break;
            case soundEffectType.UserLevelUp: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1010); break;
            case soundEffectType.WeaponLevelUp: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1011); break;
            case soundEffectType.KillPartBomb: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1012); break;
            case soundEffectType.KillScreenBomb: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1013); break;
            case soundEffectType.PopCoin: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1014); break;
            case soundEffectType.FishDeadParticleSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1015); break;
            case soundEffectType.CollisionSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1016); break;
            case soundEffectType.ChainDeadSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1031); break;
            case soundEffectType.SimilarDeadSound: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1034); break;
            case soundEffectType.qiyu: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1026); break;
            case soundEffectType.haigui: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1027); break;
            case soundEffectType.shiziyu: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1028); break;
            case soundEffectType.hetun: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1029); break;
            case soundEffectType.denglongyu: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1030); break;
            case soundEffectType.bianfuyu: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1032); break;
            case soundEffectType.shayu: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1033); break;
            case soundEffectType.dujiaojing: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1035); break;
            case soundEffectType.slong: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1038); break;
            case soundEffectType.longguiatt: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1040); break;
            case soundEffectType.longguidie: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1039); break;
            case soundEffectType.jubuzhadan: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1036); break;
            case soundEffectType.qupingzhadan: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1037); break;
            case soundEffectType.BgBoss: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1041); break;
            case soundEffectType.ankAtt: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1042); break;
            case soundEffectType.ankDie: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1043); break;
            case soundEffectType.eyuAtt: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1044); break;
            case soundEffectType.eyuDie: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1045); break;
            case soundEffectType.pxAtt: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1046); break;
            case soundEffectType.pxDie: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1047); break;
            case soundEffectType.zhangyAtt: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1048); break;
            case soundEffectType.zhangyDie: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1049); break;
            case soundEffectType.Fire8: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1050); break;
            case soundEffectType.Fire5: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1022); break;
            case soundEffectType.Fire6: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1022); break;
            case soundEffectType.Fire7: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1052); break;
            case soundEffectType.jiguang: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1051); break;
            case soundEffectType.zuantouHit: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1053); break;
            case soundEffectType.dianman: path = Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1054); break;
            default:
                path = null;
                break;
        }
    return path;
}

    /// <summary>
    /// Combines the path lookup with the cached load. The result is null when the load finds no
    /// clip.
    /// </summary>
    public AudioClip getAudioClip(soundEffectType soundEft)
    {
        AudioClip ac = null;
        string audioPath = GetAudioPath(soundEft);
        ac = LoadAudioClip(audioPath);
        return ac;
    }

    public void setBgMusicVolum(float volum)
    {
        // Disabling the component at volume 0 stops Update, so the background rotation and the
        // boss switch halt until a positive volume is set.
        this.enabled = volum > 0;
        m_fMusicVol = volum;
        bgMusicSource.volume = volum;
    }
    public void setSoundEffectVolum(float volum)
    {
        // jiguangSource is not updated here. Playjiguang applies the effect volume each time it
        // starts the loop.
        isSoundEffectAble = volum > 0 ;
        m_fEffectVol = volum;
        normalSoundSource.volume = volum;
        killFishSoundSource.volume = volum;
        collisionSoundSource.volume = volum;
        fireSoundSource.volume = volum;
    }

    public void playNormalSound(soundEffectType type,float args = 1f)
    {
        // The new sound is skipped while the UI source is busy. args scales the effect volume:
        // args 0.5 with effect volume 0.8 plays at 0.4.
        PlayMusic(type, normalSoundSource, "UI", (AudioClip ac,float arg) => {
            if (!normalSoundSource.isPlaying)
                normalSoundSource.PlayOneShot(ac, arg * m_fEffectVol);
            // A group-fish alert also starts playSeriesWarning for the repeats.
            if (type == soundEffectType.ComeGroupFish)
                StartCoroutine(playSeriesWarning());
        }, args);
    }

    /// <summary>
    /// Repeats the group-fish warning 2 and 4 seconds after the call, each time only if the UI
    /// source is idle. The warning can therefore sound up to three times.
    /// </summary>
    private IEnumerator playSeriesWarning()
    {
        for(int i = 0; i < 2; i++)
        {
            yield return new WaitForSeconds(2f);
            if (!normalSoundSource.isPlaying)
            {
                AudioClip ac = getAudioClip(soundEffectType.ComeGroupFish);
                normalSoundSource.PlayOneShot(ac, m_fEffectVol);
            }
        }
    }

    /// <summary>
    /// Bomb and particle-death sounds cut off a playing kill sound and then play
    /// the requested clip. Volume is scaled to 0.7.
    /// </summary>
    public void playkillFishSound(soundEffectType type) {
        PlayMusic(type, killFishSoundSource, "killFish", (AudioClip ac, float args) => {
            // Kill sounds of any other type are dropped while the source is busy.
            if (!killFishSoundSource.isPlaying)
                killFishSoundSource.PlayOneShot(ac, m_fEffectVol * args);
            else if (type == soundEffectType.KillPartBomb ||
            type == soundEffectType.KillScreenBomb||
            type == soundEffectType.FishDeadParticleSound)
                {
                    killFishSoundSource.Stop();
                    killFishSoundSource.PlayOneShot(ac, m_fEffectVol* args);
                }

            
        },0.7f);
    }

    /// <summary>
    /// 添加鱼死亡播放以下特殊音效
    /// </summary>
    /// <param name="ac"></param>
    public void playkillFishSound(AudioClip ac)
    {
        // Applies the same busy rule as the type-based overload, but no type interrupts. The clip
        // is used as given, without the path lookup or the cache.
        PlayMusic(ac, killFishSoundSource, "killFish", (AudioClip obj, float args) =>
        {
            if (!killFishSoundSource.isPlaying)
            {
                killFishSoundSource.PlayOneShot(obj, m_fEffectVol * args);
            }
        }, 0.7f);
    }
    /// <summary>
    /// 播放碰撞时候的音效
    /// </summary>
    public void playCollisionSound(soundEffectType soudType = soundEffectType.CollisionSound)
    {
        // The args value passed in is not used by the callback, which plays at the plain effect
        // volume.
        PlayMusic(soudType, collisionSoundSource, "collision", (AudioClip ac,float args) => {
            if (!collisionSoundSource.isPlaying)
                collisionSoundSource.PlayOneShot(ac,m_fEffectVol);
        },1f);
    }

    public void playFireSound(int param)
    {
        // Checked here because this method calls Common directly rather than going through
        // PlayMusic.
        if (!isSoundEffectAble)
        {
            return;
        }
        AudioClip ac = GetFireAudio(param);
        Common(fireSoundSource, "fire", (clip, args) => {
            // Unlike the other categories, a new shot stops the current fire sound and starts
            // again, so each rapid shot gets an audible start.
            if (fireSoundSource.isPlaying)
            {
                fireSoundSource.Stop();
            }
            fireSoundSource.PlayOneShot(clip,args* m_fEffectVol);
        }, 1f,ac);
    }
    public void Playjiguang()
    {
        PlayMusic(soundEffectType.jiguang, jiguangSource, "jiguang", (ac, args) => {
            // Uses clip and Play rather than PlayOneShot so the sound loops and StopJiGuang can
            // end it. Each call restarts the loop from the beginning.
            jiguangSource.playOnAwake = false;
            jiguangSource.clip = ac;
            jiguangSource.loop = true;
            jiguangSource.volume = args * m_fEffectVol;
            jiguangSource.Play();
        }, 1f);
    }

    public void StopJiGuang()
    {
        if (jiguangSource != null)
        {
            jiguangSource.Stop();
        }
    }
    /// <summary>
    /// 播放的具体操作
    /// </summary>
    /// <param name="type"></param>
    /// <param name="ac"></param>
    /// <param name="objName"></param>
    /// <param name="doSomething"></param>
    void PlayMusic(soundEffectType type, AudioSource ac, string objName, Action<AudioClip, float> doSomething,float args)
    {
        // Returning here means the clip is not even loaded while effects are off.
        if (!isSoundEffectAble)
        {
            return;
        }
        AudioClip clip = getAudioClip(type);
        Common(ac,objName,doSomething,args,clip);
    }

    void PlayMusic(AudioClip clip, AudioSource ac, string objName, Action<AudioClip, float> doSomething, float args)
    {
        if (!isSoundEffectAble)
        {
            return;
        }
        Common(ac, objName, doSomething, args, clip);
    }



    void Common(AudioSource ac, string objName, Action<AudioClip, float> doSomething, float args, AudioClip clip)
    {
        // With no clip, nothing plays and the callback is never invoked.
        if (clip == null)
        {
            return;
        }

        if (ac == null || ac.Equals(null))
        {
            ac = new GameObject(objName).AddComponent<AudioSource>();
            ac.transform.parent = this.transform;
        }

        // The callback makes the playback decision: whether to skip, interrupt or loop.
        if (doSomething != null)
            doSomething(clip, args);
    }

    AudioClip GetFireAudio(int param)
    {
        // Special battery indexes are converted by Util.ChangeSpecialBatteryIndex before being
        // used as an index into the fire list.
        if (Util.IsSpecialBattery(param))
        {
            param = Util.ChangeSpecialBatteryIndex(param);
        }

        if (fire.Count <= 0)
        {
            getFireMusic();
        }
        return fire[param];
    }

    /// <summary>
    /// Borrows the background source for a looping turntable clip. While it loops, isPlaying stays
    /// true, so Update's rotation branch does not replace it, though the boss branch still can.
    /// </summary>
    public void PlayTurntableSound()
    {
        if (bgMusicSource.isPlaying)
        {
            bgMusicSource.Stop();
        }
        bgMusicSource.clip = getAudioClip(soundEffectType.TurnTable);
        bgMusicSource.loop = true;
        bgMusicSource.volume = m_fMusicVol;
        // Playback is gated on the effect flag, not on the music volume, even though the music
        // volume is what gets applied.
        if (isSoundEffectAble) bgMusicSource.Play();
    }

    public void StopTurntableSound()
    {
        if (bgMusicSource.isPlaying)
        {
            bgMusicSource.Stop();
        }
        // Restores the first rotation clip with looping off, so Update resumes the rotation when
        // that clip ends. nextMusicClipIndex keeps its previous value.
        if (bgMusic.Count <= 0)
        {
            GetbgMusic();
        }
        bgMusicSource.clip = bgMusic[0];
        bgMusicSource.loop = false;
        bgMusicSource.volume = m_fMusicVol;
        if (isSoundEffectAble) bgMusicSource.Play();
    }
}
