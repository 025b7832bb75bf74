/*
 * Drives one spawned model together with its effect, sound, word-tag, subtitle, highlight and
 * red-button players. Init builds the model first through InitModel. It then registers each clip's
 * sounds and effects under the clip name, and, only when state data exists, sets up word tags and
 * red buttons with callbacks into OnClickWordTag and ChangeState. Every animation request goes
 * through PlayAnimation, which silences sounds and resets effects before the avatar switches
 * trigger. The avatar sits under this object and calls back by SendMessage into OnPlayEff,
 * OnPlaySnd, ChangeState and BackToIdle. m_ModelStateIndex is the shared current state.
 */
using UnityEngine;
using System.Collections;
using LormeTec;
using RensaVex.Data;
using System.Collections.Generic;
using UnityEngine.Events;

namespace RensaVex.Player
{
    public class BaseActor : MonoBehaviour
    {
        /// <summary>
        /// Assigned only by Init; every state method indexes its modelStateDatas, so Init must run
        /// before any of them.
        /// </summary>
        public Data_Nml m_Data_Nml { get; protected set; }

        #region Player & Avatar
        [SerializeField]
        protected BaseEffectPlayer m_EffectPlayer;
        [SerializeField]
        private CustomAudioPlayer m_AudioPlayer;
        [SerializeField]
        protected CustomSoundPlayer m_SoundPlayer;
        [SerializeField]
        protected BaseWordTagPlayer m_WordTagPlayer;
        [SerializeField]
        private SubTitlePlayer m_SubTitlePlayer;
        [SerializeField]
        private HighLightPlayer m_HighLightPlayer;
        [SerializeField]
        private RedButtonPlayer m_RedButtonPlayer;

        protected BaseAvatar m_Avatar;
        #endregion

        #region InterUtilData
        /// <summary>
        /// Supplied to Init and called by ProcessStateEnter with the entered state and a clip; when
        /// null, entering a state plays nothing extra.
        /// </summary>
        protected UnityAction<ModelStateData, AudioClip> m_PlayDefAudioClipAction;
        #endregion

        /// <summary>
        /// Unlike the two flags below it, changes to this flag are not immediately followed by a
        /// SetBackImage call.
        /// </summary>
        public bool m_WordTagIsOn { get; private set; }

        /// <summary>
        /// Each change to this flag is followed by KeTangController._Instance.SetBackImage().
        /// </summary>
        public bool m_WordTagClicked { get; private set; }

        public bool m_RedButtonClick { get; private set; }

        /// <summary>
        /// Empty until the model exists; afterwards the avatar's trigger name, which is the key the
        /// word-tag, effect and sound players use for the current clip.
        /// </summary>
        public string m_CurrentAnimName
        {
            get
            {
                if (m_Avatar == null)
                {
                    return string.Empty;
                }
                return m_Avatar.m_CurrentTrigger;
            }
        }

        public string m_IdleAnimName
        {
            get
            {
                if (m_Avatar)
                {
                    return m_Avatar.m_IdleTriggerName;
                }
                return string.Empty;
            }
            set
            {
                if (m_Avatar)
                {
                    m_Avatar.m_IdleTriggerName = value;
                }
            }
        }

        /// <summary>
        /// Index into m_Data_Nml.modelStateDatas; 0 is the default state that InitModel resets to.
        /// </summary>
        private int m_ModelStateIndex;

        #region Init
        public IEnumerator Init<T>(Data_Nml nmlData, UnityAction<ModelStateData, AudioClip> playDefAudioAction) where T : BaseAvatar
        {
            m_Data_Nml = nmlData;
            m_PlayDefAudioClipAction = playDefAudioAction;

            // The model must exist first, because the word-tag and red-button setup below uses
            // m_Avatar.transform.
            yield return StartCoroutine(InitModel<T>(m_Data_Nml.prefab_Model, m_Data_Nml.animCtrl, m_Data_Nml.animClipInfoDatas, m_Data_Nml.modelStateDatas));

            // Reads animClipNum entries, so animClipInfoDatas needs at least that many; a repeated
            // animClipName is rejected with an error by the sound player.
            for (int i = 0; i < m_Data_Nml.animClipNum; i++)
            {
                var soundData = m_Data_Nml.animClipInfoDatas[i];
                InitSounds(soundData.animClipName, soundData.soundDatas);
            }

            for (int i = 0; i < m_Data_Nml.animClipNum; i++)
            {
                var soundData = m_Data_Nml.animClipInfoDatas[i];
                yield return StartCoroutine(InitEffects(soundData.animClipName, soundData.effectDatas));
            }
            // With no states, tags and red buttons are never initialised; the parameterless
            // ChangeState becomes the red-button callback.
            if (m_Data_Nml.modelStateDatas.Count > 0)
            {
                yield return StartCoroutine(m_WordTagPlayer.Init(m_Data_Nml.modelStateDatas, m_Avatar.transform, OnClickWordTag));
                yield return StartCoroutine(m_RedButtonPlayer.Init(m_Data_Nml.modelStateDatas, m_Avatar.transform, ChangeState));
            }
        }

