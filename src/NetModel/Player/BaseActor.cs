/*
 * Builds and drives one displayed model, together with its sound, effect and word-tag players and
 * a looping background music source. Init runs as a coroutine in a fixed order: model and avatar,
 * then per-clip sounds, effects, word tags and related objects. Word-tag setup needs the avatar's
 * transform, which exists only after InitModel. After that, PlayAnimation and BackToIdle stop
 * running effects and sounds and hand the triggers to the avatar. The OnPlayEff, OnPlaySnd and
 * OnShowWordTag style callbacks look up their items under the avatar's current trigger name. Most
 * members dereference m_Avatar or a serialized player, so they assume Init has finished.
 */
using Common;
using NetModel.Data;
using NetModel.Resource;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace NetModel.Player
{
    /// <summary>
    /// 模型对象的统一管理，包括模型与动效
    /// </summary>
    public class BaseActor : MonoBehaviour
    {
        [SerializeField]
        protected BaseEffectPlayer m_EffectPlayer;
        [SerializeField]
        protected BaseAudioPlayer m_SoundPlayer;
        [SerializeField]
        protected BaseWordTagPlayer m_WordTagPlayer;
        public GameObject m_WordLinePrefab;
        public GameObject m_WordTextPrefab;

        [SerializeField]
        protected AudioSource m_BgmSource;

        /// <summary>
        /// Set first thing in Init and read by every later step of it.
        /// </summary>
        public Data_Nml m_Data_Nml
        {
            get;
            protected set;
        }
        /// <summary>
        /// Maps an animation clip name to an inactive instance of that clip's related prefab. The
        /// dictionary is null until Init reaches the related-object step.
        /// </summary>
        public Dictionary<string, GameObject> m_AnimRelatedObjDic
        {
            get;
            protected set;
        }

        protected BaseAvatar m_Avatar;

        /// <summary>
        /// Loops run to animClipNum over animClipInfoDatas, so the list must hold at least that
        /// many entries. Sounds are set up synchronously, while each effect set and each related
        /// object is awaited in turn. When animClipNum is 0, the word-tag player is not initialised
        /// at all.
        /// </summary>
        public virtual IEnumerator Init<T>(Data_Nml nmlData) where T : BaseAvatar
        {
            m_Data_Nml = nmlData;
            //初始化模型
            yield return StartCoroutine(InitModel<T>(m_Data_Nml.prefab_Model, 
                                                     m_Data_Nml.animCtrl, 
                                                     m_Data_Nml.modelGroundData,
                                                     m_Data_Nml.modelMirrorData,
                                                     m_Data_Nml.animClipInfoDatas));
            //初始化声音
            for (int i = 0; i < m_Data_Nml.animClipNum; i++)
            {
                BaseAnimClipInfoData animClipInfoData = m_Data_Nml.animClipInfoDatas[i];
                InitSounds(animClipInfoData.animClipName, animClipInfoData.soundDatas);
            }
            //初始化特效
            for (int i = 0; i < m_Data_Nml.animClipNum; i++)
            {
                BaseAnimClipInfoData animClipInfoData = m_Data_Nml.animClipInfoDatas[i];
                yield return StartCoroutine(InitEffects(animClipInfoData.animClipName, animClipInfoData.effectDatas));
            }
            //初始化词条
            if (m_Data_Nml.animClipNum > 0)
                yield return StartCoroutine(m_WordTagPlayer.Init(m_Data_Nml.animClipInfoDatas, m_Avatar.transform));
            //初始化关联物体
            m_AnimRelatedObjDic = new Dictionary<string, GameObject>();
            // The dictionary is replaced on every Init, so entries from an earlier call are no
            // longer reachable through it.
            for (int i = 0; i < m_Data_Nml.animClipNum; i++)
            {
                BaseAnimClipInfoData animClipInfoData = m_Data_Nml.animClipInfoDatas[i];
                yield return StartCoroutine(InitAnimRelatedObj(animClipInfoData.animClipName, animClipInfoData.relatedPrefab));
            }
        }

        /// <summary>
        /// 初始化模型
        /// </summary>
        /// <param name="modelPrefab"></param>
        /// <param name="animCtrl"></param>
        /// <param name="modelGroundData"></param>
        /// <param name="modelMirrorData"></param>
        /// <param name="animClipInfoDatas"></param>
        /// <param name="actions_PlayAnim"></param>
        /// <returns></returns>
        public virtual IEnumerator InitModel<T>(GameObject modelPrefab, 
                                                RuntimeAnimatorController animCtrl, 
                                                ModelGroundData modelGroundData, 
                                                ModelMirrorData modelMirrorData,
                                                List<BaseAnimClipInfoData> animClipInfoDatas,
                                                params UnityAction[] actions_PlayAnim) where T : BaseAvatar
        {
            // Spawned at height 1000, then parented and snapped to the actor's local origin.
            // Yielding the object simply waits one frame before the setup continues.
            GameObject modelObj = Instantiate(modelPrefab, new Vector3(0, 1000, 0), Quaternion.identity) as GameObject;
            yield return modelObj;
            modelObj.name = "Model";
            modelObj.transform.SetParent(transform);
            modelObj.transform.localScale = Vector3.one;
            modelObj.transform.localPosition = Vector3.zero;
            // Keeps the prefab's own rotation, now relative to the actor.
            modelObj.transform.localEulerAngles = modelPrefab.transform.localEulerAngles;

            // The avatar type is chosen by the caller through T and added at runtime. Its Init
            // receives the word prefabs and the word-tag player so it can place tags itself.
            m_Avatar = modelObj.AddComponent<T>();
            yield return m_Avatar;
            m_Avatar.Init(animCtrl, modelGroundData, modelMirrorData, animClipInfoDatas, m_WordLinePrefab, m_WordTextPrefab, m_WordTagPlayer, actions_PlayAnim);
        }

        protected virtual void InitSounds(string key, List<AudioClipData> soundDatas)
        {
            m_SoundPlayer.InitAudios(key, soundDatas);
        }

        protected virtual IEnumerator InitEffects(string key, List<EffectData> effDatas)
        {
            yield return StartCoroutine(m_EffectPlayer.InitEffect(key, effDatas, transform));
        }

        protected virtual IEnumerator InitAnimRelatedObj(string animClipName, GameObject relatedObjPrefab)
        {
            // For a duplicate clip name, the first object is kept and the later one is logged and
            // skipped. A null prefab is skipped silently, leaving that clip with no key.
            if (m_AnimRelatedObjDic.ContainsKey(animClipName))
            {
                Debug.LogError("已存在同名动画关联物体： " + animClipName);
                yield break;
            }
            if (relatedObjPrefab == null)
            {
                yield break;
            }
            // Parked at (1000, 1000, 1000) and deactivated, with no parent, until something uses
            // it.
            GameObject relatedObj = Instantiate(relatedObjPrefab, new Vector3(1000, 1000, 1000), Quaternion.identity) as GameObject;
            yield return relatedObj;
            relatedObj.name = relatedObjPrefab.name;
            relatedObj.transform.localScale = Vector3.one;
            relatedObj.transform.localPosition = new Vector3(1000, 1000, 1000);
            relatedObj.SetActive(false);
            m_AnimRelatedObjDic.Add(animClipName, relatedObj);
        }

        /// <summary>
        /// Returns an empty string before the avatar exists. It is the key every effect, sound and
        /// word-tag callback uses.
        /// </summary>
        public string m_CurrentAnimName { get { return m_Avatar == null ? string.Empty : m_Avatar.m_CurrentTrigger; } }
        /// <summary>
        /// The bool test on m_Avatar uses Unity's object check, which also treats a destroyed
        /// component as absent. The setter does nothing without an avatar.
        /// </summary>
        public string m_IdleAnimName { get { return m_Avatar ? m_Avatar.m_IdleTriggerName : string.Empty; }
            set
            {
                if (m_Avatar != null)
                    m_Avatar.m_IdleTriggerName = value;
            }
        }

        public virtual void InitBGM(AudioClip bgm)
        {
            m_BgmSource.clip = bgm;
            m_BgmSource.loop = true;
            m_BgmSource.Play();
        }

        public void ToggleModelGround(bool able)
        {
            m_Avatar.ToggleGround(able);
        }

        public virtual void PlayAnimation(params string[] triggers)
        {
            PlayAnimation(false, triggers);
        }

        /// <summary>
        /// State is cleared before OnPlay so the previous clip's effects and sounds stop before the
        /// new triggers start.
        /// </summary>
        public virtual void PlayAnimation(bool isLoop, params string[] triggers)
        {
            //重置状态
            ClearState();
            m_Avatar.OnPlay(isLoop, triggers);
        }

        public void RePlayAnimation()
        {
            m_Avatar.RePlayAnim();
        }

        /// <summary>
        /// Replays the avatar's stored idle trigger, non-looping unless asked.
        /// </summary>
        public void BackToIdle(bool isAnimLoop = false)
        {
            Debug.Log("Idle Anim Name: " + m_IdleAnimName);
            ClearState();
            m_Avatar.OnPlay(isAnimLoop, m_IdleAnimName);
        }

        //重置播放状态: 停止播放特效与声音
        public virtual void ClearState()
        {
            m_EffectPlayer.Reset();
            m_SoundPlayer.Reset();
        }

        public void ReigsterAnimPlayAction(params UnityAction[] animPlayActions)
        {
            m_Avatar.RegisterPlayAnimEvent(animPlayActions);
        }

        /// <summary>
        /// Returns the new state: true means the music is now muted.
        /// </summary>
        public bool ToggleBGM()
        {
            m_BgmSource.mute = !m_BgmSource.mute;
            return m_BgmSource.mute;
        }

        /// <summary>
        /// effID is resolved within the current clip's effects, so the same ID can mean different
        /// effects in different clips.
        /// </summary>
        public void OnPlayEff(int effID)
        {
            m_EffectPlayer.Play(m_CurrentAnimName, effID);
        }

        public void OnStopEff(int effID)
        {
            m_EffectPlayer.Stop(m_CurrentAnimName, effID);
        }

        public void ClearEffects()
        {
            m_EffectPlayer.Reset();
        }

        public void OnPlaySnd(int sndID)
        {
            m_SoundPlayer.Play(m_CurrentAnimName, sndID);
        }

        public void OnStopSnd()
        {
            m_SoundPlayer.Stop();
        }

        public void OnShowWordTag(int wordID)
        {
            m_WordTagPlayer.ShowWordTag(m_CurrentAnimName, wordID);
        }

        public void OnHideWordTag(int wordID)
        {
            m_WordTagPlayer.HideWordTag(m_CurrentAnimName, wordID);
        }

        public void ClearWordTags()
        {
            m_WordTagPlayer.ClearWordTags();
        }
    }
}
