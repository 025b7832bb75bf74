/*
 * Builds an actor at runtime from data assets. It spawns the model under this object, finds the
 * effect, audio, sound, UI image and model button players by fixed child names, hands each its
 * data, and starts looping background music. Once Init has finished, the public methods pass
 * playback requests by index to those players, and ToggleAvatar keeps at most one avatar active.
 * Every play, clear or toggle call depends on fields that Init fills, so Init must complete first.
 * LateUpdate pairs the action-end and audio-end flags set through ActionOver and AudioOver;
 * outside the main menu it reports to KnowledgeButtonControl once both flags are set.
 */
using KeJian.Data;
using KeJian.Effect;
using KeJian.Manager;
using System.Collections;
using UnityEngine;

namespace KeJian
{
    public class BaseActor : BaseMono
    {
        /// <summary>
        /// Filled by GetComponentsInChildren on the spawned model, which searches the model root
        /// first, so the BaseAvatar added to the root sits at index 0. ToggleModelGround,
        /// IsModelCanHideGround, BackToIdle and Reset all rely on that index.
        /// </summary>
        [HideInInspector]
        public BaseAvatar[] m_Avatars;
        UIImgPlayer m_UIImgPlayer;
        AudioClipPlayer m_SoundPlayer;
        AudioClipPlayer m_AudioPlayer;
        AudioSource m_BGM;
        ModelBtnActPlayer m_ModelBtnAct;
        EffectPlayer m_EffectPlayer;
        #region 服务模式控制模型播放动作顺序
        /// <summary>
        /// Set through ActionOver and AudioOver. LateUpdate reads both flags and then clears them.
        /// </summary>
        bool isActionOver;
        public bool isAudioOver;
        #endregion
        /// <summary>
        /// While this is true, LateUpdate throws away any end flag that is set and reports nothing.
        /// </summary>
        public bool isMainMenu = true;


        /// <summary>
        /// The avatar coroutine is awaited before anything else starts, so the model hierarchy
        /// exists before effect and UI image data resolve child paths under this transform.
        /// soundClipData must not be null, because its members are read directly.
        /// </summary>
        public IEnumerator Init(GameObject fbx, RuntimeAnimatorController animCtrl, ModelGroundData groundData, AudioClipData.Data[] audioClipDatas, SoundClipData soundClipData, BaseEffData[] effDatas, UIImageData[] uiImgDatas, UIImageData_FrameAnim[] uiImgDatas_Frame, ModelBtnDatas modelBtnDatas, ModelTagData modelTagData, GameObject wordPrefab, GameObject linePrefab,ModelMirrorData modelMirrorData)
        {
            Coroutine avatarYield = StartCoroutine(InitAvatar(fbx, animCtrl, groundData, modelTagData, wordPrefab, linePrefab, modelMirrorData));
            yield return avatarYield;
            // Effect setup runs as its own coroutine while the synchronous inits below run. It is
            // awaited only at the end.
            Coroutine effectYield = StartCoroutine(InitEffects(effDatas));
            InitAudios(audioClipDatas);
            InitSounds(soundClipData.m_ClipDatas);
            // A child named "BGM" with an AudioSource must exist, or this lookup throws.
            m_BGM = transform.FindChild("BGM").gameObject.GetComponent<AudioSource>();
            m_BGM.clip = soundClipData.m_BGM;
            m_BGM.Play();
            m_BGM.loop = true;
            InitUIImages(uiImgDatas, uiImgDatas_Frame);
            InitModelBtns(modelBtnDatas);

            yield return effectYield;

            // Runs only after every effect has been created.
            GameGlobal.m_NewCourseWareControl.Init_ModelTransform(gameObject);

        }