        /// <summary>
        /// 根据 m_Data_Nml 创建的模型
        /// </summary>
        public virtual IEnumerator InitModel<T>(GameObject modelPrefab, RuntimeAnimatorController animCtrl, List<BaseAnimClipInfoData> animClipInfoDatas, List<ModelStateData> modelStateDatas, params UnityAction[] actions_PlayAnim) where T : BaseAvatar
        {
            // Red-button targets are hidden on the prefab before it is cloned, so the clone starts
            // with them inactive; each redButtonTarget must name an existing child path.
            for (int i = 0; i < modelStateDatas.Count; i++)
            {
                var redButtonDatas = modelStateDatas[i].redButtonDatas;
                for (int j = 0; j < redButtonDatas.Count; j++)
                {
                    Transform redButtonObj = modelPrefab.transform.FindChild(redButtonDatas[j].redButtonTarget);
                    redButtonObj.gameObject.SetActive(false);
                }
            }

            // Spawned at x = 1000, then reparented and moved to local origin; yielding the object
            // waits one frame.
            GameObject modelObj = Instantiate(modelPrefab, new Vector3(1000, 0, 0), Quaternion.identity) as GameObject;
            yield return modelObj;
            modelObj.name = modelPrefab.name;
            modelObj.transform.SetParent(transform);
            modelObj.transform.localScale = Vector3.one;
            modelObj.transform.localPosition = Vector3.zero;

            // An optional RensaVexVector on the model supplies its local rotation; otherwise
            // identity.
            Quaternion modelRot = Quaternion.identity;
            var modelVector = modelObj.GetComponent<RensaVexVector>();
            if(modelVector != null)
            {
                modelRot = modelVector.ModelRot;
            }
            modelObj.transform.localRotation = modelRot;

            // When the first state has red buttons, the capsule collider is turned off;
            // BaseAvatar's OnMouseUpAsButton needs a collider, so clicking the body no longer
            // cycles states. The model must carry a CapsuleCollider.
            if (modelStateDatas != null && modelStateDatas.Count > 0 && modelStateDatas[0].redButtonDatas != null && modelStateDatas[0].redButtonDatas.Count > 0)
            {
                modelObj.GetComponent<CapsuleCollider>().enabled = false;
            }

            // The avatar component is added at runtime; its Init starts the Animator set-up
            // coroutine.
            m_Avatar = modelObj.AddComponent<T>();
            yield return m_Avatar;

            m_Avatar.Init(animCtrl, animClipInfoDatas, actions_PlayAnim);

            m_ModelStateIndex = 0;

            m_WordTagClicked = false;
            KeTangController._Instance.SetBackImage();

            m_WordTagIsOn = false;
        }

        protected virtual void InitSounds(string key, List<AudioClipData> soundDatas)
        {
            m_SoundPlayer.InitAudios(key, soundDatas);
        }

        protected virtual IEnumerator InitEffects(string key, List<EffectData> effDatas)
        {
            yield return StartCoroutine(m_EffectPlayer.InitEffects(key, effDatas, this.transform));
        }
        #endregion


        #region State
        /// <summary>
        /// Used by red buttons and model clicks: advances one state and wraps, e.g. with 3 states
        /// index 2 goes to 0. Does nothing with a single state; button index 0 is passed on.
        /// </summary>
        protected void ChangeState()
        {
            if (m_Data_Nml.modelStateDatas.Count == 1)
            {
                return;
            }
            int stateIndex = m_ModelStateIndex + 1;
            if (stateIndex >= m_Data_Nml.modelStateDatas.Count)
            {
                stateIndex = 0;
            }
            ChangeState(0, stateIndex);
        }

