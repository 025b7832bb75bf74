/*
 * Adds joystick-specific playback to the base actor: the AnimBackType overload of PlayAnimation
 * stops dubbing and sound, stops the effects of both the current and the requested animation, then
 * passes the trigger to JoystickAvatar. Init stores the model data and builds the model, sounds,
 * effects and related objects in that order, awaiting each coroutine before the next.
 * m_EffectPlayer and m_Avatar are cast, so they must be a JoystickEffectPlayer and a
 * JoystickAvatar.
 */
using System.Collections;
using NetModel.Data;
using UnityEngine;
using NetModel.Player;
using LormeTec;

namespace JoystickTemplet
{
	public class JoystickActor : BaseActor
	{
        public AnimBackType m_IdleAnimBackType
        {
            get;
            set;
        }

        public int m_IdleAnimIndex
        {
            get;
            set;
        }

        [SerializeField]
        private JoystickAudioPlayer m_AudioPlayer;

		public void PlayAnimation(AnimBackType animBackType, string trigger, bool isIdle = false)
		{
			// 清除原有动画片段的声音与特效
			m_AudioPlayer.Stop();
			m_SoundPlayer.Stop();

            ((JoystickEffectPlayer)m_EffectPlayer).Reset(m_CurrentAnimName);

			ClearArtResInfo(trigger);

            ((JoystickAvatar)m_Avatar).OnPlay(animBackType, trigger, isIdle);
		}

		public void PlayAnimation(bool isLoop, string trigger)
		{
			base.PlayAnimation(isLoop, new string[] { trigger });
		}

		public void PlayAnimation(string trigger)
		{
			base.PlayAnimation(new string[] { trigger });
		}

		protected void ClearArtResInfo(string animName)
		{
			((JoystickEffectPlayer)m_EffectPlayer).Reset(animName);
		}

        public void BackToIdle_Custom()
        {
            // Replays the idle animation with isIdle true, using the back type stored on this
            // actor.
            PlayAnimation(m_IdleAnimBackType, m_IdleAnimName, true);
        }

		public void PlayInterAudio(AudioClip clip)
		{
			m_AudioPlayer.PlayInterClip(clip);
		}

		public void StopInterAudio()
		{
			m_AudioPlayer.StopInterClip();
		}


		public override IEnumerator Init<T>(Data_Nml nmlData)
		{

			m_Data_Nml = nmlData;
            yield return StartCoroutine(InitModel<T>(m_Data_Nml.prefab_Model, 
                m_Data_Nml.animCtrl, 
                m_Data_Nml.modelGroundData, 
                m_Data_Nml.modelMirrorData,
                m_Data_Nml.animClipInfoDatas));
			// These loops run to animClipNum rather than the list's Count, so animClipInfoDatas
			// must hold at least that many entries.
			for (int i = 0; i < m_Data_Nml.animClipNum; i++)
			{
				BaseAnimClipInfoData elem = m_Data_Nml.animClipInfoDatas[i];
                InitSounds(elem.animClipName, elem.soundDatas);
			}

			for (int i = 0; i < m_Data_Nml.animClipNum; i++)
			{
				BaseAnimClipInfoData elem = m_Data_Nml.animClipInfoDatas[i];
				yield return StartCoroutine(InitEffects(elem.animClipName, elem.effectDatas));
			}

			// The dictionary is recreated on each Init, discarding entries from an earlier call.
			m_AnimRelatedObjDic = new System.Collections.Generic.Dictionary<string, GameObject>();
			for (int i = 0; i < m_Data_Nml.animClipNum; i++)
			{
				BaseAnimClipInfoData elem = m_Data_Nml.animClipInfoDatas[i];
				yield return StartCoroutine(InitAnimRelatedObj(elem.animClipName, elem.relatedPrefab));
			}

		}

		public void OnShowWordTag(int wordID)
		{

		}

		public void OnHideWordTag(int wordID)
		{

		}

		public void ClearWordTags()
		{

		}
	}
}
