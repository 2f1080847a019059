/*
 * Keeps one persistent audio object for the game. Create loads the prefab once. Awake caches its
 * two AudioSources and one clip per SoundType. The static methods then play effects on the root
 * source and music on the "Music" child. Create must run before any playback call, because every
 * one of them uses the static sources and clip table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Audio : MonoBehaviour
{
    static Audio instance = null;
    public static AudioSource mMusic = null;
    public static AudioSource mSound = null;
    public static Dictionary<SoundType, AudioClip> mSounds = new Dictionary<SoundType, AudioClip>();

    public static void Create()
    {
        if (instance != null)
        {
            return;
        }

        GameObject go = Instantiate(Resources.Load("Audio/Audio")) as GameObject;
        instance = go.GetComponent<Audio>();
    }

    void Awake()
    {
        mSound = GetComponent<AudioSource>();
        mMusic = transform.Find("Music").GetComponent<AudioSource>();

        // The clip table is static, so a later Awake keeps the clips already loaded. Casting each
        // index to SoundType assumes the enum values run from 0 without gaps.
        if (mSounds.Count == 0)
        {
            for (int i = 0; i < System.Enum.GetValues(typeof(SoundType)).Length; i++)
            {
                SoundType type = (SoundType)i;
                mSounds.Add(type, Content.GetAudio(type.ToString()));
            }
        }

        DontDestroyOnLoad(this);
    }

    public static void SetEnabled(bool state)
    {
        AudioListener.pause = !state;
    }

    /// <summary>
    /// Play sound one time.
    /// </summary>
    /// <param name="type"></param>
    public static void PlayOneTime(SoundType type)
    {
        mSound.PlayOneShot(mSounds[type]);
    }

    public static void PlayRandomRange(SoundType start, SoundType end)
    {
        // Int Random.Range excludes the maximum, hence the +1: start 3 and end 5 pick 3, 4 or 5,
        // so every value between the two in enum order can play.
        SoundType sound = (SoundType)Random.Range((int)start, (int)end + 1);
        mSound.PlayOneShot(mSounds[sound]);
    }

    /// <summary>
    /// Play sound in loop mode if no sound is playing.
    /// </summary>
    /// <param name="type"></param>
    public static void Play(SoundType type)
    {
        if (mSound.isPlaying) { return; }
        mSound.clip = mSounds[type];
        mSound.loop = true;
        mSound.Play();
    }

    public static void Stop()
    {
        mSound.loop = false;
        mSound.Stop();
    }

    /// <summary>
    /// Change "Music" type with fade out. Fo example use menu button with fade out.
    /// </summary>
    /// <param name="type"></param>
    public static void ChangeMusicFadeOut(SoundType type)
    {
        instance.StartCoroutine(instance.ChangeMusicCoroutine(type));
    }

    IEnumerator ChangeMusicCoroutine(SoundType type)
    {
        // Volume falls by the frame time each frame, so a fade from 1 takes about one second, and
        // so does the fade back up.
        while (mMusic.volume > 0)
        {
            mMusic.volume -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        mMusic.clip = mSounds[type];
        // Play is never called on the new clip; switching the source off for one frame and back on
        // is the only restart step here.
        mMusic.enabled = false;
        yield return new WaitForEndOfFrame();
        mMusic.enabled = true;
        while (mMusic.volume < 1)
        {
            mMusic.volume += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
    }
}
