/*
 * Added at runtime to the spawned model, it drives the model's Animator by trigger name, keeps a
 * speed multiplier and a play/pause state, and wraps the word children so they face the camera.
 * Its event methods (PlayEff, PlaySnd, PlayNext and the rest) forward by SendMessage to the parent
 * object, which holds the actor. PlayNext decides what follows a clip from the AnimBackType stored
 * by the last play.
 */
using UnityEngine;
using System.Collections;
using RensaVex.Data;
using UnityEngine.Events;
using System.Collections.Generic;
using LormeTec;
using TaltaVel;

namespace RensaVex.Player
{
    public class BaseAvatar : MonoBehaviour
    {
        #region Wall
        private static readonly string m_WordName = "Text_Ctrl";
        private GameObject[] m_Words;
        #endregion

        #region Event_Anim
        protected UnityEvent m_Events_PlayAnim;
        #endregion

        #region Anim
        protected Animator m_Animator;
        public string m_IdleTriggerName = "root0";
        public string m_CurrentTrigger;
        protected AnimBackType m_CurrentABT;
        #endregion

        #region PlayState
        protected bool m_IsPlaying = true;
        protected float m_AnimSpeed = 1;
        #endregion

        #region Init
        public virtual void Init(RuntimeAnimatorController animCtrl, List<BaseAnimClipInfoData> animClipInfoDatas, params UnityAction[] actions_TriggerAnim)
        {
            // The Animator set-up is a coroutine, so m_CurrentTrigger is filled in only one frame
            // later.
            StartCoroutine(InitAnimCtrl(animCtrl));
            InitWords();
            RegisterPlayAnimEvent(actions_TriggerAnim);
        }

        private IEnumerator InitAnimCtrl(RuntimeAnimatorController animCtrl)
        {
            m_Animator = gameObject.GetComponent<Animator>();
            if (!m_Animator)
            {
                Debug.Log("No Animator Found on this GameObject: " + gameObject.name);
                yield break;
            }
            // Speed 0 holds the model still until the first play sets m_AnimSpeed.
            m_Animator.speed = 0;

            //记录动画控制器
            m_Animator.runtimeAnimatorController = animCtrl;
            yield return null;

            // Assumes layer 0 is playing at least one clip after the one-frame wait.
            m_CurrentTrigger = m_Animator.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        }

        /// <summary>
        /// For each child i of Text_Ctrl, finds the grandchild named by formatting
        /// GenelDefine.m_WordName with i. It inserts a new parent at the word's local position and
        /// scale with zero world rotation, resets the word under it and adds LookToCam to that
        /// parent. Children that don't match leave a null slot.
        /// </summary>
        private void InitWords()
        {
            Transform words = transform.FindChild(m_WordName);
            if (!words)
            {
                Debug.LogWarning("No Word?");
                return;
            }
            m_Words = new GameObject[words.childCount];
            for (int i = 0; i < m_Words.Length; i++)
            {
                Transform word = words.GetChild(i).FindChild(string.Format(GenelDefine.m_WordName, i));
                if (!word)
                {
                    Debug.LogError("不符合标准的字体模型：" + i);
                    continue;
                }
                GameObject parentObj = new GameObject(string.Format(GenelDefine.m_WordName, i));
                parentObj.transform.SetParent(word.parent);
                parentObj.transform.localScale = word.localScale;
                parentObj.transform.eulerAngles = Vector3.zero;
                parentObj.transform.localPosition = word.localPosition;
                word.SetParent(parentObj.transform);
                word.localPosition = Vector3.zero;
                word.localScale = Vector3.one;
                m_Words[i] = parentObj.gameObject;
                m_Words[i].AddComponent<LookToCam>();
            }
        }

        /// <summary>
        /// Replaces any earlier event; called with no actions it gets an empty array and registers
        /// nothing.
        /// </summary>
        public void RegisterPlayAnimEvent(UnityAction[] actions)
        {
            m_Events_PlayAnim = new UnityEvent();
            for (int i = 0; i < actions.Length; i++)
            {
                m_Events_PlayAnim.AddListener(actions[i]);
            }
        }
        #endregion


