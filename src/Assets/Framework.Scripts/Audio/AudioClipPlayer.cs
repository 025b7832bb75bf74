/*
 * Plays one clip at a time on a single AudioSource, found or added in Awake, from the list passed
 * to Init, and marks each entry as played. For a non-looping clip, Play stores the clip length and
 * Update counts it down in scaled frame time. When the countdown ends, playback stops, and an
 * object named AudioPlayer sends AudioOver(true) to its parent. Looping or null clips set the
 * countdown to -1, so they never end this way. Clear also resets every played flag.
 */
using KeJian.Data;
using UnityEngine;

namespace KeJian
{
    /// <summary>
    /// 音频播放器(解说 AudioPlayer / 音效 SoundPlayer)
    /// </summary>
    public class AudioClipPlayer : MonoBehaviour
    {
        /// <summary>
        /// 解说播放器的物体名称, 解说播放结束时通知 Actor
        /// </summary>
        private const string AUDIOPLAYERNAME = "AudioPlayer";

        AudioSource m_AudioSource;
        /// <summary>
        /// Starts empty rather than null, so Play and Clear can read Length before Init is called.
        /// </summary>
        AudioClipData.Data[] m_ClipDatas = new AudioClipData.Data[0];

        //当前音频剩余时长
        float m_ClipLength = -1;

        void Awake()
        {
            m_AudioSource = GetComponent<AudioSource>();
            if (m_AudioSource == null)
            {
                m_AudioSource = gameObject.AddComponent<AudioSource>();
            }
            m_AudioSource.playOnAwake = false;
        }

        public void Init(AudioClipData.Data[] clipDatas)
        {
            // A null list becomes an empty one, so later Play calls log an out-of-range error
            // instead of throwing.
            m_ClipDatas = clipDatas == null ? new AudioClipData.Data[0] : clipDatas;
            Stop();
        }

        public void Play(int index)
        {
            // Out-of-range indexes and null slots are logged and ignored, and whatever is
            // currently playing keeps playing.
            if (index < 0 || index >= m_ClipDatas.Length || m_ClipDatas[index] == null)
            {
                Debug.LogError("音频ID越界: " + index);
                return;
            }

            AudioClipData.Data data = m_ClipDatas[index];
            m_AudioSource.clip = data.m_Clip;
            m_AudioSource.loop = data.m_CanLoop;
            m_AudioSource.time = 0;
            m_AudioSource.Play();
            // The played flag is set even when the entry's clip is null.
            data.m_IsPlayed = true;

            if (data.m_Clip != null && !data.m_CanLoop)
            {
                // Remaining seconds: a 3.2 s clip stops on the first frame where the countdown
                // reaches 0 or below, and changing Time.timeScale stretches or pauses it.
                m_ClipLength = data.m_Clip.length;
            }
            else
            {
                m_ClipLength = -1;
            }
        }

        public void Stop()
        {
            // Clearing the countdown first stops Update from sending AudioOver for a clip that was
            // stopped by hand.
            m_ClipLength = -1;
            m_AudioSource.Stop();
            m_AudioSource.clip = null;
        }

        /// <summary>
        /// 停止播放并清除播放记录
        /// </summary>
        public void Clear()
        {
            Stop();
            for (int i = 0; i < m_ClipDatas.Length; i++)
            {
                if (m_ClipDatas[i] != null)
                {
                    m_ClipDatas[i].m_IsPlayed = false;
                }
            }
        }

        public bool ToggleMute()
        {
            m_AudioSource.mute = !m_AudioSource.mute;
            return m_AudioSource.mute;
        }

        void Update()
        {
            if (m_ClipLength > 0)
            {
                m_ClipLength -= Time.deltaTime;
                if (m_ClipLength <= 0)
                {
                    Stop();
                    // DontRequireReceiver means a parent with no AudioOver method raises no error.
                    if (gameObject.name == AUDIOPLAYERNAME && transform.parent != null)
                    {
                        transform.parent.SendMessage("AudioOver", true, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }
    }
}