        /// <summary>
        /// This overload skips model buttons, mirrors and tags, so m_ModelBtnAct stays unset.
        /// PlayNPClear and the ModelBtn methods need the other overload.
        /// </summary>
        public IEnumerator Init(GameObject fbx, RuntimeAnimatorController animCtrl, ModelGroundData groundData, AudioClipData.Data[] audioClipDatas, SoundClipData soundClipData, BaseEffData[] effDatas, UIImageData[] uiImgDatas, UIImageData_FrameAnim[] uiImgDatas_Frame)
        {
            Coroutine avatarYield = StartCoroutine(InitAvatar(fbx, animCtrl, groundData));
            yield return avatarYield;
            Coroutine effectYield = StartCoroutine(InitEffects(effDatas));
            InitAudios(audioClipDatas);
            InitSounds(soundClipData.m_ClipDatas);
            m_BGM = transform.FindChild("BGM").gameObject.GetComponent<AudioSource>();
            m_BGM.clip = soundClipData.m_BGM;
            m_BGM.Play();
            m_BGM.loop = true;
            InitUIImages(uiImgDatas, uiImgDatas_Frame);
         
        
         
        }

        /// <summary>
        /// Spawns the model, resets its local transform so it sits at the actor's origin, adds a
        /// BaseAvatar and initializes it with any ground objects. Ground paths are looked up under
        /// the actor, so a path that matches no child throws. A null groundData gives an empty
        /// ground array.
        /// </summary>
        IEnumerator InitAvatar(GameObject fbx,
            RuntimeAnimatorController animCtrl,
            ModelGroundData groundData)
        {

            GameObject avatarObj = Instantiate(fbx) as GameObject;
            avatarObj.transform.SetParent(transform);
            // Each of these yields resumes on the next frame, so the freshly parented model gets
            // two frames before its transform is reset.
            yield return avatarObj;
            yield return 0;
            avatarObj.name = "Model";
            avatarObj.transform.localPosition = Vector3.zero;
            avatarObj.transform.localEulerAngles = Vector3.zero;
            avatarObj.transform.localScale = Vector3.one;
            BaseAvatar ba=avatarObj.AddComponent<BaseAvatar>();
            // Waits one more frame between adding the component and initializing it.
            yield return ba;
            GameObject[] groundObjs = new GameObject[0];
            if (groundData != null)
            {
                groundObjs = new GameObject[groundData.m_ModelGroundObjs.Length];
                for (int i = 0; i < groundObjs.Length; i++)
                {
                    groundObjs[i] = transform.FindChild(groundData.m_ModelGroundObjs[i]).gameObject;
                }
            }
            ba.Init(animCtrl, groundObjs);
            m_Avatars = avatarObj.transform.GetComponentsInChildren<BaseAvatar>();
            // This overload calls Init_ModelTransform itself, because the Init that uses it does
            // not.
            GameGlobal.m_NewCourseWareControl.Init_ModelTransform(gameObject);
        }
        IEnumerator InitAvatar(GameObject fbx,
            RuntimeAnimatorController animCtrl,
            ModelGroundData groundData,
            ModelTagData modelTagData,
            GameObject wordPrefab,
            GameObject linePrefab, ModelMirrorData mirrorData)
        {


            GameObject avatarObj = Instantiate(fbx) as GameObject;
            avatarObj.transform.SetParent(transform);
            yield return avatarObj;
            yield return 0;
            avatarObj.name = "Model";
            avatarObj.transform.localPosition = Vector3.zero;
            avatarObj.transform.localEulerAngles = Vector3.zero;
            avatarObj.transform.localScale = Vector3.one;
            BaseAvatar ba = avatarObj.AddComponent<BaseAvatar>();
            yield return ba;
            GameObject[] groundObjs = new GameObject[0];
            if (groundData != null)
            {
                groundObjs = new GameObject[groundData.m_ModelGroundObjs.Length];
                for (int i = 0; i < groundObjs.Length; i++)
                {
                    groundObjs[i] = transform.FindChild(groundData.m_ModelGroundObjs[i]).gameObject;
                }
            }
            // Mirrors are attached before the avatar is initialized with its tag data and prefabs.
            InitModelMirror(mirrorData);
            ba.Init(animCtrl, groundObjs, modelTagData, wordPrefab, linePrefab);
            m_Avatars = avatarObj.transform.GetComponentsInChildren<BaseAvatar>();
        }


