/*
 * A MonoBehaviour singleton that drives the loaded courseware: action playback, showing and hiding
 * knowledge pages, placing the model in gyro and non-gyro modes, mute, pause and play speed, and
 * saved camera views. InitAllAssets must run first. It calls Init to find the scene objects,
 * stores the action and button data, waits for the actor's own init, then builds the home page and
 * knowledge buttons. Init_Model then attaches the control components to the model, and the
 * transform coroutines depend on it. m_CurrentActionIndex is shared by every playback method, and
 * the placement coroutines share last_ScreenIndex and modelDefautVec with ResetHomePageModeTrans.
 */
using System.Collections;
using UnityEngine;
using KeJian.Data;

namespace KeJian.Manager
{
	public partial class GameManager : MonoBehaviour
	{
		/// <summary>
		/// Assigned in Awake. If more than one GameManager wakes, the last one replaces it.
		/// </summary>
		public static GameManager _Instance;
        /// <summary>
        /// Pages switched on or off together by CloseOrShowUI.
        /// </summary>
        public GameObject[] KnowledgePages;
        

		#region 动作数据
		/// <summary>
		/// 动作数据
		/// </summary>
		private ActionData.Data[] m_ActionDatas;
        
        /// <summary>
        /// Indexed with the same index as m_ActionDatas in PlayAction(int), so it needs at least as
        /// many entries as there are actions.
        /// </summary>
        private UIButtonData.Data[] m_uibtndatas;

        /// <summary>
        /// Set only by Init_Model. The transform methods read its components, so Init_Model must
        /// have run before them.
        /// </summary>
        GameObject fourDModel;
		
		/// <summary>
		/// The actor.
		/// </summary>
		private BaseActor m_Actor;

		/// <summary>
		/// The actor.
		/// </summary>
		public BaseActor Actor
		{
			get
			{
				return m_Actor;
			}
		}
		#endregion
		
        /// <summary>
        /// 首页
        /// </summary>
        private HomePageControl m_HomePageControl;
		/// <summary>
		/// Null until Init has found the page object.
		/// </summary>
		public HomePageControl HomePageControl
		{
			get
			{
				return m_HomePageControl;
			}
		}
        /// <summary>
        /// 知识点
        /// </summary>
        private KnowledgeButtonControl m_KnowledgeControl;
		#region Speed
		/// <summary>
		/// The m_ speeds.
		/// </summary>
		private float[] m_Speeds = {1 / 8f, 1 / 4f, 1 / 2f, 1f, 2f, 4f, 8f};
		
		/// <summary>
		/// The m_ speed index.
		/// </summary>
		private int m_SpeedIndex;
		#endregion
		
		#region 视角保存数据
		/// <summary>
		/// The m_ saved view datas.
		/// </summary>
		private ViewPointData[] m_SavedViewDatas;
		#endregion
		/// <summary>
		/// The idle view taken from the camera view data in InitAllAssets. Back_Home and Init_Model
		/// use it as the model's home pose.
		/// </summary>
		private ViewPointData m_ModelHomeData;
		/// <summary>
		/// The 预制线.
		/// </summary>
		public GameObject m_LineObjPrefab;