        public void ChangeState(int btn_Index, int stateID)
        {
            // Must run before PlayAnimation, which changes m_CurrentAnimName, so the tags of the
            // outgoing clip are the ones hidden.
            m_WordTagPlayer.HideWordTag(m_CurrentAnimName);
            m_RedButtonPlayer.ToggleRedButtons(btn_Index, false);

            m_ModelStateIndex = stateID;
            ModelStateData modelStateData = m_Data_Nml.modelStateDatas[m_ModelStateIndex];
            PlayAnimation(modelStateData.m_AniBackType, modelStateData.stateAnimName);
            // Entering the default state passes no clip; any other state passes its defaultAudio.
            if(stateID == 0)
            {
                ProcessStateEnter(modelStateData, null);
            }
            else
            {
                ProcessStateEnter(modelStateData, modelStateData.defaultAudio);
            }
        }

        /// <summary>
        /// No-op when there is only one state or the default is already current.
        /// </summary>
        public void BackToDefaultState()
        {
            if (m_Data_Nml.modelStateDatas.Count == 1)
            {
                return;
            }

            if (m_ModelStateIndex == 0)
            {
                return;
            }
            ChangeState(0, 0);
        }

        public void ProcessStateEnter(ModelStateData modelStateData, AudioClip clip)
        {
            if(m_PlayDefAudioClipAction != null)
            {
                m_PlayDefAudioClipAction(modelStateData, clip);
            }
        }
        #endregion


        /// <summary>
        /// Effects are reset for both the outgoing clip (still current here) and the incoming one
        /// before the avatar switches.
        /// </summary>
        public void PlayAnimation(AnimBackType animBackType, string trigger)
        {
            m_SoundPlayer.Stop();
            m_EffectPlayer.Reset(m_CurrentAnimName);
            m_EffectPlayer.Reset(trigger);

            m_Avatar.OnPlay(animBackType, trigger);
        }

        /// <summary>
        /// Unlike ChangeState(0, 0), leaves m_ModelStateIndex and the word tags alone and passes
        /// state 0's defaultAudio.
        /// </summary>
        public void BackToIdle()
        {
            ModelStateData data = m_Data_Nml.modelStateDatas[0];
            PlayAnimation(data.m_AniBackType, data.stateAnimName);
            ProcessStateEnter(data, data.defaultAudio);
        }

        #region Player
        #region Clear
        /// <summary>
        /// Stops only the interaction players; ClearPlayers does the full teardown.
        /// </summary>
        public void ClearInterPlayers()
        {
            m_AudioPlayer.Stop();
            m_SubTitlePlayer.StopSubTitle();
            m_HighLightPlayer.Stop();
        }
        #endregion

        #region Inter UI
        /// <summary>
        /// Audio, dialog text and highlight meshes are each optional; the tag counts as clicked and
        /// is shown only if at least one is present.
        /// </summary>
        private void OnClickWordTag(WordTag wordTagData)
        {
            if (wordTagData.m_AudioClip)
            {
                PlayInterAudio(wordTagData.m_AudioClip);
            }

            if (!string.IsNullOrEmpty(wordTagData.m_DialogText))
            {
                KeTangController._Instance.ShowOrHideWenBenKuang(true);
                PlayInterSubTitle(wordTagData.m_DialogText);
            }
            else
            {
                KeTangController._Instance.ShowOrHideWenBenKuang(false);
            }

            // GetMeshRenderers is called up to three times in this method.
            if (!CommonHelper.IsArrayEmpty(wordTagData.GetMeshRenderers()))
            {
                PlayInterHighLight(wordTagData.GetMeshRenderers());
            }
            Debug.Log(!string.IsNullOrEmpty(wordTagData.m_DialogText));
            if (wordTagData.m_AudioClip || !string.IsNullOrEmpty(wordTagData.m_DialogText) || !CommonHelper.IsArrayEmpty(wordTagData.GetMeshRenderers()))
            {
                m_WordTagClicked = true;
                KeTangController._Instance.SetBackImage();
                m_WordTagPlayer.ShowWordTag(m_CurrentAnimName, wordTagData);
            }
        }

