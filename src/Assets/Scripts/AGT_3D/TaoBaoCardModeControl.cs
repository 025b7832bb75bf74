/*
 * Drives a marker-based card mode. Tracker appear and disappear events are handled only while
 * dreamBookMode is TaoBaoCardMode. They show or hide the shared "LoadModel" root and start a
 * per-frame check that the marker's corners stay in range. After enough passing checks,
 * ReloadDefaultModel builds the marker's asset-bundle path and loads the model under LoadModel,
 * switching to gyro tracking and adding gesture control. Flags shared across the handlers
 * (isTracking, isResetGame, markerId, isClickBackButton) decide whether a reappearing marker
 * restarts the check or just restores the loaded model; with isVeldaFen set, losing the marker
 * also switches the model to a 4D view.
 */
using UnityEngine;
using System.Collections;

public class TaoBaoCardModeControl : MonoBehaviour
{
    //陀螺仪AR
    private GyroGameUpdate m_gyrogameupdate;
    /// <summary>
    /// Both marker handlers compare against TaoBaoCardMode, so any other value makes this component
    /// ignore tracker events; PuzzleResetParameter moves it away from that mode.
    /// </summary>
    public DreamBookModes dreamBookMode;

    /// <summary>
    /// True between a marker's appearance and its loss; the corner check ends its chain once this
    /// is false.
    /// </summary>
    bool isTracking;
    /// <summary>
    /// True from the moment a new marker is seen until its model is requested after the corner
    /// check passes; while true, a reappearing marker restarts the check instead of restoring the
    /// model.
    /// </summary>
    bool isResetGame;

    private string bookName = string.Empty;//当前绘本名称
    GameObject modelGameObject;//模型
    /// <summary>
    /// Index of the marker whose model is loaded or pending; -1 means none, so the first appearance
    /// of any marker counts as new.
    /// </summary>
    int markerId = -1;

    /// <summary>
    /// Number of consecutive corner checks that passed; a failing check or a marker loss sets it
    /// back to 0.
    /// </summary>
    int judgeCount;

    private float markerEulerAngleY = 0f;//旋转张角旧值
    private float markerEulerAngleYDelta = 0f;//旋转张角值
    private float modelLocalAngleY = 0f;//模型原来的世界坐标角度
    private bool isUpdateMarkerRotation;//是否更新模型的角度
    public GameObject floorPref;

    public bool isVeldaFen;//是否是定制需求功能
    bool isClickBackButton;//是否点击触发的物理返回键
    bool isEldeLix;//是否是海报的需求功能

    private AudioListener m_audiolistener;//主控听者

    void Awake()
    {
        // Cached here so the handlers can read gyroBool and enabled; the main camera must carry a
        // GyroGameUpdate, or those later reads throw.
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
    }

    void Start()
    {
        m_audiolistener = Camera.main.GetComponent<AudioListener>();
    }
    /// <summary>
    /// 停止协程线程
    /// </summary>
    public void stopAllThread()
    {
        // Stops every coroutine this component started, including the self-restarting corner check
        // and any pending model load.
        StopAllCoroutines();
    }

    /// <summary>
    /// The stored name is placed in the model path in ReloadDefaultModel and passed to
    /// ReadMarkerPath on the back-button reset, so it must be set before a marker's model loads.
    /// </summary>
    public string setBookName
    {
        get { return bookName; }
        set { bookName = value; }
    }

    public bool setIsEldeLix
    {
        set {isEldeLix = value; }
    }

