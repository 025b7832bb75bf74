/*
 * Pairs a dubbing clip's file name, read from configuration, with the AudioClip loaded for it
 * later.
 */
using UnityEngine;
using NetModel.Data;

namespace JoystickTemplet
{
	public class AudioClipData
	{
		public string audioClipName;

		private AudioClip m_AudioClip;

		public AudioClip GetAudioClip() { return m_AudioClip; }

		public void SetAudioClip(AudioClip clip) { m_AudioClip = clip; }


	}
}
