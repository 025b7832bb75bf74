/*
 * Plays audio clips stored per key (an animation name) and picked by index, through the
 * AudioSource on the same GameObject. Awake creates the dictionary, so InitAudios must come after
 * it. Each frame, Update counts down the remaining clip time and stops playback once it runs out,
 * unless paused.
 */
using UnityEngine;
using RensaVex.Data;
using System.Collections.Generic;
using System;

namespace RensaVex.Player
{
    public class BaseAudioPlayer : MonoBehaviour
    {
        protected Dictionary<string, List<AudioClipData>> m_AudioClipDatas;

        protected AudioSource m_AudioSource;

        protected AudioClipData m_CurrentData;

        /// <summary>
        /// Seconds left to play: positive while counting, -1 when there is no clip or it has
        /// finished, 0 after Stop.
        /// </summary>
        protected float m_ClipLength;

        protected bool m_Paused;

        private void Awake()
        {
            m_AudioSource = GetComponent<AudioSource>();
            m_AudioClipDatas = new Dictionary<string, List<AudioClipData>>();
        }

        public void InitAudios(string key, List<AudioClipData> audioList)
        {
            // A duplicate key logs an error and keeps the first list.
            if (m_AudioClipDatas.ContainsKey(key))
            {
                Debug.LogError("动画" + key + "的音频数据已存在");
                return;
            }

            m_AudioClipDatas.Add(key, audioList);
        }

        public void Play(string key, int id)
        {
            List<AudioClipData> AudioDatas = null;

            if (m_AudioClipDatas.TryGetValue(key, out AudioDatas))
            {
                // A bad id or unknown key clears m_CurrentData and logs, but leaves any current
                // playback running.
                if (id >= 0 && id < AudioDatas.Count)
                {
                    OnPlay(AudioDatas[id]);
                }
                else
                {
                    m_CurrentData = null;
                    Debug.LogError(string.Format("播放音频ID越界： 动画名：{0};   id: {1}", key, id));
                }
            }
            else
            {
                m_CurrentData = null;
                Debug.LogError("音频播放播放：动画未使用，或者动画不存在： " + key);
            }
        }

        protected virtual void OnPlay(AudioClipData data)
        {
            m_CurrentData = data;
            m_Paused = false;
            m_AudioSource.clip = m_CurrentData.m_Clip;
            m_AudioSource.Play();
            // A null clip gives length -1, so the countdown never starts.
            if (m_AudioSource.clip)
            {
                m_ClipLength = m_CurrentData.m_Clip.length;
            }
            else
            {
                m_ClipLength = -1;
            }
        }

        public virtual void Pause()
        {
            Debug.Log("Pause Clip");
            m_Paused = true;
            m_AudioSource.Pause();
        }

        public virtual void UnPause()
        {
            Debug.Log("UnPause Audio");
            m_Paused = false;
            if (m_AudioSource.clip)
            {
                m_AudioSource.UnPause();
            }
        }

        public virtual void Stop()
        {
            m_AudioSource.clip = null;
            m_AudioSource.Stop();
            m_ClipLength = 0;
        }

        public virtual void Reset()
        {
            m_CurrentData = null;
            m_AudioSource.clip = null;
            m_AudioSource.Stop();
        }

        private void Update()
        {
            OnUpdate(Time.deltaTime);
        }

        protected virtual void OnUpdate(float delta)
        {
            OnPlayEndClear(delta);
        }

        protected virtual void OnPlayEndClear(float delta)
        {
            // Example: a 2.0 s clip at delta 0.02 is decremented each frame and stopped as soon as
            // the remainder falls to 0.02 or less.
            if (m_ClipLength > 0 && !m_Paused)
            {
                m_ClipLength -= delta;

                if (m_ClipLength <= delta)
                {
                    m_ClipLength = -1;
                    Stop();
                }
            }
        }

        /// <summary>
        /// Flips mute and returns the new state.
        /// </summary>
        public virtual bool ToggleMute()
        {
            m_AudioSource.mute = !m_AudioSource.mute;
            return m_AudioSource.mute;
        }
    }
}