		/// <summary>
		/// The 预制字.
		/// </summary>
		public  GameObject m_WordPrefab;
        /// <summary>
        /// Found on the main camera in Init. Its gyroBool chooses between the gyro and non-gyro
        /// branch of every placement method.
        /// </summary>
        private GyroGameUpdate m_gyrogameupdate;
        /// <summary>
        /// The last position given to gyro placement. ResetHomePageModeTrans derives the
        /// landscape-rotated position from it.
        /// </summary>
        public Vector3 modelDefautVec;
        /// <summary>
        /// The screen state last applied to the model position. The gyro placement coroutines set
        /// it to 1 before calling ResetHomePageModeTrans, so a ScreenState of 1 keeps the position
        /// just set and any other state converts it.
        /// </summary>
        int last_ScreenIndex;
		/// <summary>
		/// Starts at 0 until PlayAction(int) stores a checked index.
		/// </summary>
		int m_CurrentActionIndex;
        
       
		
		
        /// <summary>
        /// Runs before Init, so _Instance exists before any assets load.
        /// </summary>
        void Awake() 
        {
            _Instance = this;
        }
        /// <summary>
        /// Called at the start of InitAllAssets. The lookups use the exact object names "Actor" and
        /// "NewCourseWarePage" and fail if either object is missing.
        /// </summary>
        void Init()
        {
            m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
            m_Actor = GameObject.Find("Actor").GetComponent<BaseActor>();
            GameObject NewCourseWarePage = GameObject.Find("NewCourseWarePage");
            m_HomePageControl = NewCourseWarePage.GetComponent<HomePageControl>();
            m_KnowledgeControl = NewCourseWarePage.GetComponent<KnowledgeButtonControl>();
            // 7 / 2 = 3, which selects 1f, normal speed. resetSpeed uses the same index.
            m_SpeedIndex = m_Speeds.Length / 2;

			AckForSavedViews();

        }

       
        #region 动作相关        
		
        /// <summary>
        /// Stops at the last action, and at -1, the same value as GenelDefine.DEFULTACTIONINDEX.
        /// With 5 actions, index 4 returns and index 2 plays 3.
        /// </summary>
        public void PlayNextAction ()
        {
			if(m_CurrentActionIndex == m_ActionDatas.Length - 1 || m_CurrentActionIndex == -1)
				return;
            m_Actor.PlayNPClear();
            
            PlayAction(m_CurrentActionIndex + 1);
        }
        public void PlayPreviousAction ()
        {
			// At the first action, or below it, there is nothing earlier to play.
			if(m_CurrentActionIndex <= 0)
                return;
            m_Actor.PlayNPClear();
			PlayAction(m_CurrentActionIndex - 1);
        }

		/// <summary>
		/// Reports whether the current index plus the offset is still a valid action. With 5
		/// actions at index 4, an offset of +1 gives 5, which returns false.
		/// </summary>
		public bool IsBackshowOrHideBtn(int index)
		{
			if (m_CurrentActionIndex + index >= 0 && m_CurrentActionIndex + index <= m_ActionDatas.Length - 1)
            {
                return true;
            }
            else
                return false;
		}

        /// <summary>
        /// 播放某个动作
        /// </summary>
        public void PlayAction(int actionIndex)
        {
			// Rejects an out-of-range index before it is stored, so m_CurrentActionIndex only ever
			// holds a valid index.
			if(actionIndex < 0 || actionIndex >= m_ActionDatas.Length)
			{
				DebugLogger.LogError("Not Correct ActionIndex !");
				return;
			}

            m_CurrentActionIndex = actionIndex;
            // The knowledge control gets the new index before the view coroutine starts.
            m_KnowledgeControl.setNowActionIndex(m_CurrentActionIndex);

            ActionData.Data act = m_ActionDatas[actionIndex];
            
            // Passes the action's camera data and the button image from the same slot of
            // m_uibtndatas to the knowledge control's view coroutine.
            StartCoroutine(m_KnowledgeControl.Load_ModelView(m_ActionDatas[actionIndex].m_CamData,m_uibtndatas[actionIndex].m_BtnImage));
            m_Actor.PlayAction(m_ActionDatas[actionIndex]);
        }
		
        //播放知识点的动作
        public void PlayAction(ActionData.Data data)
		{
            m_Actor.PlayAction(data);

            // Only the first camera entry is used, and only when it is not a null view. It moves
            // the model with the position lock off.
            if (data.m_CamData.Length > 0 && ViewPointData.IsNull(data.m_CamData[0]) == false)
            {
                    StartCoroutine(SetModelTransfromPos(false, data.m_CamData[0].m_AngleVector, data.m_CamData[0].m_PosVector));
            }
        }

