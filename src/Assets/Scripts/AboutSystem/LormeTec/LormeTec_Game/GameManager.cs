/*
 * Drives one course session on a single actor. Awake publishes the instance, and Init detaches the
 * UI panel and caches the camera's gyro component. The StartLormeTec coroutine then loads the data
 * bundle, starts the BGM, builds the actor from the first model, plays the born effect and enters
 * the first state. ProcessStateEnter is handed to the actor as its callback; it plays a state's
 * audio and, when that ends, opens word tags and the red button, while nowC keeps only the latest
 * state's timer alive. Init_Model places and equips the scene model, ReloadModel swaps in other
 * model data through InitNewModel, and the remaining public methods forward toggles and playback
 * controls to m_Actor.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TaltaVel;
//using RensaVex.Base;
using RensaVex.Player;
//using RensaVex.Model;
using RensaVex.Data;
#endregion


namespace LormeTec
{
    public class GameManager : MonoBehaviour {
        #region Properties
        /// <summary>
        /// Assigned in Awake with no check, so if several GameManagers exist the last one to wake
        /// is the one other classes, such as RedButton, reach.
        /// </summary>
        public static GameManager _Instance { get; protected set; }

        /// <summary>
        /// Set only by LoadKeTangDatas, and StartLormeTec reads it right after that step. It stays
        /// null if the load fails or the ByteHelper checks reject the bytes.
        /// </summary>
        public LormeTecData m_LormeTecData { get; private set; }
        /// <summary>
        /// The model data the actor was last built from: the first entry after InitDefaultModel,
        /// then whatever ReloadModel passed in.
        /// </summary>
        public Data_Nml m_CurrentNmlData { get; private set; }

        public BaseActor m_Actor;

        //---------------------
        [SerializeField] protected AudioSource m_BGMPlayer;
        /// <summary>
        /// Moved to the scene root by Init, so it outlives this object unless ClearUIPanel destroys
        /// it.
        /// </summary>
        [SerializeField] protected Transform m_UIPanel;
        [SerializeField] protected AudioSource m_DefaultAudioPlayer;

        //是否有需要点击的标注标记
        //设计意图是:当需要点击标记后，程序才会停止默认动画，播放第二状态动画。
        public bool m_WordTagClicked { get { return m_Actor.m_WordTagClicked; } }
        /// <summary>
        /// Read when the default audio ends, so tag visibility follows the actor's current toggle
        /// instead of being reset.
        /// </summary>
        private bool m_WordTagIsOn { get { return m_Actor.m_WordTagIsOn; } }
        #endregion

        /// <summary>
        /// The scene model set by Init_Model. InitNewModel, ModelReset and ChangeGyroState
        /// dereference it, so Init_Model must run before any of them.
        /// </summary>
        private GameObject fourDModel;
        private GyroGameUpdate m_gyrogameupdate;


        private void Awake()
        {
            _Instance = this;
        }
        

        /// <summary>
        /// Moves the UI panel to the scene root and hands it to the course ware control, then
        /// caches the main camera's GyroGameUpdate. Init_Model reads that component to choose its
        /// gesture setup, so call this first.
        /// </summary>
        public void Init()
        {
            m_UIPanel.SetParent(null);
            GameGlobal.m_NewCourseWareControl.SetFuncObj = m_UIPanel.gameObject;

            m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        }

        #region Start to Play LormeTec

        /// <summary>
        /// Each step is awaited before the next. The data must be loaded before the BGM and model
        /// steps read m_LormeTecData, and the actor must exist before the born effect animates it.
        /// KeTangController is initialised before the first state is entered.
        /// </summary>
        public IEnumerator StartLormeTec(string bundlePath)
        {
            Debug.Log("==加载课堂数据==");
            yield return StartCoroutine(LoadKeTangDatas(bundlePath));

            Debug.Log("==加载BGM==");
            Debug.Log("===m_BGMPlayer===" + (m_BGMPlayer == null));
            Debug.Log("===m_LormeTecData===" + (m_LormeTecData == null));
            Debug.Log("===m_LormeTecData.m_BGM===" + (m_LormeTecData.m_BGM == null));
            m_BGMPlayer.clip = m_LormeTecData.m_BGM;
            m_BGMPlayer.Play();

            Debug.Log("==加载第一个模型作为默认模型==");
            yield return StartCoroutine(InitDefaultModel());

            Debug.Log("==加载初始特效==");
            //暂停AR识别
            Globals.TrackMgr.RunRecognition = false;
            yield return StartCoroutine(LoadBornEffect(m_LormeTecData.m_BornEffData));

            Debug.Log("==初始化模型==");
            //暂停AR识别
            Globals.TrackMgr.RunRecognition = false;
            yield return StartCoroutine(InitLormeTecActor());

            Debug.Log("== KeTangController._Instance.Init(m_LormeTecData.m_ModelDatas==");
            KeTangController._Instance.Init(m_LormeTecData.m_ModelDatas);

            Debug.Log("==  m_Actor.ProcessStateEnter(m_LormeTecData.m_ModelDatas[0].modelStateDatas[0], m_LormeTecData.m_ModelDatas[0].modelStateDatas[0].defaultAudio);==");
            // Both indices are fixed at 0, so this step needs at least one model with at least one
            // state.
            m_Actor.ProcessStateEnter(m_LormeTecData.m_ModelDatas[0].modelStateDatas[0], m_LormeTecData.m_ModelDatas[0].modelStateDatas[0].defaultAudio);

      GameGlobal.m_gamecontrol.SetIsShowModel = true;
      if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionMode))
      {
        Debug.Log("教材模板");
        GameInteraction.MsgIsShowModel(true);
      }

      Globals.TrackMgr.RunRecognition = false;
      Debug.Log("==  Globals.TrackMgr.RunRecognition = false;==");
        }

        /// <summary>
        /// Reads the local file through CustomWWW with a file URL prefix. On a load error it logs
        /// and stops, leaving m_LormeTecData as it was.
        /// </summary>
        protected IEnumerator LoadKeTangDatas(string bundlePath)
        {
            string keTangModelPath = "file:///" + bundlePath;
            Debug.Log("===keTangModelPath==="+keTangModelPath);

            CustomWWW cwww = new CustomWWW(keTangModelPath);
            yield return cwww.www;

            if (!string.IsNullOrEmpty(cwww.www.error))
            {
                Debug.LogError("Load KeTang Model Error: " + cwww.www.error);
                yield break;
            }

            // Both ByteHelper calls take the buffer by ref and may rewrite it. The bundle is built
            // only when both return true, and the && operator means DecodeBytes runs only after
            // DefineIsRSA succeeds.
            byte[] byteData = cwww.www.bytes;
            //解密
            if (ByteHelper.DefineIsRSA(ref byteData) && ByteHelper.DecodeBytes(ref byteData))
            {
                Debug.Log("==LoadKeTangDatas==111");
                AssetBundleCreateRequest view = AssetBundle.CreateFromMemory(byteData);
                yield return view;
                // mainAsset is read before Unload(false), which frees the bundle but keeps the
                // loaded LormeTecData object alive.
                m_LormeTecData = view.assetBundle.mainAsset as LormeTecData;
                Debug.Log("==LoadKeTangDatas==222");
                view.assetBundle.Unload(false);
            }

            cwww.www.Dispose();
        }

        /// <summary>
        /// Builds
        /// StreamingAssets/Res_BornEffects/&lt;effName&gt;/&lt;GenelDefine.BornEffectName&gt;; for
        /// example, effName "Star" gives .../Res_BornEffects/Star/ followed by that name. An empty
        /// effName skips loading, which matches the same check in InitLormeTecActor.
        /// </summary>
        protected IEnumerator LoadBornEffect(LormeTecData.BornEffData bornEffData)
        {
            string bornEffPath = string.Format("{0}/{1}", Application.streamingAssetsPath, "Res_BornEffects");
            if (string.IsNullOrEmpty(bornEffData.effName))
            {
                Debug.Log("No Born Effect Selected!");
                yield break;
            }

            Debug.Log(bornEffPath);
            string effPath = string.Format("{0}/{1}/{2}", bornEffPath, bornEffData.effName, TaltaVel.GenelDefine.BornEffectName);
            Debug.Log(effPath);

            CustomWWW cwww = new CustomWWW(effPath);
            yield return cwww.www;

            if (!string.IsNullOrEmpty(cwww.www.error))
            {
                Debug.LogError("Load Born Effect Error: " + cwww.www.error);
                yield break;
            }

            AssetBundle ab = cwww.www.assetBundle;
            BornEffect bornEffect = ab.mainAsset as BornEffect;
            // Stores the loaded effect on the data entry; InitLormeTecActor later reads it back
            // through GetBornEffect.
            bornEffData.SetBornEffect(bornEffect);
            ab.Unload(false);

            cwww.Dispose();
        }

        /// <summary>
        /// Passes ProcessStateEnter to the actor as its state-enter callback. With no models it
        /// only logs an error, and m_CurrentNmlData stays unset.
        /// </summary>
        protected IEnumerator InitDefaultModel()
        {
            if (m_LormeTecData.m_ModelDatas.Count > 0)
            {
                Debug.Log("m_LormeTecData.m_ModelDatas.Count > 0");
                m_CurrentNmlData = m_LormeTecData.m_ModelDatas[0];
                Debug.Log(" m_CurrentNmlData = m_LormeTecData.m_ModelDatas[0]");
                yield return StartCoroutine(m_Actor.Init<BaseAvatar>(m_LormeTecData.m_ModelDatas[0], ProcessStateEnter));
                Debug.Log("  yield return StartCoroutine(m_Actor.Init<BaseAvatar>(m_LormeTecData.m_ModelDatas[0], ProcessStateEnter));");
            }
            else
            {
                Debug.LogError("Model Count is Zero");
            }
        }

        /// <summary>
        /// Started by ReloadModel after ClearOldModel has shrunk the old model to zero scale. It
        /// rebuilds the actor, recomputes the model placement the same way Init_Model does,
        /// restores the scale to one and enters the new model's first state.
        /// </summary>
        protected IEnumerator InitNewModel(Data_Nml nmlData)
        {
            m_CurrentNmlData = nmlData;
            yield return StartCoroutine(m_Actor.Init<BaseAvatar>(m_CurrentNmlData, ProcessStateEnter));

            KeTangController._Instance.ResetController(m_CurrentNmlData);

            //模型位置旋转缩放调整
            Vector3 modelPos = new Vector3(0,-0.5f,5f);
            // The default (0, -0.5, 5) is replaced by a RensaVexVector found in the children. When
            // isHeng is set, x and y are swapped, so (0, -0.5, 5) becomes (-0.5, 0, 5).
            RensaVexVector modelVector = fourDModel.GetComponentInChildren<RensaVexVector>();
            if (modelVector != null)
            {
               modelPos = modelVector.ModelPos;
            }
            if (GameGlobal.m_gamecontrol.isHeng)
            {
                modelPos = new Vector3(modelPos.y,modelPos.x,modelPos.z);
            }
            SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
            if (m_setmodeltransform != null)
            {
                m_setmodeltransform.pos = modelPos;
            }
            ModelReset();

            fourDModel.transform.localScale = Vector3.one;

            m_Actor.BackToIdle();
            m_Actor.ProcessStateEnter(nmlData.modelStateDatas[0], nmlData.modelStateDatas[0].defaultAudio);
        }

        /// <summary>
        /// Plays the born effect at the actor's parent, then returns the actor to idle and enables
        /// the reset button. With no effect name, only the closing reset steps run.
        /// </summary>
        protected IEnumerator InitLormeTecActor()
        {
            m_Actor.ClearInterPlayers();

            //得到BaseActor的父亲节点
            GameObject actorParent = m_Actor.transform.parent.gameObject;

            //初始化模型限制变换块
            GameGlobal.m_NewCourseWareControl.Init_ModelTransform(actorParent);

            GameObject effInstance = null;
            // Waits one frame after Init_ModelTransform before the effect is spawned.
            yield return 1;
            if (!string.IsNullOrEmpty(m_LormeTecData.m_BornEffData.effName))
            {
                effInstance = Instantiate(m_LormeTecData.m_BornEffData.GetBornEffect().m_EffectObj, actorParent.transform.position, actorParent.transform.rotation) as GameObject;

                //初始化模型动画
                Animation anim_Actor = m_Actor.gameObject.GetComponent<Animation>();
                // An Animation component is added only if missing, and the one in use is destroyed
                // once the born timing ends.
                if (!anim_Actor)
                {
                    anim_Actor = m_Actor.gameObject.AddComponent<Animation>();
                }
                AnimationClip bornEffAnim = m_LormeTecData.m_BornEffData.GetBornEffect().m_ActorAnim;

                anim_Actor.AddClip(bornEffAnim, bornEffAnim.name);
                anim_Actor.clip = bornEffAnim;
                // Yielding a GameObject just waits one frame.
                yield return effInstance;
                float animTime = m_LormeTecData.m_BornEffData.GetBornEffect().m_ActorAnimDelyTime;
                float soundTime = m_LormeTecData.m_BornEffData.GetBornEffect().m_SoundDelyTime;

                // Sound and animation are delayed separately: the sound by m_SoundDelyTime through
                // PlayDelayed, the animation by waiting m_ActorAnimDelyTime. This call requires an
                // AudioSource somewhere under the effect instance.
                effInstance.transform.GetComponentInChildren<AudioSource>().PlayDelayed(soundTime);
                yield return new WaitForSeconds(animTime);
                anim_Actor.Play();

                float bornTime = m_LormeTecData.m_BornEffData.GetBornEffect().bornTime;
                // Waits the rest of bornTime after the animation delay, never a negative time. For
                // example, bornTime 3 and animTime 1 wait 2 more seconds, while bornTime 0.5 and
                // animTime 1 wait 0.
                yield return new WaitForSeconds(Mathf.Clamp(bornTime - animTime, 0, float.PositiveInfinity));
                Destroy(anim_Actor);
            }

            Destroy(effInstance);
            KeTangController._Instance.ResetController(m_CurrentNmlData);
            m_Actor.BackToIdle();

            //激活复位按钮
            GameInteraction.MsgActiveResetButton();
        }

        /// <summary>
        /// The pending OnPlayDefaultAudioEnd run. It is kept so that entering a new state cancels
        /// the previous state's timer before that timer can open tags or the red button.
        /// </summary>
        private Coroutine nowC;
        /// <summary>
        /// Plays the state's audio, hides the tag toggle while it plays and schedules
        /// OnPlayDefaultAudioEnd for the clip's length. A null clip schedules it with 0 seconds, so
        /// the end step follows without further delay.
        /// </summary>
        private void ProcessStateEnter(ModelStateData modelStateData, AudioClip audioClip)
        {
            if(nowC != null)
            {
                StopCoroutine(nowC);
            }
            //播放对应的第一个语音
            m_DefaultAudioPlayer.clip = audioClip;
            m_DefaultAudioPlayer.Play();

            KeTangController._Instance.CloseBiaoZhuToggle();
            KeTangController._Instance.ShowOrHideBiaoZhu(false);

            // Tags become clickable only when this state has at least one word tag.
            bool isClickAble = modelStateData.wordTags.Count > 0 ? true : false;

            if (audioClip)
            {
                nowC = StartCoroutine(OnPlayDefaultAudioEnd(audioClip.length, isClickAble));
            }
            else
            {
                nowC = StartCoroutine(OnPlayDefaultAudioEnd(0, isClickAble));
            }
        }

        /// <summary>
        /// Runs when the default audio finishes. It stops and clears the player and opens the tag
        /// toggle only if the state had tags, then applies the actor's current tag visibility and
        /// opens the red button.
        /// </summary>
        private IEnumerator OnPlayDefaultAudioEnd(float time, bool biaoZhuAble)
        {
            yield return new WaitForSeconds(time);
            m_DefaultAudioPlayer.clip = null;
            m_DefaultAudioPlayer.Stop();

            if (biaoZhuAble)
            {
                KeTangController._Instance.OpenBiaoZhuToggle();
                KeTangController._Instance.ShowOrHideBiaoZhu(biaoZhuAble);
            }

            nowC = null;

            m_Actor.ToggleWordTags(m_WordTagIsOn);
            //打开红色按钮
            m_Actor.OpenDefaultRedBtn();
        }

        #endregion

        /// <summary>
        /// Switches tracking to gyro mode and prepares the given model. It ensures a
        /// SetModelTransform, sets its pos the same way InitNewModel does and its rot to (0, 180,
        /// 0), adds the gesture and 4D follow components, then starts SetModelTransformPosAndScale.
        /// </summary>
        public void Init_Model(GameObject fbx)
        {
            //切换至陀螺仪模式
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();

            fourDModel = fbx;
            fourDModel.transform.localScale = Vector3.one;
            //给4d模型加SetModelTransform变换删除脚本
            SetModelTransform modeltransform = fourDModel.GetComponent<SetModelTransform>();
            if (modeltransform == null)
            {
                fourDModel.AddComponent<SetModelTransform>();
                modeltransform = fourDModel.GetComponent<SetModelTransform>();
            }
      
            //模型位置旋转缩放调整
            Vector3 modelPos = new Vector3(0,-0.5f,5f);
            RensaVexVector modelVector = fourDModel.GetComponentInChildren<RensaVexVector>();
            if (modelVector != null)
            {
                modelPos = modelVector.ModelPos;
            }
            MDLog.Log("=======Init_Model====1====="+modelPos);
            if (GameGlobal.m_gamecontrol.isHeng)
            {
                modelPos = new Vector3(modelPos.y,modelPos.x,modelPos.z);
            }
            modeltransform.pos = modelPos;
            modeltransform.rot = new Vector3(0, 180, 0);

            //手势变换适应陀螺仪模式
            if (m_gyrogameupdate.gyroBool)
            {
                // GestureControlForARGyro is added in both branches; only the non-gyro branch
                // switches its mode. setIsSupportGyro records which branch ran.
                fourDModel.AddComponent<GestureControlForARGyro>();
                modeltransform.setIsSupportGyro = true;
            }
            else
            {
                fourDModel.AddComponent<GestureControlForARGyro>();
                GestureControlForARGyro m_gesturecontrolforargyro = fourDModel.GetComponent<GestureControlForARGyro>();
                if (m_gesturecontrolforargyro != null)
                {
                    m_gesturecontrolforargyro.switchGestureMode(3);
                }
                modeltransform.setIsSupportGyro = false;
            }
            //增加4D体验 模型跟随控制
            fourDModel.AddComponent<FourDExperienceModelControl>();
            // Started, not awaited, so Init_Model returns before the rotation is aligned.
            StartCoroutine(SetModelTransformPosAndScale(fourDModel));
        }

        /// <summary>
        /// Does nothing unless a FourDExperienceModelControl is present. Otherwise it stops the
        /// control's position updates, waits a frame, resets rotation and scale, then turns the
        /// model to the camera's yaw plus rot.y.
        /// </summary>
        public IEnumerator SetModelTransformPosAndScale(GameObject obj)
        {
            MDLog.Log("==SetModelTransformPosAndScale==1" + obj.transform.localScale);
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = obj.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                SetModelTransform m_setmodeltransform = obj.GetComponent<SetModelTransform>();
                MDLog.Log("==SetModelTransformPosAndScale==" + m_setmodeltransform.scale);
                m_fourdexperiencemodelcontrol.StopUpdateModelTransformPos();
                m_fourdexperiencemodelcontrol.islookTransformPos = true;
                yield return 1;
                m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                float cam_Ang = Camera.main.transform.eulerAngles.y;
                float new_Ang = obj.transform.eulerAngles.y;
                // The sum is wrapped into range once. For example, camera yaw 270 plus the 180 set
                // by Init_Model gives 450, which is stored as 90.
                float ang = cam_Ang + m_setmodeltransform.rot.y;
                if (ang > 360)
                {
                    ang = ang - 360;
                }
                else if (ang < 0)
                {
                    ang = ang + 360;
                }
                obj.transform.eulerAngles = new Vector3(0, ang, 0);
            }
        }

        /// <summary>
        /// 模型位置复位
        /// </summary>
        public void ModelReset()
        {
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
            }
        }

        /// <summary>
        /// islookTransformPos is set to the opposite of able. The integer yield waits one frame
        /// before the rotation is re-initialised.
        /// </summary>
        public IEnumerator ChangeGyroState(bool able)
        {

            FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
                m_fourdexperiencemodelcontrol.StopUpdateModelTransformPos();
                m_fourdexperiencemodelcontrol.islookTransformPos = !able;
                yield return 2;
                m_fourdexperiencemodelcontrol.InitModelTransformRot();
            }
        }


        /// <summary>
        /// 相机控制-false 关闭相机AR识别 true 打开相机AR识别
        /// </summary>
        /// <param name="able"></param>
        public void ShowOrCloseCamera(bool able)
        {
            if (able == true)
            {
                VideoPlaneControl.Instance.openVideoPlaneFunc();
            }
            else
            {
                VideoPlaneControl.Instance.closeVideoPlaneFunc();
            }
        }

        /// <summary>
        /// 退出模型
        /// </summary>
        public void ExitModel()
        {
            Debug.Log("===============================================ExitModel=========================================================");
            // The video plane is reopened in every mode, before the mode-specific reset.
            VideoPlaneControl.Instance.openVideoPlaneFunc();

            // In these three modes the model is reset and hidden; any other mode resets through
            // ResetParameterWhenBack.
            if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)
          || GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList) || GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
            {
                GameGlobal.m_gamecontrol.MsgResetModelWhenOnlyScanMode();
                GameGlobal.m_gamecontrol.SetIsShowModel = false;
                GameInteraction.MsgIsShowModel(false);
            }
            else
            {
              Debug.Log("其他模板");
              GameGlobal.m_gamecontrol.ResetParameterWhenBack();
            }
        }

        public void BackSaoMiao()
        {
            Debug.Log("===============================BackSaoMiao==============================================");
            // Only WordRecognitionModeForBtnList goes through ResetParameterWhenBack.
            // WordRecognitionMode also hides the model, and every other mode only resets it.
            if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
            {
                if (GameGlobal.m_gamecontrol.isShowBtnList)
                {
                    GameGlobal.m_gamecontrol.ResetParameterWhenBack();
                }
                GameGlobal.m_gamecontrol.ResetParameterWhenBack();
            }
            else if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionMode))
            {
                GameGlobal.m_gamecontrol.MsgResetModelWhenOnlyScanMode();
                GameGlobal.m_gamecontrol.SetIsShowModel = false;
                GameInteraction.MsgIsShowModel(false);
            }
            else
            {
                GameGlobal.m_gamecontrol.MsgResetModelWhenOnlyScanMode();
            }
    }

        #region Mechanism of GM

        public float animPlayTime
        {
            get
            {
                // Reports 0 when no actor is assigned.
                if (m_Actor != null)
                {
                    return m_Actor.animPlayTime;
                }

                return 0f;
            }
        }
        #endregion

        #region Ke Tang Func
        public void ToggleBiaoZhu(bool able)
        {
            m_Actor.ToggleWordTags(able);
        }

        public void ToggleWenBenKuang(bool able)
        {
            m_Actor.ToggleSubTitleAble(able);
        }

        public void TogglePeiYin(bool able)
        {
            // AudioListener.volume is global, so this mutes every sound in the app, the BGM
            // included.
            AudioListener.volume = able ? 1 : 0;
        }

        /// <summary>
        /// Returns true as soon as loading starts, before InitNewModel finishes. A null argument
        /// changes nothing and returns false.
        /// </summary>
        public bool ReloadModel(Data_Nml nmlData)
        {
            if (nmlData != null)
            {
                ClearOldModel();
                StartCoroutine(InitNewModel(nmlData));
                return true;
            }
            return false;
        }

        private void ClearOldModel()
        {
            m_Actor.ClearPlayers();
            if (fourDModel != null)
            {
                // Hidden by zero scale instead of destroyed, because InitNewModel keeps using the
                // same object and sets its scale back to one.
                fourDModel.transform.localScale = Vector3.zero;
            }
        }

        public float AccelerateModel()
        {
            return m_Actor.Accelerate();
        }

        public float DecelerateModel()
        {
            return m_Actor.Decelerate();
        }

        public void PlayStopModel(bool isPlay)
        {
            m_Actor.PlayStop(isPlay);
        }

        public void SetModelPlayTime(float offset)
        {
            m_Actor.SetPlayTime(offset);
        }

        public void SetWordTagUnClick()
        {
            m_Actor.SetWordTagUnClick();
        }

        public void ResetToDefaultState()
        {
            m_Actor.BackToDefaultState();
        }

        public void ClearUIPanel()
        {
            // The panel was moved to the scene root in Init, so it is not destroyed with this
            // object and must be removed here.
            if (m_UIPanel != null)
            {
                Destroy(m_UIPanel.gameObject);
            }
        }

        #endregion
    }
}
