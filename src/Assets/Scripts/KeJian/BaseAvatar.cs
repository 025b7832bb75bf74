/*
 * Drives a character model. Init freezes its Animator at speed 0, assigns the controller, stores
 * the ground objects and wraps each word label so a LookToCam component can turn it; the longer
 * overload then builds text tags and connector lines over the following frames in a coroutine.
 * Triggers reach the Animator only through AnimatorPlay, which unfreezes it. OnPlay with several
 * triggers plays the first and queues the rest, and each PlayNext call dequeues one and tells the
 * parent whether the queue had run out. The remaining public methods only forward an id, or
 * nothing, to the parent transform by SendMessage, so the parent must exist and should handle
 * those messages.
 */
using System.Collections;
using System.Collections.Generic;
using KeJian.Data;
using UnityEngine;
using KeJian.Effect;
using Common;
using TaltaVel;
using Others;

namespace KeJian
{
    public class BaseAvatar : MonoBehaviour
    {
        Animator m_Animator;
        GameObject[] m_Grounds;
        string m_CurrentTrigger;
        private static string m_IdleTriggerName = "Idle";
        /// <summary>
        /// Reading this property dequeues: each get consumes one waiting trigger, and it yields
        /// null once the queue is empty.
        /// </summary>
        private string m_NextTrigger
        {
            get
            {
                if (m_TriggersWaitPlay.Count > 0)
                    return m_TriggersWaitPlay.Dequeue();
                else
                    return null;
            }
        }
        private bool isSupportGyro = true;

        public Vector3 rot = new Vector3(0, 180, 0);
        public Vector3 pos = new Vector3(0, -1.0f, 5);

        GameObject[] m_Words;

        /// <summary>
        /// Holds the triggers passed to OnPlay(params) after the first one; OnPlay fills it and
        /// PlayNext consumes it.
        /// </summary>
        Queue<string> m_TriggersWaitPlay = new Queue<string>();


        public void Init(RuntimeAnimatorController animCtrl, GameObject[] grounds)
        {
            // Starts as Idle, so a first request for Idle sets no trigger.
            m_CurrentTrigger = m_IdleTriggerName;
            m_Animator = gameObject.GetComponent<Animator>();
            // Speed 0 holds the model still until the first AnimatorPlay call sets the speed to 1.
            if (m_Animator) m_Animator.speed = 0;
            // Without an Animator only a log line is written; grounds and words are still set up,
            // and the OnPlay methods then skip the Animator.
            if (!m_Animator) DebugLogger.Log("No Animator Found on this GameObject: " + gameObject.name);
            else m_Animator.runtimeAnimatorController = animCtrl;

            m_Grounds = grounds;

            InitWords(GenelDefine.m_WordCtrlName);
        }

        public void Init(RuntimeAnimatorController animCtrl, GameObject[] grounds, ModelTagData modelTagData, GameObject wordPrefab, GameObject linePrefab)
        {
            m_CurrentTrigger = m_IdleTriggerName;
            m_Animator = gameObject.GetComponent<Animator>();
            if (m_Animator) m_Animator.speed = 0;
            if (!m_Animator) DebugLogger.Log("No Animator Found on this GameObject: " + gameObject.name);
            else m_Animator.runtimeAnimatorController = animCtrl;

            m_Grounds = grounds;

            InitWords(GenelDefine.m_WordCtrlName);

            // The tags are built after the words, over several frames, so this call returns before
            // they exist.
            StartCoroutine(InitModelTag(modelTagData, wordPrefab, linePrefab));
        }

        public void InitWords(string wordCtrlName)
        {
            // When this child is absent, the method logs a warning and returns, leaving m_Words
            // unchanged.
            Transform wordCtrl = transform.FindChild(wordCtrlName);
            if (!wordCtrl)
            {
                Debug.LogWarning("No Word?");
                return;
            }

            // One slot per child; a child that lacks the expected grandchild leaves its slot null.
            m_Words = new GameObject[wordCtrl.childCount];

            for (int i = 0; i < m_Words.Length; i++)
            {

                // Looks for a grandchild whose name is GenelDefine.m_WordName formatted with the
                // child's index i.
                Transform t = wordCtrl.GetChild(i).FindChild(string.Format(GenelDefine.m_WordName, i));
                if (!t)
                {
                    Debug.LogError("不符合标准的字体模型：" + i);
                    continue;
                }
                // The wrapper takes over the word's parent, local scale and local position, with
                // zero world rotation. The word becomes its child at unit scale and zero offset
                // and keeps its current world rotation as its local rotation, so LookToCam turns
                // the wrapper and the word follows it.
                GameObject reSet = new GameObject(string.Format(GenelDefine.m_WordName, i));
                reSet.transform.SetParent(t.parent);
                reSet.transform.localScale = t.localScale;
                reSet.transform.eulerAngles = Vector3.zero;
                reSet.transform.localPosition = t.localPosition;
                t.SetParent(reSet.transform);
                t.transform.localScale = Vector3.one;
                t.localPosition = Vector3.zero;
                m_Words[i] = reSet.gameObject;
                m_Words[i].AddComponent<LookToCam>();
            }
        }