        /// <summary>
        /// Replays the current action from the start. The index must already be valid.
        /// </summary>
        public void ResetPlayAction()
        {
            ActionData.Data act = m_ActionDatas[m_CurrentActionIndex];
            
            m_Actor.PlayAction(m_ActionDatas[m_CurrentActionIndex]);
        }

        public void BackToIdle()
		{
			m_Actor.BackToIdle();
            // Any exception while finding or resetting the ModelBtnActPlayer is caught and
            // ignored, so going back to idle still completes.
            try
            {
                if (GameObject.FindObjectOfType<ModelBtnActPlayer>() != null)
                {
                    GameObject.FindObjectOfType<ModelBtnActPlayer>().Reset();
                }
            }
            catch { }
		}

        /// <summary>
        /// 重置动作到开头
        /// </summary>
        public void Reset()
        {
            // Resets the actor, then the first ModelBtnActPlayer found in the scene.
            m_Actor.Reset();
            GameObject.FindObjectOfType<ModelBtnActPlayer>().Reset();
		}

        public void Back_Home()
        {
            m_HomePageControl.Back_Home();
            // true sets islookTransformPos in the gyro branch. The model returns to the idle view
            // saved in InitAllAssets.
            StartCoroutine(SetModelTransfromPos(true, m_ModelHomeData.m_AngleVector, m_ModelHomeData.m_PosVector));
            BackToIdle();
        }
        #endregion

        #region 打开/关闭UI
        /// <summary>
        /// 1 shows every knowledge page, 0 hides them and then reports after a short delay. Any
        /// other value does nothing.
        /// </summary>
        public void CloseOrShowUI(int showorclose)
        {
            if (showorclose == 1)
            {
                foreach (GameObject page in KnowledgePages)
                {
                    page.SetActive(true);
                }
                
            }
            if (showorclose == 0)
            {
                
                foreach (GameObject page in KnowledgePages)
                {
                    page.SetActive(false);
                }
                StartCoroutine(msgCloseSuess());
            }
        }

        System.Collections.IEnumerator msgCloseSuess()
        {
            // WaitForSeconds uses scaled time, so while ToggleStop holds Time.timeScale at 0 the
            // message waits until playback resumes.
            yield return new WaitForSeconds(0.1f);
            GameInteraction.MsgCanDoScreenShot();
        }
        #endregion

        #region Model Transform Conotrl

        /// <summary>
        /// Turns the model's gesture component on or off. It does nothing when the model has no
        /// such component.
        /// </summary>
        public void CLoseOrOpenShouShi(bool isTrue)
        {
            GestureControlForARGyro modelctrl = fourDModel.GetComponent<GestureControlForARGyro>();
            if (modelctrl != null)
            {
                modelctrl.enabled = isTrue;
            }
        }

