/*
 * Adds playback speed and play/pause control to BaseAudioPlayer, plus a Clear that drops the
 * current entry and the stored clip list.
 */
using RensaVex.Player;
using UnityEngine;
using UnityEngine.Events;

namespace LormeTec
{
    public class CustomSoundPlayer : BaseAudioPlayer
    {
        protected bool m_IsPlaying;
        protected float m_Speed = 1.0f;

        public void Clear()
        {
            m_CurrentData = null;
            m_AudioClipDatas.Clear();
        }

        public void SetSpeed(float speed)
        {
            // The speed is always stored but only applied while playing; otherwise PlayStop(true)
            // applies it on resume. AudioSource.pitch changes tone as well as speed.
            m_Speed = speed;
            if (m_IsPlaying)
            {
                m_AudioSource.pitch = m_Speed;
            }
        }
        public void PlayStop(bool isPlaying)
        {
            m_IsPlaying = isPlaying;
            if (isPlaying)
            {
                m_AudioSource.Play();
                m_AudioSource.pitch = m_Speed;
            }
            else
            {
                m_AudioSource.Pause();
            }
        }
    }
}
