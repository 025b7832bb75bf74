/*
 * Plays animator triggers for the joystick actor, keeping the AnimBackType of the last one in
 * m_CurrentABT, and calls MovementManager from PlayNext after the base step.
 */
using UnityEngine;
using NetModel.Player;
using LormeTec;
using NetModel.Data;

namespace JoystickTemplet
{
	public class JoystickAvatar : BaseAvatar
	{
        protected AnimBackType m_CurrentABT;

        public void OnPlay(AnimBackType animBackType, string trigger, bool isIdle = false)
        {
            // Nothing plays when there is no Animator or the trigger is null or empty.
            if (m_Animator && !string.IsNullOrEmpty(trigger))
            {
                AnimatorPlay(animBackType, trigger, isIdle);
            }
        }

        protected void AnimatorPlay(AnimBackType animBackType, string trigger, bool isIdle = false)
        {
            base.AnimatorPlay(trigger);
            m_CurrentABT = animBackType;
        }

		public override void PlayNext()
		{
            base.PlayNext();

			// 告诉移动管理器，动画播放结束了，可以响应操作杆动画了
			MovementManager._Instance.OnAnimPlayOver();
		}
	}
}
