/*
 * Plays audio clips, looked up by animation name and index, on this object's AudioSource.
 * InitAudios registers one list per key and refuses duplicates. Play picks an entry, OnPlay starts
 * it and records the clip length, and Update counts that length down so playback is stopped and
 * the clip cleared near its end. A bad key or index clears m_CurrentData and logs an error.
 */
using NetModel.Data;
using System.Collections.Generic;
using UnityEngine;

namespace NetModel.Player
{
    /// <summary>
    /// 按动画名称管理音效素材的播放器
    /// </summary>
    public class BaseAudioPlayer : MonoBehaviour
    {
        protected Dictionary<string, List<AudioClipData>> m_AudioClipDatas;

        protected AudioSource m_AudioSource;

        protected AudioClipData m_CurrentData;

        protected float m_ClipLength;

        private void Awake()
        {
            // InitAudios must come after Awake, because m_AudioClipDatas is null until then.
            m_AudioSource = GetComponent<AudioSource>();
            m_AudioClipDatas = new Dictionary<string, List<AudioClipData>>();
        }

        public void InitAudios(string key, List<AudioClipData> audioList)
        {
            if (m_AudioClipDatas.ContainsKey(key))
            {
                Debug.LogError("动画" + key + "的音频数据已存在");
                return;
            }

            m_AudioClipDatas.Add(key, audioList);
        }

        public void Play(string key, int id)
        {
            List<AudioClipData> audioDatas = null;

            if (m_AudioClipDatas.TryGetValue(key, out audioDatas))
            {
                if (id >= 0 && id < audioDatas.Count)
                {
                    OnPlay(audioDatas[id]);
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
            m_AudioSource.clip = m_CurrentData.m_Clip;
            m_AudioSource.Play();
            if (m_AudioSource.clip)
            {
                m_ClipLength = m_CurrentData.m_Clip.length;
            }
            else
            {
                // A missing clip gets -1, which the countdown ignores, so nothing stops on its
                // own.
                m_ClipLength = -1;
            }
        }

        public virtual void Stop()
        {
            m_AudioSource.clip = null;
            m_AudioSource.Stop();
            // Stop keeps m_CurrentData. Reset clears it but leaves m_ClipLength, so a running
            // countdown still ends in Stop.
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
            OnPlayEndClear(Time.deltaTime);
        }

        protected virtual void OnPlayEndClear(float delta)
        {
            if (m_ClipLength > 0)
            {
                m_ClipLength -= delta;

                // Stops once less than one frame remains. Example: a length of 1.0 with 0.3 s
                // frames reads 0.7, 0.4, 0.1 and stops on the third frame.
                if (m_ClipLength <= delta)
                {
                    m_ClipLength = -1;
                    Stop();
                }
            }
        }
    }
}
