/*
 * Prepares a model instance and drives its Animator by trigger names. Init assigns the controller
 * with the Animator paused at speed 0 and gathers ground objects by name or path under this model.
 * It adds a Mirror component to listed children whose shader name contains Mirror, binds every
 * word tag to its child targets, and stores listeners that run whenever AnimatorPlay starts an
 * animation. OnPlay queues triggers. PlayNext works through them, replays the last when looping,
 * or asks the parent to go back to idle. The effect, sound and word-tag methods forward to the
 * parent by SendMessage.
 */
using NetModel.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace NetModel.Player
{
    /// <summary>
    /// 模型本体：动画控制器、可踩踏物、镜子、词条挂点；动画事件转发给 Actor
    /// </summary>
    public class BaseAvatar : MonoBehaviour
    {
        #region Anim
        protected Animator m_Animator;
        public string m_IdleTriggerName = "Idle";
        public string m_CurrentTrigger;
        protected bool m_IsLoop;
        /// <summary>
        /// Triggers waiting behind the current one. OnPlay clears and refills it, and PlayNext
        /// drains it.
        /// </summary>
        protected Queue<string> m_TriggersWaitPlay = new Queue<string>();
        #endregion

        #region Event_Anim
        protected UnityEvent m_Events_PlayAnim;
        #endregion

        #region Res
        protected GameObject[] m_Grounds;
        protected GameObject m_WordLinePrefab;
        protected GameObject m_WordTextPrefab;
        protected BaseWordTagPlayer m_WordTagPlayer;
        #endregion

        #region Init
        public virtual void Init(RuntimeAnimatorController animCtrl,
                                 ModelGroundData modelGroundData,
                                 ModelMirrorData modelMirrorData,
                                 List<BaseAnimClipInfoData> animClipInfoDatas,
                                 GameObject wordLinePrefab,
                                 GameObject wordTextPrefab,
                                 BaseWordTagPlayer wordTagPlayer,
                                 params UnityAction[] actions_PlayAnim)
        {
            InitAnimCtrl(animCtrl);
            InitGrounds(modelGroundData);
            InitMirrors(modelMirrorData);
            InitWordTags(animClipInfoDatas);

            m_WordLinePrefab = wordLinePrefab;
            m_WordTextPrefab = wordTextPrefab;
            m_WordTagPlayer = wordTagPlayer;

            RegisterPlayAnimEvent(actions_PlayAnim);
        }

        private void InitAnimCtrl(RuntimeAnimatorController animCtrl)
        {
            // Starting as the idle trigger means a first OnPlay of the idle trigger replays that
            // state rather than setting the trigger.
            m_CurrentTrigger = m_IdleTriggerName;
            m_Animator = gameObject.GetComponent<Animator>();
            if (!m_Animator)
            {
                Debug.Log("No Animator Found on this GameObject: " + gameObject.name);
                return;
            }
            // Speed 0 holds the model still until AnimatorPlay sets speed 1.
            m_Animator.speed = 0;
            m_Animator.runtimeAnimatorController = animCtrl;
        }

        private void InitGrounds(ModelGroundData groundData)
        {
            List<GameObject> grounds = new List<GameObject>();
            if (groundData != null && groundData.m_ModelGroundObjs != null)
            {
                for (int i = 0; i < groundData.m_ModelGroundObjs.Length; i++)
                {
                    // Missing children are logged and skipped, so m_Grounds holds only those found
                    // and is empty, not null, when none are listed.
                    Transform ground = transform.FindChild(groundData.m_ModelGroundObjs[i]);
                    if (!ground)
                    {
                        Debug.LogError("Model Ground Not Found: " + groundData.m_ModelGroundObjs[i]);
                        continue;
                    }
                    grounds.Add(ground.gameObject);
                }
            }
            m_Grounds = grounds.ToArray();
        }

        private void InitMirrors(ModelMirrorData mirrorData)
        {
            if (mirrorData == null || mirrorData.m_ModelMirrorObjs == null)
            {
                return;
            }
            for (int i = 0; i < mirrorData.m_ModelMirrorObjs.Length; i++)
            {
                if (string.IsNullOrEmpty(mirrorData.m_ModelMirrorObjs[i]))
                {
                    continue;
                }
                Transform mirror = transform.FindChild(mirrorData.m_ModelMirrorObjs[i]);
                if (!mirror)
                {
                    Debug.LogError("Model Mirror Not Found: " + mirrorData.m_ModelMirrorObjs[i]);
                    continue;
                }
                Renderer renderer = mirror.GetComponent<Renderer>();
                // Reading material rather than sharedMaterial gives this renderer its own material
                // instance.
                if (renderer && renderer.material.shader.name.Contains("Mirror"))
                {
                    mirror.gameObject.AddComponent<KeJian.Mirror>();
                }
            }
        }

        /// <summary>
        /// 记录词条在模型上的挂点
        /// </summary>
        private void InitWordTags(List<BaseAnimClipInfoData> animClipInfoDatas)
        {
            if (animClipInfoDatas == null)
            {
                return;
            }
            for (int i = 0; i < animClipInfoDatas.Count; i++)
            {
                List<WordTag> wordTags = animClipInfoDatas[i].wordTags;
                if (wordTags == null)
                {
                    continue;
                }
                for (int j = 0; j < wordTags.Count; j++)
                {
                    // The tags of every clip are bound here, whether or not that clip is ever
                    // played.
                    wordTags[j].SetTrans(transform.FindChild(wordTags[j].lineTarget), transform.FindChild(wordTags[j].textTarget));
                }
            }
        }

        public void RegisterPlayAnimEvent(UnityAction[] actions)
        {
            // A fresh UnityEvent is made, so calling this again discards all earlier listeners.
            m_Events_PlayAnim = new UnityEvent();
            for (int i = 0; i < actions.Length; i++)
            {
                m_Events_PlayAnim.AddListener(actions[i]);
            }
        }
        #endregion

        #region Ground
        public void ToggleGround(bool able)
        {
            if (m_Grounds != null)
            {
                for (int i = 0; i < m_Grounds.Length; i++)
                    m_Grounds[i].SetActive(able);
            }
        }
        #endregion

        #region Animator
        /// <summary>
        /// 依次播放多个动作，最后一个动作是否循环
        /// </summary>
        public void OnPlay(bool isLoop, params string[] triggers)
        {
            m_IsLoop = isLoop;
            m_TriggersWaitPlay.Clear();
            // Null and empty names are dropped; the first remaining one plays now and the rest
            // wait. Example: OnPlay(false, "A", "", "B") plays A and queues B. With no Animator
            // the queue fills but nothing plays.
            for (int i = 0; i < triggers.Length; i++)
            {
                if (!string.IsNullOrEmpty(triggers[i]))
                    m_TriggersWaitPlay.Enqueue(triggers[i]);
            }
            if (m_Animator && m_TriggersWaitPlay.Count > 0)
            {
                AnimatorPlay(m_TriggersWaitPlay.Dequeue());
            }
        }

        protected void AnimatorPlay(string trigger)
        {
            m_Animator.speed = 1;

            // Asking for the current trigger again restarts its state directly instead of setting
            // the trigger.
            if (trigger == m_CurrentTrigger)
            {
                RePlayAnim();
            }
            else
            {
                m_Animator.SetTrigger(trigger);
                m_CurrentTrigger = trigger;
            }

            // Listeners run on every AnimatorPlay, repeats of the current trigger included, but
            // not on the loop replays made by PlayNext.
            if (m_Events_PlayAnim != null)
                m_Events_PlayAnim.Invoke();
        }

        public virtual void RePlayAnim()
        {
            m_Animator.speed = 0;
            // The trigger name is used as a state name on layer 0, so each trigger needs a state
            // of the same name there. Playback restarts at normalized time 0.
            m_Animator.Play(m_CurrentTrigger, 0, 0);
            m_Animator.speed = 1;
        }
        #endregion

        #region Events
        /// <summary>
        /// 动画片段结束时的回调：播放下一个动作，否则循环或回到待机
        /// </summary>
        public virtual void PlayNext()
        {
            // Queued triggers come before looping, so OnPlay(true, "A", "B") plays A, then B, then
            // repeats B. With nothing queued, no loop and the model already idle, nothing happens.
            if (m_TriggersWaitPlay.Count > 0)
            {
                AnimatorPlay(m_TriggersWaitPlay.Dequeue());
            }
            else if (m_IsLoop)
            {
                RePlayAnim();
            }
            else if (m_CurrentTrigger != m_IdleTriggerName)
            {
                // Needs a parent with a BackToIdle receiver that takes a bool. Without a receiver,
                // SendMessage's default option logs an error.
                transform.parent.SendMessage("BackToIdle", false);
            }
        }

        public void PlayEff(int effID)
        {
            // Each of these methods passes its argument unchanged to a named method on the
            // parent's components, so this model must have a parent.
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

        public void PlaySnd(int sndID)
        {
            transform.parent.SendMessage("OnPlaySnd", sndID);
        }

        public void StopSnd()
        {
            transform.parent.SendMessage("OnStopSnd");
        }

        public void ShowWordTag(int wordID)
        {
            transform.parent.SendMessage("OnShowWordTag", wordID);
        }

        public void HideWordTag(int wordID)
        {
            transform.parent.SendMessage("OnHideWordTag", wordID);
        }
        #endregion
    }
}
