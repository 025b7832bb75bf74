/*
 * Handles marker tracking in course-ware mode and manages the course-ware model that is loaded on
 * a click. When a marker appears, it plays a sound and reports the marker index. After waiting one
 * frame, it either rebuilds the tracking buttons for a new marker or reuses the buttons of the
 * marker it already has. Loading a model resolves an Android bundle path and loads it through
 * ModelOperate. It then fills the static tags and tag_objs arrays with each knowledge point's tag
 * and model, which tag clicks, resetModel and the two teardown coroutines later use by index.
 * Touches go to the newer animation-control components when the first child model has one;
 * otherwise they go to its MHS_TOUCHEVENT component.
 */
using UnityEngine;
using System.Collections;

public class CourseWareControl : MonoBehaviour {
	
	private Vector3 modelLocalPosition;//走动效果 model 保持 Tag 的相对应
	
	/// <summary>
	/// Fetched from the main camera in Start and read by TrackMarkerEvent,
	/// ResetFourDExperienceModelToNormal and LoadCourseWareModelByClick, so those paths rely on
	/// Start having run; its gyroBool decides whether gesture components are switched to mode 3.
	/// </summary>
	private GyroGameUpdate m_gyrogameupdate;
	private bool isTracking = false;
	/// <summary>
	/// Marker appearance does anything only when this equals CourseWareMode; every other mode
	/// ignores the event.
	/// </summary>
	public DreamBookModes dreamBookMode;
	
	/// <summary>
	/// Root of the loaded course-ware model, null until LoadCourseWareModelByClick finishes or the
	/// property sets it.
	/// </summary>
	private GameObject courseWareModelGameObject = null;

	private bool isCutOutModel = false;
	private bool isPlaneModel = false;
	
	private bool isBack = false;
	
	private bool isback = false;
	
	public bool isZhongShaoFun = false;

	/// <summary>
	/// Cleared when a different marker appears while a model is shown, and set back to false once
	/// TrackMarkerEvent has re-anchored the model.
	/// </summary>
	private bool isLockModel = false;
	
	/// <summary>
	/// Chooses which appearance coroutine runs; InstantiateTrackButtons and
	/// CourseWareResetParameter set it back to false.
	/// </summary>
	public bool isShowModel = false;

	private GameObject touchModelRoot;
	/// <summary>
	/// -1 means no marker has been handled yet, so the first appearance always counts as new;
	/// CourseWareResetParameter restores -1 for the same reason.
	/// </summary>
	private int markerId = -1;
	
	private string modelButtonId =string.Empty;
	
	private string bookName = string.Empty;
	
	/// <summary>
	/// Static parallel arrays of equal length: slot i holds the tag and the model of the i-th
	/// knowledge point, and either slot can stay null when that child lacks the matching component.
	/// </summary>
	public static GameObject[] tags;
	public static GameObject[] tag_objs;

	private GameObject modelTagMount;
	
	public Vector3 modelLocalPos{
		get{
			return modelLocalPosition;
		}
		set{
			modelLocalPosition = value;
		}
	}
	public GameObject setCourseWareModelGameObject{
		
		get{
			return courseWareModelGameObject;
		}
		set{
			courseWareModelGameObject = value;
		}
	}
	
	public string setModeButtonId{
		set{
			modelButtonId = value;
		}
	}
	
	public bool setIsBack{
		get{
			return isBack;
		}
		set{
			isBack = value;
		}
	}
	
	public string setBookName{
		get{
			return bookName;
		}
		set{
			bookName = value;
		}
	}
	
	public bool SetIsShowModel{
		get{
			return isShowModel;
		}
		set{
			isShowModel = value;
		}
	}
	
	public GameObject setTouchModelRoot{
		set{
			touchModelRoot = value;
		}
	}
			