        /// <summary>
        /// 初始化场景模型、动作、音效，
        /// 通过将下载好的AssetBundle添加到场景实现模型显示.
        /// </summary>
        public IEnumerator InitAllAssets(GameObject fbx, 
            RuntimeAnimatorController animCtrl, 
            ModelGroundData groundData,
            AudioClipData.Data[] audioClipDatas, 
            SoundClipData soundClipData, 
            UIImageData[] uiImageDatas,
			UIImageData_FrameAnim[] uiImageDatas_Frame,
			BaseEffData[] effDatas, 
            ActionData actionDatas, 
            CameraViewData camViewDatas, 
            UIButtonData.Data[] uiBtnDatas, 
			ModelBtnDatas modelBtnDatas,
			ModelTagData modelTagData,
            ModelMirrorData mirrorData)
        {
            // Must come first: the rest of this coroutine uses the actor and page controls that
            // Init finds.
            Init();

			InitAction(actionDatas, uiBtnDatas);
			// The actor init is started without waiting, so m_ModelHomeData is set while it runs.
			// The yield below waits for it to finish.
			Coroutine actorYield = StartCoroutine(Actor.Init(fbx, animCtrl, groundData, audioClipDatas, soundClipData, effDatas, uiImageDatas, uiImageDatas_Frame, modelBtnDatas, modelTagData, m_WordPrefab, m_LineObjPrefab,mirrorData));
            m_ModelHomeData = camViewDatas.m_AnglePosValue.m_IdleViewData;

            yield return actorYield;

            Debug.Log("Load UI Buttons.........................." + Time.realtimeSinceStartup);
			// Home page buttons are built only after the actor is ready, then the knowledge
			// buttons.
			yield return StartCoroutine(m_HomePageControl.Init_HomePage(uiBtnDatas));

            Debug.Log("Finish Load UI Buttons.........................." + Time.realtimeSinceStartup);
            m_KnowledgeControl.Init_button();
            GameGlobal.m_NewCourseWareControl.ShowOrCloseTiku("0");
            
            Debug.Log("Back To Idle.........................." + Time.realtimeSinceStartup);
			BackToIdle();

			StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(m_Actor.gameObject, true, true));

