/*
 * Adds an interrupting clip to the base audio player: PlayInterClip puts a clip on the AudioSource
 * and plays it from the start, StopInterClip stops the source, and OnPlayEndClear counts the
 * remaining clip length down by each frame's delta and stops playback when it runs out, clearing
 * the inter-clip flag.
 */
using NetModel.Data;
using NetModel.Player;
using UnityEngine;

namespace JoystickTemplet
{
	public class JoystickAudioPlayer : BaseAudioPlayer
	{
		// 插入片段是不是在播放
		bool m_IsPlayingInterClip = false;

		/// <summary>
		/// Desc:每个AudioPlayer的AudioSource上有2个clip,一个用于存出生片段中插入的AudioClip，一个用于存放片段中原本包含的AudioClip
		/// </summary>
		public void PlayInterClip(AudioClip clip)
		{
			if (m_AudioSource.clip)
			{
				Debug.LogWarning("音频文件还在播放！");
			}

			// Any clip already assigned is replaced after only a warning.
			m_AudioSource.clip = clip;
			m_AudioSource.time = 0;
			m_AudioSource.Play();
			m_IsPlayingInterClip = true;
		}

		/// <summary>
		/// Desc:停止播放出生片段中插入的AudioSource
		/// </summary>
		public void StopInterClip()
		{
			if (m_AudioSource.clip)
			{
				Debug.LogWarning("音频文件还在播放！");
			}

			m_AudioSource.Stop();

			m_IsPlayingInterClip = false;
		}

		// 如果正在录制配音，不能将触发的物体的动画打断
		private void ToggleRecord(bool able)
		{
			if (gameObject.name.Contains("AudioPlayer"))
			{
				transform.parent.SendMessage("ToggleRecordAudio", able);
			}
			else if (gameObject.name.Equals("SoundPlayer"))
			{
				transform.parent.SendMessage("ToggleRecordSound", able);
			}
		}

		protected override void OnPlayEndClear(float delta)
		{
			if (m_ClipLength > 0)
			{
				m_ClipLength -= delta;
				if (m_ClipLength <= delta)
				{
					m_ClipLength = -1;
					Stop();

					m_IsPlayingInterClip = false;
				}
			}
		}

	}
}