	void Start () {
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable with the same method groups keeps the
	/// handlers balanced, so disabling and re-enabling does not add duplicate handlers.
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

	void markerAppearControl(TrackerMarker Marker){
		if(dreamBookMode.Equals(DreamBookModes.CourseWareMode)){//是否是课件模式
			GameGlobal.m_soundcontrol.soundPlayByIndex(5);
			
			isTracking = true;
			// The index is reported before the coroutine starts, so it is published even if the
			// rebuild below is skipped for the same marker.
			int curMarkerIndex = Marker.Index;
			GameInteraction.MsgSetCurMarkerIndex(curMarkerIndex);
			// The two coroutines differ: for a new marker, the showing-model one also clears
			// modelButtonId and isLockModel; for the same marker, it does nothing, while the other
			// one refreshes the existing buttons.
			if (!isShowModel)//如果正在显示课件控件，则不进入此站位函数里面
				StartCoroutine(markerAppearWhenIsNotShowModel(curMarkerIndex));
			else
				StartCoroutine(markerAppearWhenIsShowModel(curMarkerIndex));//else紧紧用于显示课件的时候
		}
	}
	
	void markerDisappearControl(TrackerMarker Marker){
		if(dreamBookMode.Equals(DreamBookModes.CourseWareMode)){//是否是课件模式
		}
	}

	/// <summary>
	/// Example: with markerId 3, a marker of index 3 takes the same-marker branch; index 5 resets
	/// the flags, stops audio, stores 5 and rebuilds the buttons.
	/// </summary>
	public IEnumerator markerAppearWhenIsNotShowModel(int markerIdTemp){
		GameGlobal.m_linemove.enabled = false;
		// Yielding an int waits one frame in a Unity coroutine; the value 5 is not a count.
		yield return 5;
		if (markerId != markerIdTemp) {
			isCutOutModel = false;
			isPlaneModel = false;
			GameInteraction.MsgStopAllAudio();
			markerId = markerIdTemp;
			InstantiateTrackButtons(markerId);
		}else{//如果是同一识别图时
			// Same marker: the current buttons are shown and read again instead of being destroyed
			// and recreated.
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);
			GameGlobal.m_vxmlparse.ReadSameMarkerButton(markerId);
		}
	}

	IEnumerator markerAppearWhenIsShowModel(int markerIdTemp){
		GameGlobal.m_linemove.enabled = false;
		yield return 5;
		if (markerId != markerIdTemp) {
			isCutOutModel = false;
			isPlaneModel = false;
			GameInteraction.MsgStopAllAudio();
			markerId = markerIdTemp;
			modelButtonId = string.Empty;
			isLockModel = false;
			InstantiateTrackButtons(markerId);
		}
	}
	
	void readRecognitionControl(int RecognitionID){
	}
	
	void readRecognitionLostControl(int RecognitionID){
	}
	
	/// <summary>
	/// Order matters: the old UI and model are removed first, then the buttons are reread from the
	/// XML data and then from the custom JSON data for bookName.
	/// </summary>
	public void InstantiateTrackButtons(int markerIndex){
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(2);
		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
		isShowModel = false;
        
		GameGlobal.m_vxmlparse.ReadMarkerTrackingButtons(markerIndex);
		GameGlobal.m_vjsonparse.ReadCustomMarkerTrackingButtons(bookName, markerIndex);
	}
	
