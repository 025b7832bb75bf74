/*
 * Turns a model path from a local project, a downloaded book, a preview or a QR scan into bundle
 * file paths. It then picks a loader coroutine from the game-mode flags, and the loader loads the
 * bundle through ModelOperate. The loaders record the loaded root in fourDModelGameObject and
 * attach control components to it. Each loader start is guarded by fourDModelGameObject being
 * null, so a new model loads only after DestroyFourDModelEvent has cleared the previous one. Touch
 * events and resets later act on that same root.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using NetModel.Data;

public class FourDExperienceControl : MonoBehaviour {
	
	/// <summary>
	/// Unloaded together with all its loaded objects in DestroyFourDModelEvent.
	/// </summary>
	private AssetBundle fourDModelAssetBundle;
	/// <summary>
	/// Root of the currently loaded model. Every StartCoroutine of a loader here first checks that
	/// this is null.
	/// </summary>
	private GameObject fourDModelGameObject;

	private GyroGameUpdate m_gyrogameupdate;

	private GameObject tellalorFBXModel;

	public DreamBookModes dreamBookMode;

	/// <summary>
	/// Set true when a load begins. Only LoadUThreeDModelFourDExperience sets it back to false, at
	/// its end.
	/// </summary>
	private bool isModelLoading = false;
	public GameObject[] CloseWhenLittleGameMode;
	/// <summary>
	/// The downloaded project's relative path. It is handed to GameGlobal.downLoadingModelPath when
	/// none of the candidate files exist yet.
	/// </summary>
	string tempPath=string.Empty;
	public bool canShake=true;
	//收集品
	private GameObject canBaby;

	public GameObject getFourDModelGameObject{
		get{
			return fourDModelGameObject;
		}
	}
	
	public bool getIsModelLoading{
		get{
			return isModelLoading;
		}
	}

    public NetModel.Data.Data_Nml m_Data_Nml { get; protected set; }
    /// <summary>
    /// 自定义元件
    /// </summary>
    public CustomTemplet.CustomActor m_Actor { get; protected set; }

    void Awake () {
	}

    void Start()
    {
		// LoadABBtnGame and LoadUThreeDModelFourDExperience read this, so Start must have run
		// before either is started.
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate> ();

	}

	public void stopAllThread(){
		// This also halts any loader mid-way, leaving isModelLoading and the loading view as they
		// were.
		StopAllCoroutines ();
	}

    void OnEnable()
    {
	}

    void OnDisable()
    {
		
    }

	/// <summary>
	/// A path containing the resource store root is a local project; any other path is a downloaded
	/// project, relative to appPath plus defaultResourcePath. The primary path goes to a loader
	/// chosen by game mode. If it is missing, the fallback model path is tried with the 4D loader.
	/// If both are missing, only the pending download path is recorded.
	/// </summary>
	public IEnumerator ShowFourDModelDetail(string u3dModelPath){
		GameInteraction.MsgStopAllAudio ();

		print("=u3dModelPath=root="+u3dModelPath);
		print("GameInteraction.MsgGetCommonPath()"+GameInteraction.MsgGetResStoreRootPath());

		string u3dModelPath2=string.Empty;
		// Outside game mode, a fixed bundle name is appended. In game mode, the first *.game file
		// in the directory is used. If there is none, the path stays a directory, and the
		// File.Exists check below fails.
		if (u3dModelPath.Contains(GameInteraction.MsgGetResStoreRootPath())) {//本地项目
			if(!GameGlobal.m_gamecontrol.isGameMode){
				u3dModelPath += "/customModel5x_android.unity3d";
				print("======================u3dModelPath========000================"+u3dModelPath);
				// Yielding a plain value like this only waits one frame.
				yield return 20;
			}else{
				print ("==u3dModelPath==");
				if (Directory.Exists (u3dModelPath)) {
					DirectoryInfo dInfo = new DirectoryInfo (u3dModelPath);
					FileInfo[] fileInfos = dInfo.GetFiles ("*.game");
					if (fileInfos.Length > 0) {
						u3dModelPath = fileInfos [0].FullName.ToString ();
					}
					print ("===GamePath=ttt==" + u3dModelPath);
				}
			}
		} else {//下载项目
			// The path needs at least two '/'-separated segments. The first is taken as the book
			// name, and the fallback is "book/second/model.mxrfbx".
			string[] words=u3dModelPath.Split('/');
			GameGlobal.m_gamecontrol.setBookName=words[0];
			u3dModelPath2=words[0]+"/"+words[1] + "/model.mxrfbx";
			tempPath = u3dModelPath;
			yield return 5;
			print("======================u3dModelPath========111================"+u3dModelPath);
			print("======================GameGlobal.m_gamecontrol.isGameMode========================"+GameGlobal.m_gamecontrol.isGameMode);
			if(!GameGlobal.m_gamecontrol.isGameMode){
				// Both paths must contain a '.'. Otherwise LastIndexOf returns -1 and Substring
				// throws. With unityVersionInt as N, "B/P/a.x" becomes "B/P/aNx_android.unity3d".
				u3dModelPath = u3dModelPath.Substring(0,u3dModelPath.LastIndexOf('.')) +GameGlobal.unityVersionInt+ "x_android" + ".unity3d";
				u3dModelPath2 = u3dModelPath2.Substring(0,u3dModelPath2.LastIndexOf('.')) +GameGlobal.unityVersionInt+ "x_android" + ".unity3d";
			}
				u3dModelPath = GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath;
				u3dModelPath2 = GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath2;
			print("===u3dModelPath==111=="+u3dModelPath);
			print("===u3dModelPath==222=="+u3dModelPath2);
			canShake=false;
		}


		if (File.Exists (u3dModelPath)) {
			if(GameGlobal.m_gamecontrol.isGameMode){
				print("==GameGlobal.m_gamecontrol.isGameMode==");
				// The null check drops the request while a model is still loaded.
				lock (this) {
					if (fourDModelGameObject == null) {
						StartCoroutine (LoadLittleGame (u3dModelPath));
					}
				}
			}else if (GameGlobal.m_gamecontrol.isABBtnGameMode) {//新增的ABBtn游戏模式
					print("==GameGlobal.m_gamecontrol.isABBtnGameMode==");
					lock (this) {
						if (fourDModelGameObject == null) {
							StartCoroutine (LoadABBtnGame (u3dModelPath));
						}
					}
				} 
			else {
				print("==GameGlobal.m_gamecontrol.xxx==");
				lock (this) {
					if (fourDModelGameObject == null) {
						StartCoroutine (LoadUThreeDModelFourDExperience (u3dModelPath));						
					}
				}
			}
		}else if(File.Exists (u3dModelPath2)) {
			lock (this) {
				if (fourDModelGameObject == null) {
					StartCoroutine (LoadUThreeDModelFourDExperience (u3dModelPath2));						
				}
			}
		}else{//绘本项目没有解压好，设置好路径
			GameGlobal.downLoadingModelPath=tempPath;
		}
	}

	/// <summary>
	/// Marks a model as shown and hides the header, footer and operation view. Orientation is set
	/// from show_style: "0" gives landscape, anything else gives portrait. If the file exists, it
	/// clears the current UI and model, shows the loading view, stops the scan line and loads the
	/// bundle, placing its root at the world origin.
	/// </summary>
	public IEnumerator LoadLittleGame(string modelPathTemp){
		GameGlobal.m_gamecontrol.SetIsShowModel = true;
		GameInteraction.MsgIsShowModel(true);
		GameInteraction.MsgSetHeadFooterVisibility(false);
		GameInteraction.MsgShowOperatinView(false);
		print("==Loadlittlegame=="+modelPathTemp);
		print("==LoadUThreeDModelFourDExperience==");
		yield return new WaitForSeconds (0.5f);
		if (GameGlobal.m_gamecontrol.show_style.Equals("0")) {
			Debug.Log ("== Screen.orientation = ScreenOrientation.LandscapeLeft==111");
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			GameInteraction.MsgRealChangeLandScape ();
		}else{
			Screen.orientation = ScreenOrientation.Portrait;
		}
			print("modelPathTemp======11111===="+modelPathTemp);
		if (File.Exists (modelPathTemp)) {
			print("modelPathTemp====22222======"+modelPathTemp);
			isModelLoading = true;
			GameGlobal.m_mxrsdkfunction.DestroyUIAndModel ();
			GameInteraction.MsgShowModelLoadingView ();
			GameGlobal.m_linemove.enabled=false;
			yield return new WaitForSeconds (0.5f);
			yield return StartCoroutine (ModelOperate.Instance.LoadUThreeDModel (modelPathTemp));
			fourDModelGameObject = ModelOperate.Instance.modelGameObject;
			fourDModelGameObject.transform.position = Vector3.zero;
			// Waits one frame before the loading view and head views are removed.
			yield return 10;
			print("======MsgHideHeadViews=====");
			GameInteraction.MsgRemoveModelLoadingView ();
			GameInteraction.MsgHideHeadViews();
		}
	}
	/// <summary>
	/// Like LoadLittleGame, but camera control depends on gyro support, and the orientation is
	/// switched to landscape only after loading. Without a gyro, the camera is reset to zero
	/// rotation and gets a CamCtrlForAnd component after the load.
	/// </summary>
	public IEnumerator LoadABBtnGame(string modelPathTemp){
		GameGlobal.m_gamecontrol.SetIsShowModel = true;
		GameInteraction.MsgIsShowModel(true);
		GameInteraction.MsgSetHeadFooterVisibility(false);
		GameInteraction.MsgShowOperatinView(false);
		print("==LoadABBtnGame=="+modelPathTemp);
		print("==LoadUThreeDModelFourDExperience==");
		// Even a zero-second wait resumes on a later frame.
		yield return new WaitForSeconds (0f);
		if (m_gyrogameupdate.gyroBool) {
			this.m_gyrogameupdate.enabled=true;
		}else{
			Debug.Log ("==gyroBool=false=");
			this.m_gyrogameupdate.enabled=false;
			Camera.main.transform.eulerAngles=Vector3.zero;
		}
		print("modelPathTemp======LoadABBtnGame111===="+modelPathTemp);
		if (File.Exists (modelPathTemp)) {
			print("modelPathTemp====LoadABBtnGame22222======"+modelPathTemp);
			isModelLoading = true;
			GameGlobal.m_mxrsdkfunction.DestroyUIAndModel ();
			GameInteraction.MsgShowModelLoadingView ();
			GameGlobal.m_linemove.enabled=false;
			yield return new WaitForSeconds (0f);
			yield return StartCoroutine (ModelOperate.Instance.LoadUThreeDModel (modelPathTemp));
			fourDModelGameObject = ModelOperate.Instance.modelGameObject;
			fourDModelGameObject.transform.position = Vector3.zero;
			yield return 10;
			print("===LoadABBtnGame===MsgHideHeadViews=====");
			GameInteraction.MsgRemoveModelLoadingView ();
			GameInteraction.MsgHideHeadViews();

			Screen.orientation=ScreenOrientation.LandscapeLeft;
			GameInteraction.MsgRealChangeLandScape ();
			if (!m_gyrogameupdate.gyroBool) {
				Camera.main.transform.gameObject.AddComponent<CamCtrlForAnd>();
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	public void MsgHideHeadViews(){
		GameInteraction.MsgHideHeadViews();
	}
	/// <summary>
	/// When previewType is "2", the fixed bundle under the resource path is used. Otherwise the
	/// path needs at least three segments, the '.' rule applies as in ShowFourDModelDetail, and the
	/// fallback is "a/b/c/modelNx_android.unity3d". Nothing happens when neither file exists.
	/// </summary>
	public IEnumerator ShowPreviewFourDModelDetail(string u3dModelPath){
		yield return 5;
		string u3dModelPath3=u3dModelPath;
		string u3dModelPath2=string.Empty;
		if (GameGlobal.m_gamecontrol.previewType.Equals ("2")) {
			u3dModelPath = GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath + "/customModel5x_android.unity3d";
			print("======================u3dModelPath========000================"+u3dModelPath);
		} else {
			string[] words=u3dModelPath.Split('/');
			u3dModelPath2=words[0]+"/"+words[1]+"/"+words[2] + "/model.mxrfbx";
			u3dModelPath = u3dModelPath.Substring(0,u3dModelPath.LastIndexOf('.')) +GameGlobal.unityVersionInt+ "x_android" + ".unity3d";
			u3dModelPath2 = u3dModelPath2.Substring(0,u3dModelPath2.LastIndexOf('.')) +GameGlobal.unityVersionInt+ "x_android" + ".unity3d";

			u3dModelPath = GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath;
			u3dModelPath2 = GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath2;
			u3dModelPath3=GameGlobal.appPath+GameGlobal.defaultResourcePath + u3dModelPath3;
		}



		if (File.Exists (u3dModelPath)) {
			lock (this) {
				if (fourDModelGameObject == null) {
					StartCoroutine (LoadUThreeDModelFourDExperience (u3dModelPath));
				}
			}
		}else if(File.Exists (u3dModelPath2)) {
			lock (this) {
				if (fourDModelGameObject == null) {
					StartCoroutine (LoadUThreeDModelFourDExperience (u3dModelPath2));
				}
			}
		}
	}
	/// <summary>
	/// The main 4D loader. It clears the existing UI and model and switches to gyro tracking. It
	/// then loads the bundle, registers the root for touch and animation control, and attaches
	/// gesture, transform and 4D control components. On a missing file it only reports missing
	/// resources. The closing steps at the end run on both branches.
	/// </summary>
	private IEnumerator LoadUThreeDModelFourDExperience(string modelPathTemp){
		GameInteraction.MsgRemoveGameLoadingView ();
		if (File.Exists (modelPathTemp)) {
			isModelLoading = true;
			GameGlobal.m_mxrsdkfunction.DestroyUIAndModel ();
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
			GameInteraction.MsgShowModelLoadingView ();
			yield return StartCoroutine (ModelOperate.Instance.LoadUThreeDModel (modelPathTemp));
			fourDModelGameObject = ModelOperate.Instance.modelGameObject;
			// Found by name anywhere in the scene, then detached to the world root at the origin,
			// so it no longer follows the model. DestroyFourDModelEvent destroys it separately.
			if (GameObject.Find ("CollectPoint")) {
				canBaby=GameObject.Find("CollectPoint");
				canBaby.transform.SetParent(null);
				canBaby.transform.position=Vector3.zero;
			}
			GameGlobal.m_gamecontrol.setTouchModelRoot = fourDModelGameObject;
			GameGlobal.m_gamecontrol.AddModelAnimationControl();
			yield return 30;
			GameInteraction.MsgRemoveModelLoadingView ();
			
			// An existing SetModelTransform on the bundle's root is reused rather than duplicated.
			SetModelTransform m_setmodeltransform = fourDModelGameObject.GetComponent<SetModelTransform>();
			if (m_setmodeltransform == null){
				fourDModelGameObject.AddComponent<SetModelTransform>();
				m_setmodeltransform = fourDModelGameObject.GetComponent<SetModelTransform>();
			}
			if (m_gyrogameupdate.gyroBool) {
				fourDModelGameObject.AddComponent<GestureControlForARGyro>();
				m_setmodeltransform.setIsSupportGyro = true;
				fourDModelGameObject.AddComponent<MultiViewControl>();
				MultiViewControl m_multiviewcontrol = fourDModelGameObject.GetComponent<MultiViewControl>();
				if (m_multiviewcontrol != null){
					m_multiviewcontrol.ReadMultiViewObjectsCount();
				}
			}
			else {
				fourDModelGameObject.AddComponent<GestureControlForARGyro>();
				GestureControlForARGyro m_gesturecontrolforargyro = fourDModelGameObject.GetComponent<GestureControlForARGyro>();
				if (m_gesturecontrolforargyro != null){
					// Gesture mode 3 is used when there is no gyro.
					m_gesturecontrolforargyro.switchGestureMode(3);
				}
				
				m_setmodeltransform.setIsSupportGyro = false;
			}
			
			fourDModelGameObject.AddComponent<FourDExperienceModelControl>();
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModelGameObject.GetComponent<FourDExperienceModelControl>();
			if (m_fourdexperiencemodelcontrol != null){
				m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
			}
			
			// This runs as a separate coroutine, so this loader continues without waiting for the
			// tip.
			StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(fourDModelGameObject, true, true));
			
			if (GameGlobal.m_gamecontrol.DayAndNight > 0){
				// Gives the hour as a decimal. At 18:30 this is 18 + 30/60 = 18.5, which is
				// compared with the DayAndNight threshold.
				float hour = (float)DateTime.Now.Hour + (float)DateTime.Now.Minute/60;
				Debug.Log ("==Hour=="+hour);
				if (hour >= GameGlobal.m_gamecontrol.DayAndNight ){
					yield return new WaitForSeconds(2.4f);
					BoxCollider[] colliders = fourDModelGameObject.GetComponentsInChildren<BoxCollider>();
					print("==colliders=="+colliders.Length);
					if (colliders != null && colliders.Length > 0) {
						// Simulates a touch on only the first enabled BoxCollider under the model,
						// 2.4 seconds after loading.
						for (int i = 0; i < colliders.Length; i++) {
							if (colliders[i].enabled) {
								TouchModelColliderEventFourDExperience(colliders[i].name);
								break;
							}
						}
					}
				}
			}
		}else{
			Debug.Log("无资源");
			GameInteraction.MsgMissingResources();
		}
		isModelLoading = false;
		if(!GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
			// Invoke looks the method up by name, so renaming closeWordRec silently stops
			// recognition from being turned off.
			this.Invoke ("closeWordRec", 2f);
		}else{
			Debug.Log("新模板未关闭");
		}
		GameInteraction.MsgActiveResetButton ();
	}

	public void closeWordRec(){
		Debug.Log("加载模型关闭扫描");
		Globals.TrackMgr.RunRecognition=false;
	}

	/// <summary>
	/// Same steps as the main loader, but the root is placed at the main camera's position and no
	/// control components are added.
	/// </summary>
	private IEnumerator LoadSphereModelFourDExperience(string modelPathTemp){
		GameInteraction.MsgRemoveGameLoadingView ();
		if (File.Exists (modelPathTemp)) {

			isModelLoading = true;
			GameGlobal.m_mxrsdkfunction.DestroyUIAndModel ();
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode ();
			GameInteraction.MsgShowModelLoadingView ();
			yield return StartCoroutine (ModelOperate.Instance.LoadUThreeDModel (modelPathTemp));
			fourDModelGameObject = ModelOperate.Instance.modelGameObject;
			fourDModelGameObject.transform.position = Camera.main.transform.position;
			
			GameGlobal.m_gamecontrol.setTouchModelRoot = fourDModelGameObject;
			GameGlobal.m_gamecontrol.AddModelAnimationControl();
			yield return 30;
			GameInteraction.MsgRemoveModelLoadingView ();
		}
	}

	/// <summary>
	/// New-animation mode takes precedence. Otherwise the collider name goes to the model's
	/// MHS_TOUCHEVENT and to the collect point's SortIndex. Nothing happens when neither mode
	/// applies and no model is loaded.
	/// </summary>
	public void TouchModelColliderEventFourDExperience(string colliderName){
		bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
		if (isNewModelAnimationMode){
			GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(colliderName);
		}
		else if (fourDModelGameObject != null){
			MHS_TOUCHEVENT m_mhs_touchevent = fourDModelGameObject.GetComponent<MHS_TOUCHEVENT>();
			
			if (m_mhs_touchevent != null)
			{
				m_mhs_touchevent.TouchModelEvent(colliderName);
			}
			if(canBaby!=null){
				CollectPoint	m_collectPoint=canBaby.GetComponent<CollectPoint>();
				if(m_collectPoint!=null){
					m_collectPoint.SortIndex(colliderName);
				}
			}
		}
	}
	
	/// <summary>
	/// After the model is destroyed, every light in LightsInScene is reactivated.
	/// </summary>
	public void FourDExperienceResetParameter(){
		DestroyFourDModelEvent ();
		for (int i = 0; i < GameGlobal.m_gamecontrol.LightsInScene.Length; i++){
            GameGlobal.m_gamecontrol.LightsInScene[i].SetActive(true);
		}
	}

	/// <summary>
	/// Each reference is nulled so the load guards pass again. Unity's Destroy is deferred to the
	/// end of the frame.
	/// </summary>
	public void DestroyFourDModelEvent(){
		if (tellalorFBXModel != null) {
			Destroy (tellalorFBXModel);
			tellalorFBXModel = null;
		}
		if (fourDModelGameObject != null) {
			Destroy (fourDModelGameObject);
			fourDModelGameObject = null;
		}
		if (fourDModelAssetBundle != null) {
			fourDModelAssetBundle.Unload (true);
			fourDModelAssetBundle = null;
		}
		if (canBaby != null) {
			Destroy (canBaby);
			canBaby = null;
		}
		// Unused assets are released and a garbage collection is forced after the references are
		// dropped.
		Resources.UnloadUnusedAssets();
		GC.Collect ();
	}

	public IEnumerator resetModel(){
		print("====resetModel==ttttttttttt=="+fourDModelGameObject==null);

		// fourDModelGameObject must be non-null here, or GetComponent throws.
		FourDExperienceModelControl m_fourdexperiencemodelcontrol = fourDModelGameObject.GetComponent<FourDExperienceModelControl>();
		if (m_fourdexperiencemodelcontrol != null){
			print("====m_fourdexperiencemodelcontrol====");
			m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
		}
		yield return 1;
	}

	public IEnumerator IShowQrCodeScanningPreviewModel(string u3dModelPath){
		GameGlobal.m_gamecontrol.JudgetCameraisOpen ();
		print("====GameGlobal.m_gamecontrol.scanningPreviewModeltype===="+GameGlobal.m_gamecontrol.scanningPreviewModeltype);
		yield return 5;
		if (GameGlobal.m_gamecontrol.scanningPreviewModeltype.Equals ("0")) {
			if (fourDModelGameObject == null) {
				u3dModelPath+="/customModel5x_android.unity3d";
				print("===u3dModelPath==="+u3dModelPath);
				StartCoroutine (LoadUThreeDModelFourDExperience (u3dModelPath));
			}
		} else if (GameGlobal.m_gamecontrol.scanningPreviewModeltype.Equals ("1")) {
			u3dModelPath+="/";
			print("===u3dModelPath==="+  u3dModelPath);
			GameGlobal.m_gamecontrol.Show4DCourseWareTemplates (u3dModelPath);
		} else if (GameGlobal.m_gamecontrol.scanningPreviewModeltype.Equals ("2")) {
			u3dModelPath = "file://" + u3dModelPath + "/Resources_Edit/NMLBundle/NmlBundle.unity3d";
			print ("u3dModelPath===" + u3dModelPath);
			// Before the custom course-ware is shown, the scan line and frame tracking are
			// stopped, and the header and footer are made visible.
			GameGlobal.m_linemove.enabled=false;
			Globals.TrackMgr.RunFrameTrack = false;
			GameInteraction.MsgIsNewCwScreenShotMode (false);
			GameInteraction.MsgSetHeadFooterVisibility (true);
			GameInteraction.MsgSetBackViewVisibility (1);
			GameGlobal.m_gamecontrol.ShowCustom4DCourseWareByPreviewModel (u3dModelPath);
		} else if (GameGlobal.m_gamecontrol.scanningPreviewModeltype.Equals ("3")) {//点击识别边直接加载出来
			print("==ShowJSXFModelForClick==");
			GameGlobal.m_gamecontrol.ShowJSXFModelForClick(u3dModelPath);
		}

	}


}
