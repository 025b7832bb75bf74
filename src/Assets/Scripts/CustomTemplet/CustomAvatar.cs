/*
 * Adds an after-play mode to BaseAvatar. OnPlay does nothing without an Animator or with an empty
 * trigger; otherwise it drops queued triggers and plays this one, marking it as looping for isIdle
 * or ToLoop. When PlayNext runs with nothing queued, no loop, and the ToStop trigger still
 * current, it freezes the Animator at speed 0. In every other case it falls back to the base
 * behaviour.
 */
using UnityEngine;
using NetModel.Player;
using LormeTec;

namespace CustomTemplet
{
	public class CustomAvatar : BaseAvatar
	{
		// 当前动作播放结束之后的状态，只对 m_BackTypeTrigger 这个动作有效
		protected AnimBackType m_CurrentABT;
		protected string m_BackTypeTrigger;

		public void OnPlay(AnimBackType animBackType, string trigger, bool isIdle = false)
		{
			if (m_Animator && !string.IsNullOrEmpty(trigger))
			{
				m_TriggersWaitPlay.Clear();
				AnimatorPlay(animBackType, trigger, isIdle);
			}
		}

		protected void AnimatorPlay(AnimBackType animBackType, string trigger, bool isIdle = false)
		{
			m_IsLoop = isIdle || animBackType == AnimBackType.ToLoop;
			base.AnimatorPlay(trigger);
			m_CurrentABT = animBackType;
			m_BackTypeTrigger = trigger;
		}

		public override void PlayNext()
		{
			// 停在最后一帧
			if (m_TriggersWaitPlay.Count == 0 && !m_IsLoop
				&& m_CurrentTrigger == m_BackTypeTrigger && m_CurrentABT == AnimBackType.ToStop)
			{
				m_Animator.speed = 0;
				return;
			}

			base.PlayNext();
		}
	}
}
