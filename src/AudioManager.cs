/*
 * Plays looping background music and one-shot effects through two AudioSources on one object.
 * Awake registers the instance in the static field and loads player preferences; GetInstance
 * builds a new object only when that field is null. Play requests read isPlayMusic or
 * isPlayEffect, where 0 counts as on and 1 as off. They resolve ids to clip names and load clips
 * from the Audio/ resource folder. currentMusicName remembers the loaded track, so a repeat
 * request for it doesn't restart it.
 */
using UnityEngine;
using System;

public class AudioManager : MonoBehaviour
{

    public static bool isClone = false;
    /// <summary>
    /// Name of the clip last loaded into bgMusic. Empty means none, so the next request of any name
    /// loads its clip.
    /// </summary>
    private string currentMusicName = string.Empty;
    public AudioSource bgMusic, bgEffect;

    public static AudioManager audioManager = null;
    void Awake()
    {
        // Overwrites the static instance, so the most recently awoken manager is the one
        // GetInstance returns.
        audioManager = this;
        PlayerPrefsManager.GetInstance().GetData();

    }
    /// <summary>
    /// Drops the static instance and the remembered track without stopping either source. The next
    /// GetInstance then builds a new object, and the next music request reloads its clip.
    /// </summary>
    public void ClearAll()
    {
        audioManager = null;
        isClone = false;
        currentMusicName = string.Empty;

    }
    /// <summary>
    /// Lazy accessor. Creates a GameObject holding the manager and one AudioSource each for
    /// bgMusic and bgEffect.
    /// </summary>
    public static AudioManager GetInstance()
    {
        if (audioManager == null)
        {
            GameObject go = new GameObject("AudioManager");
            // AddComponent runs Awake at once, which sets the static field and loads preferences
            // before the two sources are attached.
            audioManager = go.AddComponent<AudioManager>();
            audioManager.bgMusic = go.AddComponent<AudioSource>();
            audioManager.bgEffect = go.AddComponent<AudioSource>();
        }
        return audioManager;
    }


    /// <summary>
    /// With music off it stops and forgets the current track. Otherwise it reloads only when the
    /// name differs from currentMusicName; for example, two calls with id 24 load that clip once.
    /// </summary>
    public void PlayWhichMusic(int musicId)
    {
        GLogger.Log("audio---" + musicId);
        int isGameMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayMusic;
        if (isGameMusicOn == 1)
        {
            CloseBGMusic();
            return;
        }

        string musicName;
        Music m = SQLiteDataManager.GetInstance().GetMusicBaseDataList(musicId);
        if (m == null)
        {
            GLogger.Log(musicId + "\t do not exist");
            return;
        }
        musicName = m.musicName;
        GLogger.Log(musicName);
        // With no bgMusic source one is added and the remembered name is reset, so the compare
        // below never matches.
        if (bgMusic == null)
        {
            bgMusic = gameObject.AddComponent<AudioSource>();
            currentMusicName = string.Empty;
        }
        if (!currentMusicName.Equals(musicName))
        {
            bgMusic.clip = ResManager.LoadRes("Audio/" + musicName) as AudioClip;
            bgMusic.loop = true;
            currentMusicName = musicName;
            GLogger.Log(currentMusicName);
            // A flag other than 0 or 1 still swaps the clip and records its name, but leaves it
            // silent.
            if (isGameMusicOn == 0)
            {
                bgMusic.Play();
            }

        }
    }

    /// <summary>
    /// Every call replaces the clip on the one effect source, so a new effect cuts off one still
    /// playing.
    /// </summary>
    public void PlayWhichEffect(int musicId)
    {
        int isEffectMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayEffect;

        if (isEffectMusicOn == 1)
        {
            return;
        }
        string musicName;
        Music m = SQLiteDataManager.GetInstance().GetMusicBaseDataList(musicId);
        if (m == null)
        {
            return;
        }
        musicName = m.musicName;

        if (bgEffect == null)
        {
            bgEffect = GetComponent<AudioSource>();
        }

        bgEffect.clip = ResManager.LoadRes("Audio/" + musicName) as AudioClip;
        // A missing clip is only logged; Play still runs.
        if (bgEffect.clip == null)
        {
            GLogger.Log(m.musicName + "\t do not exist");
        }
        bgEffect.loop = false;
        bgEffect.Play();


    }

    /// <summary>
    /// Takes a resource name under Audio/ directly, skipping the table lookup and the bgEffect
    /// fallback.
    /// </summary>
    public void PlayWhichEffect(string musicName)
    {
        int isEffectMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayEffect;

        if (isEffectMusicOn == 1)
        {
            return;
        }
        bgEffect.clip = ResManager.LoadRes("Audio/" + musicName) as AudioClip;
        if (bgEffect.clip == null)
        {
            GLogger.Log(musicName + "\t do not exist");
        }
        bgEffect.loop = false;
        bgEffect.Play();
    }
    /// <summary>
    /// Unlike the id overload, music off just returns without stopping, and playback starts for any
    /// flag except 1.
    /// </summary>
    public void PlayWhichMusic(string musicName)
    {
        int isGameMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayMusic;

        if (isGameMusicOn == 1 || currentMusicName == musicName)
            return;
        bgMusic.clip = ResManager.LoadRes("Audio/" + musicName) as AudioClip;
        if (bgMusic.clip == null)
        {
            GLogger.Log(musicName + "\t do not exist");
        }
        currentMusicName = musicName;
        bgMusic.loop = true;
        bgMusic.Play();

    }

    //播放背景音乐
    public void TurnOnBGMusic()
    {
        // Only restores full volume; it does not start playback.
        bgMusic.volume = 1.0f;
    }
    public void PlayBGMusic()
    {
        GLogger.Log(bgMusic);
        bgMusic.Play();
    }

    public void CloseBGMusic()
    {
        bgMusic.Stop();

        // Clearing the name makes the next request for the same track reload and play it.
        currentMusicName = string.Empty;
    }
    public bool IsBGMusicTurnOn()
    {
        int isGameMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayMusic;

        return isGameMusicOn == 0 ? true : false;
    }

    /// <summary>
    /// Replays whatever clip bgEffect last held.
    /// </summary>
    public void TurnOnEffect()
    {
        if (bgEffect == null)
            return;
        bgEffect.Play();
    }
    public void TurnOffEffect()
    {
        if (bgEffect == null)
            return;
        bgEffect.Stop();
    }
    public void PlayEffect()
    {
        bgEffect.Play();
    }

    public bool IsEffectTurnOn()
    {
        int isEffectMusicOn = PlayerPrefsManager.GetInstance().playerData.isPlayEffect;
        return isEffectMusicOn == 0 ? true : false;
    }

}
