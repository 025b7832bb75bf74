/*
 * Runs the class-schedule card mode. While enabled it listens to tracker events. Marker appear and
 * disappear events scale the LoadModel object and move the loaded model between tracked and
 * free-view placement. Recognition events show aim prompts and, on a confirmed match, pick a
 * random model index and request that marker's buttons. LoadDefaultModel builds a bundle path from
 * the chosen index, and LoadUThreeDModelClassSchedule loads it, attaches touch, gesture and
 * collect-point helpers, and restarts recognition. recognitionIndex, currentIndex and isShowModel
 * are shared across these paths; -1 in the index fields means nothing is selected, and the reset
 * coroutines set them back to -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using static milpc;

public class ClassScheduleControl : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake; its enabled flag and gyroBool decide how the model is hidden, placed and
    /// driven by gestures.
    /// </summary>
    private GyroGameUpdate m_gyrogameupdate;

    /// <summary>
    /// Most handlers act only while this equals ClassScheduleMode; readRecognitionControl also
    /// checks the global game mode.
    /// </summary>
    public DreamBookModes dreamBookMode;
    /// <summary>
    /// Set by marker appear and cleared by disappear; ClassScheduleResetParameterWhenReTrack clears
    /// the selection only while this is false.
    /// </summary>
    private bool isTracking = false;
    private GameObject modelGameObject;
    /// <summary>
    /// When true, losing the marker switches the model to free-view mode, and the same marker
    /// reappearing puts it back under LoadModel.
    /// </summary>
    public bool isZhongShaoFun;
    /// <summary>
    /// True from the start of LoadDefaultModel until the model is destroyed or its file is missing;
    /// while true, aim prompts and the delayed tip are suppressed.
    /// </summary>
    private bool isShowModel;
    public GameObject touchEffect;
    private GameObject touchEffectModel;
    private bool isRecognizing = false;
    /// <summary>
    /// True only while LoadUThreeDModelClassSchedule is running.
    /// </summary>
    private bool isModelLoading = false;
    private string bookName = string.Empty;
    /// <summary>
    /// Card index from a recognition event or a click; -1 means none pending.
    /// </summary>
    private int recognitionIndex = -1;
    /// <summary>
    /// Random model index chosen after a confirmed recognition; readRecognitionControl starts a new
    /// recognition only while this is -1.
    /// </summary>
    private int currentIndex = -1;
    /// <summary>
    /// Last marker index seen, so a reappearance of the same marker can be told apart from a new
    /// one.
    /// </summary>
    private int markerId = -1;
    private int lockIndex = -1;
    /// <summary>
    /// Tells LoadDefaultModel to resolve the marker name from recognitionIndex (click) rather than
    /// currentIndex (recognition).
    /// </summary>
    private bool isFromClick = false;
    public GameObject testUI;
    /// <summary>
    /// readRecognitionControl clears it on the first event it handles, so later events are ignored
    /// until delayOpenRec sets it again.
    /// </summary>
    public bool unActivation = true; //判断是否未激活
    /// <summary>
    /// Detached from the model when loaded and destroyed separately each time the model is replaced
    /// or reset.
    /// </summary>
    private GameObject m_CollectPoint = null;  //收集外星话单点插件

    /// <summary>
    /// Set by the full reset and cleared on the first click selection, so CanBaoBaoControl.Init
    /// runs once per reset.
    /// </summary>
    private bool isCanChangeProgressBar = false;
    public CanBaoBaoControl m_CanBaoBaoControl = null;
    public int canBaoBaoCount;

    public string setBookName
    {
        get
        {
            return bookName;
        }
        set
        {
            bookName = value;
        }
    }

    public int setRecognitionIndex
    {
        set
        {
            recognitionIndex = value;
        }
    }

    public GameObject getModel
    {
        get
        {
            return modelGameObject;
        }
    }

    public int setLockIndex
    {
        set
        {
            lockIndex = value;
        }
    }

    public bool getIsModelLoading
    {
        get
        {
            return isModelLoading;
        }
    }

    // Use this for initialization
    void Awake()
    {

        // Requires the main camera to carry GyroGameUpdate when Awake runs; later calls
        // dereference this field without a null check.
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
    }

    //停止所有线程
    public void stopAllThread()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {
        // The events are accessed through the type, so subscribing here and unsubscribing in
        // OnDisable stops a disabled component from still receiving them.
        TrackerEvents.WhenMarkerAppear += markerAppearControl;
        TrackerEvents.WhenMarkerDisappear += markerDisappearControl;
        TrackerEvents.WhenReadRecognitionEvent += readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent += readRecognitionLostControl;
        TrackerEvents.WhenPreReadRecognitionEvent += preRecognitionControl;

    }

    void OnDisable()
    {
        TrackerEvents.WhenMarkerAppear -= markerAppearControl;

        TrackerEvents.WhenMarkerDisappear -= markerDisappearControl;
        TrackerEvents.WhenReadRecognitionEvent -= readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent -= readRecognitionLostControl;
        TrackerEvents.WhenPreReadRecognitionEvent -= preRecognitionControl;
    }

    void markerAppearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
        {
            isTracking = true;
            // Restores the LoadModel object to unit scale, undoing the zero scale applied on
            // disappearance.
            SwitchLoadModelScale(1);
            int markerIDTemp = Marker.Index;
            // Example: the first appearance of marker 3 only records 3. A later reappearance of 3
            // restores the model when free-view mode is on. A different marker only updates the
            // record.
            if (markerId != markerIDTemp)
            {
                markerId = markerIDTemp;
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

    void markerDisappearControl(TrackerMarker Marker)
    {
        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
        {
            isTracking = false;
            // Hides LoadModel by collapsing its scale, except while the gyro camera update is
            // enabled.
            SwitchLoadModelScale(0);
            if (isZhongShaoFun)
            {
                NormalToFourDExperienceModel();
            }

        }
    }

    void readRecognitionControl(int RecognitionID)
    {
        // Acts only outside cover mode and only once per activation: clearing unActivation right
        // away makes later calls fall through.
        if (GameGlobal.m_gamecontrol.dreamBookMode != DreamBookModes.BookCoverMode && unActivation)
        {
            unActivation = false;
            // When the book needs unlocking, the branch below handles the event like a lost
            // recognition instead of starting one.
            bool isLocked = GameInteraction.MsgNeedUnLockBook();
            if (!isLocked)
            {
                if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
                {
                    isRecognizing = true;
                    // A model index is already chosen, so further recognitions are ignored until a
                    // reset sets currentIndex back to -1.
                    if (currentIndex == -1)
                    {
                        recognitionIndex = RecognitionID;
                        isFromClick = false;
                        // These coroutines were started by name, and StopCoroutine with a string
                        // only stops coroutines started that way. Stopping them first keeps a
                        // pending tip or an earlier check from running alongside the new one.
                        StopCoroutine("ReEnableRecognitionTracked");
                        StopCoroutine("YieldToShowUITip");
                        StopCoroutine("recognitionTrackedEvent");
                        GameGlobal.m_gamecontrol.HideFingerUITip();
                        GameGlobal.m_gamecontrol.StopAllSoundTip();
                        StartCoroutine("recognitionTrackedEvent");
                    }
                }
            }
            else
            {
                if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
                {
                    isRecognizing = false;
                    GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
                    if (!isShowModel)
                    {
                        RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
                        RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
                        if (recognitionIndex != -1)
                        {
                            recognitionIndex = -1;
                            StartCoroutine("YieldToShowUITip");
                        }
                    }
                    else
                    {
                        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
                    }
                }
                unActivation = false;
            }
        }
    }

    void readRecognitionLostControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
        {
            isRecognizing = false;
            GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
            // With no model shown, the prompt goes back to its idle state. The five-second tip is
            // scheduled only if a recognition was pending, and recognitionIndex is cleared so it
            // is scheduled once.
            if (!isShowModel)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
                RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
                if (recognitionIndex != -1)
                {
                    recognitionIndex = -1;
                    StartCoroutine("YieldToShowUITip");
                }
            }
            else
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
            }
        }
    }

    /// <summary>
    /// After five seconds the tip is shown only if nothing was recognized and no model appeared in
    /// the meantime.
    /// </summary>
    IEnumerator YieldToShowUITip()
    {
        yield return new WaitForSeconds(5.0f);
        if (!isRecognizing && !isShowModel)
        {
            GameGlobal.m_uitipSchedule.enabled = true;
            RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
            RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
        }
    }

    void preRecognitionControl(int RecognitionID)
    {
        // Shows the candidate prompt only while awaiting activation, with the aim UI renderer
        // hidden and no model shown; while a recognition is already in progress the prompt is left
        // alone.
        if (unActivation && dreamBookMode.Equals(DreamBookModes.ClassScheduleMode) && !GameGlobal.aimAtUI.GetComponent<Renderer>().enabled && !isShowModel)
        {
            GameGlobal.m_gamecontrol.StopAllSoundTip();
            if (!isRecognizing)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(1);
            }
        }
    }

    /// <summary>
    /// Confirms that the recognized id still matches, then pauses recognition and picks a random
    /// model. If the id no longer matches, it resets the prompt and stops.
    /// </summary>
    IEnumerator recognitionTrackedEvent()
    {
        // Yielding an integer waits one frame in Unity, whatever the value.
        yield return 20;
        if (VideoCam.instance.getRecognitionIDValue == recognitionIndex)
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
        int randomIndex = GameInteraction.MsgGetRandomModelPathIndex();  //添加书籍随机值逻辑
        Debug.Log("====randomIndex===" + randomIndex);
        GameInteraction.MsgSetCurMarkerIndex(randomIndex);
        // Example: if a model is shown with currentIndex 2 and the random pick is also 2, nothing
        // is destroyed or re-read. A pick of 5 destroys the old model and collect point, then
        // reads the buttons for 5.
        if (isShowModel)
        {
            if (currentIndex != randomIndex)
            {
                currentIndex = randomIndex;
                if (m_CollectPoint != null)
                {
                    Destroy(m_CollectPoint);
                }
                ModelOperate.Instance.DestroyModelMemory(modelGameObject);
                isShowModel = false;
                GameGlobal.m_vxmlparse.ReadClassScheduleMarkerButton(currentIndex);
            }
        }
        else
        {
            currentIndex = randomIndex;
            GameGlobal.m_vxmlparse.ReadClassScheduleMarkerButton(currentIndex);
        }
    }

    /// <summary>
    /// Waits one frame, then re-aims and restarts recognition; it is started by name elsewhere,
    /// which is why readRecognitionControl can stop it by name.
    /// </summary>
    public IEnumerator ReEnableRecognitionTracked()
    {
        yield return 10;
        milpc.Options.Recognizer.setAim(Convert.ToInt32(240), Convert.ToInt32(160));
        Globals.TrackMgr.RunRecognition = true;
    }

    public void ShowAimAtUI(int index, int recognitionIDTemp)
    {
        // Acts only for an id other than the current recognitionIndex and while no model index is
        // chosen. Index 0 clears the prompt and stops the loop sound; index 1 shows the prompt;
        // any other index does nothing.
        if (recognitionIDTemp != recognitionIndex && currentIndex == -1)
        {
            if (index == 0)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(0);
                GameGlobal.m_soundcontrol.soundStopByIndex((int)(soundIndex.soundAimSame));
            }
            else if (index == 1)
            {
                RenZhiKaAimAtControl.instance.SetAimAtUITex(1);
                if (unActivation == true)   //未激活状态才播放音效
                {
                    GameGlobal.m_soundcontrol.setSoundLoopByIndex((int)(soundIndex.soundAimSame), true);
                    GameGlobal.m_soundcontrol.soundPlayByIndex((int)(soundIndex.soundAimSame));
                }
            }
        }
    }

    void SwitchLoadModelScale(int index)
    {
        // Looked up by name on each call; if no LoadModel object exists, nothing changes. Indices
        // other than 0 and 1 are ignored.
        GameObject obj = GameObject.Find("LoadModel");
        if (obj != null)
        {
            if (index == 0)
            {
                if (!m_gyrogameupdate.enabled)
                {
                    obj.transform.localScale = Vector3.zero;
                }
            }
            else if (index == 1)
            {
                obj.transform.localScale = Vector3.one;
            }
        }

    }

    public IEnumerator LoadRunRecognitionFile(string bookName)
    {
        // The marker file sits under the book folder inside the app resource path.
        string recognitionFilePath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/markers/wordrecognition_Model3.tellalor";
        // Clears first so only this book's markers remain loaded.
        milpc.Options.Recognizer.clearMarker();
        milpc.Options.Recognizer.loadMarker(recognitionFilePath);
        // A zero-second wait still resumes on a later frame, so the aim and the recognition
        // restart come after the marker load call.
        yield return new WaitForSeconds(0.0f);
        milpc.Options.Recognizer.setAim(Convert.ToInt32(240), Convert.ToInt32(160));
        Globals.TrackMgr.RunRecognition = true;
        // The loading view is removed only once recognition is running again.
        GameInteraction.MsgRemoveGameLoadingView();
    }

    /// <summary>
    /// Full reset after one frame. It clears all selection state, destroys the collect point, model
    /// and test UI, disables CanBaoBaoControl, and re-arms the progress-bar init for the next click
    /// selection.
    /// </summary>
    public IEnumerator ClassScheduleResetParameter()
    {
        yield return 1;
        isTracking = false;
        recognitionIndex = -1;
        markerId = -1;
        currentIndex = -1;
        if (m_CollectPoint != null)
        {
            Destroy(m_CollectPoint);
        }
        if (m_CanBaoBaoControl != null)
        {
            m_CanBaoBaoControl.enabled = false;
        }
        isCanChangeProgressBar = true;
        ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        isShowModel = false;
        Globals.TrackMgr.setUpdateMarkerRot = false;
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        if (testUI != null)
        {
            Destroy(testUI);
        }
    }

    public IEnumerator ClassScheduleResetParameterWhenReTrack()
    {
        yield return 1;
        // If the marker was found again during the waited frame, the selection and model are kept;
        // only the prompt is cleared.
        if (!isTracking)
        {
            recognitionIndex = -1;
            markerId = -1;
            currentIndex = -1;
            GameGlobal.m_gamecontrol.HideFingerUITip();
            if (m_CollectPoint != null)
            {
                Destroy(m_CollectPoint);
            }
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        }
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
    }

    public IEnumerator LoadDefaultModel()
    {
        yield return 10;
        // Nothing happens unless a card index has been set.
        if (recognitionIndex >= 0)
        {
            // Set before loading so prompts and the delayed tip stay suppressed while the bundle
            // loads.
            isShowModel = true;
            yield return 10;
            GameInteraction.MsgShowTrainMarkerLoading();
            GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
            if (m_CollectPoint != null)
            {
                Destroy(m_CollectPoint);
            }
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
            GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
            string markerIdName = string.Empty;
            if (isFromClick)
            {
                markerIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(recognitionIndex);
            }
            else
            {
                markerIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(currentIndex);
            }

            string modelPath = GameGlobal.m_vxmlparse.ReadU3dModelPathFromXML(markerIdName);


            // Resource-store type "2" ignores the XML path and loads a fixed bundle name under the
            // store root.
            if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
            {
                modelPath = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0/customModel5x_android.unity3d";
            }
            else
            {
                if (GameGlobal.unityVersionValue >= 4)
                {
                    // Drops the extension and appends the version suffix. Example: XML path
                    // "/m/cat.x", book "B" and unityVersionInt 5 give defaultResourcePath +
                    // "B/m/cat5x_android.unity3d". A path with no dot makes Substring throw.
                    modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
                }
                else
                {
                    modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + "_android.unity3d";
                }
                modelPath = GameGlobal.appPath + modelPath;
            }

            Debug.Log("====modelPath====csc" + modelPath);
            // If the file is missing, the loading view is removed and isShowModel is cleared, so
            // prompts can appear again.
            if (File.Exists(modelPath))
            {
                StartCoroutine(LoadUThreeDModelClassSchedule(modelPath));
            }
            else
            {
                GameInteraction.MsgRemoveTrainMarkerLoading();
                isShowModel = false;
            }
            RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        }
    }

    IEnumerator LoadUThreeDModelClassSchedule(string modelPathTemp)
    {
        isModelLoading = true;
        GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
        // Waits for the shared loader to finish, then takes its result as this component's model.
        yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
        modelGameObject = ModelOperate.Instance.modelGameObject;
        //收集点
        if (GameObject.Find("CollectPoint"))
        {
            m_CollectPoint = GameObject.Find("CollectPoint");
            m_CollectPoint.transform.SetParent(null);
            m_CollectPoint.transform.position = Vector3.zero;
        }

        RenZhiKaAimAtControl.instance.PlayAudioAnimation(-1);
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);
        // The new model is hidden at zero scale and moved to (100, 100, 100) before the touch,
        // gesture and 4D components are attached.
        modelGameObject.transform.localScale = Vector3.zero;
        modelGameObject.transform.position = new Vector3(100, 100, 100);
        GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
        GameGlobal.m_gamecontrol.AddModelAnimationControl();
        GameInteraction.MsgRemoveTrainMarkerLoading();
        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
        StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
        InitTouchModelEffect(modelGameObject);
        // The gesture component must exist before NormalToFourDExperienceModel runs, because that
        // method looks it up and skips the gesture switch without it.
        modelGameObject.AddComponent<GestureControlForARGyro>();
        NormalToFourDExperienceModel();
        // Recognition restarts only after the load completes, so another card can then replace
        // this model.
        milpc.Options.Recognizer.setAim(Convert.ToInt32(240), Convert.ToInt32(160));
        Globals.TrackMgr.RunRecognition = true;
        VideoPlaneControl.Instance.openOrCloseBg();
        isModelLoading = false;
    }

    /// <summary>
    /// Walks the hierarchy, including the root, in GetComponentsInChildren order. The effect goes
    /// to the first object whose name contains "ollider" and whose BoxCollider is enabled; the
    /// break means at most one effect is created per call.
    /// </summary>
    void InitTouchModelEffect(GameObject touchModel)
    {
        Transform[] touchTransforms = touchModel.transform.GetComponentsInChildren<Transform>();
        if (touchTransforms.Length > 0)
        {
            foreach (Transform touchModelChild in touchTransforms)
            {
                if (touchModelChild.name.Contains("ollider"))
                {
                    BoxCollider colliderTemp = touchModelChild.GetComponent<BoxCollider>();
                    if (colliderTemp != null)
                    {
                        if (colliderTemp.enabled)
                        {
                            touchEffectModel = ModelControl.modelInstantiateInScene2(touchEffect, touchModel);
                            touchEffectModel.transform.position = touchModelChild.transform.position;
                            break;
                        }
                    }

                }
            }
        }
    }

    public void DestroyTouchModelEffect()
    {
        if (touchEffectModel)
        {
            Destroy(touchEffectModel);
        }
    }

    //转入4D体验模式
    void NormalToFourDExperienceModel()
    {
        // With gyro on, it uses gesture mode 0 and resets rotation and scale. Otherwise it uses
        // mode 3, sets isNormalToFourDMode and calls ARToFourDExperience. In both cases
        // SetModelTransform and FourDExperienceModelControl are added if missing.
        if (modelGameObject != null)
        {
            if (m_gyrogameupdate.gyroBool)
            {
                GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                if (gestureControlForARGyro != null)
                {
                    gestureControlForARGyro.switchGestureMode(0);
                }
            }
            else
            {
                GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                if (gestureControlForARGyro != null)
                {
                    gestureControlForARGyro.switchGestureMode(3);
                    gestureControlForARGyro.isNormalToFourDMode = true;
                }
            }

            SetModelTransform setModelTransform = modelGameObject.GetComponent<SetModelTransform>();
            if (setModelTransform == null)
            {
                modelGameObject.AddComponent<SetModelTransform>();
                setModelTransform = modelGameObject.GetComponent<SetModelTransform>();
            }

            FourDExperienceModelControl fourDExperienceModelControl =
                modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (fourDExperienceModelControl == null)
            {
                fourDExperienceModelControl = modelGameObject.AddComponent<FourDExperienceModelControl>();
            }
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

    //转回AR扫描模式
    void ResetFourDExperienceModelToNormal()
    {
        // Needs both the model and a LoadModel object. It removes the 4D control, reparents the
        // model under LoadModel at zero local position and rotation, and switches gestures to mode
        // 2 only when gyro is on.
        if (modelGameObject != null)
        {
            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                FourDExperienceModelControl fourDExperienceModelControl =
                        modelGameObject.GetComponent<FourDExperienceModelControl>();
                if (fourDExperienceModelControl != null)
                {
                    Destroy(fourDExperienceModelControl);
                }
                modelGameObject.transform.parent = loadModel.transform;
                modelGameObject.transform.localPosition = Vector3.zero;
                modelGameObject.transform.localEulerAngles = Vector3.zero;
                if (m_gyrogameupdate.gyroBool)
                {
                    GestureControlForARGyro gestureControlForARGyro =
                        modelGameObject.GetComponent<GestureControlForARGyro>();
                    if (gestureControlForARGyro != null)
                    {
                        gestureControlForARGyro.switchGestureMode(2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 人纸卡课程表模型交互事件
    /// </summary>
    public void ClassScheduleTouchModelEvent(string selectionName)
    {
        // Any touch removes the touch hint effect first.
        DestroyTouchModelEffect();
        bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
        // In the new animation mode the touch is handed off entirely; the model's own touch
        // handler and the collect point are not used.
        if (isNewModelAnimationMode)
        {
            GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(selectionName);
        }
        else if (modelGameObject != null)
        {
            MHS_TOUCHEVENT mhs_TOUCHEVENT = modelGameObject.GetComponent<MHS_TOUCHEVENT>();
            if (mhs_TOUCHEVENT != null)
            {
                mhs_TOUCHEVENT.TouchModelEvent(selectionName);
            }
            //收集点
            if (m_CollectPoint != null)
            {
                CollectPoint m_collectPoint = m_CollectPoint.GetComponent<CollectPoint>();

                if (m_collectPoint)
                {
                    m_collectPoint.SortIndex(selectionName);
                    // The answer view is requested after every touch that leaves
                    // m_IsSuccessCollect true, not just the first.
                    if (m_collectPoint.m_IsSuccessCollect)
                    {
                        GameInteraction.MsgShowAnserView();
                        Debug.Log("=========开启答题按钮========");
                    }
                }
            }
        }
    }

    /// <summary>
    /// 课程表人纸卡识别状态改变事件
    /// </summary>
    public void ClassScheduleMarkerChangedEvent(int markerMode, int recIndexValue)
    {
        GameGlobal.m_gamecontrol.HideAllUITip();
        if (markerMode == 0)
        {
            // Example: with recognitionIndex 4, a click on 4 or a value of -1 is ignored, while a
            // click on 6 pauses recognition, destroys the model and reads the buttons for 6.
            if (recIndexValue > -1 && recIndexValue != recognitionIndex)
            {
                Globals.TrackMgr.RunRecognition = false;
                isFromClick = true;
                recognitionIndex = recIndexValue;
                if (m_CollectPoint != null)
                {
                    Destroy(m_CollectPoint);
                }
                ModelOperate.Instance.DestroyModelMemory(modelGameObject);
                isShowModel = false;

                if (m_CanBaoBaoControl != null && isCanChangeProgressBar)
                {
                    isCanChangeProgressBar = false;
                    m_CanBaoBaoControl.Init(canBaoBaoCount, recIndexValue);
                }
                GameGlobal.m_vxmlparse.ReadClassScheduleMarkerButton(recognitionIndex);
            }
        }
        else
        {
            StopCoroutine("YieldToShowUITip");
            recognitionIndex = -1;
            ModelOperate.Instance.DestroyModelMemory(modelGameObject);
            isShowModel = false;
            isRecognizing = false;
        }
    }

    /// <summary>
    /// 根据相机坐标系计算屏幕坐标
    /// </summary>
    public Vector2 ShowMarkerFrame(float cameraLocalX, float cameraLocalY)
    {
        // Example: VideoCam 640 wide and 480 high on a 1280x720 screen gives _tmpH 360. Camera
        // point (320, 100) then gives newY = 720 × (420 − 100) / 640 = 360 and newX = 720 × 320 /
        // 640 = 360.
        float _tmpH = Screen.height * VideoCam.Width / Screen.width;
        float newY = Screen.height * ((VideoCam.Height + _tmpH) / 2f - cameraLocalY) / VideoCam.Width;
        float newX = Screen.height*cameraLocalX / VideoCam.Width;

        // The components are swapped on purpose: x holds newY and y holds newX.
        Vector2 markerFrame = new Vector2(newY, newX);
        return markerFrame;
    }

    public void PlayMarkerAudio()
    {
        RenZhiKaAimAtControl.instance.PlayAudioAnimation(1);
    }

    /// <summary>
    /// 重置模型状态至旋转缩放初始状态
    /// </summary>
    public IEnumerator resetModel()
    {
        // Acts only in gyro mode, then yields one frame; it dereferences modelGameObject, so it
        // expects a loaded model.
        if (m_gyrogameupdate.gyroBool)
        {
            FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
            if (m_fourdexperiencemodelcontrol != null)
            {
                m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
            }
        }
        yield return 1;
    }

    /// <summary>
    /// 打开人纸卡识别
    /// </summary>
    public void openRec()
    {
        // Calls delayOpenRec by name after two seconds.
        Invoke("delayOpenRec", 2);
    }
    /// <summary>
    /// 延迟开启识别
    /// </summary>
    public void delayOpenRec()
    {
        // Sets unActivation again so readRecognitionControl accepts the next event, and clears
        // VideoCam's recognized id so recognitionTrackedEvent cannot match an old value.
        unActivation = true;
        VideoCam.instance.recognitionIDValue = -1;
    }
}
