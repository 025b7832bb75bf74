/*
 * Adds interaction features to BaseActor. PlayAnimation first clears the current clip's sounds and
 * effects with ClearState, then hands the trigger and its after-play mode to the CustomAvatar.
 * BackToIdle_Custom returns the actor to idle and reopens every registered hot spot. Inserted
 * voice lines play on their own AudioSource, added to this object on first use when none is set.
 * Pop-up images go to the first CustomUIImgPlayer found under the actor, which is looked up on
 * demand and cached. Pausing and resuming word tags take effect only when the word tag player is a
 * CustomWordTagPlayer.
 */
using System.Collections.Generic;
using UnityEngine;
using NetModel.Player;
using LormeTec;

namespace CustomTemplet
{
	public class CustomActor : BaseActor
	{
		// 交互中插入的配音
		[SerializeField]
		private AudioSource m_InterAudioSource;

		// 交互中弹出的图片
		private CustomUIImgPlayer m_UIImgPlayer;

		// 模型上的热点
		private List<Trigger_Base> m_HotSpots = new List<Trigger_Base>();

		public void PlayAnimation(AnimBackType animBackType, string trigger, bool isIdle = false)
		{
			// 清除原有动画片段的声音与特效
			ClearState();

			((CustomAvatar)m_Avatar).OnPlay(animBackType, trigger, isIdle);
		}

		/// <summary>
		/// 回到待机动作，并打开所有热点
		/// </summary>
		public void BackToIdle_Custom(bool isAnimLoop)
		{
			BackToIdle(isAnimLoop);

			for (int i = 0; i < m_HotSpots.Count; i++)
			{
				m_HotSpots[i].Open();
			}
		}

		public void AddHotSpot(Trigger_Base hotSpot)
		{
			// Null and duplicate hot spots are ignored, so each one is opened once per
			// BackToIdle_Custom call.
			if (hotSpot != null && !m_HotSpots.Contains(hotSpot))
			{
				m_HotSpots.Add(hotSpot);
			}
		}

		/// <summary>
		/// 清除交互中插入的配音与图片
		/// </summary>
		public void ClearInterPlayers()
		{
			StopInterAudio();

			if (GetUIImgPlayer())
			{
				GetUIImgPlayer().Clear();
			}
		}

		public void PlayInterAudio(AudioClip clip)
		{
			if (!m_InterAudioSource)
			{
				// Added only on first use when no source was set in the inspector; later calls
				// reuse it.
				m_InterAudioSource = gameObject.AddComponent<AudioSource>();
			}

			m_InterAudioSource.clip = clip;
			m_InterAudioSource.loop = false;
			m_InterAudioSource.time = 0;
			m_InterAudioSource.Play();
		}

		public void StopInterAudio()
		{
			if (m_InterAudioSource)
			{
				m_InterAudioSource.Stop();
			}
		}

		public void PlayInterImage(Sprite sprite)
		{
			if (GetUIImgPlayer())
			{
				GetUIImgPlayer().Play(sprite);
			}
		}

		public void PauseWordTags()
		{
			CustomWordTagPlayer wordTagPlayer = m_WordTagPlayer as CustomWordTagPlayer;
			if (wordTagPlayer)
			{
				wordTagPlayer.Pause();
			}
		}

		public void UnPauseWordTags()
		{
			CustomWordTagPlayer wordTagPlayer = m_WordTagPlayer as CustomWordTagPlayer;
			if (wordTagPlayer)
			{
				wordTagPlayer.UnPause();
			}
		}

		private CustomUIImgPlayer GetUIImgPlayer()
		{
			if (!m_UIImgPlayer)
			{
				m_UIImgPlayer = GetComponentInChildren<CustomUIImgPlayer>();
			}
			return m_UIImgPlayer;
		}
	}
}
