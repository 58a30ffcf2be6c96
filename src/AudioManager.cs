using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds from Resources/Audio, one AudioSource for each sound's name.
/// </summary>
public class AudioManager : MonoSingleton<AudioManager>
{
    private Dictionary<string, AudioSource> mSources = new Dictionary<string, AudioSource>();

    /// <summary>
    /// The source sits on parent, or on its own object when there is none. With only set, a sound still
    /// playing is left as it is.
    /// </summary>
    public void PlayAudio(string name, Transform parent, bool loop, bool only, EnumDataDef.AudioType type, float delay = 0f, float volume = 1f)
    {
        AudioSource source;
        if (!mSources.TryGetValue(name, out source) || !source)
        {
            source = (parent ? parent.gameObject : new GameObject(name)).AddComponent<AudioSource>();
            source.clip = Resources.Load<AudioClip>("Audio/" + name);
            mSources[name] = source;
        }
        if (only && source.isPlaying)
            return;
        source.loop = loop;
        source.volume = volume;
        if (delay > 0f)
            source.PlayDelayed(delay);
        else
            source.Play();
    }

    public void StopAudio(string name)
    {
        AudioSource source;
        if (mSources.TryGetValue(name, out source) && source)
            source.Stop();
    }

    public float GetAudioTime(string name)
    {
        AudioSource source;
        return mSources.TryGetValue(name, out source) && source ? source.clip.length : 0f;
    }
}