	/// <summary>
	/// With isLockModel set, it re-anchors the model under LoadModel and renews its gesture
	/// control; otherwise, with isZhongShaoFun set, it restores sound and visibility for plane
	/// models.
	/// </summary>
	void TrackMarkerEvent(){
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);//附加效果的执行
		if(isLockModel){//如果中绍放实景标志为真时
			if(courseWareModelGameObject!=null){
				GestureControlForARGyro m_gesturecontrolforargyro = courseWareModelGameObject.GetComponent<GestureControlForARGyro>();
				if(m_gesturecontrolforargyro!=null) Destroy(m_gesturecontrolforargyro);
       	
				// If no LoadModel object exists, the model keeps its current parent, but its local
				// transform is still reset.
				GameObject LoadModelTrackOne = GameObject.Find("LoadModel");
				if (LoadModelTrackOne != null)
					courseWareModelGameObject.transform.parent = LoadModelTrackOne.transform;
				courseWareModelGameObject.transform.localPosition = Vector3.zero;
				courseWareModelGameObject.transform.localEulerAngles = Vector3.zero;
				courseWareModelGameObject.transform.localScale = Vector3.one;
				

				// Both branches add the gesture component; only the non-gyro branch switches it to
				// mode 3.
				if(m_gyrogameupdate.gyroBool){
					courseWareModelGameObject.AddComponent<GestureControlForARGyro>();		
				}else{
					courseWareModelGameObject.AddComponent<GestureControlForARGyro>();
					GestureControlForARGyro m_gesturecontrolforargyro1 = courseWareModelGameObject.GetComponent<GestureControlForARGyro>();
					if (m_gesturecontrolforargyro1 != null)
						m_gesturecontrolforargyro1.switchGestureMode(3);
				}
				isLockModel = false;
			}
		}else if(isZhongShaoFun){
			if(isPlaneModel && courseWareModelGameObject){//普通模式
				SoundControl.setSoundVolumeByModel(courseWareModelGameObject, 1.0f);
				ModelControl.modelMaterialsSetVisible(courseWareModelGameObject, true);
				ModelControl.modelParticleRendererSetVisible(courseWareModelGameObject, true);
			}
			// When the model is neither cut out nor a plane model, it goes back to normal
			// placement; otherwise, when the gyro updater is disabled, the attached effects are
			// shown and line movement is stopped.
			if (!isCutOutModel && !isPlaneModel){
				ResetFourDExperienceModelToNormal();
       	}else if(!m_gyrogameupdate.enabled){
				GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);//附加效果的执行
				GameGlobal.m_linemove.enabled = false;
      	}
		}

	}
	
	/// <summary>
	/// Changes the transform only when both the model and LoadModel exist; the rotation is zeroed
	/// only without gyro, so gyro mode keeps its current orientation.
	/// </summary>
	void ResetFourDExperienceModelToNormal(){
		if(courseWareModelGameObject!=null){
			GameObject LoadModelTrackOne = GameObject.Find("LoadModel");
			if (LoadModelTrackOne != null){
				FourDExperienceModelControl m_fourdexperiencemodelcontrol = courseWareModelGameObject.GetComponent<FourDExperienceModelControl>();
				if(m_fourdexperiencemodelcontrol!=null) Destroy(m_fourdexperiencemodelcontrol);
				
				courseWareModelGameObject.transform.parent = LoadModelTrackOne.transform;
				courseWareModelGameObject.transform.localPosition = Vector3.zero;
				if(!m_gyrogameupdate.gyroBool) 
					courseWareModelGameObject.transform.localEulerAngles = Vector3.zero;
			}
		}
		if(courseWareModelGameObject!=null && !m_gyrogameupdate.gyroBool){
				GestureControlForARGyro m_gesturecontrolforargyro = courseWareModelGameObject.GetComponent<GestureControlForARGyro>();
				if (m_gesturecontrolforargyro != null)
					m_gesturecontrolforargyro.isNormalToFourDMode = false;
		}
		
	}
	
	//给MHS的模式添加自动控制动画脚本
	public void AddModelAnimationControl(GameObject model){
		// Each control script is added only when its matching setting component is present, so one
		// model can receive both.
		if (model != null){
			ModelAnimationTouchSetting_V103 m_modeltouchsetting_v103 = model.GetComponent<ModelAnimationTouchSetting_V103>();
			if (m_modeltouchsetting_v103 != null)
				model.AddComponent<ModelAnimationTouchControl_V103>();

			ModelAnimationTouchSetting m_modeltouchsetting = model.GetComponent<ModelAnimationTouchSetting>();
			if (m_modeltouchsetting != null)
				model.AddComponent<ModelAnimationTouchControl>();
		}
	}

	/// <summary>
	/// Frees each tag and tag model and then the root model, clears isShowModel and waits one frame
	/// before clearing the background flag; the arrays themselves are kept.
	/// </summary>
	public IEnumerator CourseWareResetParameter(){
		markerId = -1;
		if(tags!=null && tags.Length>0){
			for(int i=0;i<tags.Length;i++)
			{
				ModelOperate.Instance.DestroyModelMemory(tags[i]);
				ModelOperate.Instance.DestroyModelMemory(tag_objs[i]);
			}
		}
		if(courseWareModelGameObject!=null)
			ModelOperate.Instance.DestroyModelMemory(courseWareModelGameObject);
		isShowModel = false;
		yield return 1;
        VideoPlaneControl.Instance.m_needCloseBg = false;
	}
	
	/// <summary>
	/// Frees the same objects as CourseWareResetParameter but leaves markerId and isShowModel
	/// unchanged.
	/// </summary>
	public IEnumerator DestroyModel()
    {
		if (tags != null && tags.Length > 0)
        {
			for(int i=0;i<tags.Length;i++)
			{
				ModelOperate.Instance.DestroyModelMemory(tags[i]);
				ModelOperate.Instance.DestroyModelMemory(tag_objs[i]);
			}
		}
		
		if(courseWareModelGameObject!=null)
			ModelOperate.Instance.DestroyModelMemory(courseWareModelGameObject);
        yield return 1;
	}
	
	//按钮与模型上的对应信息进行对应
	public void ModelTagClickEvent(int tagIndex){
		modelTagMount = null;
		if(courseWareModelGameObject.GetComponentInChildren<ComboBoxModel>())
		modelTagMount = courseWareModelGameObject.GetComponentInChildren<ComboBoxModel>().tagObj[tagIndex];//获取当前被点击的
		GameObject modelClickTag = GameObject.Find("modeltag" + tagIndex);
		if(modelTagMount!=null && modelClickTag!=null)
		ModelContactInfoEvent(modelTagMount,modelClickTag);
		
		// The animation coroutine receives the same index and is started only when an ancestor of
		// the tag mount has the animation component.
		ControlSciencePublishAnimationEvent m_controlsciencepublishanimationevent = modelTagMount!=null ? modelTagMount.GetComponentInParent<ControlSciencePublishAnimationEvent>() : null;
		if(m_controlsciencepublishanimationevent!=null)
			StartCoroutine(m_controlsciencepublishanimationevent.GetAniamtionIndex(tagIndex));
	}
	
	/// <summary>
	/// Disabling the line component before setting its endpoints and enabling it afterwards means
	/// it is enabled with both ends already assigned.
	/// </summary>
	public void ModelContactInfoEvent(GameObject modelTagMount,GameObject modelClickTag){
		GameGlobal.m_drawline.enabled = false;
		GameGlobal.m_drawline.model = modelTagMount.transform;
		GameGlobal.m_drawline.ui = modelClickTag.transform;
		GameGlobal.m_drawline.enabled = true;
	}
	
	public void TouchModelColliderEventMHS(string colliderName){
		bool isNewModelAnimationMode = CheckIfNewModelAnimationMode();
		if(courseWareModelGameObject!=null && courseWareModelGameObject.GetComponentInChildren<ComboBoxModel>()!=null){
			// Only the first child model, childObj[0], receives touches.
			GameObject model = courseWareModelGameObject.GetComponentInChildren<ComboBoxModel>().childObj[0];
			if (isNewModelAnimationMode)
				NewModelAnimationTouchEvent(colliderName);
			else if(model!=null){
				MHS_TOUCHEVENT m_mhstouchevent = model.GetComponent<MHS_TOUCHEVENT>();
				if(m_mhstouchevent!=null){
					m_mhstouchevent.TouchModelEvent(colliderName);
				}
			}
		}
	}

	public void NewModelAnimationTouchEvent(string touchColliderName){
		if (courseWareModelGameObject != null) {
			GameObject model = courseWareModelGameObject.GetComponentInChildren<ComboBoxModel> ().childObj [0];
			if (model != null) {
				ModelAnimationTouchControl_V103 m_modeltoucheventctrl_v103 = model.GetComponent<ModelAnimationTouchControl_V103> ();
				if (m_modeltoucheventctrl_v103 != null) {
					m_modeltoucheventctrl_v103.TouchModelEvent (touchColliderName);
				}

				ModelAnimationTouchControl m_modeltoucheventctrl = model.GetComponent<ModelAnimationTouchControl> ();
				if (m_modeltoucheventctrl != null) {
					m_modeltoucheventctrl.TouchModelEvent(touchColliderName);
				}
			}
		}
	}

	/// <summary>
	/// Returns false when there is no model, no ComboBoxModel or no first child; true when that
	/// child has either animation-control component.
	/// </summary>
	public bool CheckIfNewModelAnimationMode(){
		bool isNewModelAnimationMode = false;
		if (courseWareModelGameObject != null && courseWareModelGameObject.GetComponentInChildren<ComboBoxModel> () != null) {
			GameObject model = courseWareModelGameObject.GetComponentInChildren<ComboBoxModel> ().childObj [0];
			if (model != null) {
				ModelAnimationTouchControl_V103 m_modeltoucheventctrl_v103 = model.GetComponent<ModelAnimationTouchControl_V103> ();
				ModelAnimationTouchControl m_modeltoucheventctrl = model.GetComponent<ModelAnimationTouchControl> ();
				if (m_modeltoucheventctrl_v103 != null || m_modeltoucheventctrl != null) {
					isNewModelAnimationMode = true;
				}
			}
		}
		return isNewModelAnimationMode;
	}

	//对从MHS平台下载回来的原有的触窗效果的兼容支持
	public IEnumerator resetModel(){
		if(tag_objs!=null){
			for(int i=0; i< tag_objs.Length; i++){
				if(tag_objs[i]==null) continue;
				ControlModelTransform m_controlmodeltransform = tag_objs[i].GetComponent<ControlModelTransform>();
				if(m_controlmodeltransform!=null) m_controlmodeltransform.InitModelTransformRotAndScale();
			}
		}
		yield return 1;
	}
	
	//以点击方式加载资源文件
	public IEnumerator LoadCourseWareModelByClick(string u3dModelPath){
		GameInteraction.MsgRemoveGameLoadingView();
		
		string modelPathTemp = string.Empty;
		modelPathTemp = u3dModelPath;

		if(GameGlobal.unityVersionValue >= 4.0f){
			// Example: "a/model.u3d" with unityVersionInt 5 becomes "a/model5x_android.unity3d";
			// below version 4 it becomes "a/model_android.unity3d".
			modelPathTemp = modelPathTemp.Substring(0,modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
		}else{
			modelPathTemp = modelPathTemp.Substring(0,modelPathTemp.LastIndexOf('.')) + "_android.unity3d";
		}

		if (GameGlobal.handleChinesePath) {
		}

		// A missing file ends the coroutine after only the game loading view has been removed.
		if (System.IO.File.Exists(modelPathTemp)){
			GameInteraction.MsgShowModelLoadingView();
			// Waiting for the load to finish guarantees that modelGameObject has been set before
			// it is read.
			yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));//加载模型
			courseWareModelGameObject = ModelOperate.Instance.modelGameObject;
			GameGlobal.m_courseWareControl.setTouchModelRoot = courseWareModelGameObject;
			GameGlobal.m_courseWareControl.setCourseWareModelGameObject = courseWareModelGameObject;
			GameInteraction.MsgRemoveModelLoadingView();
			GameObject modeltag = GameObject.Find("ModelTag");

			int KnowledgeCount = 0;

			if(GameGlobal.m_courseWareControl.setCourseWareModelGameObject!=null){
				GameGlobal.m_courseWareControl.setCourseWareModelGameObject.AddComponent<ResetDrawLine>();
				// The arrays are rebuilt only when a ComboBoxCourseware exists; otherwise the
				// previous tags and tag_objs remain.
				if(GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxCourseware>()){
					GameObject[] objMain = GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxCourseware>().ComboBoxModels;
					KnowledgeCount = objMain.Length;
					tags = new GameObject[KnowledgeCount];
					tag_objs = new GameObject[KnowledgeCount];

					for(int i = 0;i<objMain.Length;i++)
					{
						// The tag is moved under the ModelTag object with zeroed rotation and unit
						// scale, its ResetModelTagPos is destroyed and added again, and the tag
						// starts hidden.
						if (objMain[i].GetComponentInChildren<ResetModelTagPos>() != null) {
							GameObject tag = objMain[i].GetComponentInChildren<ResetModelTagPos>().gameObject;
							Destroy(tag.GetComponent<ResetModelTagPos>());
							modeltag.transform.localScale = Vector3.one;
							tag.transform.parent = modeltag.transform;
							tag.transform.localEulerAngles = Vector3.zero;
							tag.transform.localScale = Vector3.one;
							tag.AddComponent<ResetModelTagPos>();
							tags[i]  = tag;//获取知识点tag
							tag.SetActive(false);
						}
						// The knowledge-point model gets transform, animation, gesture and
						// touch-control scripts and starts hidden.
						if(objMain[i].GetComponentInChildren<SciencePublishAnimationEvent>() != null){//绘图动画
							GameObject model = objMain[i].GetComponentInChildren<SciencePublishAnimationEvent>().gameObject;
							
							model.AddComponent<ControlModelTransform>();
							ControlModelTransform m_controlmodeltransform = model.GetComponent<ControlModelTransform>();
							if(m_controlmodeltransform!=null) m_controlmodeltransform.InitModelTransformRotAndScale();
							model.AddComponent<ControlSciencePublishAnimationEvent>();
							if(m_gyrogameupdate.gyroBool){
								model.AddComponent<GestureControlForARGyro>();	
							}else{
								model.AddComponent<GestureControlForARGyro>();
								GestureControlForARGyro m_gesturecontrolforargyro = model.GetComponent<GestureControlForARGyro>();
								m_gesturecontrolforargyro.switchGestureMode(3);
							}

							GameGlobal.m_courseWareControl.AddModelAnimationControl(model);//给每个知识点上添加模型动效控制脚本

							tag_objs[i] = model;//获取知识点模型
							model.SetActive(false);
						}
					}
					// After one second, the ComboBoxAction object is told to start its action.
					yield return new WaitForSeconds(1.0f);
					GameObject comboBoxAction = GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxAction>().gameObject;
					comboBoxAction.SendMessage("StartAction");//开始播放动作
				}
			}
			
			// After loading, tracking switches to gyro mode, the finger tip is shown, and
			// resetModel restores the model transforms.
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
			StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(courseWareModelGameObject, true, true));
			StartCoroutine("resetModel");
		}
	}
}