        /// <summary>
        /// Animator 播放动作(多个)
        /// </summary>
        /// <param name="triggers"></param>
        public void OnPlay(params string[] triggers)
        {
            // Drops any triggers still waiting from an earlier call. A single string argument
            // binds to OnPlay(string) instead, which leaves the queue untouched.
            m_TriggersWaitPlay.Clear();
            for (int i = 0; i < triggers.Length; i++)
                m_TriggersWaitPlay.Enqueue(triggers[i]);
            if (m_Animator)
            {
                // Dequeues the first trigger and plays it; for example OnPlay("A","B","C") plays A
                // and leaves B and C for PlayNext. Without an Animator all the triggers stay
                // queued.
                string nextTrigger = m_NextTrigger;
                if (!string.IsNullOrEmpty(nextTrigger))
                    AnimatorPlay(nextTrigger);
            }
        }

        /// <summary>
        /// 重置模型动画
        /// </summary>
        public void ResetAnimation()
        {
            // Assigning null and then the same controller makes the Animator start again from the
            // controller's default state; this needs the Animator that Init found.
            var tmp = m_Animator.runtimeAnimatorController;
            m_Animator.runtimeAnimatorController = null;
            m_Animator.runtimeAnimatorController = tmp;
        }

        /// <summary>
        /// Animator 播放动作 (单一)
        /// </summary>
        /// <param name="trigger"></param>
        public void OnPlay(string trigger)
        {
            if (m_Animator)
                AnimatorPlay(trigger);
        }

        private void AnimatorPlay(int index)
        {
            m_Animator.SetTrigger(string.Format("Act{0}", index));
        }

        private void AnimatorPlay(string trigger)
        {
            // Set before the Idle check, so even a skipped Idle request unfreezes the model after
            // Init.
            m_Animator.speed = 1;
            // A request for Idle while the last trigger set was Idle sets nothing.
            // m_CurrentTrigger tracks the last trigger set, not the Animator's actual state.
            if (trigger == m_IdleTriggerName && m_CurrentTrigger == m_IdleTriggerName)
                return;
            m_Animator.SetTrigger(trigger);
            m_CurrentTrigger = trigger;
        }

        public void ToggleGround(bool able)
        {
            // Does nothing when Init was given no grounds.
            if (m_Grounds != null)
            {
                for (int i = 0; i < m_Grounds.Length; i++)
                    m_Grounds[i].SetActive(able);
            }
        }

