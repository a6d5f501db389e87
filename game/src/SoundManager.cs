using System.Collections;
using UnityEngine;

/// <summary>
/// 播放 Resources/Sounds 下的音效和音乐
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource EffectSource;
    public AudioSource MusicSource;

    private void Awake()
    {
        Instance = this;
    }

    public void PlaySound(string soundName, float volume = 1f)
    {
        // PlayOneShot 不打断正在播放的音效
        EffectSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + soundName), volume);
    }

    public void PlayComfirmSound()
    {
        PlaySound("确认声", 0.5f);
    }

    /// <summary>
    /// 播放音乐，在 time 秒内音量渐弱到0后停止
    /// </summary>
    public void MusicBegginAndFadeOut(string soundName, float volume, float time)
    {
        StartCoroutine(DoMusicBegginAndFadeOut(soundName, volume, time));
    }

    IEnumerator DoMusicBegginAndFadeOut(string soundName, float volume, float time)
    {
        MusicSource.clip = Resources.Load<AudioClip>("Sounds/" + soundName);
        MusicSource.volume = volume;
        MusicSource.Play();
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            MusicSource.volume = Mathf.Lerp(volume, 0, t / time);
            yield return null;
        }
        MusicSource.Stop();
    }
}
