/*
 * Drives the recognise-then-show-model flow while dreamBookMode is BaiKeBookMode. Tracker events,
 * subscribed in OnEnable, update the aim UI texture, sounds and tips. A newly recognised image id
 * is checked one frame later by recognitionTrackedEvent, which pauses recognition and asks the XML
 * parser for that marker's buttons. LoadDefaultModel works out an asset-bundle path for
 * recognitionIndex, and LoadUThreeDModelBaiKe loads it through ModelOperate and adds gesture and
 * FourD components. It then re-arms recognition with setAim(240, 180) and RunRecognition = true.
 * The handlers share recognitionIndex (-1 meaning none current), isShowModel, isRecognizing and
 * modelGameObject.
 */
using UnityEngine;
using System.IO;
using System.Collections;

public class BaiKeBookControl : MonoBehaviour
{
	/// <summary>
	/// Cached from the main camera in Awake; its enabled and gyroBool values pick gesture modes and
	/// whether LoadModel is hidden.
	/// </summary>
	private GyroGameUpdate m_gyrogameupdate;
	/// <summary>
	/// Every tracker handler below returns without effect unless this is BaiKeBookMode.
	/// </summary>
	public DreamBookModes dreamBookMode;				
	private string bookName = string.Empty;				//书的名称

	/// <summary>
	/// readRecognitionControl only acts when an incoming id differs from this, so setting it back
	/// to -1 lets the same image trigger again.
	/// </summary>
	private int recognitionIndex = -1;					//识别图的索引号
	public string setBookName { get { return bookName; } set { bookName = value; } }
	public int setRecognitionIndex { get { return recognitionIndex; } set { recognitionIndex = value; } }
    /// <summary>
    /// Last marker index seen; a reappearance with the same index, while isZhongShaoFun is set,
    /// returns the model from the dive to normal.
    /// </summary>
    private int markerId = -1;
    private bool isTracking = false;
    private GameObject modelGameObject = null;
    public GameObject getModel { get { return modelGameObject; } }
    public bool isZhongShaoFun = false;					//zhongshaoFun悟空在水下部分的true,false标志

    private int lockIndex = -1;
    public int setLockIndex { set { lockIndex = value; } }
    private float speed = 10f;
    public bool isShowModel = false;
    public GameObject touchEffect;
    private GameObject touchEffectModel;
    /// <summary>
    /// Multiplies originalScale to give destinationScale when a model finishes loading.
    /// </summary>
    private float ratio = 0.1f;
    private bool isRecognizing = false;
    public bool getIsModelLoading { get { return isModelLoading; } }
    /// <summary>
    /// True from the start of LoadUThreeDModelBaiKe until the loaded model has been configured and
    /// recognition re-armed.
    /// </summary>
    private bool isModelLoading = false;
    private void Awake()
    {
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
    }

    public void stopAllThread()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {
        // Each handler added here is removed in OnDisable, so a disabled component receives no
        // tracker events.
        TrackerEvents.WhenMarkerAppear += this.markerAppearControl;
        TrackerEvents.WhenMarkerDisappear += this.markerDisappearControl;
        TrackerEvents.WhenReadRecognitionEvent += this.readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent += this.readRecognitionLostControl;
        TrackerEvents.WhenPreReadRecognitionEvent += this.preRecognitionControl;
    }

    void OnDisable()
    {
        TrackerEvents.WhenMarkerAppear -= this.markerAppearControl;
        TrackerEvents.WhenMarkerDisappear -= this.markerDisappearControl;
        TrackerEvents.WhenReadRecognitionEvent -= this.readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent -= this.readRecognitionLostControl;
        TrackerEvents.WhenPreReadRecognitionEvent -= this.preRecognitionControl;
    }