        /// <summary>
        /// For each non-empty path in the data, finds that child under the actor and adds a Mirror
        /// component when its renderer's shader name contains "Mirror". Null data does nothing. A
        /// path that matches no child, or a child without a Renderer, throws.
        /// </summary>
        void InitModelMirror(ModelMirrorData data)
        {
            if(data==null)
            {
                return;
            }
            for(int i=0;i<data.m_ModelMirrorObjs.Length;i++)
            {
                if(!string.IsNullOrEmpty(data.m_ModelMirrorObjs[i]))
                {
                  GameObject obj= transform.FindChild(data.m_ModelMirrorObjs[i]).gameObject;
                  Material m=  obj.GetComponent<Renderer>().material;
                  if(m.shader.name.Contains("Mirror"))
                  {
                      obj.AddComponent<Mirror>();
                  }
                }
            }
        }

        private void InitAudios(AudioClipData.Data[] audioClipDatas)
        {
            m_AudioPlayer = transform.FindChild("AudioPlayer").gameObject.GetComponent<AudioClipPlayer>();
            m_AudioPlayer.Init(audioClipDatas);
        }

        private void InitSounds(AudioClipData.Data[] soundClipDatas)
        {
            m_SoundPlayer = transform.FindChild("SoundPlayer").gameObject.GetComponent<AudioClipPlayer>();
            m_SoundPlayer.Init(soundClipDatas);
        }

        /// <summary>
        /// Does not finish until EffectPlayer.Init has created every effect.
        /// </summary>
        IEnumerator InitEffects(BaseEffData[] effDatas)
        {
            m_EffectPlayer = transform.FindChild("EffectPlayer").gameObject.GetComponent<EffectPlayer>();
            yield return StartCoroutine(m_EffectPlayer.Init(effDatas, transform));
        }

        private void InitUIImages(UIImageData[] uiImgDatas, UIImageData_FrameAnim[] uiImgDatas_Frame)
        {
            m_UIImgPlayer = transform.FindChild("UIImgPlayer").gameObject.GetComponent<UIImgPlayer>();
            m_UIImgPlayer.Init(uiImgDatas, uiImgDatas_Frame, transform);
        }

        private void InitModelBtns(ModelBtnDatas data)
        {
            m_ModelBtnAct = transform.FindChild("ModelBtnPlayer").gameObject.GetComponent<ModelBtnActPlayer>();
            m_ModelBtnAct.Init(data);
        }

        /// <summary>
        /// m_AnimListString holds animation names separated by semicolons. For example, "Walk;Run"
        /// becomes ["Walk", "Run"] and is passed to OnPlay on the avatar chosen by m_AvatarIndex.
        /// That index must be a valid avatar index.
        /// </summary>
        public void PlayAction(ActionData.Data data)
        {
            BaseAvatar bAval = ToggleAvatar(data.m_AvatarIndex);

            string[] animStrs = data.m_AnimListString.Split(';');

            //播放动作
            bAval.OnPlay(animStrs);
        }

        /// <summary>
        /// Shows avatar 0, clears every player and plays "Idle" on it. The null check covers an
        /// empty avatar array, where ToggleAvatar returns null.
        /// </summary>
        public void BackToIdle()
        {
            BaseAvatar bAval = ToggleAvatar(0);
            m_EffectPlayer.ClearEff();
            m_AudioPlayer.Clear();
            m_SoundPlayer.Clear();
            m_UIImgPlayer.Clear();

            if (bAval)
            {
                bAval.OnPlay("Idle");
            }

        }

        /// <summary>
        /// Same clearing as BackToIdle, but it calls ResetAnimation on avatar 0 instead of playing
        /// "Idle".
        /// </summary>
        public void Reset()
        {
            BaseAvatar bAval = ToggleAvatar(0);
            m_EffectPlayer.ClearEff();
            m_AudioPlayer.Clear();
            m_SoundPlayer.Clear();
            m_UIImgPlayer.Clear();
            if (bAval)
            {
                bAval.ResetAnimation();
            }



        }

        /// <summary>
        /// Clears the players and hides all model buttons without touching which avatar is active.
        /// </summary>
        public void PlayNPClear()
        {
            m_EffectPlayer.ClearEff();
            m_AudioPlayer.Clear();
            m_SoundPlayer.Clear();
            m_UIImgPlayer.Clear();
            m_ModelBtnAct.Reset();
        }