        IEnumerator InitModelTag(ModelTagData modelTagData, GameObject wordPrefab, GameObject linePrefab)
        {
            // Each entry yields twice, so the tags appear over at least two frames per entry; an
            // entry with a missing target is logged and skipped.
            for (int i = 0; i < modelTagData.m_ModelTagDatas.Length; i++)
            {
                ModelTagData.ModelWordData data = modelTagData.m_ModelTagDatas[i];
                Transform textTarget = transform.FindChild(data.m_TextTarget);
                Transform lineTarget = transform.FindChild(data.m_LineTarget);

                if (!textTarget || !lineTarget)
                {
                    DebugLogger.LogError(string.Format("TextTarget {0} is NUll or LineTarget {1} is NULL", data.m_TextTarget, data.m_LineTarget));
                    continue;
                }
                // The target's local position and rotation serve only as a temporary world
                // placement until the object is reparented below.
                GameObject textObj = Instantiate(wordPrefab, textTarget.localPosition, textTarget.localRotation) as GameObject;
                // Yielding a plain object makes the coroutine resume on the next frame.
                yield return textObj;
                // Child 0 is scaled to zero to hide the word while it is built; it is shown at
                // half scale once attached.
                textObj.transform.GetChild(0).localScale = Vector3.zero;
                textObj.transform.GetComponentInChildren<TextMesh>().text = data.m_Text;
                int length = CommonHelper.GetStringLength(data.m_Text);
                // The background is 25 units wide per unit of measured text length plus 20, and 60
                // high; for example, a length of 4 gives 120 by 60.
                textObj.transform.FindChild("Word/BG").localScale = new Vector3(25 * length + 20, 60, 1);


                GameObject lineObj = Instantiate(linePrefab, lineTarget.localPosition, lineTarget.localRotation) as GameObject;
                yield return lineObj;
                // The line stays hidden until both objects sit at their targets. DrawLine_New
                // receives the text transform and half the background scale.
                lineObj.GetComponent<LineRenderer>().enabled = false;
                lineObj.GetComponent<ModelTagLine>().DrawLine_New(textObj.transform, textObj.transform.FindChild("Word/BG").localScale * 0.5f);


                textObj.transform.SetParent(textTarget);
                textObj.transform.localScale = Vector3.one;
                textObj.transform.localPosition = Vector3.zero;
                textObj.transform.localEulerAngles = Vector3.zero;
                textObj.transform.GetChild(0).localScale = Vector3.one * 0.5f;
                lineObj.transform.SetParent(lineTarget);
                lineObj.transform.localScale = Vector3.one;
                lineObj.transform.localPosition = Vector3.zero;
                lineObj.transform.localEulerAngles = Vector3.zero;
                lineObj.GetComponent<LineRenderer>().enabled = true;

                // 材质球初始化，不初始化会有按钮开启，材质球闪屏
                Renderer[] textRenders = textObj.transform.GetComponentsInChildren<Renderer>();
                foreach (var textRender in textRenders)
                {
                    textRender.enabled = true;
                }

                Renderer[] lineRenders = lineObj.transform.GetComponentsInChildren<Renderer>();
                foreach (var lineRender in lineRenders)
                {
                    lineRender.enabled = true;
                }
            }
        }

        /// <summary>
        /// True only when the ground array is non-null and non-empty.
        /// </summary>
        public bool IsCanHideGround()
        {
            if (m_Grounds != null)
            {
                if (m_Grounds.Length > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public void PlayEff(int effID)
        {
            // Like every forwarder below, this sends to the parent's components with SendMessage,
            // which by default logs an error when no component handles the message.
            transform.parent.SendMessage("OnPlayEff", effID);
        }

        public void StopEff(int effID)
        {
            transform.parent.SendMessage("OnStopEff", effID);
        }

        public void PlayAudio(int audioID)
        {
            transform.parent.SendMessage("OnPlayAudio", audioID);
        }

        public void StopAudio(int audioID)
        {
            transform.parent.SendMessage("OnStopAudio", audioID);
        }

        public void PlaySnd(int sndID)
        {
            transform.parent.SendMessage("OnPlaySnd", sndID);
        }

        public void StopSnd(int audioID)
        {
            transform.parent.SendMessage("OnStopSnd", audioID);
        }

        public void PlayUIImg(int linkID)
        {
            transform.parent.SendMessage("OnPlayUIImg", linkID);
        }

        public void StopUIImg(int linkID)
        {
            transform.parent.SendMessage("OnStopUIImg", linkID);
        }

        public void PlayFrame(int linkID)
        {
            transform.parent.SendMessage("OnPlayFrame", linkID);
        }

        public void StopFrame(int id)
        {
            transform.parent.SendMessage("OnStopFrame", id);
        }

        public void PlayNext()
        {
            // Consumes one queued trigger.
            string nextTrigger = m_NextTrigger;
            if (!string.IsNullOrEmpty(nextTrigger))
            {
                this.AnimatorPlay(nextTrigger);
                // false tells the parent another trigger of the sequence was played; true means
                // nothing was left. After OnPlay("A","B"), the first PlayNext plays B and sends
                // false, and the second sends true. A null or empty entry also sends true, while
                // any later entries stay queued.
                transform.parent.SendMessage("ActionOver", false);
            }
            else
            {
                transform.parent.SendMessage("ActionOver", true);
            }
        }
        public void OpenBtn(int index)
        {
            transform.parent.SendMessage("OpenModelBtn", index);
        }
        public void CloseBtn(int index)
        {
            transform.parent.SendMessage("CloseModelBtn", index);
        }
        public void CloseAllBtn()
        {
            transform.parent.SendMessage("CloseAllModelBtn");
        }
        public void ClearEff()
        {
            transform.parent.SendMessage("ClearEffects");
        }
    }
}