    /// <summary>
    /// 矫正旋转角度值
    /// </summary>
    void LateUpdate()
    {
        if (isUpdateMarkerRotation)
        {
            // Runs on even frames only. Each run adds the change in the tracker's marker Y
            // rotation since the last run to the model's local Y angle; for example, readings of
            // 30° then 45° turn the model by +15°.
            if (Time.frameCount % 2 == 0)
            {
                if (m_gyrogameupdate.gyroBool)//陀螺仪AR模式
                {
                    float markerEulerAngleYTemp = Globals.TrackMgr.GetMarkerRotationY;
                    markerEulerAngleYDelta = markerEulerAngleYTemp - markerEulerAngleY;
                    if (modelGameObject != null)
                    {
                        modelGameObject.transform.localEulerAngles += new Vector3(0, markerEulerAngleYDelta, 0);
                    }
                    // Stored even when no model exists, so the next delta is measured from this
                    // frame's reading.
                    markerEulerAngleY = markerEulerAngleYTemp;
                }
            }
        }
    }

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a disabled component receives no tracker
        // callbacks.
        TrackerEvents.WhenMarkerAppear += markerAppearControl;
        TrackerEvents.WhenMarkerDisappear += markerDisappearControl;
    }
    void OnDisable()
    {
        TrackerEvents.WhenMarkerAppear -= markerAppearControl;
        TrackerEvents.WhenMarkerDisappear -= markerDisappearControl;
    }

    private void markerAppearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode))
        {
            Debuger.Log("=PuzzleMode=Appear==");
            // A fresh appearance clears the back-button mark so that a later loss can again switch
            // the model to the 4D view.
            isClickBackButton = false;
            GameInteraction.MsgHideGuideTip();
            isTracking = true;
            // Every appearing marker restores LoadModel to full scale (and sound and particles
            // with isEldeLix) before its index is examined.
            SwitchLoadModelScale(1);
            if (Marker.Index == 0)
            {
                // A marker different from the last one discards the old model and starts a fresh
                // check. The same marker either restarts an unfinished check or, once its model is
                // loaded, hides the tip UI and restores the model from the 4D view.
                if (markerId != Marker.Index)
                {
                    ModelOperate.Instance.DestroyModelMemory(modelGameObject);
                    markerId = Marker.Index;
                    isResetGame = true;
                    // Started by name so that the string form of StopCoroutine in
                    // markerDisappearControl can stop it; a coroutine started from an IEnumerator
                    // is not stopped by name.
                    StartCoroutine("JudgeIfMarkerAllInScreen");
                }
                else
                {
                    if (isResetGame)
                    {
                        StartCoroutine("JudgeIfMarkerAllInScreen");
                    }
                    else
                    {
                        if (isEldeLix)
                        {
                            GameGlobal.m_switchtipui.EnableUI(0);
                        }
                        if (isVeldaFen)
                        {
                            ResetFourDExperienceModelToNormal();
                        }
                    }
                }
            }
            else if (Marker.Index > 0)
            {
                // Markers above 0 need the book to be activated. A result of 0 stops frame
                // tracking, hides LoadModel and opens the activation view instead of loading
                // anything; any other result continues as for marker 0.
                int activeID = GameInteraction.MsgIfActiveThisBook();
                if (activeID == 0)
                {
                    Globals.TrackMgr.RunFrameTrack = false;
                    SwitchLoadModelScale(0);
                    StartCoroutine(GoToActiveView());
                }
                else
                {
                    if (markerId != Marker.Index)
                    {
                        ModelOperate.Instance.DestroyModelMemory(modelGameObject);
                        markerId = Marker.Index;
                        isResetGame = true;
                        StartCoroutine("JudgeIfMarkerAllInScreen");
                    }
                    else
                    {
                        if (isResetGame)
                        {
                            StartCoroutine("JudgeIfMarkerAllInScreen");
                        }
                        else
                        {
                            if (isEldeLix)
                            {
                                GameGlobal.m_switchtipui.EnableUI(0);
                            }
                            if (isVeldaFen)
                            {
                                ResetFourDExperienceModelToNormal();
                            }
                        }
                    }
                }
            }
            
        }
    }

    public IEnumerator GoToActiveView()
    {
        // Yielding an integer resumes on the next frame whatever the number, so the view opens one
        // frame after the marker event.
        yield return 1;
        GameInteraction.MsgGoToActiveView();
    }

    private void markerDisappearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode))
        {
            Debuger.Log("=PuzzleMode=DisAppear==");
            // Marker 0 always ends tracking on loss; higher markers do so only when the activation
            // query returns 1, mirroring the check made on appearance.
            if (Marker.Index == 0)
            {
                isTracking = false;
                StopCoroutine("JudgeIfMarkerAllInScreen");
                // Reset so that a reappearance needs 15 fresh consecutive passes.
                judgeCount = 0;
                SwitchLoadModelScale(0);
                StartCoroutine(ResetTipUIS());
            }
            else if (Marker.Index > 0)
            {
                int activeID = GameInteraction.MsgIfActiveThisBook();
                if (activeID == 1)
                {
                    isTracking = false;
                    StopCoroutine("JudgeIfMarkerAllInScreen");

                    judgeCount = 0;
                    SwitchLoadModelScale(0);
                    StartCoroutine(ResetTipUIS());
                }
            }

            // With isVeldaFen set, losing the marker after its model has loaded switches the model
            // to the 4D view. This is skipped while the corner check is pending and after the back
            // button was pressed.
            if (isVeldaFen)
            {
                if (!isResetGame && !isClickBackButton)
                {
                    NormalToFourDExperienceModel();
                }
            }
        }
    }

    private IEnumerator ResetTipUIS()
    {
        yield return 10;
    }

    /// <summary>
    /// 点击模型，触发响应事件
    /// </summary>
    /// <param name="selectionName"></param>
    public void PuzzleTouchModelEvent(string selectionName)
    {
        //使用新版模型动画
        bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
        // In the new animation mode, touches go to the shared game control. Otherwise they go to
        // the MHS_TOUCHEVENT component on the loaded model, and are dropped when there is no model
        // or no such component.
        if (isNewModelAnimationMode)
        {
            GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(selectionName);
        }
        else
        {
            if (modelGameObject != null)
            {
                MHS_TOUCHEVENT mhsTouchEvents = modelGameObject.GetComponent<MHS_TOUCHEVENT>();
                if (mhsTouchEvents != null)
                {
                    mhsTouchEvents.TouchModelEvent(selectionName);
                }
            }
        }

    }

    /// <summary>
    /// 重置游戏参数
    /// </summary>
    /// <returns></returns>
    public IEnumerator PuzzleResetParameter()
    {
        Debuger.Log("==PuzzleResetParameter==");

        // Leaving TaoBaoCardMode makes both marker handlers ignore any further events after this
        // reset.
        dreamBookMode = DreamBookModes.CustomBooksMode;

        ModelOperate.Instance.DestroyModelMemory(modelGameObject);

        isTracking = false;
        markerId = -1;
        isResetGame = false;
        bookName = string.Empty;
        modelGameObject = null;

        GameGlobal.m_switchtipui.EnableUI(0);

        judgeCount = 0;
        Globals.TrackOptions.EnableIsColorAR(1);

        markerEulerAngleY = 0f;//旋转张角旧值
        markerEulerAngleYDelta = 0f;//旋转张角值
        modelLocalAngleY = 0f;//模型原来的世界坐标角度

        StopLoadModelSuccessSound();

        isUpdateMarkerRotation = false;                
        
        ResetFloor();
        
       Globals.TrackMgr.setUpdateMarkerRot = false;        
        
        // Switches the tracking mode one frame later, after all of the state above has been
        // cleared.
        yield return 5;//解决重启游戏时报的警告                
        GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();//切换为ColorTracking模式
    }
    /// <summary>
    /// 点击返回按钮，重置游戏参数
    /// </summary>
    /// <returns></returns>
    public void PuzzleResetParameterWhenBack()
    {
        // Runs as a coroutine because the reset waits a frame between tearing down and rereading
        // the marker path.
        StartCoroutine("YieldPuzzleResetParameterWhenBack");
    }

    /// <summary>
    /// 点击返回按钮，重置游戏参数
    /// </summary>
    /// <returns></returns>
    private IEnumerator YieldPuzzleResetParameterWhenBack()
    {
        // Set first, so that a marker loss during teardown does not switch the model to the 4D
        // view; markerAppearControl clears it again.
        isClickBackButton = true;//是否点击返回按钮标识

        GameGlobal.m_gamecontrol.DestroyOldMarker();

        ModelOperate.Instance.DestroyModelMemory(modelGameObject);

        yield return 5;//解决重启游戏时报的警告//延迟执行大约5帧

        // Unlike PuzzleResetParameter, bookName and dreamBookMode are kept, so the same book's
        // marker paths are read again once the old marker and model are gone.
        GameGlobal.m_vxmlparse.ReadMarkerPath(this.bookName);

        isTracking = false;
        markerId = -1;
        isResetGame = false;
        modelGameObject = null;

        GameGlobal.m_switchtipui.EnableUI(0);

        judgeCount = 0;

        markerEulerAngleY = 0f;//旋转张角旧值
        markerEulerAngleYDelta = 0f;//旋转张角值
        modelLocalAngleY = 0f;//模型原来的世界坐标角度

        StopLoadModelSuccessSound();

        isUpdateMarkerRotation = false;
        Globals.TrackMgr.setUpdateMarkerRot = false;

        ResetFloor();
        GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();//切换为ColorTracking模式        
    }

    private void ResetFloor() 
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            Debuger.Log("==ResetFloor01==");
        }
    }


    /// <summary>
    /// 判断Marker是否在空间的范围内
    /// </summary>
    /// <returns></returns>
    public IEnumerator JudgeIfMarkerAllInScreen()
    {
        // Ends the chain when the marker is lost or the model has already been requested.
        // Otherwise it checks once and restarts itself by name one frame later.
        if (isTracking && isResetGame)
        {
            //判断marker是否进入范围内
            vecPt2D cornersValue = Globals.TrackMgr.GetCornersTempValue;
            bool isAllInScreen = true;
            // Every corner must lie within x 0..640 and y 0..480, and the first corner outside
            // stops the scan; with no corners, the check passes.
            for (uint i = 0; i < cornersValue.Count; i++)
            {
                double xTemp = cornersValue[(int)i].x;
                double yTemp = cornersValue[(int)i].y;

                if (xTemp >= 0 && xTemp <= 640)
                {
                    if (yTemp >= 0 && yTemp <= 480)
                    {
                        isAllInScreen = true;
                    }
                    else
                    {
                        isAllInScreen = false;
                        break;
                    }
                }
                else
                {
                    isAllInScreen = false;
                    break;
                }
            }
            if (isAllInScreen)
            {
                judgeCount++;
                SwitchFloorColor(1);
                // judgeCount reaches 15 on the fifteenth consecutive pass (1, 2, … 15), about
                // fifteen frames, and only then is the model reloaded.
                if (judgeCount < 15)
                {
                    yield return 1;
                    StartCoroutine("JudgeIfMarkerAllInScreen");
                }
                else
                {
                    // Cleared before reloading, so a reappearing marker restores the model instead
                    // of restarting the check.
                    isResetGame = false;
                    GameGlobal.m_switchtipui.EnableUI(0);
                    GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
                    ReloadDefaultModel();
                }
            }
            else
            {
                // A single failing frame switches the floor color and restarts the count from
                // zero.
                SwitchFloorColor(0);
                judgeCount = 0;
                yield return 1;
                StartCoroutine("JudgeIfMarkerAllInScreen");
            }
        }
    }

    /// <summary>
    /// 切换Floor颜色
    /// </summary>
    /// <param name="index"></param>
    private void SwitchFloorColor(int index)
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            // Whenever LoadModel has any children, one of them must be named "Floor", or reading
            // gameObject from the lookup throws.
            if (LoadModel.transform.childCount > 0)
            {
                GameObject floorCircle = LoadModel.transform.FindChild("Floor").gameObject;
                if (floorCircle != null)
                {
                    // Index 0 is used when a corner check fails and 1 when it passes; any other
                    // value changes nothing.
                    if (index == 0)
                    {
                        floorCircle.GetComponent<Renderer>().material.SetColor("_Color", new Color(234/255f, 86/255f, 86/255f, 200/255f));//红
                    }
                    else if (index == 1)
                    {
                        floorCircle.GetComponent<Renderer>().material.SetColor("_Color", new Color(0, 173/255f, 206/255f, 200/255f));//蓝
                    }
                }
            }
        }
    }


    /// <summary>
    /// 转换显示模型的比例大小
    /// </summary>
    /// <param name="index"></param>
    private void SwitchLoadModelScale(int index)
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            // Index 0 hides the model by zero scale. With isEldeLix it also mutes the model and
            // hides its particles. Otherwise it hides only when the GyroGameUpdate component is
            // disabled, and with isVeldaFen only while the check is pending, so a loaded model can
            // stay visible.
            if (index == 0)
            {
                if (!isVeldaFen)
                {
                    if (isEldeLix)
                    {
                        LoadModel.transform.localScale = Vector3.zero;
                        if (modelGameObject != null)
                        {
                            SoundControl.setSoundVolumeByModel(modelGameObject, 0f);
                            ModelControl.modelParticleRendererSetVisible(modelGameObject, false);
                        }
                    }
                    else
                    {

                        if (!m_gyrogameupdate.enabled)
                        {
                            LoadModel.transform.localScale = Vector3.zero;
                        }

                    }
                }
                else
                {
                    if (isResetGame)
                    {
                        if (!m_gyrogameupdate.enabled)
                        {
                            LoadModel.transform.localScale = Vector3.zero;
                        }
                    }
                }
                
            }
            else if (index == 1)
            {
                // Index 1 always restores full scale; sound and particles come back only with
                // isEldeLix, the case that turned them off.
                LoadModel.transform.localScale = Vector3.one;
                if (isEldeLix)
                {
                    if (modelGameObject != null)
                    {
                        SoundControl.setSoundVolumeByModel(modelGameObject, 1f);
                        ModelControl.modelParticleRendererSetVisible(modelGameObject, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 重新加载首页的模型
    /// </summary>
    public void ReloadDefaultModel()
    {
        GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
        ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);

        // markerId is set by the marker event before the check starts, so this looks up the marker
        // that just passed the check.
        string markerNameId = GameGlobal.m_vxmlparse.GetMarkerIdName(this.markerId);//初始值为 默认首页

        string filePathTemp = GameGlobal.m_vxmlparse.ReadU3dModelPathFromXML(markerNameId);
        string modelPath;
        //支持5.3及以上的模型加载
        if (GameGlobal.unityVersionValue >= 4.0f)
        {
            // The XML path loses its extension and gains a suffix. For example, "/a/cat.fbx" with
            // unityVersionInt 5 gives defaultResourcePath + bookName + "/a/cat5x_android.unity3d".
            // A path with no '.' makes Substring throw.
            modelPath = GameGlobal.defaultResourcePath + bookName + filePathTemp.Substring(0, filePathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
        }
        else
        {
            modelPath = GameGlobal.defaultResourcePath + bookName + filePathTemp.Substring(0, filePathTemp.LastIndexOf('.')) + "_android.unity3d";
        }
        Debuger.Log("==Puzzle=modelPath=" + modelPath);
        StartCoroutine(ReLoadModelFBX(modelPath));
    }
    public IEnumerator ReLoadModelFBX(string modelPath)
    {
        yield return 5;
        // Loads only if the file exists under appPath; a missing file ends here with no model and
        // no loading UI shown.
        string modelPathTemp = GameGlobal.appPath + modelPath;
        if (System.IO.File.Exists(modelPathTemp))
        {
                //重新加载模型
            StartCoroutine(LoadUThreeDModelPuzzle(modelPathTemp));            
        }
    }

    private IEnumerator LoadUThreeDModelPuzzle(string modelPathTemp)
    {
        GameInteraction.MsgShowTrainMarkerLoading();
        // Switches to gyro tracking before the load, waits for ModelOperate to finish, then takes
        // its modelGameObject as the current model.
        GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
        yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
        modelGameObject = ModelOperate.Instance.modelGameObject;
        GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
        GameGlobal.m_gamecontrol.AddModelAnimationControl();

        // When no LoadModel object exists, the model stays unparented and none of the steps below
        // run, including removal of the loading UI.
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            // Both branches parent the model under LoadModel at height 100 with zero rotation and
            // unit scale. Gyro mode also enables marker-rotation updates, turns LoadModel 90°
            // about Y and selects gesture mode 2; the other mode uses gesture mode 3. With
            // isEldeLix, no gesture control is added.
            if (m_gyrogameupdate.gyroBool)
            {
                modelGameObject.transform.parent = LoadModel.transform;
                Globals.TrackMgr.setUpdateMarkerRot = true;
                LoadModel.transform.localEulerAngles = new Vector3(0, 90f, 0);
                modelGameObject.transform.localEulerAngles = Vector3.zero;
                modelGameObject.transform.localScale = Vector3.one;
                modelGameObject.transform.localPosition = new Vector3(0, 100, 0);
                if(!isEldeLix)
                {
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    m_gesturecontrolforargyro.switchGestureMode(2);
                }
               
            }
            else
            {
                modelGameObject.transform.parent = LoadModel.transform;
                modelGameObject.transform.localPosition = new Vector3(0f, 100f, 0f);
                modelGameObject.transform.localScale = Vector3.one;
                modelGameObject.transform.localEulerAngles = Vector3.zero;
                if (!isEldeLix)
                {
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    m_gesturecontrolforargyro.switchGestureMode(3);
                }
            }
            // After a frame, the model drops to LoadModel's origin, the loading UI is removed and
            // the success sound is scheduled.
            yield return 10;
            modelGameObject.transform.localPosition = Vector3.zero;
            GameInteraction.MsgRemoveTrainMarkerLoading();//关闭显示载入中UI
            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
            StartCoroutine(PlayLoadModelSucessSound());

            GameInteraction.MsgSetCurMarkerIndex(markerId);
            // Baseline for LateUpdate's rotation delta, taken once the model is in place.
            markerEulerAngleY = Globals.TrackMgr.GetMarkerRotationY;
            isUpdateMarkerRotation = false;
            modelLocalAngleY = modelGameObject.transform.localEulerAngles.y;

            if (!isEldeLix)
            {
                StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
            }
        }
    }

    /// <summary>
    /// 停止播放模型显示的音效
    /// </summary>
    public void StopLoadModelSuccessSound()
    {
        GameGlobal.m_soundcontrol.soundStopByIndex(3);
    }

    /// <summary>
    /// 播放模型显示的音效
    /// </summary>
    /// <returns></returns>
    public IEnumerator PlayLoadModelSucessSound()
    {
        // Plays the sound one frame after the coroutine starts.
        yield return 10;
        GameGlobal.m_soundcontrol.soundPlayByIndex(3);
    }

    /// <summary>
    /// Switches the loaded model to the 4D view. Gyro mode sets gesture mode 0, while other modes
    /// set isNormalToFourDMode. SetModelTransform is added if missing, and a
    /// FourDExperienceModelControl is added and initialised for the current mode.
    /// </summary>
    void NormalToFourDExperienceModel()
    {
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
                    m_gesturecontrolforargyro.isNormalToFourDMode = true;
                }
            }
            SetModelTransform m_setmodeltransform = modelGameObject.GetComponent<SetModelTransform>();
            if (m_setmodeltransform == null)
            {
                modelGameObject.AddComponent<SetModelTransform>();
                m_setmodeltransform = modelGameObject.GetComponent<SetModelTransform>();
            }
            modelGameObject.AddComponent<FourDExperienceModelControl>();
            FourDExperienceModelControl fourDExperienceModelControl = modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (fourDExperienceModelControl != null)
            {
                if (m_gyrogameupdate.gyroBool)
                {
                    fourDExperienceModelControl.InitModelTransformRotAndScale();
                }
                else
                {
                    fourDExperienceModelControl.ARToFourDExperience();
                }
            }
        }
    }

    /// <summary>
    /// Undoes NormalToFourDExperienceModel. It removes the 4D control, reparents the model under
    /// LoadModel at zero position and rotation, and restores gesture mode 2 or clears
    /// isNormalToFourDMode. Scale is left unchanged.
    /// </summary>
    void ResetFourDExperienceModelToNormal()
    {
        if (modelGameObject != null)
        {
            GameObject LoadModel = GameObject.Find("LoadModel");
            if (LoadModel != null)
            {
                FourDExperienceModelControl fourDExperienceModelControl = modelGameObject.GetComponent<FourDExperienceModelControl>();
                if (fourDExperienceModelControl != null)
                {
                    GameObject.Destroy(fourDExperienceModelControl);
                }

                modelGameObject.transform.parent = LoadModel.transform;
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
                else
                {
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    if (m_gesturecontrolforargyro != null)
                    {
                        m_gesturecontrolforargyro.isNormalToFourDMode = false;
                    }
                }
            }
        }
    }

    void OnGUI()
    {
    }
}