        /// <summary>
        /// Outside the main menu, the knowledge controls are shown only once both the action and
        /// the audio have reported their end, and then the two flags reset for the next pair. In
        /// the main menu, any flag that gets set is simply cleared.
        /// </summary>
        private void LateUpdate()
        {
            if (!isMainMenu)
            {
                if (isAudioOver && isActionOver)
                {
                    FindObjectOfType<KnowledgeButtonControl>().WhenActionEndShowPlayControl();
                    isActionOver = false;
                    isAudioOver = false;
                }
            }
            else
            {
                if (isAudioOver || isActionOver)
                {
                    isActionOver = false;
                    isAudioOver = false;
                }
            }
        }

        /// <summary>
        /// Returns null and changes nothing when index is at or beyond the avatar count. Otherwise
        /// it deactivates every other active avatar and activates the requested one. With 3 avatars
        /// and index 1, avatars 0 and 2 are hidden and 1 is shown. With index -1, all of them are
        /// hidden and null is returned.
        /// </summary>
        BaseAvatar ToggleAvatar(int index)
        {
            if (index >= m_Avatars.Length)
            {

                return null;
            }
            else
            {
                for (int i = 0; i < m_Avatars.Length; i++)
                {
                    if (m_Avatars[i].gameObject.activeSelf && i != index)
                    {
                        m_Avatars[i].gameObject.SetActive(false);
                    }
                }

                if (index >= 0)
                {
                    m_Avatars[index].gameObject.SetActive(true);
                    return m_Avatars[index];
                }

                return null;
            }
        }

        public void ToggleModelGround(bool able)
        {
            m_Avatars[0].ToggleGround(able);

            
        }

        public bool IsModelCanHideGround()
        {
            return m_Avatars[0].IsCanHideGround();
        }

        #region Effect

        public void OnPlayEff(int effID)
        {
            m_EffectPlayer.PlayEff(effID);
        }

        public void OnStopEff(int effID)
        {
            m_EffectPlayer.StopEff(effID);
        }
        #endregion

        #region Audio
        public bool ToggleAudio()
        {
            return m_AudioPlayer.ToggleMute();
            
        }
        /// <summary>
        /// Flips the background music mute and returns the new state, where true means muted.
        /// </summary>
        public bool ToggleBGM()
        {
            m_BGM.mute = !m_BGM.mute;

            return m_BGM.mute;

        }
        public bool ToggleSound()
        {
            return m_SoundPlayer.ToggleMute();
            
        }


        public void OnPlayAudio(int audioID)
        {
            m_AudioPlayer.Play(audioID);
        }
        public void OnStopAudio()
        {
            m_AudioPlayer.Stop();
        }

        public void OnPlaySnd(int sndID)
        {
            m_SoundPlayer.Play(sndID);
        }

        public void OnStopSnd()
        {
            m_SoundPlayer.Stop();
        }
        #endregion

        #region UIImg
        /// <summary>
        /// linkID is an index into the UIImageData array passed to UIImgPlayer at Init.
        /// </summary>
        public void OnPlayUIImg(int  linkID)
        {
            m_UIImgPlayer.ShowImage(linkID);
        }
        public void OnStopUIImg(int linkID)
        {
            m_UIImgPlayer.HideImage(linkID);
        }

        public void OnPlayFrame(int linkID)
        {
            m_UIImgPlayer.ShowFrame(linkID);
        }
        public void OnStopFrame(int linkID)
        {
            m_UIImgPlayer.HideFrame(linkID);
        }
        #endregion

        #region ModelBtn
        public void OpenModelBtn(int btnID)
        {
            m_ModelBtnAct.OpenBtn(btnID);
        }
        public void CloseModelBtn(int btnID)
        {
            m_ModelBtnAct.CloseBtn(btnID);
        }
        public void CloseAllModelBtn()
        {
            m_ModelBtnAct.Reset();
        }
        #endregion
        /// <summary>
        /// Goes through GameManager instead of calling this actor's BackToIdle directly.
        /// </summary>
        public void OnBackToIdle()
        {
            GameManager._Instance.BackToIdle();
        }

        public void ClearEffects()
        {
            m_EffectPlayer.ClearEff();
         
        }

        public void ActionOver(bool isover)
        {
            isActionOver = isover;
        }
        public void AudioOver(bool isover)
        {
            isAudioOver = isover;
        }

    }
}
