/*
 * Plays an audio point once it has been gazed at long enough. The caller passes the gazed source
 * and the frame time to trigger each frame. The timer restarts whenever the source changes, and at
 * triggerTime the source plays, after any other source this manager started is stopped. Stop halts
 * the playing source and clears the gaze state.
 */
using UnityEngine;

/// <summary>
/// 全景音频管理：注视音频点一段时间后播放其声音，背景音乐音量
/// </summary>
public class AudioMgr : MonoBehaviour
{
    //注视多久后播放
    public float triggerTime = 1f;
    private float timer;
    private AudioSource gazeSource;
    private AudioSource playingSource;
    private float bgmVolumeScale = 1f;

    /// <summary>
    /// 注视着音频点，累计时间，到时播放
    /// </summary>
    public void trigger(AudioSource source, float dt)
    {
        if (source == null)
        {
            return;
        }
        if (source != gazeSource)
        {
            gazeSource = source;
            timer = 0f;
        }
        timer += dt;
        // With triggerTime 1 at 60 fps, the source starts after about 60 calls; a source that is
        // already playing is not restarted.
        if (timer >= triggerTime && !source.isPlaying)
        {
            if (playingSource != null && playingSource != source)
            {
                playingSource.Stop();
            }
            source.Play();
            playingSource = source;
        }
    }

    public void resetTimer()
    {
        timer = 0f;
        gazeSource = null;
    }

    /// <summary>
    /// 背景音乐（全景球上的音源）音量
    /// </summary>
    public void setBGMVolumeScale(float scale)
    {
        // Values are clamped, so 2 becomes 1 and -0.5 becomes 0; PanoSphere is looked up by name
        // on every call.
        bgmVolumeScale = Mathf.Clamp01(scale);
        GameObject sphere = GameObject.Find("PanoSphere");
        if (sphere != null && sphere.GetComponent<AudioSource>() != null)
        {
            sphere.GetComponent<AudioSource>().volume = bgmVolumeScale;
        }
    }

    public void Stop()
    {
        if (playingSource != null)
        {
            playingSource.Stop();
            playingSource = null;
        }
        resetTimer();
    }
}