        #region Animator
        public void OnPlay(AnimBackType animBackType, string trigger)
        {
            // Ignored before the Animator is found or when the trigger is empty.
            if (m_Animator && !string.IsNullOrEmpty(trigger))
            {
                AnimatorPlay(animBackType ,trigger);
            }
        }

        protected void AnimatorPlay(AnimBackType animBackType, string trigger)
        {
            m_Animator.speed = m_AnimSpeed;

            // Asking for the current trigger again restarts it from time 0 instead of setting the
            // trigger, which would not restart a state already playing.
            if (trigger == m_CurrentTrigger)
            {
                RePlayAnim();
            }
            else
            {
                m_Animator.SetTrigger(trigger);
                m_CurrentTrigger = trigger;
            }

            m_Events_PlayAnim.Invoke();

            // Stored for PlayNext, which chooses what happens at the clip's end.
            m_CurrentABT = animBackType;
        }

        public virtual void RePlayAnim()
        {
            m_Animator.speed = 0;
            m_Animator.Play(m_CurrentTrigger, 0, 0);
            m_Animator.speed = m_AnimSpeed;
        }

        public float animTime
        {
            get
            {
                if (m_Animator)
                {
                    return m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                }
                return 0;
            }
        }

        public float Accelerate()
        {
            // Doubles the multiplier while below 4: 1 to 2 to 4, then stays at 4. When paused, the
            // value is only stored until PlayStop(true).
            if (m_AnimSpeed < 4)
            {
                m_AnimSpeed *= 2;
                if (m_IsPlaying)
                {
                    m_Animator.speed = m_AnimSpeed;
                }
            }
            return m_AnimSpeed;
        }

        public float Decelerate()
        {
            // Halves while above 0.25: 1 to 0.5 to 0.25, then stays.
            if (m_AnimSpeed > 0.25f)
            {
                m_AnimSpeed *= 1 / 2.0f;
                if (m_IsPlaying)
                {
                    m_Animator.speed = m_AnimSpeed;
                }
            }
            return m_AnimSpeed;
        }

        public void PlayStop(bool isPlay)
        {
            m_IsPlaying = isPlay;
            m_Animator.speed = isPlay ? m_AnimSpeed : 0;
        }

        public void SetAnimTime(float offset)
        {
            // offset is normalized time within the current trigger's state.
            m_Animator.Play(m_CurrentTrigger, 0,  offset);
        }
        #endregion


        #region Event_Player_States
        /// <summary>
        /// Unity calls this only if the model has a collider; the click cycles the actor's state.
        /// </summary>
        private void OnMouseUpAsButton()
        {
            //发送状态改变通知
            transform.parent.SendMessage("ChangeState");
        }
        #endregion

        #region Event_Player_Effects
        public void PlayEff(int effID)
        {
            transform.parent.SendMessage("OnPlayEff", effID);
        }

        public void StopEff(int effID)
        {
            transform.parent.SendMessage("OnStopEff", effID);
        }
        public void ClearEff()
        {
            transform.parent.SendMessage("ClearEffects");
        }
        #endregion

        #region Event_PlaySound
        public void PlaySnd(int sndID)
        {
            transform.parent.SendMessage("OnPlaySnd", sndID);
        }

        public void StopSnd()
        {
            transform.parent.SendMessage("OnStopSnd");
        }
        #endregion

        #region Events
        /// <summary>
        /// 动画片段到了媒体点需要执行的回调
        /// </summary>
    
        public virtual void PlayNext()
        {
            // ToIdle asks the parent to go back to idle, ToStop leaves the clip as it ends, and
            // ToLoop replays the same trigger, which restarts it from 0.
            switch (m_CurrentABT)
            {
                case AnimBackType.ToIdle:
                    transform.parent.SendMessage("BackToIdle", false);
                    break;
                case AnimBackType.ToStop:
                    break;
                case AnimBackType.ToLoop:
                    AnimatorPlay(m_CurrentABT, m_CurrentTrigger);
                    break;
            }
        }
        #endregion
    }
}
