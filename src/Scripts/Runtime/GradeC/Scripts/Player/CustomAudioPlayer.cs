/*
 * Extends BaseAudioPlayer with a one-off clip that starts at once and runs a callback when its
 * length has run out. The countdown happens in OnPlayEndClear, using the delta it is given, and
 * does not advance while m_Paused is set.
 */
using RensaVex.Player;
using UnityEngine;
using UnityEngine.Events;

namespace LormeTec
{
    public class CustomAudioPlayer : BaseAudioPlayer
    {
        public bool m_IsPlayingInterClip { get; private set; }
        protected UnityAction m_Action_PlayEnd;

        public void PlayInterClip(AudioClip clip, UnityAction action_PlayEnd)
        {
            // Only warns when a clip is still assigned; the new clip replaces it either way.
            if (m_AudioSource.clip)
            {
                Debug.LogWarning("音频文件还在播放！");
            }

            m_AudioSource.clip = clip;
            m_AudioSource.time = 0.0f;
            m_AudioSource.Play();
            m_ClipLength = clip.length;
            m_Paused = false;

            m_IsPlayingInterClip = true;
            m_Action_PlayEnd = action_PlayEnd;
        }
        public override void Stop()
        {
            base.Stop();
            m_IsPlayingInterClip = false;
        }
        protected override void OnPlayEndClear(float delta)
        {
            if (m_ClipLength > 0 && !m_Paused)
            {
                m_ClipLength -= delta;
                // The remaining time is compared with one more delta, so the end fires about one
                // step early: with 0.05 s left and a 0.033 s step, 0.017 remains, which is at most
                // 0.033, so the clip ends now.
                if (m_ClipLength <= delta)
                {
                    m_ClipLength = -1.0f;
                    this.Stop();
                    m_IsPlayingInterClip = false;

                    if (m_Action_PlayEnd != null)
                    {
                        // The callback is set back to null after it runs, so it does not fire
                        // again on later frames.
                        m_Action_PlayEnd();
                        m_Action_PlayEnd = null;
                    }
                }
            }
        }
    }
}