        private void PlayInterAudio(AudioClip clip)
        {
            m_AudioPlayer.PlayInterClip(clip, null);
        }

        private void PlayInterSubTitle(string TextString)
        {
            m_SubTitlePlayer.PlaySubTitle(TextString);
        }

        /// <summary>
        /// The default of -1 times is passed straight to the highlight player.
        /// </summary>
        private void PlayInterHighLight(MeshRenderer[] meshRenderers, int hightLightTimes = -1)
        {
            m_HighLightPlayer.Play(meshRenderers, hightLightTimes);
        }

        /// <summary>
        /// Resets the clicked flag and hides the text box; turning tags off also stops the
        /// interaction players.
        /// </summary>
        public void ToggleWordTags(bool able)
        {
            m_WordTagClicked = false;
            KeTangController._Instance.SetBackImage();
            m_WordTagIsOn = able;
            KeTangController._Instance.ShowOrHideWenBenKuang(false);
            if (able)
            {
                m_WordTagPlayer.ShowWordTag(m_CurrentAnimName);
            }
            else
            {
                ClearInterPlayers();
                m_WordTagPlayer.HideWordTag(m_CurrentAnimName);
            }
        }

        /// <summary>
        /// Returns from a clicked tag to the plain tag view of the current clip.
        /// </summary>
        public void SetWordTagUnClick()
        {
            ClearInterPlayers();
            m_WordTagClicked = false;
            KeTangController._Instance.SetBackImage();
            m_WordTagPlayer.ShowWordTag(m_CurrentAnimName);
        }

        public void ToggleSubTitleAble(bool able)
        {
            m_SubTitlePlayer.ToggleSubTitleAble(able);
        }

        #endregion

        /// <summary>
        /// Requires an existing model; its GameObject is destroyed, but m_Avatar keeps the
        /// reference.
        /// </summary>
        public void ClearPlayers()
        {
            ClearInterPlayers();
            m_EffectPlayer.ClearEffects();
            m_SoundPlayer.Clear();
            m_WordTagPlayer.ClearWordTags();
            m_RedButtonPlayer.ClearRedButtons();
            Destroy(m_Avatar.gameObject);
        }
        #endregion

        /// <summary>
        /// The current state index is used as the red-button index.
        /// </summary>
        public void OpenDefaultRedBtn()
        {
            m_RedButtonPlayer.ToggleRedButtons(m_ModelStateIndex, true);
        }

        public float animPlayTime
        {
            get
            {
                if (m_Avatar)
                {
                    return m_Avatar.animTime;
                }
                return 0;
            }
        }

        /// <summary>
        /// Needs the model; Decelerate instead returns 1 when there is none.
        /// </summary>
        public float Accelerate()
        {
            float speed = m_Avatar.Accelerate();
            return speed;
        }

        public float Decelerate()
        {
            if (m_Avatar)
            {
                float speed = m_Avatar.Decelerate();
                return speed;
            }
            return 1;
        }

        public void PlayStop(bool isPlay)
        {
            if(m_Avatar)
            {
                m_Avatar.PlayStop(isPlay);
            }
        }

        public void SetPlayTime(float offset)
        {
            m_Avatar.SetAnimTime(offset);
        }

        #region Effects

        /// <summary>
        /// Effect IDs are scoped to the clip currently playing.
        /// </summary>
        public void OnPlayEff(int effID)
        {
            m_EffectPlayer.Play(m_CurrentAnimName, effID);
        }

        public void OnStopEff(int effID)
        {
            m_EffectPlayer.Stop(m_CurrentAnimName, effID);
        }

        #endregion

        #region Sounds
        /// <summary>
        /// Reset with no key, applied to the effect player as a whole.
        /// </summary>
        public void ClearEffects()
        {
            m_EffectPlayer.Reset();
        }
        #endregion

        #region Sounds

        public void OnPlaySnd(int sndID)
        {
            m_SoundPlayer.Play(m_CurrentAnimName, sndID);
        }

        public void OnStopSnd()
        {
            m_SoundPlayer.Stop();
        }

        #endregion

        /// <summary>
        /// Followed by SetBackImage, like the word-tag flags.
        /// </summary>
        public void SetOnClickRedButton(bool able)
        {
            m_RedButtonClick = able;
            KeTangController._Instance.SetBackImage();
        }
    }
}
