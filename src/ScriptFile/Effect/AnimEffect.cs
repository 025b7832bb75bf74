/*
 * Replays an animation as the effect, using a legacy Animation component if the object has one and
 * otherwise an Animator. Init binds the play and stop delegates to the matching pair of methods,
 * then stops, which leaves the object posed on the animation's first frame. With neither component
 * the delegates stay null and only the base behaviour runs.
 */
using System;
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 特效脚本--动画运动
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/动画特效")]
    public class AnimEffect : BaseEffect
    {
        // 老版组件
        private Animation m_Animation;

        // 新版动画组件
        private Animator m_Animator;
        private float m_AnimSpeed;
        private int m_AnimHash;

        public override string m_ChineseName
        {
            get
            {
                return "动画特效";
            }
        }

        private Action PlayEffAction;
        private Action StopEffAction;

        public override void Init()
        {
            base.Init();

            InitAnimEff();

            StopEff();
        }

        public override void PlayEff()
        {
            base.PlayEff();
            if (PlayEffAction != null)
            {
                PlayEffAction();
            }
        }

        public override void StopEff()
        {
            if (StopEffAction != null)
            {
                StopEffAction();
            }
            base.StopEff();
        }

        private void InitAnimEff()
        {
            m_Animation = gameObject.GetComponent<Animation>();
            m_Animator = gameObject.GetComponent<Animator>();

            if (m_Animation)
            {
                InitAnimation();
                return;
            }

            if (m_Animator)
            {
                InitAnimator();
                return;
            }
        }

        private void InitAnimation()
        {
            PlayEffAction = PlayAnimationEff;
            StopEffAction = StopAnimationEff;
        }

        private void InitAnimator()
        {
            m_Animator = gameObject.GetComponent<Animator>();
            m_AnimSpeed = m_Animator.speed;
            // The state playing on layer 0 at Init is remembered as the one to replay, along with
            // the speed to restore after stopping has set it to 0.
            m_AnimHash = m_Animator.GetCurrentAnimatorStateInfo(0).shortNameHash;

            PlayEffAction = PlayAnimatorEff;
            StopEffAction = StopAnimatorEff;
        }

        private void PlayAnimationEff()
        {
            if (m_Animation.isPlaying)
            {
                m_Animation.Stop();
            }
            m_Animation[m_Animation.clip.name].enabled = true;
            m_Animation.Play();
        }

        private void StopAnimationEff()
        {
            // Sample 设置动画第一帧，关闭组件
            m_Animation[m_Animation.clip.name].time = 0;
            // Play makes the clip's state active so that Sample writes its time-0 pose; Stop then
            // halts the clip and leaves that pose on the object.
            m_Animation.Play();
            m_Animation.Sample();
            m_Animation.Stop();
        }

        private void PlayAnimatorEff()
        {
            m_Animator.speed = m_AnimSpeed;
            // Starts the remembered state from normalized time 0 on layer 0.
            m_Animator.Play(m_AnimHash, 0, 0);
        }

        private void StopAnimatorEff()
        {
            m_Animator.Play(m_AnimHash, 0, 0);
            // Jumping to time 0 and setting the speed to 0 freezes the Animator on the first frame
            // instead of turning it off.
            m_Animator.speed = 0;
        }
    }

}