    private void markerAppearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            isTracking = true;
            // Index 1 restores the LoadModel object to unit scale while the marker is tracked.
            SwitchLoadModelScale(1);
            int markerIndex = Marker.Index;
            if (markerId != markerIndex)
            {
                markerId = markerIndex;
            }
            else
            {
                if (isZhongShaoFun)
                {
                    ResetFourDExperienceModelToNormal();
                }
            }
        }
    }
    private void markerDisappearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            isTracking = false;
            // Index 0 shrinks LoadModel to zero only if the gyro update component is disabled.
            SwitchLoadModelScale(0);
            if (isZhongShaoFun)
            { NormalToFourDExperienceModel(); }
        }
    }
	#region 我爱识图的3个状态
//读入识别图完成，但识别图没有跟踪
	private void preRecognitionControl(int RecognitionID)
	{
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            #region 识别到了图片
            // Shows aim texture 1 only while aimAtUI's renderer is hidden, no model is shown and
            // no recognition is in progress.
            if (!GameGlobal.aimAtUI.GetComponent<Renderer>().enabled && !isShowModel)
            {
                GameGlobal.m_gamecontrol.StopAllSoundTip();
                if (!isRecognizing)
                {
                    RenZhiKaAimAtControl.instance.SetAimAtUITex(1);
                }
            }
            Debug.Log("======preRecognitionControl====setRecognitionIndex======" + setRecognitionIndex);
            Debug.Log("======preRecognitionControl=====RecognitionID=====" + RecognitionID);
            if (setRecognitionIndex != RecognitionID)
            {
            }
            #endregion
        }
	}
    /// <summary>
    /// After 5 s, if still nothing is recognised and no model is shown, enables the word tip and
    /// resets the aim UI. It is started by name so StopCoroutine with the same string can cancel
    /// it.
    /// </summary>
    private IEnumerator YieldToShowUITip()
    { 
        yield return new WaitForSeconds(5);
        if (!isRecognizing && !isShowModel)
        {
            GameGlobal.m_uitiprecwordcontrol.enabled = true;
            RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
            RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
        }
    }
    private void readRecognitionControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            isRecognizing = true;
            #region 识别成功
            // A repeat of the current id is ignored. A new id cancels pending name-started
            // coroutines before starting recognitionTrackedEvent, so only the latest recognition
            // proceeds.
            if (recognitionIndex != RecognitionID)
            {
                Debug.Log("RecognitionID=======" + RecognitionID);
                GameInteraction.MsgStopAllAudio();
                recognitionIndex = RecognitionID;
                StopCoroutine("ReEnableRecognitionTracked");
                StopCoroutine("YieldToShowUITip");
                StopCoroutine("recognitionTrackedEvent");
                GameGlobal.m_gamecontrol.HideFingerUITip();
                GameGlobal.m_gamecontrol.StopAllSoundTip();
                StartCoroutine("recognitionTrackedEvent");
            }
            #endregion
        }
    }
    private void readRecognitionLostControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            // Stops the looping aim sound that ShowAimAtUI starts for index 1.
            isRecognizing = false;
            GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
            #region 模型没有显示,aimAtUI的显示
            if (!isShowModel)
            {
                Debug.Log("===!isShowModel===");
                RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
                RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);//aimat播放器在显示UItip的时候，识别到了的UI运动状态是未知状态
                // Clears the index so the same image can be recognised again, and schedules the 5
                // s tip only when an image had been current.
                if (recognitionIndex != -1)
                {
                    recognitionIndex = -1;
                    //防止在UITip显示的时候，没有icon图片
                    StartCoroutine("YieldToShowUITip");
                }
            }
            else
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
            }
            #endregion
            Debug.Log("====readRecognitionLostControl===");
        }
    }
    #endregion
 
    #region 3d小齿轮的随动
    IEnumerator recognitionTrackedEvent()
    {
        // A plain number in a Unity coroutine waits one frame; the value itself is not used as a
        // count.
        yield return 20;
        // Confirms the camera still reports the same id a frame later; if it does, recognition is
        // paused, otherwise the aim UI falls back to texture 0 and the coroutine ends.
        if(VideoCam.instance.getRecognitionIDValue==recognitionIndex)
        {
            GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
            RenZhiKaAimAtControl.instance.SetAimAtUITex(2);
            Globals.TrackMgr.RunRecognition = false;
        }
        else 
        {
            RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
            yield break;        
        }
        yield return 15;
        GameInteraction.MsgSetCurMarkerIndex(recognitionIndex);
        // Both branches read the marker's buttons; a model already on screen is destroyed and
        // cleared first so the new buttons replace it.
        if (isShowModel)
        {
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
            GameGlobal.m_gamecontrol.ResetCWModel();
            isShowModel = false;
            GameGlobal.m_vxmlparse.ReadBaiKeMarkerButton(recognitionIndex);

        }
        else
        {
            GameGlobal.m_vxmlparse.ReadBaiKeMarkerButton(recognitionIndex);
        }

    }
    public IEnumerator ReEnableRecognitionTrackedForVideo()
    {
        // Clearing the index first lets the same image be recognised again once recognition
        // resumes after 0.1 s.
        recognitionIndex = -1;
        yield return new WaitForSeconds(0.1f);
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        milpc.Options.Recognizer.setAim(240, 180);
        Globals.TrackMgr.RunRecognition = true;
    }
    public IEnumerator ReEnableRecognitionTracked()
{
        yield return new WaitForSeconds(0.5f);
	    milpc.Options.Recognizer.setAim(240, 180);
	    Globals.TrackMgr.RunRecognition = true;
	}
	/// <summary>
	/// Same re-arming as the two coroutines above, with a 3 s delay instead of 0.1 s or 0.5 s.
	/// </summary>
	public IEnumerator ReEnableRecognitionTrackedForCW ()
    {
        yield return new WaitForSeconds(3f);
		milpc.Options.Recognizer.setAim(240, 180);
		Globals.TrackMgr.RunRecognition = true;
	}
	public void ShowAimAtUI(int index,int recognitionIDTemp){
        // Ignored for the id already current. Index 0 shows texture 0 and stops the aim sound;
        // index 1 shows texture 1 and plays that sound on loop; other values do nothing.
        if (recognitionIDTemp != recognitionIndex)
        {
            if (index == 0)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
                GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
                
            }
            else if (index == 1)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(1);
                GameGlobal.m_soundcontrol.setSoundLoopByIndex((int)(soundIndex.soundAimSame), true);
                GameGlobal.m_soundcontrol.soundPlayByIndex((int)(soundIndex.soundAimSame));
            }
        }
	}
	private void SwitchLoadModelScale(int index){
            // LoadModel is looked up by name on each call; if it is absent, nothing changes.
            // Values other than 0 or 1 are ignored.
            GameObject gameObjFind = GameObject.Find("LoadModel");
            if (gameObjFind != null)
            {
                if (index == 0)
                {
                    if (m_gyrogameupdate.enabled == false)
                    { gameObjFind.transform.localScale = Vector3.zero; }
                }
                else if (index == 1)
                {
                    gameObjFind.transform.localScale = Vector3.one;
                }
            }
    }
	#endregion

   
    /// <summary>
    /// 加载RunRecognition文件（读取扫描图）
    /// </summary>
    /// <param name="bookName">Book name.</param>
    public IEnumerator LoadRunRecognitionFile(string bookName)
	{
		// Builds appPath + defaultResourcePath + bookName followed by the fixed markers file name.
		string recognitionFilePath=GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName+"/markers/wordrecognition_Model3.tellalor";
		// Loaded markers are cleared before the new file is loaded.
		milpc.Options.Recognizer.clearMarker();
		milpc.Options.Recognizer.loadMarker(recognitionFilePath);
		// Waits one frame after loading before recognition is armed and the loading view removed.
		yield return 1;
		milpc.Options.Recognizer.setAim(240, 180);
		Globals.TrackMgr.RunRecognition = true;
        GameInteraction.MsgRemoveGameLoadingView();
	}

    /// <summary>
    /// 作用是BaiKeBook和万物识图、文物修复，转变的时候，所有的参数初始化
    /// </summary>
    /// <returns>The book reset parameter.</returns>
    public IEnumerator BaiKeBookResetParameter()
    {
        // Waits one frame, then returns every recognition and marker field to -1 or false and
        // destroys the current model, so switching modes starts from a clean state.
        yield return 1;
        isTracking = false;
        recognitionIndex = -1;
        markerId = -1;
        GameGlobal.m_videocam.recognitionMarkerID = -1;
        ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        isShowModel = false;
        Globals.TrackMgr.setUpdateMarkerRot = false;
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
    }

    public IEnumerator BaiKeBookResetParameterWhenReTrack()
    {
        yield return 1;
        // Only resets when the marker is not being tracked at that moment; otherwise the current
        // state is kept.
        if (!isTracking)
        {
            recognitionIndex = -1;
            markerId = -1;
            GameGlobal.m_gamecontrol.HideFingerUITip();
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        }
    }

    #region 加载模型
    /// <summary>
    /// 加载模型
    /// </summary>
	public IEnumerator LoadDefaultModel()
	{
		yield return 10;
        // Does nothing unless an image is current. isShowModel is set before the loading steps, so
        // the tracker handlers treat a model as shown while it loads.
        if (recognitionIndex >= 0)
		{
			isShowModel = true;
			yield return 10;
            GameInteraction.MsgShowTrainMarkerLoading();
            GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl((int)Camera_UI_State.Model);
			string markerIdName=GameGlobal.m_vxmlparse.GetMarkerIdName(recognitionIndex);
			string modelPath=GameGlobal.m_vxmlparse.ReadU3dModelPathFromXML(markerIdName);
            // ResStore_Type picks the path: "2" uses a fixed customModel5x bundle under the
            // resource-store root, "3" rebuilds from the XML path's last segments, and any other
            // value converts the XML path directly.
            if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
            {
                modelPath = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0/customModel5x_android.unity3d";
            }
            else if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("3"))
            {

                    string[] preNumberString = modelPath.Split('/');
                    Debug.Log(preNumberString.Length);
                    Debug.Log(preNumberString[0]);
                    Debug.Log(preNumberString[1]);
                    Debug.Log(preNumberString[2]);
				// Example: an XML path "p0/p1/p2/p3.ext" splits into four parts and becomes
				// "/p2/p3.ext". With unityVersionInt 5 that gives defaultResourcePath + bookName +
				// "/p2/p3" + "5x_android.unity3d". Unlike the default branch, this path gets no
				// appPath prefix.
				if (preNumberString.Length == 4) {
					modelPath = "/" + preNumberString [2] + "/" + preNumberString [3];
				} else if (preNumberString.Length == 3) {
					modelPath = "/" + preNumberString [2];
				}

                    Debug.Log("zzzzzzzzzzzzz   " + modelPath);
                    modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
                    Debug.Log(modelPath);
            }
			else{
                // Versions at 4 or above append unityVersionInt + "x_android.unity3d" after the
                // extension is cut off at the last dot; older ones append "_android.unity3d".
                if (GameGlobal.unityVersionValue >= 4f)
                {
                    modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
                }
                else
                {
                    modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + "_android.unity3d";
                }
			modelPath=GameGlobal.appPath+modelPath;
                if(GameGlobal.handleChinesePath){
                }
            }
            Debug.Log("==LoadDefaultModel==modelPath===" + modelPath);
            // When the bundle file is missing, the loading view is removed and isShowModel
            // cleared, so a later recognition can try again.
            if (File.Exists(modelPath))
            {
                StartCoroutine(LoadUThreeDModelBaiKe(modelPath));
                GameGlobal.m_modelclickcontrolforproduct.resetModelUITip();
                ModelUIControl.Instance.showUITip();
            }
            else 
            {
                GameInteraction.MsgRemoveTrainMarkerLoading();
                isShowModel = false;
            }
            RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
		}
	}

    #endregion
    private bool canOperaterModel = false;
    /// <summary>
    /// 加载模型ud3assetbundle资源
    /// </summary>
    private IEnumerator LoadUThreeDModelBaiKe(string modelPathTemp)
    {
        // Resetting canOperaterModel and stopping InvokeOperaterModel restarts the 2.5 s operation
        // gate for every load.
        canOperaterModel = false;
        StopCoroutine("InvokeOperaterModel");
        isModelLoading = true;
        GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
        // Waits for ModelOperate to finish loading, then takes the model it holds.
        yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
        modelGameObject =  ModelOperate.Instance.modelGameObject;
        RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        // The new model is parked at zero scale at (100,100,100) until the FourD setup or
        // LostMarkerEvent below positions it.
        modelGameObject.transform.localScale = Vector3.zero;
        modelGameObject.transform.position = new Vector3(100, 100, 100);
        GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
        GameGlobal.m_gamecontrol.AddModelAnimationControl();
        GameInteraction.MsgRemoveTrainMarkerLoading();
        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl((int)Camera_UI_State.Button);
        #region 模型的交互控制
        StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
        InitTouchModelEffect(modelGameObject);
        modelGameObject.AddComponent<GestureControlForARGyro>();
        //悟空下潜1.1
        NormalToFourDExperienceModel();
        #endregion
        // Recognition is re-armed after loading, so another image can replace this model.
        milpc.Options.Recognizer.setAim(240, 180);
        Globals.TrackMgr.RunRecognition = true;
        VideoPlaneControl.Instance.openOrCloseBg();
        VideoPlaneControl.Instance.openOrCloseReg();
        isModelLoading = false;
        LostMarkerEvent();
        // Read after LostMarkerEvent, so it reflects any scale that LockModelState restored.
        originalScale = modelGameObject.transform.localScale;
        destinationScale = originalScale*ratio;
        isEnLargeModel = false;
        isReduceModel = false;
        // Started by name so the next load can stop it with the matching string.
        StartCoroutine("InvokeOperaterModel");
        yield return new WaitForSeconds(3);
        ModelUIControl.Instance.setCollider(modelGameObject);
    }
    #region 模型在场景中的交互
    #region 加载模型的时候丢失了标志物
    /// <summary>
    /// When the model carries a LockModelState, both gyro branches destroy the gesture component.
    /// The FourD component is destroyed too, and the model is pinned under the main camera with the
    /// stored local position, rotation and scale. Without LockModelState nothing changes.
    /// </summary>
    private void LostMarkerEvent()
    {
        bool hasAddLockModelState = false;
        if (modelGameObject != null)
        {
            LockModelState m_lockmodelstate = modelGameObject.GetComponent<LockModelState>();
            if (m_lockmodelstate != null)
            { hasAddLockModelState = true; }
        }

        if (hasAddLockModelState)
        {
            if (modelGameObject != null)
            {
                LockModelState m_lockmodelstate = modelGameObject.GetComponent<LockModelState>();
                Vector3 posTemp = m_lockmodelstate.pos;
                Vector3 rotationTemp = m_lockmodelstate.rotation;
                Vector3 scaleTemp = m_lockmodelstate.scale;
                if (!m_gyrogameupdate.gyroBool)
                {
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    if (m_gesturecontrolforargyro != null)
                    {
                        Destroy(m_gesturecontrolforargyro);
                    }
                }
                else
                {
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    if (m_gesturecontrolforargyro != null)
                    {
                        Destroy(m_gesturecontrolforargyro);
                    }
                }
                FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
                if (m_fourdexperiencemodelcontrol != null)
                {
                    Destroy(m_fourdexperiencemodelcontrol);
                }
                modelGameObject.transform.parent = Camera.main.transform;
                modelGameObject.transform.localPosition = posTemp;
                modelGameObject.transform.localEulerAngles = rotationTemp;
                modelGameObject.transform.localScale = scaleTemp;
            }
        }
    }
    #endregion

    #region 添加触摸时的动画对象
    /// <summary>
    /// Walks the model and all its descendants, root included, and spawns touchEffect at the first
    /// one whose name contains "ollider" and whose BoxCollider is enabled; at most one effect is
    /// created.
    /// </summary>
    private void InitTouchModelEffect(GameObject touchModel)
    {
        Transform[] grandSonGameObjs = touchModel.transform.GetComponentsInChildren<Transform>();
        if (grandSonGameObjs.Length != 0)
        {
            foreach (Transform grandSons in grandSonGameObjs)
            {
                if (grandSons.name.Contains("ollider"))
                {
                    if (grandSons.GetComponent<BoxCollider>() != null)
                    {
                        if (grandSons.GetComponent<BoxCollider>().enabled)
                        {
                            touchEffectModel = ModelControl.modelInstantiateInScene2(touchEffect, touchModel);
                            touchEffectModel.transform.position = grandSons.transform.position;
                            break;
                        }
                    }
                }
            }
        }
    }
    #endregion
    public void DestroyTouchModelEffect()
    {
        // The bool cast uses Unity's object test, so an effect already destroyed counts as absent.
        if ((bool)touchEffectModel)
        {
            Destroy(touchEffectModel);
        }
    }
    #endregion

    #region 悟空的沉潜
    /// <summary>
    /// 悟空的沉潜
    /// </summary>
    private void NormalToFourDExperienceModel()
    {
        // With the gyro on, gesture mode 0 and InitModelTransformRotAndScale are used; with it
        // off, gesture mode 3 with isNormalToFourDMode and ARToFourDExperience. SetModelTransform
        // and FourDExperienceModelControl are added when missing.
        if (modelGameObject != null)
        {
            if (m_gyrogameupdate.gyroBool)
            {
                GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                if (m_gesturecontrolforargyro != null)
                {
                    m_gesturecontrolforargyro.switchGestureMode(0);
                }
            }
            else
            {
                GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                if (m_gesturecontrolforargyro != null)
                {
                    m_gesturecontrolforargyro.switchGestureMode(3);
                    m_gesturecontrolforargyro.isNormalToFourDMode = true;
                }
            }
            SetModelTransform m_setmodeltransform = modelGameObject.GetComponent<SetModelTransform>();
            if (m_setmodeltransform == null)
            {
                modelGameObject.AddComponent<SetModelTransform>();
                m_setmodeltransform = modelGameObject.GetComponent<SetModelTransform>();
            }
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol == null)
            { m_fourdexperiencemodelcontrol = modelGameObject.AddComponent<FourDExperienceModelControl>(); }
            if (m_fourdexperiencemodelcontrol != null)
            {
                if (m_gyrogameupdate.gyroBool)
                {
                    m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
                }
                else
                {
                    m_fourdexperiencemodelcontrol.ARToFourDExperience();
                }
            }
        }
    }
    
    /// <summary>
    /// 悟空的沉潜转成悟空的正常在水面上
    /// </summary>
    private void ResetFourDExperienceModelToNormal(){
        if (modelGameObject != null)
        {
            // Needs the LoadModel object. It removes the FourD component and re-parents the model
            // at zero local position and rotation, leaving its scale as is; with the gyro on,
            // gesture mode 2 is selected.
            GameObject gameObjFind = GameObject.Find("LoadModel");
            if (gameObjFind != null)
            {
                FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
                if (m_fourdexperiencemodelcontrol != null)
                { Destroy(m_fourdexperiencemodelcontrol); }
                modelGameObject.transform.parent = gameObjFind.transform;
                modelGameObject.transform.localPosition = Vector3.zero;
                modelGameObject.transform.localEulerAngles = Vector3.zero;
                if (m_gyrogameupdate.gyroBool)
                {
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    if (m_gesturecontrolforargyro != null)
                    {
                        m_gesturecontrolforargyro.switchGestureMode(2);
                    }
                }
            }
        }
    }
    #endregion

    #region //模型的触摸事件
    public void BaiKeBookTouchModelEvent(string selectionName)
    {
        // The touch hint effect is removed first. The touch then goes either to the new animation
        // mode or to the model's MHS_TOUCHEVENT component.
        DestroyTouchModelEffect();
        bool shouldDoTouchModelAnimation = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
        if (shouldDoTouchModelAnimation)
        {
            GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(selectionName);
        }
        else
        {
            if (modelGameObject != null)
            {
                MHS_TOUCHEVENT m_touchevent = modelGameObject.GetComponent<MHS_TOUCHEVENT>();
                if (m_touchevent != null)
                {
                    m_touchevent.TouchModelEvent(selectionName);
                }
            }
        }
    }
    #endregion

    #region 模型和图之间的切换
    public void BaiKeBookMarkerChangedEvent(int markerMode, int recIndexValue)
    {
        GameGlobal.m_gamecontrol.HideAllUITip();
        GameInteraction.MsgStopAllAudio();
		if (markerMode == 0)
		{
            Debug.Log("===BaiKeBookMarkerChangedEvent==3333=");
            // Mode 0 reacts only to a valid id that differs from the current one; it pauses
            // recognition, clears the model and courseware state, and loads that marker's buttons.
            if (recIndexValue > -1 && recIndexValue != recognitionIndex)
			{
                Debug.Log("===BaiKeBookMarkerChangedEvent==4444=");
                Globals.TrackMgr.RunRecognition = false;
                recognitionIndex = recIndexValue;
                ModelOperate.Instance.DestroyModelMemory(modelGameObject);
                StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
                isShowModel = false;
                GameGlobal.m_vxmlparse.ReadBaiKeMarkerButton(recognitionIndex);
			}
		}
		else
		{
            StopCoroutine("YieldToShowUITip");
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
            isShowModel = false;
            isRecognizing = false;
            recognitionIndex = recIndexValue;
            GameGlobal.m_vxmlparse.ReadBaiKeMarkerButton(recognitionIndex);
            // The buttons are read for recIndexValue, then the index returns to -1 so the same
            // image still counts as new when it is next recognised.
            recognitionIndex = -1;
		}
	}
    #endregion

    #region //展示识别扫扫时的扫描框
    /// <summary>
    /// 展示扫描框
    /// </summary>
    /// <returns>The image mid position.</returns>
    /// <param name="cameraLocalX">相机的坐标X值</param>
    /// <param name="cameraLocalY">Y值</param>
    public Vector2 ShowMarkerFrame(float cameraLocalX, float cameraLocalY)
    {
        // Maps camera-image coordinates to screen space with a scale of Screen.height /
        // VideoCam.Width, swapping the axes and flipping y. Example: with a 1920x1080 screen and a
        // 640x480 camera, extra width is 360. The aim point (240, 180) then gives x =
        // 1080*(420-180)/640 = 405 and y = 1080*240/640 = 405.
        float showImageAdaptExtraCameraWidth = Screen.height * VideoCam.Width / Screen.width;
        float resLocalX = (Screen.height * ((VideoCam.Height + showImageAdaptExtraCameraWidth) / 2f - cameraLocalY)) / VideoCam.Width;
        float resLocalY = Screen.height * cameraLocalX / VideoCam.Width;
        Vector2 tempVector = new Vector2(resLocalX, resLocalY);
        return tempVector;
    }
    #endregion


    #region 播放书本的，标志物关联的音频
    /// <summary>
    /// 播放书本的，标志物关联的音频
    /// </summary>
    public void PlayMarkerAudio()
    {
        // Plays the audio for whichever image is current, including -1 if none is.
        RenZhiKaAimAtControl.instance.PlayAudioAnimation(1);
        GameInteraction.MsgPlayBaiKeAudio(recognitionIndex);
    }
    #endregion

    #region 悟空的控制
    /// <summary>
    /// 相机角度改变的时候，复位模型
    /// </summary>
    public IEnumerator resetModel()
    {
        // Re-applies the FourD setup that matches the current gyro state, then waits one frame;
        // modelGameObject must be set before this runs.
        if (m_gyrogameupdate.gyroBool)
        {
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
            }
        }
        else
        {
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                m_fourdexperiencemodelcontrol.ARToFourDExperience();
            }
        }
        yield return 1;
    }
    #endregion

    /// <summary>
    /// 为了解决按home键退出应用程序从新进入应用程序导致正常识别图无法跳转的问题，把VideoCam.instance.recognitionIDValue的值确定为初值-1
    /// </summary>
    public void resetCurrentIndex() {
        // Also clears recognitionIndex, so the next recognition is treated as new.
        VideoCam.instance.recognitionIDValue = -1;
        if (recognitionIndex != -1)
        {
            recognitionIndex = -1;
        }
    }

    
    public void HideModel()
    {
        if (getModel != null)
        {
            Debug.Log("====== modelGameObject.SetActive(false);=======");
            modelGameObject.SetActive(false);
        }
    }
    public void ShowModel()
    {
        if (getModel != null)
        {
            Debug.Log("====== modelGameObject.SetActive(true);=======");
            modelGameObject.SetActive(true);
        }
    }

    //放大缩小模型
    public void EnLargeModel()
    {
        // The enlarge and reduce flags are kept mutually exclusive, change only while a model
        // exists, and are both cleared on each model load.
        if (modelGameObject != null)
        {
            isEnLargeModel = true;
            isReduceModel = false;
        }
    }
    public void ReduceModel()
    {
        if (modelGameObject != null)
        {
            isEnLargeModel = false;
            isReduceModel = true;
        }
    }
    private bool isEnLargeModel = false;
    private bool isReduceModel = false;
    private Vector3 originalScale;
    private Vector3 destinationScale;
    private IEnumerator InvokeOperaterModel()
    {
        // canOperaterModel becomes true 2.5 s after a model load starts this coroutine.
        yield return new WaitForSeconds(2.5f);
        canOperaterModel = true;
    }

    /// <summary>
    /// 关闭AR摄像头传过来的纹理
    /// </summary>
    /// <returns></returns>
    private IEnumerator CloseMixTexture()
    {
        // Hides the camera image after 3 s; StopMixTexture cancels it within that window because
        // both use the same coroutine name.
        yield return new WaitForSeconds(3f);
        m_cameraTex.HideImage();
    }

    /// <summary>
    /// 暂停CloseMixTexture
    /// </summary>
    public void StopMixTexture()
    {
        StopCoroutine("CloseMixTexture");
    }
    /// <summary>
    /// 开启CloseMixTexture
    /// </summary>
    public void StartMixTexture()
    {
        StartCoroutine("CloseMixTexture");
    }
    /// <summary>
    /// 打开CameraTexturevideomgr组件
    /// </summary>
    public void OpenMixTexture() 
    {
        m_cameraTex.enabled = true;
     }
    /// <summary>
    /// Ar摄像头传过来的纹理
    /// </summary>
    public CameraTextureControl m_cameraTex;

    /// <summary>
    /// 关闭BaiKe的AR摄像头
    /// </summary>
    public void CloseBaiKeCamera()
    {
        m_cameraTex.HideImage();
    }
}
