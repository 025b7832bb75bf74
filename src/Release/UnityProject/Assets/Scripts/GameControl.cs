/*
 * Acts as the central MonoBehaviour of the AR reader: it holds the current book mode
 * (dreamBookMode), reacts to tracker marker and recognition events, and decides which buttons,
 * models, videos and courseware templates are shown for the marker in view. Loading a book goes
 * through LoadBookMarker or PreLoadBookMarker, which reset shared state and then set scan line,
 * NFT size, colour AR and frame tracking or recognition for the chosen mode. Marker events start
 * coroutines that rebuild buttons when the marker index differs from markerId, or restore what was
 * already shown when it is the same. Several other GameGlobal controllers keep their own copy of
 * the mode, so every mode switch here writes the new value into them as well. Back navigation,
 * orientation layout, video planes and the DIY star-rating UI share the flags isShowModel,
 * isTracking, isShowVideo and markerId.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using GloBalScript;
using UnityEngine.UI;

/// <summary>
/// Many methods reach this component through GameGlobal.m_gamecontrol instead of this, so those
/// calls act on whatever instance that global holds.
/// </summary>
public class GameControl : MonoBehaviour
{
    #region 判断这次点击摇小鸡时两个游戏全部完结游戏时需要判断需要打开摇摇乐

    /// <summary>
    /// Set by OnLineButtonClickEvent for type-1 buttons in custom-book or word-recognition mode;
    /// cleared on every marker appear, on book load and by resetYaoyiyao. While it is true, losing
    /// a marker with no model shown skips MsgDisActiveResetButton, and a back press with no marker
    /// tracked stops audio instead of sending MsgClickBackBtnWhenCustomBooksMode.
    /// </summary>
    public bool isNeedOpenShake = false;

    #endregion

	/// <summary>
	/// True from a custom-book marker appearing until it is lost or reset; the back handlers read
	/// it to decide whether to restore the scan line and whether yaoyiyaoUI is shown again.
	/// </summary>
	bool isTracking = false;
	
	/// <summary>
	/// True while a clicked model or courseware template is displayed. Marker loss branches on it:
	/// with no model the buttons are torn down; with a model LostMarkerEvent keeps, locks or
	/// converts it. Update also keeps the scan line off while it is set.
	/// </summary>
	bool isShowModel = false;
	public bool SetIsShowModel{
		set{
			isShowModel = value;
		}
	}
	
	/// <summary>
	/// Book identifier (book_id from the loaded JSON) used to build resource paths such as appPath
	/// + defaultResourcePath + bookName + "/others/"; ResetParameter and EnterPickerImageAndVideo
	/// clear it, ResetParameterCommon does not.
	/// </summary>
	string bookName = string.Empty;
	public string setBookName{
		get{
			return bookName;
		}
		set{
			bookName = value;
		}
	}
	
	/// <summary>
	/// Cached from Camera.main in Start; its gyroBool decides throughout the class whether models
	/// keep gyro control or get touch gestures, and its enabled flag gates button and scan-line
	/// restoration on marker loss.
	/// </summary>
	GyroGameUpdate m_gyrogameupdate;
	
	/// <summary>
	/// Current reading mode; nearly every handler branches on it. Helper controllers keep their own
	/// dreamBookMode, which the mode-switch methods overwrite together with this one.
	/// </summary>
	public DreamBookModes dreamBookMode;
	
	bool RunCameraForCode = false;
    //扫描新流程标记,true 屏幕为横屏
    public bool isNewScanWay = false;
    //控制新扫描流程启动标记位
    bool isDealWithScan = false;

	/// <summary>
	/// Id of the model button whose model is currently loaded. OnLineModelButtonClickEvent compares
	/// the clicked id with it: a different id loads a new model, the same id only re-shows the
	/// existing one, so clearing it forces a reload on the next click.
	/// </summary>
	public string modelButtonId = string.Empty;
	public string setModeButtonId{
		set{
			modelButtonId = value;
		}
	}
    //判断是否是模型自带的，需要截取的模型
    bool isCutOutModel = false;
    /// <summary>
    /// Template number set from outside. Values 22, 23 and 24 keep the voice prompts running on
    /// marker appear and send lock indices to the baike controller; 17 routes lock indices, marker
    /// changes and re-tracking to the class-schedule controller; 21 lowers the NFT size in
    /// TaoBaoCardMode.
    /// </summary>
    int templateModeValue = 0;
    public int getTemplateModeValue
    {
        get { return templateModeValue; }
    }
	public int setTemplateModeValue{
        set { templateModeValue = value; }
	}

	/// <summary>
	/// Root object checked for the ModelAnimationTouchSetting and ModelAnimationTouchSetting_V103
	/// components; it must be set through setTouchModelRoot before AddModelAnimationControl or any
	/// new-animation touch dispatch runs.
	/// </summary>
	GameObject touchModelRoot;
	public GameObject setTouchModelRoot {
		set {
			touchModelRoot = value;
		}
	}
	
	/// <summary>
	/// Set by LostMarkerEvent when the model's MHS_Setting asks for lockWhenLost and the model was
	/// pinned to the camera; TrackMarkerEvent reads it on re-track to move the model back under
	/// LoadModel and then clears it.
	/// </summary>
	bool isLockModel = false;
	
    //保存模型从本地加载的模型
	public GameObject customBookModelGameObject;
	public GameObject setCustomBookModelGameObject{
		set{
			customBookModelGameObject = value;
		}
	}
	
	/// <summary>
	/// Index of the marker whose buttons are currently built, -1 when none. The appear coroutines
	/// compare the incoming index with it: a different index rebuilds everything, the same index
	/// only re-shows. ResetParameterCommon, EnableNFTRecog and resetMarkerIndex set it to -1 so the
	/// next appearance, even of the same marker, rebuilds.
	/// </summary>
	int markerId = -1;
	
	/// <summary>
	/// Must run before marker events are handled, because the handlers dereference
	/// m_gyrogameupdate. For English UI, ShenDengUIList[4] takes shenDengUI_En[0] and each
	/// ShenDengShotBtnUI[i] is replaced by shenDengUI_En[i + 1], so shenDengUI_En needs at least
	/// ShenDengShotBtnUI.Length + 1 entries (three shot sprites need four).
	/// </summary>
	void Start(){
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
		if(LanguageController.Instant().isNeedChangeEnglish()){
			ShenDengUIList[4].GetComponent<Image>().sprite = shenDengUI_En[0];

			for(int i = 0;i<ShenDengShotBtnUI.Length;i++){
				ShenDengShotBtnUI[i] = shenDengUI_En[i+1];
			}
		}
		Debug.Log ("==streamAssets=="+Application.streamingAssetsPath);
		isUpDownRotate = false;
	}
	
	/// <summary>
	/// Set when a marker is seen; ContinueToPlaySoundTip checks it after each wait and ends its
	/// prompt chain once it is true. ResetParameterCommon clears it.
	/// </summary>
	bool isAlreadyTrackedMarker = false;
	
	/// <summary>
	/// Position in the three-step prompt chain of ContinueToPlaySoundTip; ShowGuideUITip resets it
	/// to 0 before starting the chain.
	/// </summary>
	int soundTipIndex = 0;
	
	/// <summary>
	/// When true, losing and re-finding a marker converts a shown normal model into 4D-experience
	/// mode and back, and hides or shows plane models, instead of only restoring the buttons.
	/// </summary>
	public  bool isZhongShaoFun = false;
	
	/// <summary>
	/// Set when the clicked model path contains "_plane"; on marker loss with isZhongShaoFun such a
	/// model is muted and its materials and particles hidden rather than converted.
	/// </summary>
	bool isPlaneModel = false;
	
	bool isNewCode = false;
	
	/// <summary>
	/// Subscribes the four tracker handlers; OnDisable removes the same four, so a disabled
	/// component stops receiving events and re-enabling does not add a second subscription.
	/// </summary>
	void OnEnable(){
		TrackerEvents.WhenMarkerAppear += markerAppearControl;
		TrackerEvents.WhenMarkerDisappear += markerDisappearControl;
		TrackerEvents.WhenReadRecognitionEvent += readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent += readRecognitionLostControl;
	}
	
	void OnDisable(){
		TrackerEvents.WhenMarkerAppear -= markerAppearControl;
		TrackerEvents.WhenMarkerDisappear -= markerDisappearControl;
		TrackerEvents.WhenReadRecognitionEvent -= readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent -= readRecognitionLostControl;
	}

    /// <summary>
    /// Recognition-based counterpart of markerAppearControl for custom books: it stops prompts,
    /// plays sound 5, publishes the index, then either opens the active view when the index is at
    /// or past ttBookLockIndex or starts the not-showing-model coroutine. Example: ttBookLockIndex
    /// 3 and RecognitionID 5 sends MsgGoToActiveView; with ttBookLockIndex at -1 the first
    /// condition fails and buttons are built.
    /// </summary>
    private void readRecognitionControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
        {
            isAlreadyTrackedMarker = true;
           
            StopAllSoundTip();

            GameGlobal.m_soundcontrol.soundPlayByIndex(5);

            isTracking = true;

            int markerIdTemp = RecognitionID;
            GameInteraction.MsgSetCurMarkerIndex(markerIdTemp);

            if (ttBookLockIndex > -1 && markerIdTemp >= ttBookLockIndex)
            {
                GameInteraction.MsgGoToActiveView();
            }
            else
            {
                StartCoroutine(markerAppearWhenIsNotShowModel(markerIdTemp));
            }
        }
    }

    /// <summary>
    /// On recognition loss in custom-book mode the current marker index is published as -1 and
    /// ButtonsAndModelsShowControl(3) is applied; no flags of this class change.
    /// </summary>
    private void readRecognitionLostControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
        {
            GameInteraction.MsgSetCurMarkerIndex(-1);
            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
        }
    }
	
	/// <summary>
	/// Handles a tracker marker appearing. Custom-book mode checks lock and existence of the
	/// marker, resets the resource-store fields and then starts one of three coroutines depending
	/// on whether a video or a model is shown. DIY mode attaches the lamp model under LoadModel
	/// instead.
	/// </summary>
	void markerAppearControl(TrackerMarker Marker){
		Debug.Log("==markerAppearControl=dreamBookMode==="+dreamBookMode);
        isNeedOpenShake = false;
		// Template values 22, 23 and 24 keep the voice prompts running and do not mark a marker as
		// tracked.
		if(templateModeValue !=22 && templateModeValue !=23 && templateModeValue !=24){
            isAlreadyTrackedMarker = true;
            StopAllSoundTip();
        }
		
		if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
			GameGlobal.m_soundcontrol.soundPlayByIndex(5);
			
			isTracking = true;
			
			int markerIdTemp = Marker.Index;
			Debug.Log("==markerIdTemp=zzz="+Marker.Index);
            // A locked marker stops the scan line and frame tracking and returns before any state
            // below changes, so currentMarkerIdTemp and markerId keep their previous values.
            bool isMarkerIsLockedForTZB = GameInteraction.MsgGetMarkerIsLocked(markerIdTemp);
            
			if(isMarkerIsLockedForTZB){
                GameGlobal.m_linemove.enabled = false;
                Globals.TrackMgr.RunFrameTrack = false;
                Debug.Log("tz---1111");
                return;
            }

            // LoadResSuc compares this value with the index string of a finished download to
            // decide whether the download belongs to the marker still in view.
            currentMarkerIdTemp = Marker.Index;
			
			GameGlobal.m_mxrsdkfunction.markerIndex = Marker.Index;
			
			GameInteraction.MsgSetCurMarkerIndex(markerIdTemp);
			
			GameInteraction.MsgSetDownloadMarkerIndex(markerIdTemp);
            Debug.Log ("====MsgSetDownloadMarkerIndex====="+markerIdTemp);
			// Resource-store fields go back to defaults for each new appearance; only
			// ResStore_Type "2" later switches word-recognition model paths to the resource-store
			// root.
			ResStore_Type = "1";
			CustomResource_Path = string.Empty;
            ResStore_Path = string.Empty;

			// A true result from MsgIsMarkerNotExist sends MsgIsNoData and stops here, after the
			// marker index was already published and sent for download.
			bool isMarkerExist = GameInteraction.MsgIsMarkerNotExist(markerIdTemp);
            if(isMarkerExist){
            	GameInteraction.MsgIsNoData();
            	return;
            }

            // A playing video takes priority: isShowModel is cleared and the video coroutine
            // either rebuilds buttons for a new marker or re-anchors the plane. Otherwise
            // isShowModel picks between rebuilding buttons and restoring the shown model.
            if (isShowVideo) {
                isShowModel = false;
                StartCoroutine(markerAppearWhenIsShowVideo (markerIdTemp));
            } else {
                Debug.Log("====isShowModel===="+isShowModel);
                if(!isShowModel){
					StartCoroutine(markerAppearWhenIsNotShowModel(markerIdTemp));
				}else{
					StartCoroutine(markerAppearWhenIsShowModel(markerIdTemp));
				}
            }
			
		}
		else if(dreamBookMode.Equals(DreamBookModes.DIY)){
			// DIY mode only acts when an object named LoadModel exists; it scales that anchor to
			// 0.8, switches to gyro tracking and disables free movement while the marker is in
			// view.
			Globals.TrackMgr.isTracking = true;

			GameGlobal.m_linemove.enabled = false;
			
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
			
			GameObject LoadModel = GameObject.Find("LoadModel");
				
			if(LoadModel!=null){
				LoadModel.transform.localScale = Vector3.one * 0.8f;
				
				// The first detection instantiates the ShenDeng prefab through LoadShenDeng and
				// closes the scan view; later detections only reparent the existing instance.
				if(customBookModelGameObject == null){

					StartCoroutine(LoadShenDeng(LoadModel));

					closeScanView();
				}else{
					customBookModelGameObject.transform.parent = LoadModel.transform;
					customBookModelGameObject.transform.localScale = Vector3.one * 0.8f;
					customBookModelGameObject.transform.localPosition = new Vector3(0,0,0);
					// Rotation is zeroed only without gyro, so a gyro-controlled model keeps the
					// orientation the user gave it.
					if(!(m_gyrogameupdate.gyroBool)){
						customBookModelGameObject.transform.localEulerAngles = new Vector3(0,0,0);
					}
				}
				
				GameGlobal.canMove = false;
			}
		}
	}

    /// <summary>
    /// Handles a tracker marker being lost. Custom-book mode has three cases: video showing, no
    /// model showing, model showing. DIY mode either hands the model back to gyro control or
    /// detaches it to the scene origin.
    /// </summary>
    private void markerDisappearControl(TrackerMarker Marker){
		Debug.Log("===markerDisappearControl==="+dreamBookMode);
		if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
            isTracking = false;
			Debug.Log("=333=");
			GameGlobal.m_modelclickcontrolforproduct.StopPlayAudioAnimation();
			
			// Video case: hides the plane's mesh, brings back the scan line and buttons state 3,
			// then rewinds the plane through resetVideoPlane, which also clears isShowVideo and
			// isShowModel.
			if(isShowVideo){
				GameGlobal.videoTrackingPlane.GetComponent<MeshRenderer>().enabled = false;
				GameGlobal.m_linemove.enabled = true;
				GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
				isTracking = false;
				resetVideoPlane();
				GameInteraction.MsgDisActiveResetButton();
				Debug.Log("==MsgDisActiveResetButton==");
				
			}else if(!isShowModel){
				Debug.Log("==未显示模型时丢失111==");
                //未显示模型时丢失识别图判断是否是摇摇乐进来的标记
                if (!isNeedOpenShake)
                {
                    // The reset button is deactivated only when no type-1 button click has set
                    // isNeedOpenShake.
                    GameInteraction.MsgDisActiveResetButton();
                }
				// No-model case: hides the shake UI, publishes marker index -1, brings back the
				// scan line and stops the 2D spine animation and its audio; markerId is kept, so
				// re-finding the same marker only re-shows its buttons.
				yaoyiyaoUI.SetActive(false);
				GameGlobal.m_yaoyiyaoscript.reset(false);

                GameInteraction.MsgSetCurMarkerIndex(-1);
                GameGlobal.m_linemove.enabled = true;
                GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
                SpineAnimationHelper.Instance.StopSpineAnimaionAudio();
                SpineAnimationHelper.Instance.Stop();
            }else{
				Debug.Log("==显示模型时丢失111==");
				
				// In TwoStageNode courseware a shown model stays as it is when the marker is lost;
				// other courseware modes go through LostMarkerEvent.
				if(!GameGlobal.m_NewCourseWareControl.courseWareMode.Equals(NewCourseWareModes.TwoStageNode)){
					print("Lost model");
                    LostMarkerEvent();
				}
			}
		}
		else if(dreamBookMode.Equals(DreamBookModes.DIY)){
			// With gyro the model stays attached and returns to gyro tracking with movement
			// allowed; without gyro it is detached and placed at the scene origin with scale 5, so
			// the branch needs customBookModelGameObject to exist.
			if(m_gyrogameupdate.gyroBool){
				Globals.TrackMgr.isTracking = false;
				GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
				GameGlobal.canMove = true;
                isLerpMode = false;
			}else{
				customBookModelGameObject.transform.parent = null;
			
				customBookModelGameObject.transform.localScale = Vector3.one*5;
				customBookModelGameObject.transform.localEulerAngles = new Vector3(0,0,0);
				customBookModelGameObject.transform.localPosition = new Vector3(0,0,0);
			}
		}
	}
	
	/// <summary>
	/// Waits one frame (an int yield is treated by Unity as a one-frame wait) before comparing
	/// markers. A new marker clears model paths, buttons, model flags, the video plane and audio,
	/// then builds its buttons; the same marker re-shows its buttons and replays the single-audio
	/// button animation. Both paths play the marker's 2D spine animation, which needs an object
	/// named LoadModel to exist.
	/// </summary>
	IEnumerator markerAppearWhenIsNotShowModel(int markerIdTemp){
		GameGlobal.m_linemove.enabled = false;
		
		yield return 5;
		
		if(markerId != markerIdTemp){
			resetModelPath();
			
			resetBtn();
			
            modelButtonId = string.Empty;
			
			isCutOutModel = false;
			isPlaneModel = false;
			
			resetVideoPlane();
			
			GameInteraction.MsgStopAllAudio();
			
			// markerId is updated before the buttons are built so that a second appearance of the
			// same index takes the re-show branch.
			markerId = markerIdTemp;
			
			InstantiateTrackButtons(markerId);
		}else{
            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);
            GameGlobal.m_vxmlparse.ReadSameMarkerButton(markerId);
            StartCoroutine(GameGlobal.m_mxrsdkfunction.PlaySingleAudioBtnAni());
		}
		// The animation path is appPath + defaultResourcePath + bookName + "/" + the marker's name
		// from the XML parser; the animation is parented to LoadModel's parent, not to LoadModel.
		SpineAnimationHelper.Instance.PlayTwoDimension(GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/" + GameGlobal.m_vxmlparse.GetMarkerIdName(markerIdTemp), GameObject.Find("LoadModel").transform.parent);
	}
	
	/// <summary>
	/// Same one-frame delay. A new marker also clears isLockModel and rebuilds buttons through
	/// InstantiateTrackNormalButtons, which waits a further 0.5 s; the same marker hands the shown
	/// model back to the marker through TrackMarkerEvent.
	/// </summary>
	IEnumerator markerAppearWhenIsShowModel(int markerIdTemp){
		GameGlobal.m_linemove.enabled = false;
		
		yield return 5;

		if(markerId != markerIdTemp){
			resetBtn();

			resetModelPath();
			
			isCutOutModel = false;
			
			isPlaneModel = false;
			
			GameInteraction.MsgStopAllAudio();
			
			markerId = markerIdTemp;
			
			modelButtonId = string.Empty;

			isLockModel = false;

			StartCoroutine(InstantiateTrackNormalButtons(markerId));

		}else{

				TrackMarkerEvent();

		}
		
	}
	
		/// <summary>
		/// Re-attaches the current model when its marker is seen again. A model locked to the
		/// camera on loss is moved back under LoadModel with identity local transform, and its
		/// gesture component is replaced (mode 3 when gyro is off). Otherwise, only with
		/// isZhongShaoFun, plane models are made audible and visible again and normal models leave
		/// 4D-experience mode.
		/// </summary>
		void TrackMarkerEvent(){
		
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
		if(isLockModel){
			if(customBookModelGameObject!=null){
				
				GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
				if(m_gesturecontrolforargyro!=null){
					Destroy(m_gesturecontrolforargyro);
				}
				
				GameObject LoadModel = GameObject.Find("LoadModel");
				if(LoadModel != null){
					// Without a LoadModel object the model keeps its current parent, but its local
					// transform is still reset below.
					customBookModelGameObject.transform.parent = LoadModel.transform;
				}
				customBookModelGameObject.transform.localPosition = Vector3.zero;
				customBookModelGameObject.transform.localEulerAngles = Vector3.zero;
				customBookModelGameObject.transform.localScale = Vector3.one;
				

				if(m_gyrogameupdate.gyroBool){
					customBookModelGameObject.AddComponent<GestureControlForARGyro>();
				}else{
					customBookModelGameObject.AddComponent<GestureControlForARGyro>();
					GestureControlForARGyro m_gesturecontrolforargyro2 = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
					if(m_gesturecontrolforargyro2!=null){
						m_gesturecontrolforargyro2.switchGestureMode(3);
					}
				}
				
				isLockModel = false;
			}
		}else{

			if(isZhongShaoFun){
				
				if(isPlaneModel && customBookModelGameObject){
					SoundControl.setSoundVolumeByModel(customBookModelGameObject, 1);
					ModelControl.modelMaterialsSetVisible(customBookModelGameObject, true);
					ModelControl.modelParticleRendererSetVisible(customBookModelGameObject, true);
				}
				
				if(!isCutOutModel && !isPlaneModel){
					ResetFourDExperienceModelToNormal();
				}else{
					// Cut-out and plane models only restore the button state and stop the scan
					// line when gyro update is disabled.
					if(!m_gyrogameupdate.enabled){
						GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
						GameGlobal.m_linemove.enabled = false;
					}
				}
				
			}
			
		}
	}

    /// <summary>
    /// Marker-loss entry callable from outside that skips the mode checks of
    /// markerDisappearControl: without a model it clears the marker index and restores scan line
    /// and buttons; with a model it defers to LostMarkerEvent.
    /// </summary>
    public void LostEventWhenTracking() {
        isTracking = false;
        if (!isShowModel)
        {
            GameInteraction.MsgSetCurMarkerIndex(-1);

            GameGlobal.m_linemove.enabled = true;

            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
        }
        else
        {
            LostMarkerEvent();
        }
    }

	/// <summary>
	/// Decides what happens to a shown model when its marker is lost. If the model's MHS_TOUCHEVENT
	/// setting has lockWhenLost, the model is parented to the camera at the configured pos,
	/// rotation and scale and marked locked. Otherwise, with isZhongShaoFun, plane models are muted
	/// and hidden and other normal models enter 4D-experience mode; in the remaining cases buttons
	/// return and the scan line restarts, but only while gyro update is disabled.
	/// </summary>
	public void LostMarkerEvent(){

                bool isLockModelWhenLost = false;
		if(customBookModelGameObject!=null){
			MHS_TOUCHEVENT m_mhs = customBookModelGameObject.GetComponent<MHS_TOUCHEVENT>();
			if(m_mhs!=null){
				MHS_Setting m_mhssetting = m_mhs.setting;
				isLockModelWhenLost = m_mhssetting.lockWhenLost;
                                                }
		}

                Debug.Log("===lockWhenLost==="+isLockModelWhenLost);

                if(isLockModelWhenLost){
			if(customBookModelGameObject!=null){
			
				isLockModel = true;

				// The component is read again without a null check; isLockModelWhenLost can only
				// be true when the earlier lookup found MHS_TOUCHEVENT on the same object.
				MHS_TOUCHEVENT m_mhs = customBookModelGameObject.GetComponent<MHS_TOUCHEVENT>();

				MHS_Setting m_mhssetting = m_mhs.setting;

				Vector3 pos = m_mhssetting.pos;
				Vector3 rot = m_mhssetting.rotation;
				Vector3 scal = m_mhssetting.scale;
				if(!m_gyrogameupdate.gyroBool){
					GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
					if(m_gesturecontrolforargyro!=null){
						Destroy(m_gesturecontrolforargyro);
					}
				}else{
					GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
					if(m_gesturecontrolforargyro!=null){
						Destroy(m_gesturecontrolforargyro);
					}
				}
                
                // Parenting to the main camera keeps the model fixed on screen at the configured
                // offset while no marker is tracked.
                customBookModelGameObject.transform.parent = Camera.main.transform;
				customBookModelGameObject.transform.localPosition = pos;
				customBookModelGameObject.transform.localEulerAngles = rot;
				customBookModelGameObject.transform.localScale = scal;
			}
		}
		else if(isZhongShaoFun){
			if(isPlaneModel && customBookModelGameObject){
				SoundControl.setSoundVolumeByModel(customBookModelGameObject, 0);
				ModelControl.modelMaterialsSetVisible(customBookModelGameObject, false);
				ModelControl.modelParticleRendererSetVisible(customBookModelGameObject, false);
			}

			if(!isCutOutModel && !isPlaneModel){
                if (isSuperFourD)
                {
                    Debug.Log("==NormalToFourDExperienceModelForSuperEgg==");
                    NormalToFourDExperienceModel();
                }else
                {
                    Debug.Log("==NormalToFourDExperienceModel==");
                    NormalToFourDExperienceModel();
                }
			}else{
				if(m_gyrogameupdate.enabled == false){
                    GameInteraction.MsgSetCurMarkerIndex(-1);

                    GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
                    
					GameGlobal.m_linemove.enabled = true;
				}
			}
		}else{
			if(m_gyrogameupdate.enabled == false){
				GameInteraction.MsgSetCurMarkerIndex(-1);

                GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
				GameGlobal.m_linemove.enabled = true;
			}
		}
	}

    void NormalToFourDExperienceModelForSuperEgg()
    {
        SetModelTransform m_setmodeltransform = customBookModelGameObject.GetComponent<SetModelTransform>();
        if (m_setmodeltransform == null)
        {
            customBookModelGameObject.AddComponent<SetModelTransform>();
            m_setmodeltransform = customBookModelGameObject.GetComponent<SetModelTransform>();
        }

        if (m_gyrogameupdate.gyroBool)
        {
            customBookModelGameObject.AddComponent<GestureControlForARGyro>();

            m_setmodeltransform.setIsSupportGyro = true;

            customBookModelGameObject.AddComponent<MultiViewControl>();

            MultiViewControl m_multiviewcontrol = customBookModelGameObject.GetComponent<MultiViewControl>();
            if (m_multiviewcontrol != null)
            {
                m_multiviewcontrol.ReadMultiViewObjectsCount();
            }
        }
        else
        {
            customBookModelGameObject.AddComponent<GestureControlForARGyro>();
            GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
            if (m_gesturecontrolforargyro != null)
            {
                m_gesturecontrolforargyro.switchGestureMode(3);
            }

            m_setmodeltransform.setIsSupportGyro = false;
        }

        customBookModelGameObject.AddComponent<FourDExperienceModelControl>();
        FourDExperienceModelControl m_fourdexperiencemodelcontrol = customBookModelGameObject.GetComponent<FourDExperienceModelControl>();
        if (m_fourdexperiencemodelcontrol != null)
        {
            Debug.Log("zzz");
            Debug.Log("===transform.parent==zzz=" + transform.parent);
            Debug.Log("===transform.parent==ccc=" + transform.localPosition);
            Debug.Log("===transform.parent==xxx=" + transform.position);
            transform.SetParent(null);
            m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
        }
    }
	
	/// <summary>
	/// Ensures a SetModelTransform exists, adds a FourDExperienceModelControl and initialises it:
	/// with gyro the transform is re-initialised in place, without gyro ARToFourDExperience is
	/// used. Without gyro the gesture component is then flagged isNormalToFourDMode, which
	/// ResetFourDExperienceModelToNormal clears. The NFT call at the end runs even when no model
	/// exists.
	/// </summary>
	void NormalToFourDExperienceModel(){
		if(customBookModelGameObject != null){
			
			SetModelTransform m_setmodeltransform = customBookModelGameObject.GetComponent<SetModelTransform>();
			if(m_setmodeltransform == null){
				customBookModelGameObject.AddComponent<SetModelTransform>();
				m_setmodeltransform = customBookModelGameObject.GetComponent<SetModelTransform>();
			}
			
			customBookModelGameObject.AddComponent<FourDExperienceModelControl>();
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = customBookModelGameObject.GetComponent<FourDExperienceModelControl>();
			if(m_fourdexperiencemodelcontrol != null){
				
				if(m_gyrogameupdate.gyroBool){
                    m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale ();
				}else{
					m_fourdexperiencemodelcontrol.ARToFourDExperience();
				}
			}
		}

		if(!m_gyrogameupdate.gyroBool){
			if(customBookModelGameObject != null){
				GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
				if(m_gesturecontrolforargyro != null){
					m_gesturecontrolforargyro.isNormalToFourDMode = true;
				}
			}
		}

		VideoPlaneControl.Instance.openOrCloseNFT();
	}
	
	/// <summary>
	/// Reverses NormalToFourDExperienceModel: removes the 4D controller, returns the model to
	/// LoadModel's origin (rotation too when gyro is off) and clears isNormalToFourDMode. When
	/// LoadModel cannot be found nothing is reparented and the 4D controller stays.
	/// </summary>
	void ResetFourDExperienceModelToNormal(){
		if(customBookModelGameObject != null){
			GameObject LoadModel = GameObject.Find("LoadModel");
			if(LoadModel != null){
				FourDExperienceModelControl m_fourdexperiencemodelcontrol = customBookModelGameObject.GetComponent<FourDExperienceModelControl>();
				if(m_fourdexperiencemodelcontrol != null){
					Destroy(m_fourdexperiencemodelcontrol);
				}
				customBookModelGameObject.transform.parent = LoadModel.transform;
				customBookModelGameObject.transform.localPosition = Vector3.zero;

				if(!m_gyrogameupdate.gyroBool){
					customBookModelGameObject.transform.localEulerAngles = Vector3.zero;
				}
			}
		}
		
		if(!m_gyrogameupdate.gyroBool){
			Debug.Log("===ResetFourDExperienceModelToNormal===");
			if(customBookModelGameObject != null){
				Debug.Log("===ResetFourDExperienceModelToNormal=111==");
				if(customBookModelGameObject.GetComponent<GestureControlForARGyro>() != null){
					Debug.Log("===ResetFourDExperienceModelToNormal=222==");
                    GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
					if(m_gesturecontrolforargyro != null){
                        Debug.Log("===ResetFourDExperienceModelToNormal=333==");
						m_gesturecontrolforargyro.isNormalToFourDMode = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Acts only on a collider object named "CutOut": punches its rotation by 60 degrees around Z
	/// over 5 s and plays its AudioSource if a clip is set and not already playing, so repeated
	/// taps during playback do not restart the sound.
	/// </summary>
	public void TouchModelCutOut(GameObject colliderObject){
		if(colliderObject.name.Equals("CutOut")){
			iTween.PunchRotation(colliderObject,iTween.Hash("amount",new Vector3(0,0,60f),"time",5));
			AudioSource m_audio = colliderObject.GetComponent<AudioSource>();
			if(m_audio != null){
				if(m_audio.clip != null){
					if(!m_audio.isPlaying){
						m_audio.Play();
					}
				}
			}
		}
	}
	
	//新交互相关
	public void TouchModelColliderEventMHS(string colliderName){
		
		// Touches go to the new animation controllers when touchModelRoot carries one; otherwise
		// to the current model's MHS_TOUCHEVENT, if it has one. Both checks go through
		// GameGlobal.m_gamecontrol.
		bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
		
		if(isNewModelAnimationMode){
			GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(colliderName);
		}else{
			if(customBookModelGameObject != null){
				MHS_TOUCHEVENT m_mhstouchevent = customBookModelGameObject.GetComponent<MHS_TOUCHEVENT>();
				if(m_mhstouchevent != null){
					m_mhstouchevent.TouchModelEvent(colliderName);
				}
			}
		}
	}
	
	/// <summary>
	/// 重置共有参数 不管是重新点击了模型还是丢失为识别图
	/// </summary>
	void ResetParameterCommon(){
		
		// Shared reset run by every ResetParameter variant and by
		// ResetParameterIfAlreadyLoadBookMarker: clears prompts, tracking and model flags, sets
		// markerId to -1 so the next marker rebuilds its buttons, and asks each per-mode
		// controller to reset. Several of those resets are coroutines and finish on later frames,
		// after this method has returned.
		RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
		
		isAlreadyTrackedMarker = false;
		
		StopAllSoundTip();
		
		HideFingerUITip();
		
		isTracking = false;
		
		markerId = -1;
		
		isShowModel = false;
		
		modelButtonId = string.Empty;
		
		//切换摇摇乐的时候 按钮的一些信息会被重置
		MXRSDKFunction.onlyHaveOneButton = false;
		
		isLockModel = false;
		
		isCutOutModel = false;
		isPlaneModel = false;
		
		// Requires a PointControl on the same GameObject; GetComponent returns null otherwise and
		// the call fails.
		GetComponent<PointControl>().resetPara();
		
		GameGlobal.m_ScanCoverToBookControl.ScanCoverResetParameter();
		
		StartCoroutine(GameGlobal.m_drawbookcontrol.DrawBookResetParameter());
		
		GameGlobal.m_fourdexperiencecontrol.FourDExperienceResetParameter();
		
		GameGlobal.m_wordrecognitioncpntrol.WordRecognitionResetParameter();
		GameGlobal.m_WordRecognitionControlForBtnList.WordRecognitionResetParameter();
		
		StartCoroutine(GameGlobal.m_baikebookcontrol.BaiKeBookResetParameter());
		
		StartCoroutine(GameGlobal.m_classschedulecontrol.ClassScheduleResetParameter());

        // Only the magic-mirror controller is reset conditionally; all other controllers are reset
        // whatever the current mode.
        if (dreamBookMode.Equals(DreamBookModes.MagicMirrorMode))
        {
            GameGlobal.m_magicMirrorBookControl.MagicMirrorBookResetParameter();
        }
		
		StartCoroutine(GameGlobal.m_courseWareControl.CourseWareResetParameter());
	}
	
	/// <summary>
	/// Full reset used when a new book or mode is loaded: stops recognition and frame tracking,
	/// frees model memory and clears bookName, so callers must set the book again afterwards
	/// (LoadBookMarker does this through PreLoadBookMarker).
	/// </summary>
	void ResetParameter(){
		
		Globals.TrackMgr.RunRecognition = false;
		Globals.TrackMgr.RunFrameTrack = false;
		
		GameGlobal.m_linemove.enabled = false;
		
		DestroyOldMarker();
		
		bookName = string.Empty;
		
		ResetParameterCommon();
	}
	
	/// <summary>
	/// Lighter reset for entering 4D experience: stops frame tracking but leaves recognition as it
	/// is, destroys UI and model rather than model memory, and keeps bookName so the book can be
	/// resumed.
	/// </summary>
	void ResetParameterWhenFourDExperience(){
		
		Globals.TrackMgr.RunFrameTrack = false;
		
		GameGlobal.m_linemove.enabled = false;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		ResetParameterCommon();
	}
	
	/// <summary>
	/// Courseware reset: same as the 4D variant but leaves frame tracking unchanged.
	/// </summary>
	void ResetParameterWhenCW(){
		
		GameGlobal.m_linemove.enabled = false;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		ResetParameterCommon();
	}
	
	/// <summary>
	/// Same steps as ResetParameterWhenFourDExperience.
	/// </summary>
	void ResetParameterWhenScan(){
		
		Globals.TrackMgr.RunFrameTrack = false;
		
		GameGlobal.m_linemove.enabled = false;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		ResetParameterCommon();
	}
	
	void LeaveOnLineGame(){
		ResetParameter();
	}

	/// <summary>
	/// Numeric record of the mode that was active before entering 4D experience: 0 custom, 1 draw,
	/// 2 puzzle, 3 word recognition, 4 TaoBaoCard, 5 baike, 6 class schedule, 7 word recognition
	/// with button list, and 8 courseware (set only in ShowFourDModelDetailEvent). The restore
	/// switches have no case for 8 or for the initial -1, so those restore CustomBooksMode.
	/// </summary>
	int bookMode = -1;
	
	/// <summary>
	/// Records bookMode from the current mode, then, if already in FourDExperienceMode, writes the
	/// recorded mode back into this class and every helper controller. None of the recording tests
	/// match FourDExperienceMode, so in that mode bookMode keeps the value saved on entry, which is
	/// what the restore reads.
	/// </summary>
	void WhenSwitchOnLineToOffline(){
		lock (this)
        {
			ResetParameterWhenFourDExperience();
			
			if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
				bookMode = 0;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
				bookMode = 1;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)){
				bookMode = 2;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
				bookMode = 3;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode)){
				bookMode = 4;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
				bookMode = 5;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
				bookMode = 6;
			}
			
			if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
				bookMode = 7;
			}
			
			
			if(dreamBookMode.Equals(DreamBookModes.FourDExperienceMode)){
				
				DreamBookModes refreshMode = DreamBookModes.CustomBooksMode;
				switch(bookMode){
				case 0:
					refreshMode = DreamBookModes.CustomBooksMode;
					break;
				case 1:
					refreshMode = DreamBookModes.DrawBooksMode;
					break;
				
				case 2:
					refreshMode = DreamBookModes.PuzzleMode;
					break;
				
				case 3:
					refreshMode = DreamBookModes.WordRecognitionMode;
					break;
				
				case 4:
					refreshMode = DreamBookModes.TaoBaoCardMode;
					break;
				
				case 5:
					refreshMode = DreamBookModes.BaiKeBookMode;
					break;
				
				case 6:
					refreshMode = DreamBookModes.ClassScheduleMode;
					break;
				case 7:
					refreshMode = DreamBookModes.WordRecognitionModeForBtnList;
					break;
				}
				
				dreamBookMode = refreshMode;
				
				GameGlobal.m_puzzlecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_drawbookcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_baikebookcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_classschedulecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_fourdexperiencecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_mxrsdkfunction.dreamBookMode = refreshMode;
				GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = refreshMode;
				GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = refreshMode;
				GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = refreshMode;
			}
		}
	}
	
	/// <summary>
	/// Re-enables tracking for the current mode. Custom books also restart the scan line; baike and
	/// class schedule restart recognition after their re-track reset. In FourDExperienceMode the 4D
	/// state is reset, the mode saved in bookMode is restored into every controller and frame
	/// tracking restarts; for example bookMode 5 gives BaiKeBookMode with both recognition and
	/// frame tracking on.
	/// </summary>
	void WhenSwitchOfflineToOnLine(){

		if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
			
			GameGlobal.m_linemove.enabled = true;
			
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
		}
		else if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)){
			
			GameGlobal.m_linemove.enabled = false;
			
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
		}
		else if(dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode)){
			
			GameGlobal.m_linemove.enabled = false;
			
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
		}
		else if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
			
			StartCoroutine(GameGlobal.m_baikebookcontrol.BaiKeBookResetParameterWhenReTrack());
			
			Globals.TrackMgr.RunRecognition = true;
		}
		else if(dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
			
			StartCoroutine(GameGlobal.m_classschedulecontrol.ClassScheduleResetParameterWhenReTrack());
			
			Globals.TrackMgr.RunRecognition = true;
		}
		else if(dreamBookMode.Equals(DreamBookModes.FourDExperienceMode)){
			
			ResetParameterWhenFourDExperience();
			
			if(dreamBookMode.Equals(DreamBookModes.FourDExperienceMode)){
				DreamBookModes refreshMode = DreamBookModes.CustomBooksMode;
				switch(bookMode){
				case 0:
					refreshMode = DreamBookModes.CustomBooksMode;
					break;
				
				case 1:
					refreshMode = DreamBookModes.DrawBooksMode;
					break;
				
				case 2:
					refreshMode = DreamBookModes.PuzzleMode;
					break;
			
				case 3:
					refreshMode = DreamBookModes.WordRecognitionMode;
					break;
				
				case 4:
					refreshMode = DreamBookModes.TaoBaoCardMode;
					break;
				
				case 5:
					refreshMode = DreamBookModes.BaiKeBookMode;
					
				
					Globals.TrackMgr.RunRecognition = true;
					break;
					
				case 6:
					refreshMode = DreamBookModes.ClassScheduleMode;
				
					Globals.TrackMgr.RunRecognition = true;
					break;
				
				case 7:
					refreshMode = DreamBookModes.WordRecognitionModeForBtnList;
					break;
				}
				
				dreamBookMode = refreshMode;
				
				GameGlobal.m_puzzlecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_drawbookcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_baikebookcontrol.dreamBookMode = refreshMode;
				GameGlobal.m_classschedulecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_fourdexperiencecontrol.dreamBookMode = refreshMode;
				GameGlobal.m_mxrsdkfunction.dreamBookMode = refreshMode;
				GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = refreshMode;
				GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = refreshMode;
				GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = refreshMode;
			}
			
			Globals.TrackMgr.RunFrameTrack = true;
		}
	}
	
	public void DestroyOldMarker(){
		GameGlobal.m_mxrsdkfunction.DestroyModelMemory();
	}
	
	/// <summary>
	/// Leaves the scan for the image/video picker: stops tracking, hides prompts, destroys UI and
	/// model and clears markerId, bookName and modelButtonId. LeavePickerImageAndVideo only
	/// restarts frame tracking, so buttons are rebuilt on the next marker because markerId is -1.
	/// </summary>
	void EnterPickerImageAndVideo(){
		Globals.TrackMgr.RunFrameTrack = false;
		GameGlobal.m_linemove.enabled = false;
		
		HideAllUITip();

		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();

		isTracking = false;
		markerId = -1;
		isShowModel = false;
		bookName = string.Empty;
		modelButtonId = string.Empty;
	}

    void LeavePickerImageAndVideo()
    {
		Globals.TrackMgr.RunFrameTrack = true;
    }
	
	void StartPickerVideo(){
		GameGlobal.m_mxrsdkfunction.CaptureVideoInUnity();
	}
	
	void StopPickerVideo(){
		GameGlobal.m_mxrsdkfunction.StopCapture();
	}
	
	void PickerImage(){
		StartCoroutine(GameGlobal.m_mxrsdkfunction.GetCapture());
	}
	
	void SwitchCamera(){
		
	}
	
    /// <summary>
    /// Sets bookName on this class and every book controller, then reads the marker tracking mode
    /// for the book. dreamBookMode is set to CustomBooksMode first, and the branch below reads it
    /// after ReadMarkerTrackingMode has run, so CustomBooksMode applies if nothing else sets the
    /// mode. Each branch chooses scan line, NFT size, colour AR and either frame tracking or
    /// recognition-file loading.
    /// </summary>
    void PreLoadBookMarker(string bookGUID){
		Debug.Log("==PreLoadBookMarker==Start====");
		bookName = bookGUID;
		
		dreamBookMode = DreamBookModes.CustomBooksMode;
		
		GameGlobal.m_drawbookcontrol.setBookName = bookName;
		GameGlobal.m_puzzlecontrol.setBookName = bookName;
		GameGlobal.m_taobaocardmodelcontrol.setBookName = bookName;
		
		GameGlobal.m_baikebookcontrol.setBookName = bookName;
		GameGlobal.m_classschedulecontrol.setBookName = bookName;
		
		GameGlobal.m_courseWareControl.setBookName = bookName;

        GameGlobal.m_magicMirrorBookControl.setBookName = bookName;
		
		GameGlobal.m_vxmlparse.ReadMarkerTrackingMode(bookName);
		
		GameGlobal.m_drawbookcontrol.m_BookGUID = bookName;

		Debug.Log("====dreamBookMode==="+dreamBookMode);
		
		if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
			
			// The scan line stays off when isColorEggs is set; the rest of the custom-book setup
			// runs either way.
			if(!GameGlobal.isColorEggs){
				GameGlobal.m_linemove.enabled = true;
			}
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
            milpc.MILThread_SetNFTSize(60000, 0.7f); //NFT 识别参数设置 60000是面积 0.7是边框的比
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
            Debug.Log("Current ====="+ isNeedLoadMarker);
			// MsgIsNeedLoadMarker("0") clears this flag, so the marker paths are not read in
			// custom-book mode until ResetParameterWhenBack sets it back to true.
			if(isNeedLoadMarker){
				GameGlobal.m_vxmlparse.ReadMarkerPath(bookName);
            }
            GameInteraction.MsgSetHeadFooterVisibility(true);
        }
		
		else if(dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
			
			// isDrawBook makes MsgGetOfflineOritation take its first-time draw-book branch.
			isDrawBook = true;
			
			GameGlobal.m_linemove.enabled = false;
			
			// Draw books use a larger area with a smaller border ratio and colour AR 1, the only
			// mode here that passes 1.
			milpc.MILThread_SetNFTSize(190000, 0.35f);
			Globals.TrackOptions.EnableIsColorAR(1);
			
			Globals.TrackMgr.RunFrameTrack = true;
			
			GameGlobal.m_vxmlparse.ReadMarkerPath(bookName);
		}
		
		else if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)){
			
			GameGlobal.m_linemove.enabled = false;
			
            milpc.MILThread_SetNFTSize(60000, 0.7f);

            Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
			
			GameGlobal.m_vxmlparse.ReadMarkerPath(bookName);
		}
		
		else if(dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode)){

            GameGlobal.m_linemove.enabled = false;


            // Template 21 uses the same small NFT area as baike and class schedule; other
            // TaoBaoCard templates use the default.
            if (templateModeValue == 21)
            {
                milpc.MILThread_SetNFTSize(20000, 0.7f);
            }
            else
            {
                milpc.MILThread_SetNFTSize(60000, 0.7f);
            }

            Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
			
			GameGlobal.m_vxmlparse.ReadMarkerPath(bookName);
		}
		
		else if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
			
			Debug.Log("======WordRecognitionMode=====");
			
			GameGlobal.m_linemove.enabled = true;
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
			milpc.MILThread_SetNFTSize(60000, 0.7f);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Debug.Log("====ReadMarkerPathForRecWordCard===");
			// Word-recognition modes read word-card paths and load a recognition file in a
			// coroutine instead of turning on frame tracking here.
			GameGlobal.m_vxmlparse.ReadMarkerPathForRecWordCard(bookName);
			
			StartCoroutine(GameGlobal.m_wordrecognitioncpntrol.LoadRunRecognitionFile(bookName));
		}
		else if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
			
			Debug.Log("======WordRecognitionModeForBtnList=====");
			
			GameGlobal.m_linemove.enabled = true;
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
			milpc.MILThread_SetNFTSize(60000, 0.7f);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Debug.Log("====ReadMarkerPathForRecWordCard===");
			GameGlobal.m_vxmlparse.ReadMarkerPathForRecWordCard(bookName);
			
			StartCoroutine(GameGlobal.m_WordRecognitionControlForBtnList.LoadRunRecognitionFile(bookName));
			// The button-list variant also destroys existing word buttons and clears the
			// button-list, more-button and loading flags, so back navigation starts from the plain
			// scan state.
			DestroyWordRecBtn();
			isShowBtnList = false;
			isMoreBtn = false;
			isModelLoading = false;
		}
		
		else if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
			
			GameGlobal.m_linemove.enabled = false;
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
			milpc.MILThread_SetNFTSize(20000, 0.7);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			GameGlobal.m_vxmlparse.ReadMarkerPathForRecWordCard(bookName);
			
			StartCoroutine(GameGlobal.m_baikebookcontrol.LoadRunRecognitionFile(bookName));
		}
		
		else if(dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
			
			GameGlobal.m_linemove.enabled = false;
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
			milpc.MILThread_SetNFTSize(20000, 0.7);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			GameGlobal.m_vxmlparse.ReadMarkerPathForRecWordCard(bookName);
			
			StartCoroutine(GameGlobal.m_classschedulecontrol.LoadRunRecognitionFile(bookName));
		}
        else if (dreamBookMode.Equals(DreamBookModes.MagicMirrorMode))
        {
            GameGlobal.m_linemove.enabled = false;

            GameGlobal.m_switchtipui.EnableUI(0);

            Globals.TrackOptions.EnableIsColorAR(0);

            // Magic mirror turns frame tracking off; its controller reads its own path.
            Globals.TrackMgr.RunFrameTrack = false;

            GameGlobal.m_vxmlparse.ReadMagicMirrorPath(bookName);
        }
		else if(dreamBookMode.Equals(DreamBookModes.CourseWareMode)){
			
			GameGlobal.m_linemove.enabled = true;
			
			GameGlobal.m_switchtipui.EnableUI(0);
			
			milpc.MILThread_SetNFTSize(60000, 0.7f);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunFrameTrack = true;
			
			GameGlobal.m_vxmlparse.ReadMarkerPath(bookName);
		}

		else if(dreamBookMode.Equals(DreamBookModes.PanoramaBookMode)){

			GameGlobal.m_switchtipui.EnableUI(0);

            // Panorama mode sets up no tracking; the locked-button list is whatever
            // MsgGetSecurityBookLockedBtn last stored, and null if that was never called.
            string lockedBtnListString = getLockedBtnListString();
			GameGlobal.m_panoramaControl.bookID = bookName;
			GameGlobal.m_panoramaControl.getAllLockedBtnList (lockedBtnListString);
			GameGlobal.m_panoramaControl.InitPanoSphere ("Button1");
            GameGlobal.m_panoramaControl.ShowPanoramaEvent(bookName);
        }
	}
	
	/// <summary>
	/// Entry point with a book JSON: fills the Book singleton, performs a full reset and then
	/// preloads the book by book_id. The order matters because ResetParameter clears bookName,
	/// which PreLoadBookMarker sets again.
	/// </summary>
	void LoadBookMarker(string jsonString){
		Debug.Log("====LoadBookMarker====");
		Book mbook = Book.instance ();
		mbook.initWithJsonString (jsonString);
		ResetParameter();
		PreLoadBookMarker (mbook.book_id);
		
		InitQualitySettings(false);
		
		ResetTwoStageNodeData();
        ResetJoystickGameData();
		isClickChangeToLandScape = false;
		// Baike books with prompt_type "1" switch the word-recognition tip UI.
		if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode) && mbook.prompt_type !=null && mbook.prompt_type.Equals("1")){
			RecWordTipUIGM.ChangeRecWordUITips();
		}

		// Each flag below is true only for the exact string "1"; null or any other value gives
		// false.
		if(mbook.recognition_type!=null && mbook.recognition_type.Equals("1"))
		{
			Isrecognition_type = true;
		}else
		{
			Isrecognition_type = false;
		}
		if(mbook.new_book!=null && mbook.new_book.Equals("1"))
		{
			IsNewBook = true;
		}else
		{
			IsNewBook = false;
		}
		
		if(mbook.exsit_model != null && mbook.exsit_model.Equals("1")){
			isNeedShowModelTip = true;
		}else{
			isNeedShowModelTip = false;
		}

        VideoPlaneControl.Instance.openVideoPlaneFunc();

        AnliOperation();

        resetVideoPlane();
        GameInteraction.MsgIsNewCwScreenShotMode(false);

        GameInteraction.MsgSetHeadFooterVisibility(true);
        GameInteraction.MsgIsNewResetModel(false);
        isNeedOpenShake = false;
	}

    /// <summary>
    /// Loads a book for the magic-glass path without the full ResetParameter that LoadBookMarker
    /// does, so previous model and tracking state are not cleared first.
    /// </summary>
    void LoadMagicGlass(string jsonString)
    { 
            Book mbook = Book.instance();
            mbook.initWithJsonString(jsonString);
            PreLoadBookMarker(mbook.book_id);
            InitQualitySettings(true);
    }

	/// <summary>
	/// 当点击模型的时候 丢失识别图了 这时候不会重置数据，当再次识别到了这个识别图该进行的数据重置，这个方法就是做一个重置
    /// </summary>
    void ResetParameterIfAlreadyLoadBookMarker() {
        // ResetParameterCommon leaves bookName intact, so the same book can be preloaded again
        // here.
        ResetParameterCommon();

        PreLoadBookMarker(bookName);
    }

    /// <summary>
    /// Builds the buttons for a marker at once: destroys the previous UI and model, shows buttons
    /// (state 2), returns to normal tracking, clears spine animations, then reads the marker's
    /// buttons from both the XML and the JSON parser.
    /// </summary>
    public void InstantiateTrackButtons(int markerIndex)
    {
        Debug.Log("===InstantiateTrackButtons===");
		GameInteraction.MsgSetHeadFooterVisibility(true);
        GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();

        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);

        GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
        SpineAnimationHelper.Instance.ClearAll();
        isShowModel = false;

        GameGlobal.m_vxmlparse.ReadMarkerTrackingButtons(markerIndex);
        GameGlobal.m_vjsonparse.ReadCustomMarkerTrackingButtons(bookName, markerIndex);

    }

    /// <summary>
    /// Delayed variant used after a model was shown: waits 0.5 s between destroying the old UI and
    /// model and building the new buttons, and does not touch spine animations or the header.
    /// </summary>
    public IEnumerator InstantiateTrackNormalButtons(int markerIndex)
    {
        Debug.Log("===InstantiateTrackNormalButtons===");
        GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();

        yield return new WaitForSeconds(0.5f);

        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);

        GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();

        isShowModel = false;

        GameGlobal.m_vxmlparse.ReadMarkerTrackingButtons(markerIndex);
        GameGlobal.m_vjsonparse.ReadCustomMarkerTrackingButtons(bookName, markerIndex);

    }
	
	/// <summary>
	/// Last button click, saved so LoadResSuc can replay OnLineButtonClickEvent once the button's
	/// resources finish downloading; resetCustomBtn sets them back to -1, empty and false.
	/// </summary>
	int m_buttonType;
	bool m_isMoreButton;
	string m_buttonId;
	string m_url;
	Vector3 m_position;
	
	/// <summary>
	/// Reports a button click with a screen position. Type 11 is forwarded as type 1. A "more"
	/// button reports its world position in pixels with y measured from the top: viewport (0.25,
	/// 0.8) on 1080×1920 gives (270, 384). Other buttons report the screen centre, computed with
	/// integer division (1080 / 2 = 540).
	/// </summary>
	public void OnLineButtonClickEvent(int buttonType,string buttonId,string url,Vector3 position,bool isMoreButton)
    {
		Debug.Log ("====OnLineButtonClickEvent====");
		Debug.Log ("====buttonType===="+buttonType);
		Debug.Log ("====buttonId===="+buttonId);
		GameInteraction.MsgShowHeadViews();
    	GameInteraction.MsgShowOperatinView(false);
		m_buttonType = buttonType;
		m_buttonId = buttonId;
		m_url = url;
		m_position = position;
		m_isMoreButton = isMoreButton;
    	
    	GameGlobal.isModelType = false;
		
		GameGlobal.m_gamecontrol.resetModelPath();
		int buttonTypeFinal = -1;
		if(buttonType == 11){
			buttonTypeFinal = 1;
		}else{
			buttonTypeFinal = buttonType;
		}
		
		if(isMoreButton){
			Vector3 viewPort = Camera.main.WorldToViewportPoint(position);
			float x00 = viewPort.x * Screen.width;
			float y00 = (1 - viewPort.y) * Screen.height;
			GameInteraction.MsgBtnClick(buttonTypeFinal,buttonId,url,x00,y00);
		}else{
			GameInteraction.MsgBtnClick(buttonTypeFinal,buttonId,url,(Screen.width/2),(Screen.height/2));
		}	
		isShowRes = true;
		// A type-1 click sets isNeedOpenShake in custom-book and word-recognition modes; word
		// recognition also activates the reset button.
		if(buttonTypeFinal == 1){
			if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode) ||dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
				GameGlobal.m_gamecontrol.isNeedOpenShake = true;
			}

			if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
				
				GameInteraction.MsgActiveResetButton();
			}
		}
    }

    public void InvokeResetActive() {
        GameInteraction.MsgActiveResetButton();
    }

	/// <summary>
	/// Handles a click on a model button. A different button id loads a new model of a kind chosen
	/// from substrings of modelResourcePath; clicking the same button again does not reload but
	/// switches to gyro tracking and repeats the previous click's handling in the XML parser.
	/// </summary>
	public void OnLineModelButtonClickEvent(string buttonId,string modelResourcePath,Vector3 position,float modelScale,string isModelAnimationLoop,string modelAnimationName){
		Debug.Log("======OnLineModelButtonClickEvent=====");
		
		GameGlobal.isModelType = true;
		ShowClickBackBtnModel();
		
		isShowModel = true;

		GameInteraction.MsgIsShowModel(true);

		GameGlobal.m_courseWareControl.SetIsShowModel = true;
		
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
		Debug.Log("====buttonId===="+buttonId);
		Debug.Log("====modelButtonId===="+modelButtonId);

        setWordRecBtnVisible(false);
        
		if(!modelButtonId.Equals(buttonId)){
			
			Debug.Log("======!modelButtonId.Equals(buttonId)=====");
			
			modelButtonId = buttonId;
			
			bool isMXRFBXModel = false;
			string modelResourcePathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + modelResourcePath ;
			Debug.Log("======modelResourcePathTemp====="+modelResourcePathTemp);
			
			// Parent directory of the resolved path: ".../book/m/a.unity3d" gives ".../book/m".
			string mxrfbxTemp = modelResourcePathTemp.Substring(0,modelResourcePathTemp.LastIndexOf('/'));
			
			if(Directory.Exists(mxrfbxTemp)){
				string[] fileNames = Directory.GetFiles(mxrfbxTemp);
				foreach(string name in fileNames){
					string extName = Path.GetExtension(name);
					if(extName.Equals(".unity3d")){
						isMXRFBXModel = false;
						break;
					}
				}
			}
			
			if(isMXRFBXModel){
				
				Debug.Log("====isMXRFBXFile===");

				GameGlobal.m_mxrsdkfunction.LoadMXRFBXModel(modelResourcePath,modelScale,isModelAnimationLoop,modelAnimationName);

			}else if(!isMXRFBXModel){

				Debug.Log("====!isMXRFBXFile===");
				
				// The substring tests run in order, so a path containing both "cutout" and
				// "_plane" is treated as a cut-out model.
				if(modelResourcePath.Contains("cutout")){
					
					isCutOutModel = true;
					
					GameGlobal.m_mxrsdkfunction.LoadCutOutModel(modelResourcePath,markerId);
					
                }else if(modelResourcePath.Contains("_plane")){
                    
					isPlaneModel = true;
					
					lock (this) {
						StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadPlaneModel(modelResourcePath));
					}

                }else if(modelResourcePath.Contains("_sphere")){
					
					lock (this) {
						StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadSphereModel(modelResourcePath));
					}

                }else if(modelResourcePath.Contains("_dzcbs")){
					
					lock (this) {
						Debug.Log("======================modelResourcePath========================"+modelResourcePath);
						StartCoroutine(GameGlobal.m_fourdexperiencecontrol.LoadLittleGame(modelResourcePath));
					}

                }else{
					
					Debug.Log("====normal mode=====");

					lock (this) {
						if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionMode) || GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
                        {
                            GameGlobal.m_vxmlparse.ReadModeo();
                            Book m_book_ = Book.instance();
                            VideoPlaneControl.Instance.openOrCloseBg();

                            // ResStore_Type "2" replaces the given path with the resource-store
                            // root + "/" + ResStore_Path + "_0".
                            if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
                            {
                                modelResourcePath = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0";
                            }
							
							if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
								isModelLoading = true;
							}
							
							StartCoroutine(GameGlobal.m_fourdexperiencecontrol.ShowFourDModelDetail(modelResourcePath));
						}
						else if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.CourseWareMode))
						{
							// Courseware mode loads from the full resolved path, unlike the
							// word-recognition branch, which passes the relative or store path.
							StartCoroutine(GameGlobal.m_mxrsdkfunction.CourseWareLoadUThreeDModel(modelResourcePathTemp));
                        }
						else{
							//播放互动组件音频前先停止正在播放的音频
							GameInteraction.MsgStopAllAudio();
							Debug.Log("===LoadUThreeDModel=====");
							SpineAnimationHelper.Instance.ClearAll();
							StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadUThreeDModel(modelResourcePathTemp));
						}
					}

                }
			}

		}else{
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
			GameGlobal.m_vxmlparse.OnLineButtonClickEventTemp();
			
			// Tap-to-switch is enabled only when the model has no collider and the marker has more
			// than one button.
			if(!MXRSDKFunction.isModelContainCollider && !MXRSDKFunction.onlyHaveOneButton){
				StartCoroutine(GameGlobal.m_mxrsdkfunction.EnableCanTapToSwitch());
			}
		}
	}

    /// <summary>
    /// isResStroe true takes the path as given; false prefixes appPath + defaultResourcePath. Audio
    /// is stopped before the game load starts.
    /// </summary>
    public void LoadGame(string modelResourcePath, bool isResStroe)
    {
        string modelResourcePathTemp = string.Empty;
        if (isResStroe)
        {
            modelResourcePathTemp = modelResourcePath;
        }
        else
        {
            modelResourcePathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + modelResourcePath;
        }
        
        Debug.Log("======LoadGamePathTemp=====" + modelResourcePathTemp);
        GameInteraction.MsgStopAllAudio();
        StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadGame(modelResourcePathTemp));
    }
	
	/// <summary>
	/// Always prefixes the app resource path; otherwise the same as LoadGame.
	/// </summary>
	public void LoadABBtnGame(string modelResourcePath)
	{
		string modelResourcePathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + modelResourcePath;
		
		Debug.Log("======LoadGamePathTemp====="+modelResourcePathTemp);
		
		GameInteraction.MsgStopAllAudio();
		
		StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadABBtnGame(modelResourcePathTemp));
	}

    public void ModelColliderTouchEvent(string colliderId, string colliderName) {
        GameInteraction.MsgModelColliderTouchEvent(colliderId, colliderName);
    }
	
	/// <summary>
	/// The product audio animation keeps playing in button-list word recognition; the aim-at
	/// animation is set to 0 in every mode.
	/// </summary>
	public void StopAllAudioAnimation(){

		Debug.Log("=111=");

		if(!dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
			GameGlobal.m_modelclickcontrolforproduct.StopPlayAudioAnimation();
		}
		
		RenZhiKaAimAtControl.instance.PlayAudioAnimation(0);
	}
	
	/// <summary>
	/// "1" shows by scaling to one, "0" hides by scaling to zero, any other string leaves the
	/// buttons as they are. Hidden buttons stay active, so FindGameObjectsWithTag, which only
	/// returns active objects, still finds them for a later "1".
	/// </summary>
	public void ShowAndHideOnLineButtons(string index){
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("OnLineButton");
		if(buttons.Length > 0){
			foreach(GameObject button in buttons){
				if(index.Equals("1")){
					button.transform.localScale = Vector3.one;
				}else if(index.Equals("0")){
					button.transform.localScale = Vector3.zero;
				}
			}
		}
	}
		
	public void ShowAndHideCustomButtons(string index){
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("CustomButton");
		if(buttons.Length > 0){
			foreach(GameObject button in buttons){
				if(index.Equals("1")){
					button.transform.localScale = Vector3.one;
				}else if(index.Equals("0")){
					button.transform.localScale = Vector3.zero;
				}
			}
		}
	}
	
	/// <summary>
	/// Enters 4D model detail from the current book: clears word buttons, re-reads the tracking
	/// mode, checks the camera, frees the current model and resets. It then records bookMode (8 for
	/// courseware). Outside courseware, this class and the helpers switch to FourDExperienceMode
	/// while the word controllers keep their own modes; courseware instead loads the model from
	/// appPath + "/" + path without changing mode.
	/// </summary>
	void ShowFourDModelDetailEvent(string u3dModelPath){
        DestroyWordRecBtn();
        isShowBtnList = false;
		isMoreBtn = false;
		
		isModelLoading = false;
		
        VideoPlaneControl.Instance.openVideoPlaneFunc();
        GameGlobal.m_vxmlparse.ReadMarkerTrackingMode(bookName);

        isSuperFourD = GameInteraction.MsgIsSuperColorEggs();
        Debug.Log("isSuperFourD====="+isSuperFourD);
        JudgetCameraisOpen();
        InitQualitySettings(false);

        if (ModelOperate.Instance.modelGameObject != null)
        {
            ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
        }
        ResetParameterWhenFourDExperience();

        GameInteraction.MsgIsNewCwScreenShotMode(false);

        GameInteraction.MsgSetHeadFooterVisibility(true);
        GameInteraction.MsgIsNewResetModel(false);

        //操作时先设置bookMode
        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
        {
            bookMode = 0;
        }

        if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
        {
            bookMode = 1;
        }

        if (dreamBookMode.Equals(DreamBookModes.PuzzleMode))
        {
            bookMode = 2;
        }

        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode))
        {
            bookMode = 3;
            // Word recognition fetches the current model id before ReadModeo so the parser reads
            // the right model.
            GameGlobal.m_vxmlparse.currentModelID = GameInteraction.MsgGetCurrentModelID();
            GameGlobal.m_vxmlparse.ReadModeo();
        }

        if (dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode))
        {
            bookMode = 4;
        }

        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            bookMode = 5;
            // Baike and class schedule stop recognition while the 4D model is shown;
            // WhenSwitchOfflineToOnLine turns it back on for bookMode 5 and 6.
            Globals.TrackMgr.RunRecognition = false;
        }

        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
        {
            bookMode = 6;
            Globals.TrackMgr.RunRecognition = false;
        }

        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
        {
            bookMode = 7;
        }
		
		if(dreamBookMode.Equals(DreamBookModes.CourseWareMode))
		{
			bookMode = 8;
		}

		if(!dreamBookMode.Equals(DreamBookModes.CourseWareMode))
		{
			// The class-schedule controller is given the word-recognition mode when coming from
			// word recognition and ClassScheduleMode otherwise, never FourDExperienceMode.
			if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode))
			{
				GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
			}
			else if (dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
			{
				GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;
			}
			else
			{
				GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.ClassScheduleMode;
			}

            dreamBookMode = DreamBookModes.FourDExperienceMode;

            GameGlobal.m_puzzlecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
            GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

            GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
            GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.FourDExperienceMode;
            GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.FourDExperienceMode;

            GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
            GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

            GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

            StartCoroutine(GameGlobal.m_fourdexperiencecontrol.ShowFourDModelDetail(u3dModelPath));
		}else{
			string tepFolder = GameGlobal.appPath + "/" + u3dModelPath;
			StartCoroutine(GameGlobal.m_courseWareControl.LoadCourseWareModelByClick(tepFolder));
		}
		
		AnliOperation();
	}
	
	/// <summary>
	/// Only frees the current model and resets for 4D; the path argument is not used to load
	/// anything here.
	/// </summary>
	public void ShowLittleGame(string u3dModelPath){
		if (ModelOperate.Instance.modelGameObject != null)
		{
			ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
		}
		ResetParameterWhenFourDExperience();
		
		GameInteraction.MsgIsNewCwScreenShotMode(false);
		
		GameInteraction.MsgSetHeadFooterVisibility(true);
	}
	
	/// <summary>
	/// Preview entry: resets for 4D, turns off model scale adjustment and puts every controller,
	/// including class schedule, into FourDExperienceMode before loading the preview.
	/// </summary>
	void ShowPreviewFourDModelDetailEvent(string u3dModelPath){
		
		ResetParameterWhenFourDExperience();
		GameGlobal.needAdjustModelScale = false;

        dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_puzzlecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
        GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

        GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        StartCoroutine(GameGlobal.m_fourdexperiencecontrol.ShowPreviewFourDModelDetail(u3dModelPath));
    }

    /// <summary>
    /// Same steps as ShowPreviewFourDModelDetailEvent.
    /// </summary>
    void ShowPreviewCWFourDModelDetailEvent(string u3dModelPath)
    {

        ResetParameterWhenFourDExperience();
        GameGlobal.needAdjustModelScale = false;

        dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_puzzlecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
        GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

        GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        StartCoroutine(GameGlobal.m_fourdexperiencecontrol.ShowPreviewFourDModelDetail(u3dModelPath));

    }

    void DestroyFourDModel() {
        GameGlobal.m_fourdexperiencecontrol.DestroyFourDModelEvent();

        StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
    }
	
	/// <summary>
	/// Draw-book mode only: hides the finger-tip renderers, asks the draw controller to resend its
	/// index, resets the wireframe marker and restarts the camera plane and frame tracking.
	/// </summary>
	void ResetDrawBookWhenClickButton(){
		
		if(dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
			
			if(fingerTip!=null){
				foreach(Transform tip in fingerTip.transform){
					tip.GetComponent<MeshRenderer>().enabled = false;
				}
			}
			
			GameGlobal.m_drawbookcontrol.isNeedSendIndex = true;
			
			StartCoroutine(GameGlobal.m_drawbookcontrol.ResetWireframeDrawBookMarker());

            VideoPlaneControl.Instance.openVideoPlaneFunc();
            Globals.TrackMgr.RunFrameTrack = true;
        }
	}

    /// <summary>
    /// Handles a back press in priority order: game mode, then AB-button game mode (outside
    /// button-list word recognition), then a mode-specific reset. Link-model and resource-store
    /// fields are cleared first in every case, and isNeedLoadMarker goes back to true.
    /// </summary>
    public void ResetParameterWhenBack()
    {
        Debug.Log("==ResetParameterWhenBack==");
		Debug.Log("===isGameMode=111=="+isGameMode);
		Debug.Log("===isABBtnGameMode=111=="+isABBtnGameMode);
		Debug.Log("===isGshowmodel=111=="+isShowModel);
		Debug.Log("===dreamBookMode=111=="+dreamBookMode);
        linkModelAllPath = String.Empty;
        show_style = "1";
        linkModelID = String.Empty;
        ResStore_Type = "1";
        ResStore_Path = String.Empty;
        CustomResource_Path = String.Empty;
        isNeedLoadMarker = true;
        GameGlobal.m_mxrsdkfunction.isOnlyAudioBtn = false;

		if(isGameMode){
			GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
			ScanUI.transform.localScale = Vector3.one;
			isGameMode = false;
			Debug.Log("==ResetParameterWhenBack==isShowModel====game====");
			ResetCustomBooksWhenShowModel();
            ResetCWModel();
            GameInteraction.MsgIsScanMode();
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
			// The shake UI returns only while the marker is still tracked and the marker has more
			// than one button.
			if(isTracking && !MXRSDKFunction.onlyHaveOneButton){
                GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(true);
				GameGlobal.m_yaoyiyaoscript.reset(true);
			}
			
			// Custom books stay in the scan and return to portrait; other modes send the back
			// message instead.
			if(!dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
				Debug.Log("===1====");
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}else{
				Debug.Log("===2===="); 
				GameGlobal.m_linemove.enabled = false;
				Screen.orientation = ScreenOrientation.Portrait;
				ResumeCurrentOrientation ();
			}
			
		}else if(isABBtnGameMode && !dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
			// AB-button games also clear joystick objects and, without gyro, remove CamCtrlForAnd
			// from the main camera.
			GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
			ScanUI.transform.localScale = Vector3.one;
			isABBtnGameMode = false;
			Debug.Log("==ResetParameterWhenBack==isShowModel====game====");
			ResetCustomBooksWhenShowModel();
            ResetCWModel();
            ResetJoystickGameData();
			GameInteraction.MsgShowOperatinView(true);
			GameInteraction.MsgSetHeadFooterVisibility(true);
			// Inside a "more" button list the scan-mode message is skipped, so the list view
			// stays.
			if(!isMoreBtn){
				Debug.Log("==!isMoreBtn==");
				GameInteraction.MsgIsScanMode();
			}else{
				Debug.Log("== isMoreBtn==");
			}
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
			if(isTracking && !MXRSDKFunction.onlyHaveOneButton){
                GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(true);
				GameGlobal.m_yaoyiyaoscript.reset(true);
			}
			if(!m_gyrogameupdate.gyroBool){
				Destroy(Camera.main.transform.gameObject.GetComponent<CamCtrlForAnd>());
				Debug.Log("===CamCtrlForAnd Destroy====");
			}
			Debug.Log("==dreamBookMode=="+dreamBookMode);
			// Three outcomes: leave the book for most modes, return to the scan or the button list
			// in button-list word recognition, or stay in portrait scanning for custom books.
			if(!dreamBookMode.Equals(DreamBookModes.CustomBooksMode) && !dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
				Debug.Log("===1====");
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}else if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
				if(!isMoreBtn){
					Debug.Log("==返回到扫描==");
					GameGlobal.m_wordrecognitioncpntrol.ResetWhenOnlyScan();
					GameGlobal.m_linemove.enabled = true;
				}else{
					Debug.Log("==返回到按钮列表==");
					setWordRecBtnVisible(true);
				}
				modelButtonId = String.Empty;
				Debug.Log("===reset modelButtonId===");
				Screen.orientation = ScreenOrientation.Portrait;
				ResumeCurrentOrientation ();
			}else{
				Debug.Log("===2====");
				Screen.orientation = ScreenOrientation.Portrait;
				ResumeCurrentOrientation ();
			}
			
		}else{
			// No game flag set. Custom books undo a shown model, or, without one, either go back
			// to scanning (marker or video was active) or leave the book; then buttons, paths,
			// spine and courseware flags are reset.
			if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)){
				
				Debug.Log("===CustomBooksMode===");

				StartCoroutine(ResetTipUIS());
				
				if(isShowModel){
					Debug.Log("==ResetParameterWhenBack==isShowModel====");
					ResetCustomBooksWhenShowModel();

                    ResetCWModel();

                    GameInteraction.MsgIsScanMode();
					GameInteraction.MsgIsShowModel(false);
					GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
					
				}else{
					Debug.Log("=!!!!=ResetParameterWhenBack==isShowModel====");
					ScanUI.transform.localScale = Vector3.one;
					if(isShowVideo){
						Debug.Log("==MsgDisActiveResetButton==");
						GameInteraction.MsgDisActiveResetButton();
						
					}
					
					// A tracked marker or a playing video means the user is still scanning, so the
					// scan line and buttons return and the shake UI hides.
					if(isTracking || isShowVideo)
					{
						GameGlobal.m_linemove.enabled = true;
						GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
						isTracking = false;
						
						GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(false);
						GameGlobal.m_yaoyiyaoscript.reset(false);
					}
					else
                    {
						Debug.Log("==MsgClickBackBtnWhenCustomBooksMode====");
                        #region 未检测到标记时退出魔镜书判定是否需要发送指令到Android打开摇摇乐标记

                        if (isNeedOpenShake)
                        {
                            Debug.Log("==isNeedOpenShake==1111");
                            // A pending shake request takes this back press: audio stops and the
                            // flag clears, but MsgClickBackBtnWhenCustomBooksMode is not sent, so
                            // the next back press leaves the book.
                            GameInteraction.MsgStopAllAudio();
                            isNeedOpenShake = false;
                            GameInteraction.MsgDisActiveResetButton();
                        }
                        else
                        {
                            isNeedOpenShake = false;
                            GameInteraction.MsgDisActiveResetButton();
                            GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
                        }

                        #endregion
                    }

					resetVideoPlane();
				}

                 ResetJoystickGameData();
                 ResetTwoStageNodeData();
				resetBtn();
				resetModelPath();
				resetCustomBtn();
			    GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
				//重置查看模式
				GameInteraction.MsgSetResetType(1);
				SpineAnimationHelper.Instance.StopSpineAnimaionAudio();
				SpineAnimationHelper.Instance.Stop();
                isSuperFourD = false;
				GameGlobal.m_gamecontrol.isCWModel = false;
			}

            // The checks from here on are separate ifs, not an else chain: after a mode's own
            // branch, isSpecialMode can add a further back message.
            if (dreamBookMode.Equals(DreamBookModes.CourseWareMode))
            {
                StartCoroutine(ResetTipUIS());
				VideoPlaneControl.Instance.m_needCloseBg = false;
                GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
            }
			
			if(dreamBookMode.Equals(DreamBookModes.FourDExperienceMode)){
				ResetMHSOritation();
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}

			if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)){
				GameGlobal.m_puzzlecontrol.PuzzleResetParameterWhenBack();
			}
			
			if(dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode)){
				GameGlobal.m_taobaocardmodelcontrol.PuzzleResetParameterWhenBack();
			}
			
			if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}
			
			// Button-list word recognition has four states, checked in this order: model shown,
			// resource shown, button list shown, nothing shown; only the last leaves the book.
			if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
				GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

                Debug.Log("wordrec  " + isShowModel);
                linkModelAllPath = String.Empty;
                show_style = "1";
                linkModelID = String.Empty;
                ResStore_Type = "1";
                ResStore_Path = String.Empty;
                CustomResource_Path = String.Empty;
                GameGlobal.m_mxrsdkfunction.isOnlyAudioBtn = false;
                Debug.Log("===WordRec===");
                StartCoroutine(ResetTipUIS());
                Debug.Log("==isShowModel=="+ isShowModel);
                Debug.Log("==isShowBtnList=="+ isShowBtnList);
                Debug.Log("==isShowRes=="+ isShowRes);
				// A shown model is freed and normal tracking restored; without a "more" list
				// everything is reset back to the scan, with a "more" list the word buttons
				// reappear.
				if(isShowModel){
                    Debug.Log("==如果模型未清除 清除模型==");
                    //当前选择模型时 按了Home键
                    //返回歌词扫描界面 然后重复上一步操作
                    //需要释放当前选择模型
                    if (ModelOperate.Instance.modelGameObject != null)
                    {
                        ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
                    }

                    GameInteraction.MsgStopAllAudio();
                    isShowModel = false;
                    GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();

                    isShowModel = false;
                    isShowRes = false;
                    GameGlobal.m_modelclickcontrolforproduct.canTap = false;

                    VideoPlaneControl.Instance.openVideoPlaneFunc();
                    ResetCWModel();
                    GameInteraction.MsgIsScanMode();
                    GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
                    
                    if(!isMoreBtn){
						Debug.Log("==返回到扫描==000");
                        GameGlobal.m_linemove.enabled = true;
                        isABBtnGameMode = false;

                        ResetJoystickGameData();
                        ResetTwoStageNodeData();
                        resetBtn();
                        resetModelPath();
                        resetCustomBtn();
						Debug.Log("==返回到扫描==111");
                        GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
                        //重置查看模式
                        GameInteraction.MsgSetResetType(1);
                        SpineAnimationHelper.Instance.StopSpineAnimaionAudio();
                        SpineAnimationHelper.Instance.Stop();
                        isSuperFourD = false;
                        GameGlobal.m_gamecontrol.isCWModel = false;
						Debug.Log("==返回到扫描==222");
						GameGlobal.m_WordRecognitionControlForBtnList.ResetWhenOnlyScan();

                    }else{
						Debug.Log("==返回到按钮列表==");
						setWordRecBtnVisible(true);
						GameInteraction.MsgActiveResetButton();
					}
					modelButtonId = String.Empty;
					Debug.Log("===reset modelButtonId===");
                }else if(isShowRes){
					isShowRes = false;
					if(!isMoreBtn){
						Debug.Log("==返回到扫描==");
						GameGlobal.m_WordRecognitionControlForBtnList.ResetWhenOnlyScan();
						GameGlobal.m_linemove.enabled = true;
					}else{
						Debug.Log("==返回到按钮列表==");
						setWordRecBtnVisible(true);
						GameInteraction.MsgActiveResetButton();
						Debug.Log("=222=");
						GameGlobal.m_modelclickcontrolforproduct.StopPlayAudioAnimation();
					}

                }else if(isShowBtnList){
					
					// An open button list is torn down completely, including the word buttons, and
					// recognition restarts after the scan-only reset.
					Debug.Log("==若正在显示按钮列表==");
					if (ModelOperate.Instance.modelGameObject != null)
					{
						ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
					}
					GameInteraction.MsgStopAllAudio();
					isShowModel = false;
					GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
					
					isShowModel = false;
					GameGlobal.m_modelclickcontrolforproduct.canTap = false;
					
					VideoPlaneControl.Instance.openVideoPlaneFunc();
					ResetCWModel();
					GameInteraction.MsgIsScanMode();
					GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
					DestroyWordRecBtn();
					ResetJoystickGameData();
					ResetTwoStageNodeData();
					resetBtn();
					resetModelPath();
					resetCustomBtn();
					GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
					//重置查看模式
					GameInteraction.MsgSetResetType(1);
					SpineAnimationHelper.Instance.StopSpineAnimaionAudio();
					SpineAnimationHelper.Instance.Stop();
					isSuperFourD = false;
					GameGlobal.m_gamecontrol.isCWModel = false;
					modelButtonId = String.Empty;
					StartCoroutine(ResetModelWhenOnlyScanMode());
					
					isShowBtnList = false;
					isMoreBtn = false;
                    GameGlobal.m_linemove.enabled = true;
					isABBtnGameMode = false;

                }else{
					

					// Nothing is shown, so the flags are cleared and the book is left.
					Debug.Log("退到离线");
					
					isShowBtnList = false;
					isShowModel = false;
					isMoreBtn = false;
					GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
				}
			}
			
			if(dreamBookMode.Equals(DreamBookModes.MagicMirrorMode)){
				GameGlobal.m_magicMirrorBookControl.MagicMirrorBookBack();
			}

			if(dreamBookMode.Equals(DreamBookModes.PanoramaBookMode)){
				GameGlobal.m_panoramaControl.PanoramaBookResetParameter();
			}

			if (GameGlobal.isSpecialMode) {
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}
			
			if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}
			
			
			if(dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
				GameInteraction.MsgClickBackBtnWhenCustomBooksMode();
			}
		}
    }
	
	/// <summary>
	/// Calls TrackMarkerEvent first so a locked or 4D-converted model goes back to the marker
	/// before the model view closes. Buttons are hidden when the marker is not tracked (with the
	/// scan line back unless a "more" list is open) and shown when it is. Frame tracking restarts
	/// only outside a "more" list.
	/// </summary>
	void ResetCustomBooksWhenShowModel(){
		
		TrackMarkerEvent();
		
		if(!isTracking){

			if(!isMoreBtn){
				GameGlobal.m_linemove.enabled = true;
			}

			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
		}else{
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);
		}
		
		HideClickBackBtnModel();

		GameInteraction.MsgStopAllAudio();
		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
		
		isShowModel = false;
		
		GameGlobal.m_modelclickcontrolforproduct.canTap = false;

		VideoPlaneControl.Instance.openVideoPlaneFunc();

        if(!isMoreBtn){
		Globals.TrackMgr.RunFrameTrack = true;
        }
	}
	
	/// <summary>
	/// Mutes the model and hides its particles; its materials stay visible.
	/// </summary>
	void HideClickBackBtnModel(){
		if(customBookModelGameObject != null){
			SoundControl.setSoundVolumeByModel(customBookModelGameObject, 0);
			ModelControl.modelParticleRendererSetVisible(customBookModelGameObject, false);
		}
	}
	
	/// <summary>
	/// Reverses HideClickBackBtnModel and shows the operation view; resetPlaneBtn runs even when no
	/// model exists.
	/// </summary>
	void ShowClickBackBtnModel(){
		if(customBookModelGameObject != null){
			Debug.Log("==ShowClickBackBtnModel==customBookModelGameObject====");
			GameInteraction.MsgSetLandscapeScanUIVisible();
			GameInteraction.MsgShowOperatinView(true);

			SoundControl.setSoundVolumeByModel(customBookModelGameObject, 1);
			ModelControl.modelParticleRendererSetVisible(customBookModelGameObject, true);

            VideoPlaneControl.Instance.openOrCloseBg();

        }
        
		resetPlaneBtn ();
	}
	
	void EnableTrackWhenGame(){
		
		Globals.TrackMgr.RunFrameTrack = true;
	}

    /// <summary>
    /// Re-enables word recognition on the controller that matches the current word-recognition
    /// mode; other modes do nothing.
    /// </summary>
    void EnableWordRecognitionEvent() {
        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)) {
            GameGlobal.m_wordrecognitioncpntrol.EnableWordRecognition();
        }
		
		if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
            GameGlobal.m_WordRecognitionControlForBtnList.EnableWordRecognition();
        }
    }
	
	//========Start 新交互相关=======
	public void AddModelAnimationControl(){
		// Adds the matching control for each settings component found, so a root carrying both
		// settings gets both controls. Whether the control already exists is not checked, so a
		// second call adds another instance.
		if(touchModelRoot != null){
			
			ModelAnimationTouchSetting_V103 m_modelanimationtouchsetting_v103 = touchModelRoot.GetComponent<ModelAnimationTouchSetting_V103>();
			if(m_modelanimationtouchsetting_v103 != null){
				touchModelRoot.AddComponent<ModelAnimationTouchControl_V103>();
			}
			
			ModelAnimationTouchSetting m_modelanimationtouchsetting = touchModelRoot.GetComponent<ModelAnimationTouchSetting>();
			if(m_modelanimationtouchsetting != null){
				touchModelRoot.AddComponent<ModelAnimationTouchControl>();
			}
		}
	}
	
	/// <summary>
	/// True when touchModelRoot carries either control component; false when touchModelRoot is
	/// null.
	/// </summary>
	public bool CheckIfNewModelAnimationMode(){
		bool isNewModelAnimationMode = false;
		if(touchModelRoot != null){
			ModelAnimationTouchControl_V103 m_modelanimationtouchcontrol_v103 = touchModelRoot.GetComponent<ModelAnimationTouchControl_V103>();
			ModelAnimationTouchControl m_modelanimationtouchcontrol = touchModelRoot.GetComponent<ModelAnimationTouchControl>();
			
			if(m_modelanimationtouchcontrol_v103 != null || m_modelanimationtouchcontrol != null){
				isNewModelAnimationMode = true;
			}
		}
		return isNewModelAnimationMode;
	}
	
	/// <summary>
	/// Dereferences touchModelRoot without a null check, so it relies on
	/// CheckIfNewModelAnimationMode having returned true; both controls receive the touch when both
	/// exist.
	/// </summary>
	public void NewModelAnimationTouchEvent(string touchColliderName){
		ModelAnimationTouchControl_V103 m_modelanimationtouchcontrol_v103 = touchModelRoot.GetComponent<ModelAnimationTouchControl_V103>();
		if(m_modelanimationtouchcontrol_v103 != null){
			m_modelanimationtouchcontrol_v103.TouchModelEvent(touchColliderName);
		}
		ModelAnimationTouchControl m_modelanimationtouchcontrol = touchModelRoot.GetComponent<ModelAnimationTouchControl>();
		if(m_modelanimationtouchcontrol != null){
			m_modelanimationtouchcontrol.TouchModelEvent(touchColliderName);
		}
	}
	//========End========

	void ShowWaterMark(){
		GameGlobal.waterMark.GetComponent<Renderer>().enabled = true;
	}
	
	void HideWaterMark(){
		GameGlobal.waterMark.GetComponent<Renderer>().enabled = false;
	}

    /// <summary>
    /// Shown once per install: after a 1 s wait the tip appears only while the PlayerPrefs key
    /// "ShowFingerUITip" is 0 (its default when missing) and the key is then set to 1. Nothing
    /// happens when isNeedShowModelTip is false.
    /// </summary>
    public IEnumerator ShowFingerUITip(GameObject model,bool isShowRotateUI,bool isShowScaleUI){
		Debug.Log("===ShowFingerUITip==="+GameGlobal.m_gamecontrol.isNeedShowModelTip);
		if(GameGlobal.m_gamecontrol.isNeedShowModelTip){
			yield return new WaitForSeconds (1);
			
			if(PlayerPrefs.GetInt("ShowFingerUITip").Equals(0)){

				GameGlobal.m_uitipcontrol.ShowUITip2(bookName,isShowRotateUI,isShowScaleUI);

				PlayerPrefs.SetInt ("ShowFingerUITip",1);
			}
		}
	}
	
	public void HideFingerUITip(){
		GameGlobal.m_uitipcontrol.HideAllUITip();
	}
	
	/// <summary>
	/// Resets the prompt chain and starts mode-specific guidance: custom books in non-English play
	/// sound 6 and start the timed prompts, draw books show tip 0, baike and class schedule enable
	/// their tip controls; other modes show nothing.
	/// </summary>
	public void ShowGuideUITip(){
        Debug.Log("===ShowGuideUITip===");
		soundTipIndex = 0;
		switch(dreamBookMode){
			
			case DreamBookModes.CustomBooksMode:
				if(!LanguageController.Instant().isNeedChangeEnglish()){
					StartCoroutine("ContinueToPlaySoundTip");
					GameGlobal.m_soundcontrol.soundPlayByIndex(6);
				}
				break;

			case DreamBookModes.DrawBooksMode:
				GameGlobal.m_switchtipui.SwitchTipUIS(0);
				break;
		
			case DreamBookModes.BaiKeBookMode:
                    GameGlobal.m_uitiprecwordcontrol.enabled = true;
				break;
			
			case DreamBookModes.ClassScheduleMode:
                GameGlobal.m_uitipSchedule.enabled = true;
				break;
            default:
                break;
		}
	}
	
	/// <summary>
	/// Clears the aim-at texture and animation, disables tip control and the scan line, hides
	/// finger tips and stops voice prompts.
	/// </summary>
	public void HideAllUITip()
	{
		 RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        	 RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
		
		GameGlobal.m_uitipcontrol.enabled = false;
        GameGlobal.m_linemove.enabled = false;
		
		HideFingerUITip();
		
		StopAllSoundTip();
	}
	
	/// <summary>
	/// StopCoroutine with a name only stops coroutines started with the same name, which is how
	/// ShowGuideUITip and ContinueToPlaySoundTip start the chain. Sounds 0 to 13 are stopped except
	/// 3 and 5, so sound 5, played right after this call in the marker handlers, is never cut by
	/// it.
	/// </summary>
	public void StopAllSoundTip()
	{
		StopCoroutine("ContinueToPlaySoundTip");
		
		GameGlobal.m_uitiprecwordcontrol.enabled = false;
		GameGlobal.m_uitipSchedule.enabled = false;

        for (int soundIndex = 0; soundIndex < 14; soundIndex++)
        {
            if (soundIndex != 3 && soundIndex != 5)
            {
                GameGlobal.m_soundcontrol.soundStopByIndex(soundIndex);
            }
        }
	}
	
	/// <summary>
	/// Every 12 s, while no marker has been tracked, plays sound 7, then 8, then 9, restarting
	/// itself by name after the first two, so the last prompt comes 36 s after the start. Stopping
	/// the coroutine by name ends whichever link is waiting.
	/// </summary>
	public IEnumerator ContinueToPlaySoundTip(){
		yield return new WaitForSeconds (12);
		
		if(!isAlreadyTrackedMarker){
			switch(soundTipIndex){
				case 0:
					GameGlobal.m_soundcontrol.soundPlayByIndex(7);
					soundTipIndex += 1;
					StartCoroutine("ContinueToPlaySoundTip");
					break;
					
				case 1:
					GameGlobal.m_soundcontrol.soundPlayByIndex(8);
					soundTipIndex += 1;
					StartCoroutine("ContinueToPlaySoundTip");
					break;
					
				case 2:
					GameGlobal.m_soundcontrol.soundPlayByIndex(9);
					break;
			}
		}
	}

    /// <summary>
    /// Read only by readRecognitionControl; at -1 its lock branch is skipped for every index.
    /// </summary>
    int ttBookLockIndex = -1;

    //锁定模型开始的cell
    void SetBookLockIndex(string index)
    {
        // int.Parse throws FormatException for a non-numeric string.
        int lockIndex = int.Parse(index);
        lockIndex = -1;
       

        // Templates 22, 23 and 24 send the lock index to the baike controller and 17 to the
        // class-schedule controller; any other template leaves both untouched.
        if (templateModeValue == 22 || templateModeValue == 23 || templateModeValue == 24)
        {
            GameGlobal.m_baikebookcontrol.setLockIndex = lockIndex;
        }

        if (templateModeValue == 17)
        {
            GameGlobal.m_classschedulecontrol.setLockIndex = lockIndex;
        }
    }
	
	/// <summary>
	/// Baike mode restarts recognition and sets the recognition index to -1; otherwise template 17
	/// delegates to ClassScheduleEnableTrack, which acts only in ClassScheduleMode.
	/// </summary>
	void BaiKeBookEnableTrack()
	{
		if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
			Globals.TrackMgr.RunRecognition = true;
			GameGlobal.m_baikebookcontrol.setRecognitionIndex = -1;
		}else if(templateModeValue == 17){
			ClassScheduleEnableTrack();
		}
	}
	
	/// <summary>
	/// The first argument 0 marks a model-marker change and 1 another-marker change
	/// (BaiKeBookOtherMarkerChanged). Template 17 destroys the face UI and goes to the
	/// class-schedule controller instead; a non-numeric index throws in int.Parse.
	/// </summary>
	public void BaiKeBookModelMarkerChanged(string recIndexValue)
	{
		Debug.Log("====BaiKeBookModelMarkerChanged=====");
		if(templateModeValue != 17){
			Debug.Log("====BaiKeBookModelMarkerChanged==222==="+recIndexValue);
			int recognitionIndex = int.Parse(recIndexValue);
			GameGlobal.m_baikebookcontrol.BaiKeBookMarkerChangedEvent(0, recognitionIndex);
		}else{
			resetFaceUI();
			ClassScheduleModelMarkerChanged(recIndexValue);
		}
	}
	
	public void BaiKeBookOtherMarkerChanged(string recIndexValue)
	{
		
		if(templateModeValue != 17){
			int recognitionIndex = int.Parse(recIndexValue);
			GameGlobal.m_baikebookcontrol.BaiKeBookMarkerChangedEvent(1, recognitionIndex);
		}else{
			resetFaceUI();
			ClassScheduleOtherMarkerChanged(recIndexValue);
		}
	}
	
	void ClassScheduleEnableTrack()
	{
		if(dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
			Globals.TrackMgr.RunRecognition = true;
			GameGlobal.m_classschedulecontrol.setRecognitionIndex = -1;
		}
	}
	
	void ClassScheduleModelMarkerChanged(string recIndexValue)
	{
		int recognitionIndex = int.Parse(recIndexValue);
		GameGlobal.m_classschedulecontrol.ClassScheduleMarkerChangedEvent(0, recognitionIndex);
	}
	
	void ClassScheduleOtherMarkerChanged(string recIndexValue)
	{
		int recognitionIndex = int.Parse(recIndexValue);
		GameGlobal.m_classschedulecontrol.ClassScheduleMarkerChangedEvent(1, recognitionIndex);
	}
	
	/// <summary>
	/// "0" gives LandscapeLeft; any other string gives Portrait.
	/// </summary>
	public void ChangeScreenOrientation(string type)
	{
		if(type.Equals("0")){
            		Debug.Log ("== Screen.orientation = ScreenOrientation.LandscapeLeft==222");
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}else{
            		Debug.Log ("== Screen.orientation = ScreenOrientation.Portrait==111");
			Screen.orientation = ScreenOrientation.Portrait;
		}
	}
	
	/// <summary>
	/// StopAllCoroutines stops every coroutine on this component, not only the finger-tip one:
	/// prompt chains, marker-appear coroutines and pending resets are cancelled too.
	/// </summary>
	public void StopFingerCor(){
		StopAllCoroutines();
	}
	
	public IEnumerator HideFingerUITipCor(){
		yield return new WaitForSeconds (1);
		GameGlobal.m_uitipcontrol.HideAllUITip();
	}
	
	/// <summary>
	/// Waits one frame, hides all tips, and shows tip 0 again when the tip UI renderer is on.
	/// </summary>
	IEnumerator ResetTipUIS(){
		yield return 10;
		GameGlobal.m_uitipcontrol.HideAllUITip();
		
		if(GameGlobal.tipUI.GetComponent<Renderer>().enabled)
		{
			GameGlobal.m_switchtipui.SwitchTipUIS(0);
		}
	}

    /// <summary>
    /// panoArgs is split on commas: part 0 is the book id, part 1 the button URL, later parts are
    /// ignored. Example "b1,path" gives book id "b1"; a string without a comma throws
    /// IndexOutOfRangeException.
    /// </summary>
    void ShowPanoramaEvent(string panoArgs) {
        GameGlobal.isPanoMode = true;
        string[] paramArrays = panoArgs.Split(',');
        Globals.TrackMgr.needStayLoading = true;
        GameGlobal.m_pointControl.bookID = paramArrays[0];
        
        GameGlobal.m_pointControl.ReadButtonURL(paramArrays[1]);
    }

    /// <summary>
    /// Acts only with gyro, and then needs customBookModelGameObject to exist; it re-initialises
    /// the 4D transform and waits one frame.
    /// </summary>
    public IEnumerator resetModel(){
		if(m_gyrogameupdate.gyroBool){
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = customBookModelGameObject.GetComponent<FourDExperienceModelControl>();
			if(m_fourdexperiencemodelcontrol != null){
				m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
			}
		}
		yield return 1;
	}

    /// <summary>
    /// Forwards a model reset to the controller of the current mode; both word-recognition modes
    /// use the 4D controller, and modes not listed do nothing.
    /// </summary>
    public void ResetModelPosAndScale() {
        
        if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
        {
            StartCoroutine(GameGlobal.m_drawbookcontrol.resetModel());
        }
		
		if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            StartCoroutine(GameGlobal.m_baikebookcontrol.resetModel());
        }
		
		if(dreamBookMode.Equals(DreamBookModes.FourDExperienceMode))
        {
            StartCoroutine(GameGlobal.m_fourdexperiencecontrol.resetModel());
        }

        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode)) {
            StartCoroutine(resetModel());
        }

        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)|| dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)) {
            StartCoroutine(GameGlobal.m_fourdexperiencecontrol.resetModel());
        }

        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)) {
            StartCoroutine(GameGlobal.m_classschedulecontrol.resetModel());
        }

		if(dreamBookMode.Equals(DreamBookModes.CourseWareMode))
		{
			StartCoroutine(GameGlobal.m_courseWareControl.resetModel());
		}
    }
	
	/// <summary>
	/// Set from the book's exsit_model in LoadBookMarker and by MsgReturnShowTipType;
	/// ShowFingerUITip checks it.
	/// </summary>
	public bool isNeedShowModelTip = true;
	
	string testString = "/storage/emulated/0/DreamBook/test.unity3d";
	
	//MHS start
	
	public bool isNeedChangeScreenOrientation = true;
	
	/// <summary>
	/// Read by ResetUIPosAndrScale: true selects the landscape layout and is cleared after that one
	/// use; ResetUIPosAndScale.canChange is a separate flag set alongside it.
	/// </summary>
	public static bool canChange = false;
	
	/// <summary>
	/// Set when a draw book is loaded; MsgGetOfflineOritation then acts only on its first call and
	/// ignores its argument.
	/// </summary>
	bool isDrawBook = false;
	
	bool isFirstToDrawBook = true;
	
	bool isFirstInto = true;
	
	/// <summary>
	/// True after MsgChangeToLandScape and false after MsgChangeToPortrait.
	/// </summary>
	[System.NonSerialized]
	public bool isHeng;
	
	public bool isClickChangeToLandScape;
	
	/// <summary>
	/// Landscape layout: sets canChange so ResetUIPosAndrScale takes its landscape branch, scales
	/// ScanUI to 1 or 1.8 by the orientation controller's type, and sets the tracker offset to
	/// (long side × 4) / (short side × 3). For 1920×1080 that is 7680 / 3240 ≈ 2.37; a 4:3 screen
	/// gives 16 / 9 ≈ 1.78.
	/// </summary>
	public void MsgChangeToLandScape()
	{
		Debug.Log("======MsgChangeToLandScape====real=");
		
		m_gyrogameupdate.isAlreadyLandScape = true;
		
		GameInteraction.MsgRealChangeLandScape();
			Debug.Log ("== Screen.orientation = ScreenOrientation.LandscapeLeft==444");
		canChange = true; ResetUIPosAndScale.canChange = true;
		ResetUIPosAndrScale();
		if(OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape)){
			ScanUI.transform.localScale = Vector3.one;
		}else{
			ScanUI.transform.localScale = Vector3.one * 1.8f;
		}

		if(Screen.width>Screen.height){
				Globals.TrackMgr.orientationOffest = (Screen.width *4f) / (Screen.height*3f);
		}else{
				Globals.TrackMgr.orientationOffest = (Screen.height * 4f) / (Screen.width*3f);
		}

		GameGlobal.m_gamecontrol.isHeng = true;
		Debug.Log ("==  GameGlobal.m_gamecontrol.isHeng = true==");
		
		isClickChangeToLandScape = true;
	}
	
	/// <summary>
	/// Portrait layout: canChange off, ScanUI 0.7 under a landscape-type controller and 1
	/// otherwise, tracker offset 1.
	/// </summary>
	public void MsgChangeToPortrait()
	{
		Debug.Log("== MsgChangeToPortrait =real=");
	
		m_gyrogameupdate.isAlreadyLandScape = false;
		
		GameInteraction.MsgRealChangePortrait();
		
		canChange = false;
		ResetUIPosAndrScale();

		if(OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape)){
			ScanUI.transform.localScale = Vector3.one * 0.7f;
		}else{
			ScanUI.transform.localScale = Vector3.one;
		}
		
		Globals.TrackMgr.orientationOffest = 1;

		GameGlobal.m_gamecontrol.isHeng = false;
		Debug.Log ("==  GameGlobal.m_gamecontrol.isHeng = false==");
		isClickChangeToLandScape = false;
	}
	
	/// <summary>
	/// In draw-book sessions only the first call acts, and it forces portrait whatever the argument
	/// says (unless the mode is draw books itself); later calls do nothing. Otherwise "Landscape"
	/// switches to LandscapeLeft and any other string to Portrait, the screen change again skipped
	/// in draw-book mode. needResumePortrait records the choice for resumeOritation.
	/// </summary>
	public void MsgGetOfflineOritation(string oritation){
		//横竖  跳转到创意书时设置横屏
		
		Debug.Log("====oritation===="+oritation);
		
		if(isDrawBook){
			if(isFirstToDrawBook){
				canChange = false;
				ResetUIPosAndrScale();
				if(!dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
					needResumePortrait = true;
					
					m_gyrogameupdate.isAlreadyLandScape = false;
					Screen.orientation = ScreenOrientation.Portrait;
					Debug.Log ("== Screen.orientation = ScreenOrientation.Portrait==333");
				}
				isFirstToDrawBook = false;
			}
		}else{
			if(oritation.Equals("Landscape")){
				canChange = true; ResetUIPosAndScale.canChange = true;
				ResetUIPosAndrScale();
				if(!dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
					ResetUIPosAndScale.canChange = false;
					needResumePortrait = false;
					m_gyrogameupdate.isAlreadyLandScape = true;
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					Debug.Log ("== Screen.orientation = ScreenOrientation.LandscapeLeft==555");
				}
			
			}else{
				canChange = false;
				ResetUIPosAndrScale();
				if(!dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
					needResumePortrait = true;
					
					m_gyrogameupdate.isAlreadyLandScape = false;
					Screen.orientation = ScreenOrientation.Portrait;
					Debug.Log ("== Screen.orientation = ScreenOrientation.Portrait==444");
				}
			}
		}

	}
	
	//是否需要恢复竖屏显示
	public void resumeOritation()
	{
		// Reapplies the orientation recorded in needResumePortrait and relayouts the tip UI for
		// it.
		if(isNeedChangeScreenOrientation){
			if(needResumePortrait){
				Screen.orientation = ScreenOrientation.Portrait;
				Debug.Log ("== Screen.orientation = ScreenOrientation.Portrait==555");
				canChange = false;
				ResetUIPosAndrScale();
			}else{
                Debug.Log ("== Screen.orientation = ScreenOrientation.LandscapeLeft==666");
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				canChange = true;
				ResetUIPosAndrScale();
			}
		}
		
		isNeedChangeScreenOrientation = true;
	}
	
	/// <summary>
	/// Tip and scan UI objects, looked up by name the first time ResetUIPosAndrScale runs; they are
	/// not looked up again while fingerTip is set.
	/// </summary>
	GameObject fingerTip;
	GameObject scanFrameObj;
	GameObject scanLine;
	float widthRatio;
	float heightRatio;
	GameObject AimATUI;
	GameObject RenZhiAimAtUI;
	GameObject RecWordTipUI;
	GameObject TipUI;
	GameObject DrawBookScanUI;
	GameObject ScheduleBookTipUI;
	GameObject ModelPositionTip;
	
	/// <summary>
	/// Base positions and scales in units of a 640×960 reference screen; ResetUIPosAndrScale
	/// multiplies them by widthRatio and heightRatio.
	/// </summary>
	Vector3 fingerTipPos = Vector3.zero;
	Vector3 fingerTipScl = Vector3.one;
	Vector3 scanFrameObjPos = Vector3.zero;
	Vector3 scanFrameObjScl = Vector3.one;
	Vector3 scanLinePos = Vector3.zero;
	Vector3 scanLineScl = Vector3.one;
	Vector3 AimATUIPos = Vector3.zero;
	Vector3 AimATUIScl = Vector3.one;
	Vector3 RenZhiAimAtUIPos = Vector3.zero;
	Vector3 RenZhiAimAtUIScl = Vector3.one;
	Vector3 RecWordTipUIPos = Vector3.zero;
	Vector3 RecWordTipUIScl = Vector3.one;
	Vector3 TipUIObjPos = Vector3.zero;
	Vector3 TipUIObjScl = Vector3.one;
	Vector3 DrawBookScanUIObjPos = Vector3.zero;
	Vector3 DrawBookScanUIObjScl = Vector3.one;
	Vector3 ScheduleBookTipUIPos = Vector3.zero;
	Vector3 ScheduleBookTipUIScl = Vector3.one;
	Vector3 ModelPositionTipPos = Vector3.zero;
	Vector3 ModelPositionTipScl = Vector3.one;

    /// <summary>
    /// Lays out the tip and scan UI for the current orientation, then re-runs model UI setup
    /// through resumeModelPhere. The landscape branch runs only when canChange is set, and clears
    /// it.
    /// </summary>
    public void ResetUIPosAndrScale() {
        Debug.Log("===ResetUIPosAndrScale===");
        
		float pcale = 1.3f;
		float tipSacle = 1.5f;
		
		float c = 1.5f;
		
        //做横竖屏的判断，编辑器使用离线的标记实时测试方便
        if (fingerTip == null) {
			
			// Every named object must exist when this first runs; a missing one leaves a null that
			// later transform access fails on.
			fingerTip = GameObject.Find("FingerTip");
			TipUI = GameObject.Find("TipUI");
			AimATUI = GameObject.Find("AimATUI");
			RecWordTipUI = GameObject.Find("RecWordTipUI");
			RenZhiAimAtUI = GameObject.Find("RenZhiAimAtUI");
			ScheduleBookTipUI = GameObject.Find("ScheduleBookTipUI");
			scanFrameObj = GameObject.Find("ScanFrame");
			scanLine = GameObject.Find("ScanLine");
			DrawBookScanUI = GameObject.Find("SaoMiao");
			ModelPositionTip = GameObject.Find("ModelPositionTip");
			
			//参照标准手机的分辨率(640,960),缩放的宽高
			float width = 640;
			float height = 960;
			// The short screen side is divided by 640 and the long side by 960 in either
			// orientation: 1080×1920 and 1920×1080 both give widthRatio 1.6875 and heightRatio
			// 2.0.
			if (Screen.width < Screen.height) {
                widthRatio = Screen.width / width;
                heightRatio = Screen.height / height;
            } else {
                widthRatio = Screen.height / width;
                heightRatio = Screen.width / height;
            }
			
			
            //finger
			fingerTipPos = Vector3.zero;
			fingerTipScl = Vector3.one;
			
			
			//扫描框
            scanFrameObjPos = Vector3.zero;
            // Works out to 433×309, since 433 / 433.0f is 1.
            scanFrameObjScl = new Vector3(433, (433 / 433.0f) * 309, 1);
			
			//扫描线 
            scanLinePos = Vector3.zero;
            scanLineScl = new Vector3(640, 54, 1f);
			TipUIObjPos = Vector3.one;
            TipUIObjScl = new Vector3(480,320, 1f);

			AimATUIPos = Vector3.zero;
			AimATUIScl = new Vector3(70,70, 1f);

			RecWordTipUIPos = Vector3.zero;
            RecWordTipUIScl = new Vector3(594,360, 1f);
			
			RenZhiAimAtUIPos = Vector3.zero;
            RenZhiAimAtUIScl = new Vector3(156,156, 1f);
			
			ScheduleBookTipUIPos = new Vector3(0, 0, 0);
            ScheduleBookTipUIScl = new Vector3(594,360, 1f);
        }


        // Landscape layout scales by widthRatio times 1.3 (pcale), or 1.5 (c) for TipUI: AimATUI
        // 70 gives 70 × 1.6875 × 1.3 ≈ 153.6. canChange is then cleared, so the next call uses the
        // portrait path unless it is set again.
        if (canChange) {
            fingerTip.transform.localPosition = new Vector3(fingerTipPos.x * widthRatio, fingerTipPos.y * heightRatio, fingerTipPos.z);
            fingerTip.transform.localScale = new Vector3(fingerTipScl.x * widthRatio*pcale, fingerTipScl.y * widthRatio*pcale, 1f);

            TipUI.transform.localPosition = new Vector3(TipUIObjPos.x * widthRatio, TipUIObjPos.y * heightRatio, TipUIObjPos.z);
            TipUI.transform.localScale = new Vector3(TipUIObjScl.x * widthRatio*c, TipUIObjScl.y * widthRatio*c, 1f);
			
			AimATUI.transform.localPosition = new Vector3(AimATUIPos.x * widthRatio, AimATUIPos.y * heightRatio, AimATUIPos.z);
            AimATUI.transform.localScale = new Vector3(AimATUIScl.x * widthRatio*pcale, AimATUIScl.y * widthRatio*pcale, 1f);
			
			RenZhiAimAtUI.transform.localPosition = new Vector3(RenZhiAimAtUIPos.x * widthRatio, RenZhiAimAtUIPos.y * heightRatio, RenZhiAimAtUIPos.z);
            RenZhiAimAtUI.transform.localScale = new Vector3(RenZhiAimAtUIScl.x * widthRatio*pcale, RenZhiAimAtUIScl.y * widthRatio*pcale, 1f);
			
			ModelPositionTip.transform.localPosition = new Vector3(ModelPositionTipPos.x * widthRatio, ModelPositionTipPos.y * heightRatio, ModelPositionTipPos.z);
			ModelPositionTip.transform.localScale = new Vector3(ModelPositionTipScl.x * widthRatio, ModelPositionTipScl.y * widthRatio, ModelPositionTipScl.z * widthRatio);
			
			canChange = false;
        } else {
			// Portrait path: each object is placed by ResetUiPosScl from its base values, and
			// ModelPositionTip is reset to the origin at unit scale.
			ResetUiPosScl(fingerTip.transform,fingerTipPos,fingerTipScl);
			ResetUiPosScl(TipUI.transform,TipUIObjPos,TipUIObjScl);
			
			ResetUiPosScl(RecWordTipUI.transform,RecWordTipUIPos,RecWordTipUIScl);
			ResetUiPosScl(AimATUI.transform,AimATUIPos,AimATUIScl);
			ResetUiPosScl(RenZhiAimAtUI.transform,RenZhiAimAtUIPos,RenZhiAimAtUIScl);
			ResetUiPosScl(ScheduleBookTipUI.transform,ScheduleBookTipUIPos,ScheduleBookTipUIScl);
			
			ResetUiPosScl(scanFrameObj.transform,scanFrameObjPos,scanFrameObjScl);
			if(!OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape)){
				Debug.Log("===reset Oritation_TYPE.Landscape==000==");
				ResetUiPosScl(scanLine.transform,scanLinePos,scanLineScl);
			}else{
				Debug.Log("===reset Oritation_TYPE.Landscape==111==");
				ResetUiPosScl(scanLine.transform,scanLinePos,scanLineScl);
			}
			
			ModelPositionTip.transform.localPosition = new Vector3(0f,0f,0f);
			ModelPositionTip.transform.localScale = new Vector3(1f,1f,1f);
        }

        resumeModelPhere();
    }
	
	
	//调整UI的宽高与位置
	public void ResetUiPosScl(Transform trans,Vector3 pos,Vector3 scl){
		// On a screen 1136 pixels high the object is moved 88 units up or down by the sign of
		// pos.y, added to its current localPosition rather than set from pos; other heights place
		// it at pos scaled by the ratios.
		if (Screen.height == 1136) {
			if (pos.y > 0f) {
				trans.localPosition += new Vector3(0, 88, 0f);
			} else if (pos.y < 0f) {
				trans.localPosition -= new Vector3(0, 88, 0f);
			}
		}else{
			trans.localPosition = new Vector3(pos.x * widthRatio, pos.y * heightRatio, pos.z);
		}
		
		// Scales whose x is not within 2 of 960 use the smaller ratio on both axes: TipUI 480×320
		// with ratios 1.6875 and 2.0 becomes 810×540. A width of 960 stretches x by widthRatio and
		// y by the short screen side / 960.
		if(Mathf.Abs(scl.x - 960) >= 2){
			float realWidth = Mathf.Min(widthRatio,heightRatio);
			trans.localScale = new Vector3(scl.x * realWidth, scl.y * realWidth, 1f);
		}else if(Screen.width < Screen.height){ //竖屏
			trans.localScale = new Vector3(scl.x * widthRatio, scl.y * Screen.width / 960.0f, 1f);
		}else {
			trans.localScale = new Vector3(scl.x * widthRatio, scl.y * Screen.height / 960.0f, 1f);
		}
	}
	
	//ResetModelUiAngle
	public void resumeModelPhere(){
		
		//baike
		if(GameGlobal.m_baikebookcontrol.getModel != null){
			// SendMessage("Start") calls the Start method of the UIController objects again on
			// whichever models exist: baike after a 1 s delay, the custom, 4D and draw-book models
			// at once.
			StartCoroutine(resumeModelPhereBaiKe());
		}
		
		if(customBookModelGameObject!=null){
			UIController UIcontrol = customBookModelGameObject.GetComponentInChildren<UIController>();
			if(UIcontrol!=null){
				GameObject modelUi = UIcontrol.gameObject;
				modelUi.SendMessage("Start");
			}
		}

        //fourdmode
        if(GameGlobal.m_fourdexperiencecontrol.getFourDModelGameObject != null){
				UIController UIcontrol = GameGlobal.m_fourdexperiencecontrol.getFourDModelGameObject.GetComponentInChildren<UIController>();
				if(UIcontrol!=null){
					GameObject modelUi = UIcontrol.gameObject;
					modelUi.SendMessage("Start");
				}
		}

		//tzb
		if(GameGlobal.m_drawbookcontrol.getModel != null){
			UIController UIcontrol = GameGlobal.m_drawbookcontrol.getModel.GetComponentInChildren<UIController>();
			if(UIcontrol!=null){
				GameObject modelUi = UIcontrol.gameObject;
				modelUi.SendMessage("Start");
			}
		}
	}

    /// <summary>
    /// Runs 1 s later and reads getModel again after the wait; every UIController under the baike
    /// model, not only the first, gets Start.
    /// </summary>
    IEnumerator resumeModelPhereBaiKe(){
		yield return new WaitForSeconds(1);
        UIController[] ucs = GameGlobal.m_baikebookcontrol.getModel.GetComponentsInChildren<UIController>();
        if (ucs != null) {
            foreach (UIController uc in ucs) {
                if (uc != null) {
                    GameObject modelUi = uc.gameObject;
                    modelUi.SendMessage("Start");
                }
            }
        }
    }
	
	/// <summary>
	/// Immediate version of resumeModelPhereBaiKe; getModel must be set, as it is not checked here.
	/// </summary>
	public void resetBaikePhere(){
		UIController[] ucs = GameGlobal.m_baikebookcontrol.getModel.GetComponentsInChildren<UIController>();

        foreach (UIController uc in ucs) {
            if (uc != null) {
                GameObject modelUi = uc.gameObject;
                modelUi.SendMessage("Start");
            }
        }
    }
	
	/// <summary>
	/// Resets for 4D before the courseware model load starts.
	/// </summary>
	void CourseWareLoadUThreeDModel(string path)
	{
		ResetParameterWhenFourDExperience ();
		StartCoroutine(GameGlobal.m_mxrsdkfunction.CourseWareLoadUThreeDModel(path));
	}
	
	void ModelUIReset() {
        UIController uc = new UIController();
        if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)) {
			if(GameGlobal.m_baikebookcontrol.getModel != null){
				uc = GameGlobal.m_baikebookcontrol.getModel.GetComponentInChildren<UIController>();
			}
        }else if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode)) {
            if(customBookModelGameObject != null) {
                uc = customBookModelGameObject.GetComponentInChildren<UIController>();
            }
        }else if(dreamBookMode.Equals(DreamBookModes.DrawBooksMode)) {
            if(GameGlobal.m_drawbookcontrol.getModel != null) {
                uc = GameGlobal.m_drawbookcontrol.getModel.GetComponentInChildren<UIController>();
            }
        }

		if(uc != null) {
			GameObject modelUi = uc.gameObject;
			modelUi.SendMessage("Start");
		}
	}
    //MHS end 
	
	public Material cameraShowMat;
	
	/// <summary>
	/// Switches the camera, toggles mirroring between 0 and 1, flips the tracker MIRROR flag and
	/// passes the new mirroring value to the camera material's _YAxis; the three must change
	/// together or the image, tracker and shader disagree.
	/// </summary>
	public void MsgFrontCameraSwitch()
	{
		milpc.MILThread_SwitchCamera();
		
		TELLALORFunctionS.mirroring = TELLALORFunctionS.mirroring == 0 ? 1 : 0;
		
		GameObject.Find("SDK").GetComponentInChildren<TrackerOptions>().trackOptions.MIRROR = !GameObject.Find("SDK").GetComponentInChildren<TrackerOptions>().trackOptions.MIRROR;
		
		cameraShowMat.SetFloat("_YAxis",TELLALORFunctionS.mirroring);
	}
	
	/// <summary>
	/// When mirroring is not 1, Switch_Camera switches the camera twice with one frame between,
	/// ending on the camera it started with.
	/// </summary>
	public void MsgWake_Book()
	{
		if(TELLALORFunctionS.mirroring != 1)
		{
			StartCoroutine(Switch_Camera());
		}
	}

    IEnumerator Switch_Camera()
    {
        milpc.MILThread_SwitchCamera();
        yield return 5;
        milpc.MILThread_SwitchCamera();
    }

    public void MsgGetBookGUID(string bookGuid) {
        bookName = bookGuid;
    }

    public void unlockCollBack()
    {
        GameGlobal.m_classschedulecontrol.openRec();
    }
	
	/// <summary>
	/// Only the exact string "1" enables the tip; null and every other value disable it.
	/// </summary>
	public void MsgReturnShowTipType(string needtip){
		if(needtip != null && needtip.Equals("1")){
			isNeedShowModelTip = true;
		}else{
			isNeedShowModelTip = false;
		}
	}
	
	public string jsonString;
	
	/// <summary>
	/// Stores the locked-button JSON that panorama books read through getLockedBtnListString when
	/// they load.
	/// </summary>
	public void MsgGetSecurityBookLockedBtn(string tJsonString)
    {

		jsonString = tJsonString;
		
    }
	
	public string getLockedBtnListString(){
		return jsonString;
	}
	
	/// <summary>
	/// Destroys the shared face UI and clears the global so later calls do nothing.
	/// </summary>
	public void resetFaceUI(){
		if(GameGlobal.faceUI != null){
			Destroy(GameGlobal.faceUI);
			GameGlobal.faceUI = null;
		}
	}
	
	public void MsgOpenCamBg(){
		VideoPlaneControl.Instance.openVideoPlaneFunc();
	}
	
	public void MsgCloseCamBg(){
		VideoPlaneControl.Instance.closeVideoPlaneFunc();
	}
	
	public void MsgOpenRecFunc(){
		VideoPlaneControl.Instance.openNFTFunc();
	}
	
	public void MsgCloseRecFunc(){
		VideoPlaneControl.Instance.closeNFTFunc();
	}
	
	public void ResetBaikeIndex()
	{
		if(dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)){
			GameGlobal.m_baikebookcontrol.resetCurrentIndex();
		}
	}
	
	public void CloseGrounds(){
		if(FindObjectOfType<CloseGround>() != null)
		{
			FindObjectOfType<CloseGround>().CloseGrounds();
		}
	}
	
	/// <summary>
	/// When any CloseGround exists in the scene, sends MsgUnityHideGroudShow; otherwise nothing
	/// happens.
	/// </summary>
	public void resetPlaneBtn(){
		if(FindObjectOfType<CloseGround>() != null)
		{
			GameInteraction.MsgUnityHideGroudShow();
		}
	}
	//========神灯========
	
	public UITipRecWordControl RecWordTipUIGM;
	
	/// <summary>
	/// Both flags are set from the book JSON in LoadBookMarker; only the exact value "1" gives
	/// true.
	/// </summary>
	public bool Isrecognition_type = false;
	public bool IsNewBook = false;
	
	bool isShowFourDModelDetailEvent = false;
	
	public GameObject m_GroundButton;
	
	/// <summary>
	/// Set from MsgIsSuperColorEggs when a 4D detail opens and cleared by the back handlers.
	/// </summary>
	public bool isSuperFourD;
	public bool needCloseWordRec;
	public GameObject yaoyiyaoUI;
	
	public bool isCWModel;
	public FadeInOut m_Fade;
	/// <summary>
	/// Button-list word-recognition state: the back handler checks shown model, then isShowRes,
	/// then isShowBtnList, and isMoreBtn decides between returning to the scan or to the list.
	/// </summary>
	public bool isShowBtnList;
	public bool isMoreBtn;
	public bool isShowRes;
	public bool isModelLoading;
	
	public Material bm_BoneLine;
	public Material bm_Transparent;
	
	/// <summary>
	/// Frame tracking is turned off after ShowNewEggs, so it stays off even when the directory
	/// checks fail and nothing loads.
	/// </summary>
	public void ShowNewEggsTemplates(string tempPath){
		    ShowNewEggs(tempPath);
			Globals.TrackMgr.RunFrameTrack = false;
	}
	
	/// <summary>
	/// Checks the camera state before starting the courseware load coroutine.
	/// </summary>
	public void Show4DCourseWareTemplates(string tempPath){
		JudgetCameraisOpen();
		
		StartCoroutine(Show4DCourseWareIE(tempPath));
	}

	/// <summary>
	/// After a game (IsGameTypeModel or IsABBtnGameTypeModel set isNeedWaitChangeScreenOrientation)
	/// it waits 0.5 s, forces portrait and waits 1 s more before loading; the flag is cleared, so
	/// only the first load after a game waits. Otherwise it waits one frame.
	/// </summary>
	public IEnumerator Show4DCourseWareIE(string tempPath)
	{
		
		Debug.Log("===tempPath==="+tempPath);
        if (isNeedWaitChangeScreenOrientation) {
			GameGlobal.m_linemove.enabled = false;
			isNeedWaitChangeScreenOrientation = false;
           	Debug.Log ("===Show4DCourseWareIE===1111");
			yield return new WaitForSeconds(0.5f);
	        Screen.orientation = ScreenOrientation.Portrait;
			yield return new WaitForSeconds (1);
        } else {
            Debug.Log ("===Show4DCourseWareIE===222");
			yield return 1;
        }	
		
		Show4DCourseWare(tempPath);
		
		
		Debug.Log("===tempPath==="+tempPath);
		Globals.TrackMgr.RunFrameTrack = false;
	}

	/// <summary>
	///神灯新模式
	/// 进入神灯
	/// </summary>
	/// <param name="tempPath">Temp path.</param>
	public void ShowNewEggs(string tempPath){
		// Loads NewFourDModel courseware only when tempPath exists and commonPath is empty or an
		// existing directory; when a check fails nothing is shown and, unlike Show4DCourseWare, no
		// missing-resource message is sent. The order is: free the previous model, reset, switch
		// controllers to 4D, reset the courseware controller, set its mode, start loading.
		string commonPath = GameInteraction.MsgGetCommonPath();
		AnliOperation();
		if(Directory.Exists(tempPath)){
			if(commonPath == string.Empty || Directory.Exists(commonPath)){
				//如果进入微课模式进行全屏截图带头
				GameInteraction.MsgIsNewCwScreenShotMode(true);
				GameInteraction.MsgSetHeadFooterVisibility(false);
				GameGlobal.m_gamecontrol.isCWModel = true;

                GameInteraction.MsgShowModelLoadingView();

                if (ModelOperate.Instance.modelGameObject != null)
                {
                    ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
                }
                ResetParameterWhenCW();
				setFourDMode();
				StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
				GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.NewFourDModel;
				StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(tempPath,commonPath));
			}
		}
	}

	/// <summary>
	/// 神灯新模式
	/// </summary>
	/// <param name="tempPath">Temp path.</param>
	public void Show4DCourseWare(string tempPath)
	{
		// Same steps as ShowNewEggs with NewFourDCourseWare mode, and MsgMissingResources when
		// either directory check fails.
		string commonPath = GameInteraction.MsgGetCommonPath();
		AnliOperation();
		Debug.Log("==tempPath=="+tempPath);
		Debug.Log("==commonPath=="+commonPath);
		
	
		if(Directory.Exists(tempPath)){
			if(commonPath == string.Empty || Directory.Exists(commonPath)){

				//如果进入微课模式进行全屏截图带头
				GameInteraction.MsgIsNewCwScreenShotMode(true);
				GameInteraction.MsgSetHeadFooterVisibility(false);
                GameInteraction.MsgShowModelLoadingView();

				GameGlobal.m_gamecontrol.isCWModel = true;

                if (ModelOperate.Instance.modelGameObject != null)
                {
                    ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
                }
                ResetParameterWhenCW();
				setFourDMode();
				StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
				GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.NewFourDCourseWare;
				StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(tempPath,commonPath));
			}else{
				Debug.Log("===========无资源=====Show4DCourseWare========");
				GameInteraction.MsgMissingResources();
			}
		}else{
			Debug.Log("===========无资源=====Show4DCourseWare========");
			GameInteraction.MsgMissingResources();
		}
	}
	/// <summary>
	/// 神灯自定义模板
	/// </summary>
	/// <param name="isNotScan">Is not scan.</param>
	/// <param name="tempPath">Temp path.</param>
	/// <param name="commonPath">Common path.</param>
	public IEnumerator ShowCustom4DCourseWare(bool isNotScan, string tempPath,string commonPath)
	{
		GameInteraction.MsgStopAllAudio();
		
		AnliOperation();

        ResetJoystickGameData();

		ResetTwoStageNodeData();

		
		Debug.Log("===tempPath==="+tempPath);
		Debug.Log("===commonPath==="+commonPath);
		
		
		yield return 1;
		
		if(Directory.Exists(tempPath)){

                    GameInteraction.MsgShowModelLoadingView();

                    if (ModelOperate.Instance.modelGameObject != null)
                    {
                        ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
                    }
                    ResetParameterWhenCW();

                    if (isNotScan)
                    {
                        setFourDMode();
                    }

					isShowModel = true;
					GameInteraction.MsgIsShowModel(true);
					
					StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
					
					Debug.Log("===commonPath + GlobalPath.s_Path_DataPath==="+ "   " + commonPath + GlobalPath.s_Path_DataPath);
                    if (File.Exists(commonPath + GlobalPath.s_Path_DataPath))
                    {
						// Yielding on the started coroutine waits until LoadPreProcessData has set
						// courseWareMode before the courseware load begins.
						yield return StartCoroutine(LoadPreProcessData(commonPath));
                        //预览时的文件路径需要stoarage path
                        StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(tempPath, commonPath));
                    }
                    else
                    {
						GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.CustomTemplete_PML;
						//离线android端特殊处理
						string configPath = "file://" + tempPath + "/NMLBundle/NmlBundle.unity3d";
						StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadPreviewModel(configPath));
                    }
        }
		else{
			Debug.Log("===========无资源=ShowCustom4DCourseWare============");
			
			GameInteraction.MsgMissingResources();
		}
	}

    /// <summary>
    /// 神灯draible模式(骨骼)
    /// </summary>
    /// <param name="tempPath">Temp path.</param>
    public void ShowJSXFModelForClick(string tempPath)
    {
        // Scan line, frame tracking and recognition are stopped before the load coroutine starts,
        // so nothing is re-detected while it runs.
        Debug.Log("===ShowJSXFModelForClick===");
        GameGlobal.m_linemove.enabled = false;
        Globals.TrackMgr.RunFrameTrack = false;
        Globals.TrackMgr.RunRecognition = false;
		StartCoroutine(ShowJSXFModel(tempPath));
    }

    /// <summary>
    /// 神灯draible模式(骨骼)
    /// </summary>
    /// <param name="tempPath">Temp path.</param>
    public IEnumerator ShowJSXFModel(string tempPath)
    {
        // tempPath must be an existing file, not a directory. The model loads in RensaVex mode
        // with isNormalModel false and modelButtonId cleared, so the next model button click loads
        // afresh; recognition is switched off again after the load starts.
        GameInteraction.MsgStopAllAudio();

        AnliOperation();

        ResetJoystickGameData();

		ResetTwoStageNodeData();


        Debug.Log("===tempPath===" + tempPath);

		GameInteraction.MsgDisActiveResetButton();

        yield return 1;

        if (File.Exists(tempPath))
        {
            GameInteraction.MsgShowModelLoadingView();

            if (ModelOperate.Instance.modelGameObject != null)
            {
                ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
            }

            ResetParameterWhenCW();

            StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());

            setFourDMode();
            Debug.Log("1111111111111=========" + dreamBookMode);

            Debug.Log("=jsxf=");
            GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.RensaVex;
            GameGlobal.isModelType = true;
            GameGlobal.isNormalModel = false;
			
			GameGlobal.m_mxrsdkfunction.DestroyLoadModelChilds();
			GameGlobal.m_gamecontrol.modelButtonId = string.Empty;
			Debug.Log("==modelButtonId=="+GameGlobal.m_gamecontrol.modelButtonId);
			
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
			
			GameGlobal.m_baikebookcontrol.isShowModel = true;
			
			RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);

            StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(tempPath, string.Empty));


			Globals.TrackMgr.RunRecognition = false;
		}
        else
        {
            Debug.Log("===========无资源=ShowJSXFModel============");
			
			GameInteraction.MsgMissingResources();
        }
    }

    /// <summary>
	/// 神灯状态机模式
	/// </summary>
	/// <param name="isScan">Is scan.</param>
	/// <param name="tempPath">Temp path.</param>
	/// <param name="commonPath">Common path.</param>
    public IEnumerator ShowCustom4DCourseWareByScan(bool isScan, string tempPath,string commonPath)
	{
		// Scan variant: hides the word buttons, stops frame tracking at once, destroys UI and
		// model itself and does not switch controllers to 4D; the data-file decision is the same
		// as in ShowCustom4DCourseWare.
		GameInteraction.MsgStopAllAudio();

        setWordRecBtnVisible(false);
		
		AnliOperation();

        ResetJoystickGameData();

		ResetTwoStageNodeData();

		Globals.TrackMgr.RunFrameTrack = false;
		
		
		Debug.Log("===tempPath==="+tempPath);
		Debug.Log("===commonPath==="+commonPath);
		
		yield return 1;
		
		if(Directory.Exists(tempPath)){

                GameInteraction.MsgShowModelLoadingView();

                if (ModelOperate.Instance.modelGameObject != null)
                {
                    ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
                }
		
		GameGlobal.m_linemove.enabled = false;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
		
		StopAllSoundTip();
		HideFingerUITip();
		
		isShowModel = true;
		GameInteraction.MsgIsShowModel(true);

                StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());

					Debug.Log("===commonPath + GlobalPath.s_Path_DataPath==="+ "   " + commonPath + GlobalPath.s_Path_DataPath);
                    if (File.Exists(commonPath + GlobalPath.s_Path_DataPath))
                    {
						yield return StartCoroutine(LoadPreProcessData(commonPath));
                        //预览时的文件路径需要stoarage path
                        StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(tempPath, commonPath));
                    }
                    else
                    {
						GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.CustomTemplete_PML;
						//离线android端特殊处理
						string configPath = "file://" + tempPath + "/NMLBundle/NmlBundle.unity3d";
						StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadPreviewModel(configPath));
                    }
        }
		else{
			Debug.Log("===========无资源====ShowCustom4DCourseWareByScan=========");
			
			GameInteraction.MsgMissingResources();
		}
	}

    /// <summary>
    /// Loads a preview bundle directly from path with no existence check; tracking stops and
    /// isShowModel is set as in the scan variant.
    /// </summary>
    public void ShowCustom4DCourseWareByPreviewModel(string path)
    {
		AnliOperation();

        ResetJoystickGameData();

		ResetTwoStageNodeData();

        Globals.TrackMgr.RunFrameTrack = false;
		
		GameInteraction.MsgShowModelLoadingView();

        if (ModelOperate.Instance.modelGameObject != null)
        {
            ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
        }
		
		GameGlobal.m_linemove.enabled = false;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
		
		StopAllSoundTip();
		HideFingerUITip();
		
		isShowModel = true;
		GameInteraction.MsgIsShowModel(true);

        StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());

        StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadPreviewModel(path));
    }

    /// <summary>
	/// 读取神灯预处理数据
	/// </summary>
    public IEnumerator LoadPreProcessData(string commonPath){
		// Waits for PreProcessData to load, then maps editMode: JoyStick gives JoystickTemplete
		// and CustomTemplete gives TwoStageNode; other edit modes leave courseWareMode unchanged.
		Debug.Log("==PreProcessData configPath=="+commonPath);
		yield return StartCoroutine(GloBalScript.PreProcessData.LoadPreProcessData(commonPath));
		if(GloBalScript.PreProcessData.GetPreProcessData().editMode.Equals(EditMode.JoyStick))
        {
			GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.JoystickTemplete;
		}
        else if(GloBalScript.PreProcessData.GetPreProcessData().editMode.Equals(EditMode.CustomTemplete))
		{
			
			GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.TwoStageNode;
		}
	}

	/// <summary>
	/// Switches this class and the helpers to FourDExperienceMode; the word controllers keep their
	/// own modes and the class-schedule controller is not changed, unlike the preview methods.
	/// </summary>
	public void setFourDMode(){
		dreamBookMode = DreamBookModes.FourDExperienceMode;
		
		GameGlobal.m_puzzlecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
		GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
		
		GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
		GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.FourDExperienceMode;
		GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.FourDExperienceMode;
		
		GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
		GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;
		
		GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
    }
	
	public void ResetCWModel(){
		StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
	}
	
	public string _CWTitleName;
	
	public void GetCWTitleName(string title){
		_CWTitleName = title;
		GameGlobal.m_NewCourseWareControl.BookName = _CWTitleName;
	}

	/// <summary>
	/// Once-per-instance guard so MsgNeedCloseAntiAliasing is asked only the first time.
	/// </summary>
	bool doNeedCloseAntiAliasing = false;
	
	bool NeedCloseAntiAliasing = false;
	
	/// <summary>
	/// Outside magic-mirror and panorama modes, asks once whether anti-aliasing must be turned off
	/// and sets it to 0 if so. The guard is set whatever the answer, so the question is never
	/// repeated, while calls in mirror or panorama mode do not use up the guard.
	/// </summary>
	public void AnliOperation(){
		
		if(dreamBookMode != DreamBookModes.MagicMirrorMode && dreamBookMode != DreamBookModes.PanoramaBookMode){
		
			if(!doNeedCloseAntiAliasing){
				if(GameInteraction.MsgNeedCloseAntiAliasing()){
					QualitySettings.antiAliasing = 0;
				}
				doNeedCloseAntiAliasing = true;
			}
		}
	}
	//实心书封面添加对外接口
    public void EnterDIYType(){
		
		// Full reset, then DIY mode: the loading view is removed after 1 s through Invoke, NFT
		// stats, frame tracking and marker-region mode turn on, the gyro component enters
		// magic-mirror mode, Update starts refreshing the star UI each frame, and all ShenDeng UI
		// is activated.
		ResetParameter();
		
		dreamBookMode = DreamBookModes.DIY;
		
		Invoke("InvokeRemove",1f);
		
		GameGlobal.m_switchtipui.EnableUI(0);
		
		Globals.TrackOptions.EnableIsColorAR(0);
		
		Globals.TrackMgr.RunNFTStats = true;
		Globals.TrackMgr.RunFrameTrack = true;
		
		Globals.TrackMgr.isMarkerRegion = true;
		
		m_gyrogameupdate.isMagicMirror = true;
		
		isUpdateNFTStats = true;

        for(int i=0;i<ShenDengUIList.Length;i++){
			ShenDengUIList[i].SetActive(true);
		}
	}
	
	void InvokeRemove(){
		GameInteraction.MsgRemoveGameLoadingView();
	}
	
	public NftStartValueCrlNGUI mNftStartValueCrl;
	
	public GameObject[] ShenDengUIList;
	
	public Sprite[] ShenDengShotBtnUI;
	
	public Sprite[] shenDengUI_En;
	
	/// <summary>
	/// Maps nftStatsValue to a star level: below 0.2 none, 0.2 to 0.4 one, 0.4 to 0.7 two, 0.7 and
	/// above three. The shot button, ShenDengUIList[0], is enabled from two stars up, with sprite 1
	/// for two and 2 for three; 0.55 gives two stars and an enabled button. NaN matches no branch
	/// and leaves the UI unchanged.
	/// </summary>
	public void UpdateNFTStats(){
		
        //获取星星识别最高值
		float nftStatsValue = GameGlobal.m_videocam.nftStatsValue;

        if (nftStatsValue < 0.2f)
        {
			mNftStartValueCrl.RecognitionZeroStart();
			ShenDengUIList[0].GetComponent<Button>().enabled = false;
			ShenDengUIList[0].GetComponent<Image>().sprite = ShenDengShotBtnUI[0];
		}
        else if (nftStatsValue >= 0.2f && nftStatsValue < 0.4f)
        {
			mNftStartValueCrl.RecognitionOneStart();
			ShenDengUIList[0].GetComponent<Button>().enabled = false;
			ShenDengUIList[0].GetComponent<Image>().sprite = ShenDengShotBtnUI[0];
		}
        else if (nftStatsValue >= 0.4f && nftStatsValue < 0.7f)
        {
			mNftStartValueCrl.RecognitionTwoStart();
			ShenDengUIList[0].GetComponent<Button>().enabled = true;
			ShenDengUIList[0].GetComponent<Image>().sprite = ShenDengShotBtnUI[1];
        }
        else if (nftStatsValue >= 0.7f)
        {
			mNftStartValueCrl.RecognitionThreeStart();
			ShenDengUIList[0].GetComponent<Button>().enabled = true;
			ShenDengUIList[0].GetComponent<Image>().sprite = ShenDengShotBtnUI[2];
		}
	}
	
	bool isNoCamera = false;
	bool smoothStyle = false;
	/// <summary>
	/// InitQualitySettings toggles entries 0 and 1, so at least two lights must be assigned.
	/// </summary>
	public Light[] m_Light;
	
	public GameObject m_NoCameraBg;
	
	bool isLerpMode = false;
	
	/// <summary>
	/// Bundle loaded by the first LoadRandomColorEggs call and reused by later ones.
	/// </summary>
	AssetBundle bundle;
	
	string currentModelId;
	
	public GameObject[] LightsInScene;
	
	public IEnumerator LoadRandomColorEggs(string modelPathTemp,GameObject loadModel){
		
		if(bundle == null){
			string modelPath = "file://" + modelPathTemp;
			modelPath = modelPath.Substring(0,modelPath.LastIndexOf('.')) + "5x_android.unity3d";
            WWW wwwAsset = new WWW(modelPath);
            yield return wwwAsset;
            bundle = wwwAsset.assetBundle;
		}
		customBookModelGameObject = Instantiate(bundle.mainAsset) as GameObject;
		yield return new WaitForSeconds(0.010f);
		
			GameGlobal.m_gamecontrol.setTouchModelRoot = customBookModelGameObject;
			GameGlobal.m_gamecontrol.AddModelAnimationControl();
			
			customBookModelGameObject.transform.parent = loadModel.transform;
			customBookModelGameObject.transform.localScale = Vector3.one;
			customBookModelGameObject.transform.localPosition = new Vector3(0,0,0);
			
			GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
			
			if(m_gesturecontrolforargyro == null){
				
				customBookModelGameObject.AddComponent<GestureControlForARGyro>();
				m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
				
				m_gesturecontrolforargyro.switchGestureMode(2);
			}

	}
	
	public GameObject ShenDeng;
	
	/// <summary>
	/// Like LoadRandomColorEggs but instantiates the ShenDeng prefab, adds no animation controls,
	/// and zeroes rotation only when gyro is off.
	/// </summary>
	public IEnumerator LoadShenDeng(GameObject loadModel){
		
		customBookModelGameObject = Instantiate(ShenDeng);
		
			yield return new WaitForSeconds(0.010f);
			
			GameGlobal.m_gamecontrol.setTouchModelRoot = customBookModelGameObject;
			
			customBookModelGameObject.transform.parent = loadModel.transform;
			customBookModelGameObject.transform.localScale = Vector3.one;
			customBookModelGameObject.transform.localPosition = new Vector3(0,0,0);
			if(!(m_gyrogameupdate.gyroBool)){
				customBookModelGameObject.transform.localEulerAngles = new Vector3(0,0,0);
			}
			
			GestureControlForARGyro m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
			
			if(m_gesturecontrolforargyro == null){
				
				customBookModelGameObject.AddComponent<GestureControlForARGyro>();
				m_gesturecontrolforargyro = customBookModelGameObject.GetComponent<GestureControlForARGyro>();
				
				m_gesturecontrolforargyro.switchGestureMode(2);
			}
	}
	
	bool isShowVideo = false;
	
	public GameObject videoGameObject;
	
	/// <summary>
	/// After one frame, a new marker clears video and model flags and rebuilds its buttons; the
	/// same marker re-anchors the video plane to LoadModel.
	/// </summary>
	IEnumerator markerAppearWhenIsShowVideo(int markerIdTemp){
		GameGlobal.m_linemove.enabled = false;

		yield return 5;
		if (markerId != markerIdTemp) {
			markerId = markerIdTemp;
			
			isCutOutModel = false;
			isPlaneModel = false;
			
			isShowVideo = false;
			isShowModel = false;

			resetVideoPlane();
			
			GameInteraction.MsgStopAllAudio();
			
			modelButtonId = string.Empty;

			isLockModel = false;

			InstantiateTrackButtons(markerId);
		} else {
			TrackMarkerEventForVideo();
		}
	}
	
	/// <summary>
	/// Creates the shared video plane from videoGameObject on first use and reuses
	/// GameGlobal.videoTrackingPlane afterwards; either way it is parented to the camera at
	/// rotation (90, -180, 0), hidden, stopped and rewound. It also clears isShowVideo and
	/// isShowModel, so calling it while a model is shown changes how the next marker loss is
	/// handled.
	/// </summary>
	public void resetVideoPlane(){
		isShowVideo = false;
		isShowModel = false;
		
		if (GameGlobal.videoTrackingPlane != null) {
		} else {
			GameGlobal.videoTrackingPlane = Instantiate(videoGameObject);
		}
			
			GameGlobal.videoTrackingPlane.transform.parent = Camera.main.transform;
			GameGlobal.videoTrackingPlane.transform.localEulerAngles = new Vector3(90,-180,0);

			GameGlobal.videoTrackingPlane.GetComponent<MeshRenderer>().enabled = false;
			GameGlobal.videoTrackingPlane.GetComponent<MoviePlayTrackControl>().stop();
			GameGlobal.videoTrackingPlane.GetComponent<MoviePlayTrackControl>().resetMovie();
	}
	
	void TrackMarkerEventForVideo(){
		resetVideoPosAndrRotation();
	}
	
	/// <summary>
	/// Turns LoadModel to (0, 90, 0) and places the plane under it at the origin, scaled from the
	/// marker size: markerScaleX 2, markerScaleZ 1.5 and markerRatio 1 give (1.17, 0.585, 0.8775).
	/// Buttons go to state 1. Without LoadModel nothing changes.
	/// </summary>
	public void resetVideoPosAndrRotation(){
		
		GameObject LoadModel = GameObject.Find("LoadModel");
		
		if(LoadModel != null){
			
			if (GameGlobal.videoTrackingPlane != null) {
				
				GameGlobal.videoTrackingPlane.transform.parent = Camera.main.transform;
				
				LoadModel.transform.localEulerAngles = new Vector3(0,90,0);
				
				GameGlobal.videoTrackingPlane.transform.parent = LoadModel.transform;
				
				GameGlobal.videoTrackingPlane.transform.localScale = new Vector3(TrackerManager.markerScaleX, 1, (TrackerManager.markerScaleZ)) * 0.585f * GameGlobal.markerRatio; //scale
				
				GameGlobal.videoTrackingPlane.transform.localPosition = Vector3.zero;
				
				GameGlobal.videoTrackingPlane.transform.localEulerAngles = new Vector3(0,0,0);
			}

			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
		}
	}
	

	/// <summary>
	/// Caches the player component from the video plane on first use, so the plane must already
	/// exist (resetVideoPlane creates it). Plays the video looped, anchors the plane, sets
	/// isShowVideo and clears modelButtonId so the next model click reloads.
	/// </summary>
	public void PlayVideo(string videoPath){
		
		if (GameGlobal.m_MoviePlayTrackControl != null) {
		} else {
			GameGlobal.m_MoviePlayTrackControl = GameGlobal.videoTrackingPlane.GetComponent<MoviePlayTrackControl>();
		}
		
		GameGlobal.m_MoviePlayTrackControl.SetMoviesPath(videoPath);
            
		GameGlobal.m_MoviePlayTrackControl.startPlayMoive();
			
		GameGlobal.m_MoviePlayTrackControl.openVideoPlane();
		
		GameGlobal.m_MoviePlayTrackControl.LoopMovie(true);
		
		initVideoPlan();
		
		isShowVideo = true;
		
		modelButtonId = string.Empty;
	}
	
	/// <summary>
	/// World position and scale are reset before resetVideoPosAndrRotation reparents and rescales
	/// the plane relative to LoadModel.
	/// </summary>
	public void initVideoPlan(){
		
		if (GameGlobal.videoTrackingPlane != null) {
				
				GameGlobal.videoTrackingPlane.transform.position = Vector3.zero;
				GameGlobal.videoTrackingPlane.transform.localScale = new Vector3(1f, 1f, 1f);
			}
		
		resetVideoPosAndrRotation();
	}
	
	bool isUpdateNFTStats = false;
	
	/// <summary>
	/// Refreshes the star UI while isUpdateNFTStats is set; the scan line is forced off every frame
	/// while a video or model is shown, so enabling it elsewhere in those states lasts only until
	/// the next Update.
	/// </summary>
	void Update(){
		if(isUpdateNFTStats){
			UpdateNFTStats();
		}
		
		if (isShowVideo || isShowModel) {
			if (GameGlobal.m_linemove.enabled) {
				GameGlobal.m_linemove.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// With a lamp model present: cancels the book-cover countdown, detaches the model, destroys
	/// LoadModel itself, frees model memory, destroys the model and reopens the scan view. Without
	/// a model it sends MsgFinishActivity.
	/// </summary>
	public void resetShenDeng(){

		if(customBookModelGameObject != null){
			
			StopCoroutine("countDownToShowBook");
			GameObject LoadModel = GameObject.Find("LoadModel");
			if(LoadModel != null){
				GameGlobal.m_gamecontrol.customBookModelGameObject.transform.parent = null;
				
				Destroy(LoadModel);
				LoadModel = null;
			}
			
			GameGlobal.m_gamecontrol.DestroyOldMarker();
			
			if(customBookModelGameObject != null){
				Destroy(customBookModelGameObject);
			}
			
			openScanView();
		}else{
            GameInteraction.MsgFinishActivity();
		}
	}
	
	/// <summary>
	/// Fades entries 1 onward to full alpha over 1 s, activates entry 0 and starts star updates
	/// after 1.1 s.
	/// </summary>
	public void openScanView(){
		for(int i = 1;i<ShenDengUIList.Length;i++){
			imageFaded(ShenDengUIList[i],1);
		}
		ShenDengUIList[0].SetActive(true);
		Invoke("openStarValue",1.1f);
	}
	
	/// <summary>
	/// Stops star updates, hides entry 0 and fades every other entry to transparent, except entry
	/// 1, which is activated and not faded.
	/// </summary>
	public void closeScanView(){
		closeStarValue();
		ShenDengUIList[0].SetActive(false);
		for(int i = 1;i<ShenDengUIList.Length;i++){
			if(i != 1){
				imageFaded(ShenDengUIList[i],0);
			}else{
				ShenDengUIList[i].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Sends MsgShowBookCover after 6 s; ShowBook starts it by name so resetShenDeng can stop it by
	/// name.
	/// </summary>
	public IEnumerator countDownToShowBook(){
		
		yield return new WaitForSeconds(6);

        GameInteraction.MsgShowBookCover();
	}
	
	public void ShowBook(){
        StartCoroutine("countDownToShowBook");
	}

    /// <summary>
    /// Cross-fades every Graphic component on this object (not its children) to alpha type, 0 or 1,
    /// over 1 s, ignoring Time.timeScale.
    /// </summary>
    public void imageFaded(GameObject go,int type){
        var graphics = go.GetComponents<Component>();

        foreach (var graphic in graphics){
            if(graphic is Graphic){
                (graphic as Graphic).CrossFadeAlpha(type, 1f, true);
            }
        }
    }

    public void openStarValue()
    {
        isUpdateNFTStats = true;
    }

    public void closeStarValue()
    {
        isUpdateNFTStats = false;
    }
    
    public GameObject ScanUI;
    /// <summary>
    /// Marker index set on each custom-book appearance; LoadResSuc compares it with the index of a
    /// finished download.
    /// </summary>
    public int currentMarkerIdTemp = 0;
    /// <summary>
    /// Acts only when the 4D controller allows shaking: restores the orientation layout, clears the
    /// shake request and UI, and runs the back-to-scan reset.
    /// </summary>
    public void resetYaoyiyao()
    {
        if (GameGlobal.m_fourdexperiencecontrol.canShake) {
            Debug.Log("==resetYaoyiyao==");

            ResetMHSOritation();

            isNeedOpenShake = false;
            yaoyiyaoUI.SetActive(false);
            GameGlobal.m_yaoyiyaoscript.reset(false);
            resetScanWhenClickBack();
        }
    }

    /// <summary>
    /// Always clears isClickChangeToLandScape; under a landscape-type controller nothing else
    /// changes, otherwise the portrait layout with tracker offset 1 is applied.
    /// </summary>
    public void ResetMHSOritation(){
        isClickChangeToLandScape = false;
        if (OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape))
        {
		
        }
        else
        {
            ResetUIPosAndrScale();
            ScanUI.transform.localScale = Vector3.one;
            Globals.TrackMgr.orientationOffest = 1;
        }
    }

    /// <summary>
    /// ScanUI scale is 1.8 only when the screen is LandscapeLeft; does nothing when ScanUI is
    /// unassigned.
    /// </summary>
    public void resetScanUI()
    {
        if (ScanUI == null) {
            return;
        }
        if (Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            ScanUI.transform.localScale = Vector3.one*1.8f;
        }
        else
        {
            ScanUI.transform.localScale = Vector3.one;
        }
    }
	
	public void resetLandScapeScanUI()
    {
        ScanUI.transform.localScale = Vector3.one;
    }
	
	/// <summary>
	/// 加载完成触发OnLineButtonClickEvent
	/// </summary>
	/// <param name="markerIndex">Marker index.</param>
	public void LoadResSuc(string markerIndex)
	{
		// Download-finished callback. For model buttons it loads only when markerIndex, compared
		// as a string, equals one of the three current marker ids, so a download for a marker no
		// longer in view is ignored: "4" matches currentMarkerIdTemp 4. Other buttons replay the
		// saved last click through OnLineButtonClickEvent.
		Debug.Log("===markerIndex==="+markerIndex);
		Debug.Log("===currentMarkerIdTemp==="+currentMarkerIdTemp);
		resetBtnColor();
		if(GameGlobal.isModelType){
			if(markerIndex.Equals(currentMarkerIdTemp.ToString()) || markerIndex.Equals(GameGlobal.m_wordrecognitioncpntrol.currentMarkerIdTemp.ToString()) || markerIndex.Equals(GameGlobal.m_WordRecognitionControlForBtnList.currentMarkerIdTemp.ToString())){
				Debug.Log("===LoadDownloadedModel===");
				
				LoadDownloadedModel();
			}
		}else{
			Debug.Log("=====LoadResSuc===OnLineButtonClickEvent=");
			OnLineButtonClickEvent(m_buttonType,m_buttonId,m_url,m_position,m_isMoreButton);
		}
	}
    /// <summary>
    /// Loads the downloaded model without the marker-index check of LoadResSuc.
    /// </summary>
    public void LoadResSucTest()
    {
        resetBtnColor();
        LoadDownloadedModel();
    }
	
	/// <summary>
	/// Proceeds when any of the three global paths is not the empty string; a null path also counts
	/// as set. Normal models load by mode: custom books as a normal model, or as a game when
	/// isGameCallBack is set, which is then cleared; both word-recognition modes as 4D detail;
	/// other modes load nothing. Non-normal models load as courseware and stop recognition.
	/// </summary>
	public void LoadDownloadedModel(){
		if(GameGlobal.downLoadingModelPath != string.Empty || GameGlobal.allPath != string.Empty || GameGlobal.commonPath != string.Empty){
			
			Debug.Log("=======GameGlobal.isNormalModel======="+GameGlobal.isNormalModel);
			
			if(GameGlobal.isNormalModel){
				
				Debug.Log("===GameGlobal.downLoadingModelPath=zzzzzzzzzzzzzzzzzz=="+GameGlobal.downLoadingModelPath);

				if (dreamBookMode.Equals (DreamBookModes.CustomBooksMode)) {
					if (!GameGlobal.m_mxrsdkfunction.isGameCallBack) {
						Debug.Log("===DreamBookModes.CustomBooksMode==");
                        StartCoroutine (GameGlobal.m_mxrsdkfunction.LoadNormalModel (GameGlobal.downLoadingModelPath));
					}else {
                        Debug.Log("===DreamBookModes.CustomBooksMode=LoadGame=");
						GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
                        StartCoroutine (GameGlobal.m_mxrsdkfunction.LoadGame (GameGlobal.downLoadingModelPath));
					}
				}else if (dreamBookMode.Equals (DreamBookModes.WordRecognitionMode)) {

                    Debug.Log("===DreamBookModes.WordRecognitionMode==");
					
					StartCoroutine (GameGlobal.m_fourdexperiencecontrol.ShowFourDModelDetail (GameGlobal.downLoadingModelPath));
				}
				else if (dreamBookMode.Equals (DreamBookModes.WordRecognitionModeForBtnList)) {
					
					Debug.Log("===DreamBookModes.WordRecognitionMode==");
					
					StartCoroutine (GameGlobal.m_fourdexperiencecontrol.ShowFourDModelDetail (GameGlobal.downLoadingModelPath));
				} else {
                    Debug.Log("===DreamBookModes.Baike==");

                }
			}else{
				Debug.Log("===GameGlobal.downLoadingModelPath=xxxxxxxxxxxxxxxxxxxxxxx=="+GameGlobal.allPath);
				
				GameInteraction.MsgIsShowModel(true);
			
				GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
				
				GameGlobal.m_baikebookcontrol.isShowModel = true;
				
				RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
				
				Debug.Log("==GameGlobal.allPath=="+GameGlobal.allPath);
				Debug.Log("== GameGlobal.commonPath=="+GameGlobal.commonPath);
				
					StartCoroutine(GameGlobal.m_NewCourseWareControl.LoadNewCourseWareModel(GameGlobal.allPath,GameGlobal.commonPath));
					
					Globals.TrackMgr.RunRecognition = false;
			}
		}
	}
	
	/// <summary>
	/// Emptying all three paths makes LoadDownloadedModel do nothing until a new path is set.
	/// </summary>
	public void resetModelPath(){
		GameGlobal.downLoadingModelPath = string.Empty;
		
		GameGlobal.allPath = string.Empty;
		GameGlobal.commonPath = string.Empty;
	}
	
	public void resetBtnColor(){
		GameGlobal.m_mxrsdkfunction.resetOnlineBtnColor();
	}

	public void resetBtn() {
		GameGlobal.m_mxrsdkfunction.resetOnlineBtns();
	}

    public void resetMarkerIndex() {
        markerId = -1;
    }

    public void resetModelID() {
        modelButtonId = string.Empty;
    }

    /// <summary>
    /// After this, a non-model LoadResSuc would replay a click with button type -1.
    /// </summary>
    public void resetCustomBtn(){
		m_buttonType = -1;
		m_buttonId = string.Empty;
		m_url = string.Empty;
		m_position = Vector3.zero;
		m_isMoreButton = false;
	}
	
	/// <summary>
	/// Returns to the scan after leaving content: rewinds video, buttons, paths, the saved click,
	/// game flags and resource-store fields, and word recognition restarts its scan-only reset.
	/// </summary>
	public void resetScanWhenClickBack(){
		
		Debug.Log("=======resetScanWhenClickBack=======");
		
		resetVideoPlane();

		resetBtn();

		resetModelPath();
		
		resetCustomBtn();
		
		CustomResource_Path = string.Empty;

        isGameMode = false;
		isABBtnGameMode = false;
        ResStore_Type = "1";
        ResStore_Path = string.Empty;
        ResetSpeed();

        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)) {
            Debug.Log("new--ResetModelWhenOnlyScanMode------");
            StartCoroutine(ResetModelWhenOnlyScanMode());
        }
	}

    /// <summary>
    /// Marks a game as running; the back handlers read isGameMode, and Show4DCourseWareIE waits for
    /// the orientation change once because of the second flag.
    /// </summary>
    public void IsGameTypeModel() {
        Debug.Log("=======isGameMode=======");
        isGameMode = true;
        isNeedWaitChangeScreenOrientation = true;
    }
	
	/// <summary>
	/// Same as IsGameTypeModel for AB-button games, and also reports joystick game mode.
	/// </summary>
	public void IsABBtnGameTypeModel(){
		Debug.Log("=======isGameMode=======");
        isABBtnGameMode = true;
        isNeedWaitChangeScreenOrientation = true;
		GameInteraction.MsgIsJoystickGameModel(true);
	}

    /// <summary>
    /// Example: bookName "b1" and id "egg.mxrfbx" give appPath + defaultResourcePath +
    /// "b1/others/egg.mxrfbx".
    /// </summary>
    public void setLinkModelPath(string LinkModelID)
    {
        linkModelAllPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/others/" + LinkModelID;
        Debug.Log("==== GameGlobal.m_gamecontrol.linkModelAllPath====" + linkModelAllPath);
    }

    public void Gameshowmodel() {
        StartCoroutine(GameOverShowModel());
    }

    /// <summary>
    /// After one frame, shows the link model named by linkModelID as "name.type" in portrait:
    /// "mxrfbx" loads others/name5x_android.unity3d as a normal model, "cml" opens others/name as
    /// 4D courseware, other types load nothing. An id without a dot throws IndexOutOfRangeException
    /// when part 1 is read.
    /// </summary>
    public IEnumerator GameOverShowModel() {

        yield return 1;

        Debug.Log("===LoadLinkModel===");

        setLinkModelPath(linkModelID);

        GameGlobal.m_gamecontrol.SetIsShowModel = true;
        GameInteraction.MsgIsShowModel(true);
		
		GameGlobal.m_mxrsdkfunction.DestroyLoadModelChilds();
		GameGlobal.m_fourdexperiencecontrol.DestroyFourDModelEvent();
		
        Screen.orientation = ScreenOrientation.Portrait;

        if (linkModelAllPath != String.Empty)
        {

            string[] linkModelPathSplit = linkModelID.Split(new char[] {'.'});

                string modelname = linkModelPathSplit[0];
                string modeltype = linkModelPathSplit[1];

                Debug.Log("===modelname===" + modelname);
                Debug.Log("===modeltype===" + modeltype);

            if (modeltype.Equals("mxrfbx"))
            {

                Debug.Log("===linkModelAllPath==111=" + linkModelAllPath);

                linkModelAllPath = GameGlobal.m_gamecontrol.linkModelAllPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/others/" + modelname + "5x_android.unity3d";

                Debug.Log("===linkModelAllPath==222=" + linkModelAllPath);

                StartCoroutine(GameGlobal.m_mxrsdkfunction.LoadNormalModel(linkModelAllPath));
				
				GameInteraction.MsgShowHeadViews();
            }
            else if (modeltype.Equals("cml"))
            {

                Debug.Log("===linkModelAllPath==333=" + linkModelAllPath);

                linkModelAllPath = GameGlobal.m_gamecontrol.linkModelAllPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/others/" + modelname;

                Debug.Log("===linkModelAllPath==444=" + linkModelAllPath);

                Show4DCourseWareTemplates(linkModelAllPath);


                GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.NewFourDCourseWare;
                GameGlobal.m_NewCourseWareControl.GetBookName(string.Empty);

            }


        }
    }

    public void SetGameLinkModelID(string id)
    {
        linkModelID = id;
    }

    public void SetGameShowType(string showtype)
    {
        show_style = showtype;
    }

	public bool isGameMode = false;
		
	public bool isABBtnGameMode = false;
	
	public bool isNeedWaitChangeScreenOrientation = false;
	
	public string linkModelAllPath = string.Empty;
	public string show_style = "0";
	public string linkModelID = string.Empty;
	/// <summary>
	/// ResStore_Type "1" is the default; "2" makes word-recognition model loads use the
	/// resource-store root with ResStore_Path.
	/// </summary>
	public string ResStore_Type = "1";
	public string ResStore_Path = string.Empty;
	public string CustomResource_Path = string.Empty;

    public string previewType = "1";

    public void ShowPreviewFourDModelDetailEventType(string type)
    {
        previewType = type;
    }

    /// <summary>
    /// When the courseware controller asks to go back home, a KnowledgeButtonControl must exist in
    /// the scene, as FindObjectOfType is not checked for null.
    /// </summary>
    public void ResetSpeed() {
        if (GameGlobal.m_NewCourseWareControl.isNeedBackHome) {
            FindObjectOfType<KnowledgeButtonControl>().Back_home();
        }
    }

    public string scanningPreviewModelpath;

    /// <summary>
    /// Same mode setup as ShowPreviewFourDModelDetailEvent, then starts the QR-code preview load on
    /// the 4D controller.
    /// </summary>
    public void ShowQrCodeScanningPreviewModel(string path)
    {

        ResetParameterWhenFourDExperience();
        GameGlobal.needAdjustModelScale = false;

        dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_puzzlecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_taobaocardmodelcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.FourDExperienceMode;
        GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.WordRecognitionMode;
        GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

        GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;

        GameGlobal.m_classschedulecontrol.dreamBookMode = DreamBookModes.FourDExperienceMode;
        Debug.Log("===ShowQrCodeScanningPreviewModel==="+path);
        StartCoroutine(GameGlobal.m_fourdexperiencecontrol.IShowQrCodeScanningPreviewModel(path));
    }

    public string scanningPreviewModeltype = "0";

    public void ShowQrCodeScanningPreviewModelType(string type)
    {
        Debug.Log("===type==="+ type);
        scanningPreviewModeltype = type;
    }
	
	public void resetBaikeScan(){
		StartCoroutine(GameGlobal.m_baikebookcontrol.ReEnableRecognitionTracked());
	}

    public void ReEnableRecognitionTrackedForVideo() {
        Debug.Log("====dreamBookMode==="+dreamBookMode);
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode)) {
            StartCoroutine(GameGlobal.m_baikebookcontrol.ReEnableRecognitionTrackedForVideo());
        }
    }

    /// <summary>
    /// With the AR camera off, every mode except draw books records isNoCamera and closes the
    /// camera plane behind the no-camera background; draw books keep the plane.
    /// </summary>
    public void JudgetCameraisOpen() {
        Debug.Log("====dreamBookMode=初始化摄像头==" + dreamBookMode);
        bool isCameraOn = GameInteraction.MsgGetIsARCamereOn();
        if (!isCameraOn) {
            if (!dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
            {
                isNoCamera = true;
                StopCam();
                Debug.Log("===关闭摄像头==");
            }
        }
        else {
            Debug.Log("===未关闭摄像头==");
		}
    }

    /// <summary>
    /// Smooth style turns the first two lights off, normal style on; the isMagicMirror argument
    /// does not change the result.
    /// </summary>
    public void InitQualitySettings(bool isMagicMirror) {
		
		bool m_isSmoothStyle = GameInteraction.MsgGetIsSmoothStyle ();
        if (m_isSmoothStyle)
        {
            m_Light[0].enabled = false;
			m_Light[1].enabled = false;
            Debug.Log("===流畅模式i==");
        }else if(!m_isSmoothStyle){

			m_Light[0].enabled = true;
			m_Light[1].enabled = true;
			Debug.Log("===正常模式i==");
		}
    }

    void ResetQualitySettings(int qualityLevel, int texLimit, int antiAliasing, AnisotropicFiltering filtering) {
        QualitySettings.SetQualityLevel(qualityLevel);
        QualitySettings.masterTextureLimit = texLimit;
        QualitySettings.antiAliasing = antiAliasing;
        QualitySettings.anisotropicFiltering = filtering;
    }

    public void StopCam() {
        Debug.Log("==milpc.MILThread_Stop();StopCamNoRestartSence==");
        VideoPlaneControl.Instance.closeVideoPlaneFunc();
		m_NoCameraBg.SetActive(true);
    }

    public void showNoCameraLog() {
        Debug.Log("==showNoCameraLog==" + GameInteraction.MsgGetIsARCamereOn());
        if (!GameInteraction.MsgGetIsARCamereOn()) {
            Debug.Log("==isNoCamera==");
            GameInteraction.MsgShowNoCameraDialog();
        }
    }

    AudioSource[] ass;
    
    public bool isMuteMode;

    /// <summary>
    /// "0" unmutes and "1" mutes through AudioListener.volume; any other string changes nothing.
    /// </summary>
    public void MsgIsMuteMode(string str) {
        if (str.Equals("0"))
        {
            isMuteMode = false;
            Debug.Log("==MsgIsMuteMode==false");
            AudioListener.volume = 1;
        }
        else if (str.Equals("1"))
        {
            isMuteMode = true;
            Debug.Log("==MsgIsMuteMode==true");
            AudioListener.volume = 0;
        }
    }

	public float DayAndNight{
		get{
			return isDayAndNight;
		}
		set{
			isDayAndNight = value;
		}
	}

    float isDayAndNight = -1f;

    bool on = true;

    /// <summary>
    /// A null hour gives -1; otherwise float.Parse sets the value and throws FormatException for a
    /// non-numeric string.
    /// </summary>
    public void IsDayAndNight(string hour){
		DayAndNight = -1;
        if (hour != null) {
            DayAndNight = float.Parse(hour);
        }
        Debug.Log("===DayAndNight===" + DayAndNight);
    }
	
	/// <summary>
	/// "0" selects KeJian_PML and "1" CustomTemplete_PML; other strings leave courseWareMode
	/// unchanged.
	/// </summary>
	public void getCustomModelType(string type){
		if(type.Equals("0"))
        {
            Debug.Log("===" + 0);
			GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.KeJian_PML;
		}else if(type.Equals("1")){
			GameGlobal.m_NewCourseWareControl.courseWareMode = NewCourseWareModes.CustomTemplete_PML;
            Debug.Log("===" + 1);
        }
	}
	
	public string u3dPath;
    public string resPath;

    public void getNewCourseWareModelPath(string u3dPath)
    {
        this.u3dPath = u3dPath;
        Debug.Log("===this.u3dPath===" + this.u3dPath);
    }
    public void getNewCourseWareResPath(string resPath)
    {
        this.resPath = resPath;
        Debug.Log("===resPath===" + this.resPath);

    }

    /// <summary>
    /// Uses u3dPath and resPath stored by the two setter methods above, so those must have been
    /// called first; the load runs as a non-scan custom template.
    /// </summary>
    public void getCustomModel()
    {
        Debug.Log("===getCustomModel===");
        GameGlobal.m_linemove.enabled = false;
        Globals.TrackMgr.RunFrameTrack = false;
        JudgetCameraisOpen();
        StartCoroutine(ShowCustom4DCourseWare(true, u3dPath, resPath));
    }
	
	public void SetFootViewInVisible() {
        GameInteraction.MsgShowOperatinView(false);
    }

    public bool isUpDownRotate;

    /// <summary>
    /// "0" resets the view (the courseware knowledge point through a message to an object named
    /// NewCourseWareBook, which must exist, or the model position and scale otherwise) and disables
    /// up-down rotation; "1" enables it; other strings do nothing.
    /// </summary>
    public void OpenOrCloseUpDownRotate(string m_Message)
    {
        if (m_Message == "0")
        {
            Debug.Log("OpenOrCloseUpDownRotate 0");
            if (isCWModel)
            {
                Debug.Log("is cwmode");
                GameObject.Find("NewCourseWareBook").SendMessage("KnowledgePointReset", string.Empty);
            }
            else
            {
                ResetModelPosAndScale();
            }
            isUpDownRotate = false;
        }
        if (m_Message == "1")
        {
            Debug.Log("OpenOrCloseUpDownRotate 1");
            isUpDownRotate = true;
        }
    }

	/// <summary>
	/// Clearing markerId makes the next appearance rebuild the buttons even for the marker that was
	/// last shown.
	/// </summary>
	public void EnableNFTRecog(){
		GameGlobal.m_linemove.enabled = true;
		Globals.TrackMgr.RunFrameTrack = true;
		markerId = -1;
        Debug.Log("tz---2222");
	}
	
	public void MsgResetScanMarkerData() {
        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)) {
            GameGlobal.m_wordrecognitioncpntrol.EnableWordRecognition();
            Debug.Log("tz---3333");
        }
		else if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)) {
			GameGlobal.m_WordRecognitionControlForBtnList.EnableWordRecognition();
			Debug.Log("tz---3333");
		}
        else if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
        {
			EnableNFTRecog();
            Debug.Log("tz---4444");
        }
    }

    /// <summary>
    /// Actor and Joystick_Template are destroyed only when both are found; if just one exists it
    /// stays.
    /// </summary>
    public void ResetJoystickGameData()
    {
        Debug.Log("ExitGame");
        GameObject Actor = GameObject.Find("Actor");
        GameObject Joystick = GameObject.Find("Joystick_Template");
        if (Actor != null && Joystick != null)
        {
            Destroy(Actor);
            Destroy(Joystick);
        }
    }
	
	/// <summary>
	/// Destroys Actor's parent when it has one, which takes Actor with it, then the navigation,
	/// word-tag and preview UI. GameObject.Find only returns active objects, so inactive objects
	/// with these names remain.
	/// </summary>
	public void ResetTwoStageNodeData() {
        GameObject Actor = GameObject.Find("Actor");

        if (Actor != null) {
            if (Actor.transform.parent != null)
            {
                Destroy(Actor.transform.parent.gameObject);
            }
            else {
                Destroy(Actor);
            }
        }


        GameObject Navigation = GameObject.Find("Canvas_UIImage");

        if (Navigation != null) {
            Destroy(Navigation);
        }

        GameObject wordTagPlayer = GameObject.Find("WordTagPlayer");
        if (wordTagPlayer != null) {
            Destroy(wordTagPlayer);
        }

        GameObject CanvasPreview = GameObject.Find("CanvasPreview");
        if (CanvasPreview != null)
        {
            Destroy(CanvasPreview);
        }
        else {
            Debug.Log("No CanvasPreview");
        }
    }
	
	
	bool needResumePortrait = true;
	
	/// <summary>
	/// Stops the product audio animation; outside a "more" list, button-list word recognition
	/// re-enables recognition and plain word recognition runs the scan-only reset.
	/// </summary>
	public void MsgStopUnityAnimation(){

			Debug.Log("==MsgStopUnityAnimation==");
			Debug.Log("=444=");
			GameGlobal.m_modelclickcontrolforproduct.StopPlayAudioAnimation();
		if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList) && !isMoreBtn){
			GameGlobal.m_WordRecognitionControlForBtnList.EnableWordRecognition();
		}
		if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode) && !isMoreBtn){
			MsgResetModelWhenOnlyScanMode ();
		}
	}
	
	public void IsShowingModel(){
		Debug.Log("===isShowModel=="+isShowModel);
		GameInteraction.MsgIsShowModel(isShowModel);
	}
	
	/// <summary>
	/// Full reset, then BookCoverMode for this class and the listed controllers, and the cover
	/// recognition file is loaded with null and empty arguments.
	/// </summary>
	public void LoadBookCoverMarker(){
		ResetParameter();
		
		dreamBookMode = DreamBookModes.BookCoverMode;
		
		GameGlobal.m_fourdexperiencecontrol.dreamBookMode = DreamBookModes.BookCoverMode;
		GameGlobal.m_mxrsdkfunction.dreamBookMode = DreamBookModes.BookCoverMode;
		GameGlobal.m_modelclickcontrolforproduct.dreamBookMode = DreamBookModes.BookCoverMode;
		
		GameGlobal.m_wordrecognitioncpntrol.dreamBookMode = DreamBookModes.BookCoverMode;
		GameGlobal.m_WordRecognitionControlForBtnList.dreamBookMode = DreamBookModes.BookCoverMode;
		GameGlobal.m_baikebookcontrol.dreamBookMode = DreamBookModes.BookCoverMode;

        GameGlobal.m_ScanCoverToBookControl.dreamBookMode = DreamBookModes.BookCoverMode;

        StartCoroutine(GameGlobal.m_ScanCoverToBookControl.LoadRunRecognitionFile(null,string.Empty));
	}
	
	public void RunRecognitionFile(){
        StartCoroutine(GameGlobal.m_ScanCoverToBookControl.LoadRunRecognitionFile(null,string.Empty));
	}
	
	public void LoadRecognitionFile(){
		GameGlobal.m_ScanCoverToBookControl.loadMarkerRec();
	}
	
	public void OpenHomeScan(){
		GameGlobal.m_ScanCoverToBookControl.ScanCoverOpenOrClose(true);
	}
	
	public void CloseHomeScan(){
		GameGlobal.m_ScanCoverToBookControl.ScanCoverOpenOrClose(false);
	}
	
	/// <summary>
	/// Variant of ResetParameterWhenBack without the per-mode branches: game modes are unwound the
	/// same way, otherwise a shown model or marker state is cleared and recognition restarts
	/// through ResetModelWhenOnlyScanMode, and no leave-book message is sent.
	/// </summary>
	public void MsgResetModelWhenOnlyScanMode(){
		Debug.Log("==MsgResetModelWhenOnlyScanMode==");
		Debug.Log("===isGameMode=111=="+isGameMode);
		Debug.Log("===isABBtnGameMode=111=="+isABBtnGameMode);
		Debug.Log("===isGshowmodel=111=="+isShowModel);
		linkModelAllPath = String.Empty;
        show_style = "1";
        linkModelID = String.Empty;
        ResStore_Type = "1";
        ResStore_Path = String.Empty;
        CustomResource_Path = String.Empty;
		GameGlobal.m_mxrsdkfunction.isOnlyAudioBtn = false;
		if(isGameMode){
			GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
			ScanUI.transform.localScale = Vector3.one;
			isGameMode = false;
			Debug.Log("==ResetParameterWhenBack==isShowModel====game====");
			ResetCustomBooksWhenShowModel();
            ResetCWModel();
            GameInteraction.MsgIsScanMode();
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
			if(isTracking && !MXRSDKFunction.onlyHaveOneButton){
                GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(true);
				GameGlobal.m_yaoyiyaoscript.reset(true);
			}

		}else if(isABBtnGameMode){
			GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
			ScanUI.transform.localScale = Vector3.one;
			isABBtnGameMode = false;
			Debug.Log("==ResetParameterWhenBack==isShowModel====game====");
			ResetCustomBooksWhenShowModel();
            ResetCWModel();
            ResetJoystickGameData();
			GameInteraction.MsgShowOperatinView(true);
			GameInteraction.MsgSetHeadFooterVisibility(true);
			GameInteraction.MsgIsScanMode();
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
			if(isTracking && !MXRSDKFunction.onlyHaveOneButton){
                GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(true);
				GameGlobal.m_yaoyiyaoscript.reset(true);
			}
			if(!m_gyrogameupdate.gyroBool){
				Destroy(Camera.main.transform.gameObject.GetComponent<CamCtrlForAnd>());
				Debug.Log("===CamCtrlForAnd Destroy====");
			}
			Debug.Log("==dreamBookMode=="+dreamBookMode);

		}else{
			Debug.Log("===WordRec===");
			StartCoroutine(ResetTipUIS());
			
			if(isShowModel){
				Debug.Log("==ResetParameterWhenBack==isShowModel====");
				if (ModelOperate.Instance.modelGameObject != null)
						{
							ModelOperate.Instance.DestroyModelMemory(ModelOperate.Instance.modelGameObject);
						}
				GameInteraction.MsgStopAllAudio();
				isShowModel = false;
				GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
				isShowModel = false;
				GameInteraction.MsgIsShowModel(false);
				GameGlobal.m_modelclickcontrolforproduct.canTap = false;
				VideoPlaneControl.Instance.openVideoPlaneFunc();
				ResetCWModel();
				GameInteraction.MsgIsScanMode();
				GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
				
			}else{
				Debug.Log("=!!!!=ResetParameterWhenBack==isShowModel====");
				ScanUI.transform.localScale = Vector3.one;
				if(isShowVideo){
					Debug.Log("==MsgDisActiveResetButton==");
					GameInteraction.MsgDisActiveResetButton();
					
				}
				
				if(isTracking || isShowVideo)
				{
					GameGlobal.m_linemove.enabled = true;
					GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
					isTracking = false;
					
					GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(false);
					GameGlobal.m_yaoyiyaoscript.reset(false);
				}								
				resetVideoPlane();
			}
		
			
			ResetJoystickGameData();
			ResetTwoStageNodeData();
			resetBtn();
			resetModelPath();
			resetCustomBtn();
			GameGlobal.m_mxrsdkfunction.isGameCallBack = false;
			//重置查看模式
			GameInteraction.MsgSetResetType(1);
			SpineAnimationHelper.Instance.StopSpineAnimaionAudio();
			SpineAnimationHelper.Instance.Stop();
			isSuperFourD = false;
			GameGlobal.m_gamecontrol.isCWModel = false;
			modelButtonId = String.Empty;
			StartCoroutine(ResetModelWhenOnlyScanMode());
		}
	}
	
	
	/// <summary>
	/// Resets the word controller for the current word-recognition mode, waits 0.5 s, sets the
	/// recognizer aim to (240, 180) and turns recognition back on; other modes only get the aim and
	/// recognition steps.
	/// </summary>
	public IEnumerator ResetModelWhenOnlyScanMode(){
		
		if(dreamBookMode.Equals(DreamBookModes.WordRecognitionMode)){
			GameGlobal.m_wordrecognitioncpntrol.ResetWhenOnlyScan();
		}else if(dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
			Debug.Log("=ResetModelWhenOnlyScanMode=WordRecognitionModeForBtnList==");
			GameGlobal.m_WordRecognitionControlForBtnList.ResetWhenOnlyScan();
		}
		yield return new WaitForSeconds(0.5f);
		milpc.Options.Recognizer.setAim(240, 180);
		
		Globals.TrackMgr.RunRecognition = true;
	}
	
	public bool isNeedLoadMarker = true;
	
	/// <summary>
	/// "0" disables marker path loading for the next custom-book preload; any other string enables
	/// it.
	/// </summary>
	public void MsgIsNeedLoadMarker(string s){
		if(s.Equals("0")){
			Debug.Log("点模型进");
			isNeedLoadMarker = false;
		}else{
			Debug.Log("从扫描进");
			
			isNeedLoadMarker = true;
		}
	}
	
	public void unityStartBuiltInGame(){
		Debug.Log("=====unityStartBuiltInGame=======");
		GameGlobal.m_NewCourseWareControl.StartGame();
	}
	/// <summary>
	/// Shows or hides only the direct children of the object named WordUIBtn; nothing happens when
	/// it is not found.
	/// </summary>
	public void setWordRecBtnVisible(bool bl){
		GameObject tempVar  = GameObject.Find("WordUIBtn");
		if(tempVar != null){
			Debug.Log("===setWordRecBtnVisible===");
				int childCount = tempVar.transform.childCount;
				Debug.Log("==setWordRecBtnVisible=childCount==="+childCount);
				if(childCount > 0){
					for (int k = 0; k < childCount; k++)
					{
						tempVar.transform.GetChild(k).gameObject.SetActive(bl);
					}
				}
		}
	}

    /// <summary>
    /// Destroy takes effect at the end of the frame, so childCount and the child indices stay valid
    /// while the loop runs.
    /// </summary>
    public void DestroyWordRecBtn()
    {
        GameObject tempVar = GameObject.Find("WordUIBtn");
        if (tempVar != null)
        {
            int childCount = tempVar.transform.childCount;
			Debug.Log("===DestroyWordRecBtn==="+childCount);
            if (childCount > 0)
            {
                for (int k = 0; k < childCount; k++)
                {
                    if (tempVar.transform.GetChild(k).gameObject != null)
                    {
                        Destroy(tempVar.transform.GetChild(k).gameObject);
                    }
                }
            }
        }
    }

    public void ChangeLandScape()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
		GameInteraction.MsgRealChangeLandScape();
    }

    public void ChangePortrait()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }

    /// <summary>
    /// Sends the real orientation change that matches the orientation controller's type; portrait
    /// also resets the tracker offset to 1.
    /// </summary>
    public void ResumeCurrentOrientation()
    {
		if(OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape)){
			GameInteraction.MsgRealChangeLandScape();
		}else{
			Globals.TrackMgr.orientationOffest = 1;
			GameInteraction.MsgRealChangePortrait();
		}
    }
}