            // The reset button message is sent only in the FourDExperienceMode mode.
            if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.FourDExperienceMode))
            {
                GameInteraction.MsgActiveResetButton();
            }
        }

		void InitAction(ActionData actionDatas, UIButtonData.Data[] uibuttondata)
		{
			m_ActionDatas = actionDatas.m_ActionDatas;
            m_uibtndatas = uibuttondata;
		}

        /// <summary>
        /// Prepares a loaded model. It switches the SDK to gyro tracking, sets scale 1, makes sure
        /// SetModelTransform exists, adds gesture control in both modes, adds
        /// FourDExperienceModelControl and moves the model to the home view. Without gyro, the
        /// gesture mode is set to 3 and the model is flagged as moving without gyro.
        /// </summary>
        public void Init_Model(GameObject fbx)
        {
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
            fourDModel = fbx;
            fourDModel.transform.localScale = Vector3.one;
            SetModelTransform setModelTransform = fourDModel.GetComponent<SetModelTransform>();
            if (setModelTransform == null)
            {
                fourDModel.AddComponent<SetModelTransform>();
                setModelTransform = fourDModel.GetComponent<SetModelTransform>();
            }
            if (m_gyrogameupdate.gyroBool)
            {
                fourDModel.AddComponent<GestureControlForARGyro>();
                setModelTransform.setIsSupportGyro = true;
                
            }
            else
            {
                fourDModel.AddComponent<GestureControlForARGyro>();
                GestureControlForARGyro ctrl = fourDModel.GetComponent<GestureControlForARGyro>();
                if (ctrl != null)
                ctrl.switchGestureMode(3);
                setModelTransform.setIsSupportGyro = false;
                ctrl.isNoGyroMove = true;
            }
            fourDModel.AddComponent<FourDExperienceModelControl>();

            

            // Uses m_ModelHomeData, so InitAllAssets must already have assigned it.
            StartCoroutine(SetModelTransformPosAndScale(true, m_ModelHomeData.m_AngleVector, m_ModelHomeData.m_PosVector));
            GameGlobal.canMove = true;

        }

        /// <summary>
        /// 设置模型的位置及缩放(AR菜单初始化用)
        /// </summary>
        public IEnumerator SetModelTransformPosAndScale(bool isTrue,Vector3 rotAng, Vector3 m_Pos)
        {
            
            
			if (m_gyrogameupdate.gyroBool)
			{
                // Forces a screen-state change so ResetHomePageModeTrans below converts the new
                // position for any ScreenState other than 1.
                last_ScreenIndex = 1;
                FourDExperienceModelControl m_fourdexperiencemodelcontrol;
                m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
                if(m_fourdexperiencemodelcontrol!=null)
                {
					SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
					m_setmodeltransform.rot = rotAng;
					m_setmodeltransform.pos = m_Pos;

                    modelDefautVec = m_Pos;
                    ResetHomePageModeTrans(m_HomePageControl.ScreenState);
					m_fourdexperiencemodelcontrol.StopUpdateModelTransformPos();
                    m_fourdexperiencemodelcontrol.islookTransformPos = isTrue;
                    // Yielding an int waits a single frame, which lets the stopped position update
                    // settle before the rotation and scale are reset.
                    yield return 2;
					m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                    float cam_Ang = Camera.main.transform.eulerAngles.y;
                    float new_Ang = fourDModel.transform.eulerAngles.y;
                    // The model faces the camera's yaw plus the requested yaw, wrapped into range.
                    // Camera 300 and rotAng.y 90 give 390, which becomes 30.
                    float ang = cam_Ang + rotAng.y;
                    if (ang > 360)
                    {
                        ang -= 360;
                    }
                    else if (ang < 0)
                    {
                        ang += 360;
                    }
                    fourDModel.transform.eulerAngles = new Vector3(0, ang, 0);
                }
			}
			else
			{
                Debug.Log("Test=======");
                FourDExperienceModelControl m_fourdexperiencemodelcontrol;
                m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
                if (m_fourdexperiencemodelcontrol != null)
                {
                    SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
                    Debug.Log("m_setmodeltransform" + m_Pos);
                    // Without gyro, x is forced to 0 and only y and z of the given position are
                    // kept. Rotation comes from InitModelTransformRotAndScale.
                    m_setmodeltransform.pos = new Vector3(0,m_Pos.y , m_Pos.z);
					Debug.Log("123===========");
					m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                }
            }
        }

		public void ChangeTransLock(bool istrue)
		{
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
            m_fourdexperiencemodelcontrol.islookTransformPos = istrue;
            
            Debug.Log("====ChangeTransLock===22");
		}

        /// <summary>
        /// 设置模型的位置2(首页上拉用)
        /// </summary>
        public IEnumerator SetModelTransfromPos(bool isTrue,Vector3 rotAng, Vector3 m_Pos)
        {
            
			// Same steps as SetModelTransformPosAndScale, except that only the rotation is reset
			// and a tilt correction replaces the camera-yaw turn.
			if (m_gyrogameupdate.gyroBool)
			{
                last_ScreenIndex = 1;
                
                FourDExperienceModelControl m_fourdexperiencemodelcontrol;
                m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
                if(m_fourdexperiencemodelcontrol!=null)
                {
                    SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
                    m_setmodeltransform.rot = rotAng;
                    m_setmodeltransform.pos = m_Pos;
                    modelDefautVec = m_Pos;
                    ResetHomePageModeTrans(m_HomePageControl.ScreenState);
					m_fourdexperiencemodelcontrol.StopUpdateModelTransformPos();
                    
                    m_fourdexperiencemodelcontrol.islookTransformPos = isTrue;
                    yield return 2;
                    m_fourdexperiencemodelcontrol.InitModelTransformRot();
                    float new_Ang = fourDModel.transform.eulerAngles.y;
                    // Correction applies only when the model yaw is under 180 and the camera up
                    // vector points back (z < -0.25) and up (y > 0.25). Up (0.5, 0.5, -0.7)
                    // flattens to (0.5, 0.5, 0), whose angle to world up is 45, so the yaw grows
                    // by 30.
                    if (new_Ang < 180)
                    {
                        Vector3 camVec = Camera.main.transform.up;
                        if (camVec.z < -0.25f&&camVec.y > 0.25f)
                        {
                            camVec = new Vector3(camVec.x, camVec.y, 0);

                            new_Ang += (Vector3.Angle(camVec, Vector3.up) - 15f);
                            fourDModel.transform.eulerAngles = new Vector3(0, new_Ang, 0);

                        }
                    }
                }
			}
			else
            {
                Debug.Log("Test222=======");
                FourDExperienceModelControl m_fourdexperiencemodelcontrol;
                m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
                if (m_fourdexperiencemodelcontrol != null)
                {
                    Debug.Log("2222===========");

                    SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
                    Debug.Log("m_setmodeltransform" + m_Pos);
                    m_setmodeltransform.pos = new Vector3(0, m_Pos.y, m_Pos.z);
                    m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                }
            }
        }

        /// <summary>
        /// Acts only when a model exists and the screen state differs from the last one applied.
        /// </summary>
        public void ResetHomePageModeTrans(int screenIndex)
        {
            if (fourDModel && screenIndex != last_ScreenIndex)
            {
                last_ScreenIndex = screenIndex;
                SetModelTransform setModelTransform = fourDModel.GetComponent<SetModelTransform>();
                Vector3 newPos = Vector3.zero;
                if (GameGlobal.m_gamecontrol.isHeng == true)
                {
                    // In landscape, state 1 restores modelDefautVec and any other state uses (-y,
                    // x, z), so (1, 2, 3) becomes (-2, 1, 3).
                    if (screenIndex == 1)
                    {
                        newPos = new Vector3(modelDefautVec.x, modelDefautVec.y, modelDefautVec.z);
                    }
                    else 
                    {
                        newPos = new Vector3(-modelDefautVec.y, modelDefautVec.x, modelDefautVec.z);
                    }

                }
                else
                {
                    // Otherwise x and y of the current position are swapped, (1, 2, 3) to (2, 1,
                    // 3), and each later change swaps them again.
                    newPos = new Vector3(setModelTransform.pos.y, setModelTransform.pos.x, setModelTransform.pos.z);
                }
                setModelTransform.pos = newPos;
            }
        }

        /// <summary>
        /// Re-initialises the model transform. In gyro mode it keeps the current yaw: it saves it,
        /// stops position updates, waits a frame, resets rotation and scale, waits another frame,
        /// and restores the yaw with pitch and roll set to zero.
        /// </summary>
        public IEnumerator SetModelTransformPos()
        {
			if (m_gyrogameupdate.gyroBool)
			{
                if (fourDModel)
                {
					FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
					if (m_fourdexperiencemodelcontrol != null)
					{
                        SetModelTransform m_setmodeltransform = fourDModel.GetComponent<SetModelTransform>();
                        Vector3 rot = fourDModel.transform.eulerAngles;
                        m_fourdexperiencemodelcontrol.StopUpdateModelTransformPos();
                        yield return 2;
                        m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                        yield return 1;
                        fourDModel.transform.eulerAngles = new Vector3(0,rot.y,0);
                        
					}
                }
            }
			else
			{
                Debug.Log("Test333=======");
                FourDExperienceModelControl m_fourdexperiencemodelcontrol;
                m_fourdexperiencemodelcontrol = fourDModel.GetComponent<FourDExperienceModelControl>();
                if (m_fourdexperiencemodelcontrol != null)
                {
                    Debug.Log("3333===========");
                    m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                }
			}
            
        }
        #endregion
		
		/// <summary>
		/// Returns true only when this call mutes. Volume exactly 1 goes to 0. Any other volume is
		/// set back to 1 unless mute mode is on, and false is returned even when mute mode keeps it
		/// silent.
		/// </summary>
		public bool ToggleAllMute()
		{
			if(AudioListener.volume == 1)
			{
				AudioListener.volume = 0;
				return true;
			}
			else
			{
                if (GameGlobal.m_gamecontrol.isMuteMode == false)
				    AudioListener.volume = 1;
			}
			return false;
		}
        
		/// <summary>
		/// Both toggles forward to the actor and return its result.
		/// </summary>
		public bool ToggleBGMMute()
		{
            return Actor.ToggleBGM();
		}
		public bool ToggleAudioMute()
		{
            return Actor.ToggleAudio();

		}

		/// <summary>
		/// Returns true when paused. Resuming uses the chosen speed, not always 1.
		/// </summary>
		public bool ToggleStop()
		{
			if(Time.timeScale == 0)
			{
				Time.timeScale = m_Speeds[m_SpeedIndex];
				return false;
			}
			else
			{
				Time.timeScale = 0;
				return true;
			}
		}

		/// <summary>
		/// Offsets that leave the table are ignored. From index 3 (1x), +2 gives 4x. At index 6, +1
		/// gives 7 and stays at 8x. While paused, only the index changes, and ToggleStop applies it
		/// on resume.
		/// </summary>
		public float ChangePlaySpeed(int offSet)
		{
			int index = m_SpeedIndex + offSet;
			if(index >= 0 && index < m_Speeds.Length)
			{
				m_SpeedIndex = index;
				if(Time.timeScale != 0)
					Time.timeScale = m_Speeds[m_SpeedIndex];
			}
			return m_Speeds[m_SpeedIndex];
		}

		/// <summary>
		/// Index 3 is the 1f entry, matching Init. This also ends a pause.
		/// </summary>
		public void resetSpeed ()
		{
			Time.timeScale = 1;
			m_SpeedIndex = 3;
		}

		#region 视角存储
		private void AckForSavedViews()
		{
        }

		/// <summary>
		/// A null array becomes three empty slots.
		/// </summary>
		public void InitSavedViews(ViewPointData[] datas)
		{
			m_SavedViewDatas = datas;
			
			if(m_SavedViewDatas == null)
			{
				m_SavedViewDatas = new ViewPointData[3];
			}
		}
		
		/// <summary>
		/// A null slot means no view is saved there. The index must lie within the array.
		/// </summary>
		public bool IsViewDataExists(int index)
		{
			if(m_SavedViewDatas == null)
				return false;
			
			return !(m_SavedViewDatas[index] == null);
		}
		
		/// <summary>
		/// Stores the camera parent's local angles, the camera's local z, the actor's world
		/// position and 0.5f into the slot. Camera.main needs a parent.
		/// </summary>
		public void RecordView(int viewIndex)
		{
			m_SavedViewDatas[viewIndex] = new ViewPointData(Camera.main.transform.parent.localEulerAngles, 
			                                               Camera.main.transform.localPosition.z,
			                                               Actor.transform.position,
			                                               0.5f);

			string savedViewsStr = DeEnCode.EnCodeCamViewDatas(m_SavedViewDatas);
		}

		public void SetView(int viewIndex)
		{
			if(viewIndex >= 0 && viewIndex < m_SavedViewDatas.Length)
			{
			}
		}
        #endregion

        /// <summary>
        /// iTween rotates the child named "Model" to the given angles over 0.5 seconds.
        /// </summary>
        public void ModelViewCtrl(Vector3 rotateAngle)
        {
            Hashtable hashRot = new Hashtable();
            hashRot.Add("x", rotateAngle.x);
            hashRot.Add("y", rotateAngle.y);
            hashRot.Add("z", rotateAngle.z);
            hashRot.Add("time", 0.5f);
            iTween.RotateTo(fourDModel.transform.FindChild("Model").gameObject, hashRot);
        }

        #region ModelBtn
        public void PlayEff_ModelBtn(int effIndex)
        {
            m_Actor.OnPlayEff(effIndex);
        }
        /// <summary>
        /// Goes through PlayAction(ActionData.Data), so the camera move for the action's first view
        /// also happens.
        /// </summary>
        public void PlayAnim_ModelBtn(ActionData.Data data)
        {
            PlayAction(data);
        }
        public void PlayAudio_ModelBtn(int index)
        {
            m_Actor.OnPlayAudio(index);
        }
        public void PlaySound_ModelBtn(int index)
        {
            m_Actor.OnPlaySnd(index);
        }
        #endregion
    }
}
