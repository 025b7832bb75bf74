/*
 * Builds what the AR scene shows for a tracked page: it creates the NFT book marker object, loads
 * asset-bundle models from disk under the scene object named "LoadModel", spawns tappable buttons
 * under "ARUI", and switches between gyroscope viewing and marker viewing. Most model loaders
 * follow the same path. They derive the platform bundle path and check that the file exists, then
 * hide the buttons and destroy the previous model through DestroyLoadModelChilds. They show a
 * loading view, wait on ModelOperate's loader, and pass the resulting modelGameObject to the
 * GameGlobal controllers. When the file is missing, several loaders record the path in
 * GameGlobal.downLoadingModelPath and reset the marker and model IDs. ButtonsAndModelsShowControl
 * shows or hides the model root and the button root by scaling them between zero and one.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine.UI;
using System;
using DG.Tweening;
using UnityEngine.EventSystems;

/// <summary>
/// Awake reads GyroGameUpdate from Camera.main, so a camera tagged MainCamera must exist when this
/// component wakes; otherwise Awake throws and m_gyrogameupdate stays null.
/// </summary>
public class MXRSDKFunction : MonoBehaviour
{
    /// <summary>
    /// Indexed by dreamBookMode in OnLineTrack: 0 custom books, 1 draw books, 2 puzzle, 3 every
    /// other mode. The array therefore needs at least four entries. getModel also instantiates
    /// entry 0.
    /// </summary>
    public GameObject[] singleBooks;
    /// <summary>
    /// Indexed directly by buttonType whenever a non-custom button has no usable image file. Every
    /// buttonType value passed in must be a valid index, or Instantiate gets an
    /// IndexOutOfRangeException first.
    /// </summary>
    public GameObject[] onlineButtons;
    /// <summary>
    /// Indexed by buttonType when the caller asks for a custom button; these buttons are tagged
    /// "CustomButton" and are not added to onlineBtns.
    /// </summary>
    public GameObject[] customButtons;

    private GameObject tellalorFBXModel;
    /// <summary>
    /// Set by LoadMXRFBXModel to whether the file it was given exists on disk.
    /// </summary>
    private bool isExistModelFile;
    /// <summary>
    /// Filled in Awake. Its gyroBool flag decides between gyro and marker placement in every loader
    /// and switch method below, and its enabled flag is toggled by those switch methods.
    /// LoadPlaneModel looks it up again by camera name if it is null.
    /// </summary>
    public GyroGameUpdate m_gyrogameupdate;

    /// <summary>
    /// Used instead of onlineButtons when a custom image file exists. Its first child must carry a
    /// MeshRenderer and may carry LoadOnLineButtonTexture, which receives the image path and button
    /// type.
    /// </summary>
    public GameObject onLineButtonPrefab;

    private string videoPath = string.Empty;
    /// <summary>
    /// Holds the full resolved path stored by LoadMXRFBXModel when that file exists.
    /// </summary>
    private string modelPath = string.Empty;
    /// <summary>
    /// Kept as the strings "true" or "false", the same convention TouchToPlayModelAnimation
    /// compares against with Equals("true").
    /// </summary>
    private string setModelAnimationLoop = "false";
    private string setModelAnimationName = string.Empty;

    /// <summary>
    /// Passed to GameInteraction.MsgCheckFolderIsDownloadedAtIndex in ShowOnLineButton; a result of
    /// 0 turns the new button grey. Starts at -1.
    /// </summary>
    public int markerIndex = -1;

    private void Awake()
    {
        // Cached once here. LoadPlaneModel is the only method that refreshes it, so the other
        // methods assume the main camera kept its GyroGameUpdate.
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Stops every coroutine started on this component, including the loaders below while they
    /// wait. A loader stopped mid-way skips its later steps, such as MsgRemoveModelLoadingView or
    /// EnableCanTapToSwitch setting canTap.
    /// </summary>
    public void stopAllThread()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {

    }


    void OnDisable()
    {
    }

    /// <summary>
    /// Static, so one value is shared by every instance. When it is false, LoadUThreeDModel and
    /// LoadNormalModel start EnableCanTapToSwitch after placing a model.
    /// </summary>
    public static bool onlyHaveOneButton = false;

    /// <summary>
    /// Chooses the book prefab and marker component in OnLineTrack. ShowOnLineButtonForWordrec also
    /// reads it to decide between parenting under WordUIBtn and ARUI.
    /// </summary>
    public DreamBookModes dreamBookMode;


    /// <summary>
    /// Creates the tracked book object from singleBooks, configures its TrackerMarker with one
    /// marker per path, and then attaches a marker component. When isInstantiateModel is true, the
    /// mode decides that component. When it is false, an ActiveMarker is always added and then
    /// either registered or resumed, depending on isAlreadyRegister. Each call instantiates a new
    /// book named "NFTBook"; any earlier one is left in place.
    /// </summary>
    public void OnLineTrack(string[] NFTMarkerPaths, bool isInstantiateModel)
    {
        //first let's load a book

        GameObject NFTBook;
        // Mode-to-prefab mapping, e.g. PuzzleMode picks singleBooks[2]; any mode not listed falls
        // through to index 3.
        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
        {
            NFTBook = (GameObject)Instantiate(singleBooks[0]);
        }
        else if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
        {
            NFTBook = (GameObject)Instantiate(singleBooks[1]);
        }
        else if (dreamBookMode.Equals(DreamBookModes.PuzzleMode))
        {
            NFTBook = (GameObject)Instantiate(singleBooks[2]);
        }
        else
        {
            NFTBook = (GameObject)Instantiate(singleBooks[3]);
        }
        NFTBook.name = "NFTBook";
        // Other code can find the book through this tag and the fixed name "NFTBook".
        NFTBook.tag = "TrackMarker";
        NFTBook.AddComponent<TrackerMarker>();
        TrackerMarker TrackerMarkerConfig = NFTBook.GetComponent<TrackerMarker>();
        // All TrackerMarker settings and the Markers array are assigned before any ActiveMarker is
        // added or registered below.
        TrackerMarkerConfig.MarkerType = TrackerMarker.Marker_Type.NFT_SINGLE_BOOK;
        TrackerMarkerConfig.TrackCubeTopFace = false;
        TrackerMarkerConfig.TrackTimerMax = 5;
        TrackerMarkerConfig.SamePlaneAndMarkerSize = false;
        TrackerMarkerConfig.LoadMarker = true;

        // One Marker per path, kept in the same order; an empty array yields a TrackerMarker with
        // zero markers.
        int totalMarkerCount = NFTMarkerPaths.Length;
        TrackerMarker.Marker[] Markers = new TrackerMarker.Marker[totalMarkerCount];
        for (int i = 0; i < Markers.Length; i++)
        {
            TrackerMarker.Marker m = new TrackerMarker.Marker();
            // This local hides the field of the same name; the field keeps its value.
            int markerIndex = i + 1;
            m.Name = NFTMarkerPaths[i];
            // Only Name carries caller data; region, QR and asset are left empty or false and the
            // GPS coordinates are zero.
            m.Region = string.Empty;
            m.GPS = new TrackerMarker.GPS();
            m.GPS.LatDD = 0.0f;
            m.GPS.LonDD = 0.0f;
            m.QR = string.Empty;
            m.Asset = false;
            Markers[i] = m;
        }
        TrackerMarkerConfig.Markers = Markers;


        // With isInstantiateModel true, only the draw and puzzle modes add a marker component;
        // CustomBooksMode and the other modes leave the book with its TrackerMarker alone. Draw
        // mode registers at once and then reloads default model 1. Puzzle mode adds
        // ActiveMarkerPuzzle without calling DoRegister on it.
        if (isInstantiateModel)
        {
            switch (dreamBookMode)
            {
                case DreamBookModes.DrawBooksMode:

                    NFTBook.AddComponent<ActiveMarker>();
                    NFTBook.GetComponent<ActiveMarker>().DoRegister();

                    GameGlobal.m_drawbookcontrol.ReloadDefaultModel(1);
                    Debug.Log("========ReloadDefaultModel================" + Time.time);
                    break;
                case DreamBookModes.PuzzleMode:
                    NFTBook.AddComponent<ActiveMarkerPuzzle>();
                    // Runs as a coroutine on this component, so stopAllThread also stops it.
                    StartCoroutine(GameGlobal.m_puzzlecontrol.ReloadDefaultModel());
                    break;
            }

        }
        else
        {
            Debug.Log("======NFTBook==555==markerCount=" + totalMarkerCount);
            NFTBook.AddComponent<ActiveMarker>();
            Debug.Log("======NFTBook==666==markerCount=" + totalMarkerCount);
            // The first call registers the marker. Once isAlreadyRegister is true, the new book's
            // ActiveMarker resumes tracking through goOnTracking instead.
            if (!isAlreadyRegister)
            {
                Debug.Log("======DoRegister=");
                NFTBook.GetComponent<ActiveMarker>().DoRegister();
            }
            else
            {
                Debug.Log("======goOnTracking=");
                NFTBook.GetComponent<ActiveMarker>().goOnTracking();
            }
        }
    }

    public void CaptureVideoInUnity()
    {

    }

    public void StopCapture()
    {

    }

    /// <summary>
    /// Captures the full screen to a PNG file for the Android side, then tells the current activity
    /// that capture is finished. It works only on Android, because it goes through
    /// AndroidJavaClass.
    /// </summary>
    public IEnumerator GetCapture()
    {
        // ReadPixels copies from the active render target, and waiting for the end of the frame
        // means that target holds the fully rendered frame.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        // RGB24 drops alpha, so the PNG carries no transparency; the size follows Screen.width and
        // Screen.height at capture time.
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);
        byte[] imagebytes = tex.EncodeToPNG();
        // Compress runs after EncodeToPNG, so the PNG bytes already taken are not affected by it.
        tex.Compress(false);
        //call the share function

        string imagePath = string.Empty;
        //get the imagepath
        AndroidJavaClass ajc = new AndroidJavaClass("com.tellalor.oldapp.dreambook.constant.TELLALORConstant");
        // The destination path is read from a static field on a Java class. WriteAllBytes replaces
        // any existing file at that path.
        imagePath = ajc.GetStatic<string>("SHARED_PICTURE");
        File.WriteAllBytes(imagePath, imagebytes); //* 存储图片到 你设置好的文件目录;


        AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject mainActivity = cls.GetStatic<AndroidJavaObject>("currentActivity");
        // The activity is called only after WriteAllBytes returns, so the Java side is signalled
        // after the file is fully written.
        mainActivity.Call("MsgOnFinishCapture");

    }

    /// <summary>
    /// Loads a courseware bundle, then wires up the parts its ComboBoxCourseware lists. For each
    /// listed item, any ResetModelTagPos object is moved under ModelTag and stored in
    /// CourseWareControl.tags[i]. Any SciencePublishAnimationEvent object gets control components
    /// and goes into tag_objs[i]. All of these start hidden. If the derived file is missing, the
    /// coroutine ends with nothing changed and no download path recorded.
    /// </summary>
    public IEnumerator CourseWareLoadUThreeDModel(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = u3dModelPath;
        // Path rule shared with LoadUThreeDModel, LoadPlaneModel and LoadSphereModel: the
        // extension is replaced by a version suffix. For example, "/data/p1.zip" with
        // unityVersionValue 5 and unityVersionInt 5 becomes "/data/p15x_android.unity3d", while
        // versions below 4 give "/data/p1_android.unity3d". A path with no '.' makes Substring
        // throw ArgumentOutOfRangeException.
        if (GameGlobal.unityVersionValue >= 4f)
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
        }
        else
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + "_android.unity3d";
        }
        if (GameGlobal.handleChinesePath)
        {
        }
        if (File.Exists(modelPathTemp))
        {
            // Order matters: ARUI is hidden and the old LoadModel children are freed before the
            // courseware controller destroys its own model. Gyro mode is set up next, and then the
            // game loading view is swapped for the model loading view.
            ButtonsAndModelsShowControl(1);
            //destroy old model
            DestroyLoadModelChilds();
            StartCoroutine(GameGlobal.m_courseWareControl.DestroyModel());
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
            GameInteraction.MsgRemoveGameLoadingView();
            GameInteraction.MsgShowModelLoadingView();
            //load new model
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            GameGlobal.m_courseWareControl.setTouchModelRoot = modelGameObject;
            GameGlobal.m_courseWareControl.setCourseWareModelGameObject = modelGameObject;

            GameInteraction.MsgRemoveModelLoadingView();
            // Found by name. If it is absent and any item has a ResetModelTagPos,
            // modeltag.transform throws NullReferenceException.
            GameObject modeltag = GameObject.Find("ModelTag");
            int KnowledgeCount = 0;

            if (GameGlobal.m_courseWareControl.setCourseWareModelGameObject != null)
            {
                GameGlobal.m_courseWareControl.setCourseWareModelGameObject.AddComponent<ResetDrawLine>();
                // tags and tag_objs are static arrays sized to ComboBoxModels, with index i
                // matching item i. An item lacking either component leaves a null slot at that
                // index.
                if (GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxCourseware>())
                {
                    GameObject[] objMain = GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxCourseware>().ComboBoxModels;
                    KnowledgeCount = objMain.Length;
                    CourseWareControl.tags = new GameObject[KnowledgeCount];
                    CourseWareControl.tag_objs = new GameObject[KnowledgeCount];
                    for (int i = 0; i < objMain.Length; i++)
                    {
                        //tags
                        if (objMain[i].GetComponentInChildren<ResetModelTagPos>())
                        {
                            GameObject tag = objMain[i].GetComponentInChildren<ResetModelTagPos>().gameObject;
                            // Destroy is deferred to the end of the frame, so for the rest of this
                            // frame the tag carries both the old and the newly added
                            // ResetModelTagPos. The new one is attached after reparenting, which
                            // gives it the tag's position under ModelTag.
                            Destroy(tag.GetComponent<ResetModelTagPos>());//destory
                            // ModelTag is forced to unit scale before the tag is attached, so the
                            // tag's local scale of one leaves its world scale unchanged by the
                            // parent.
                            modeltag.transform.localScale = Vector3.one;
                            tag.transform.parent = modeltag.transform;
                            tag.transform.localEulerAngles = Vector3.zero;
                            tag.transform.localScale = Vector3.one;
                            tag.AddComponent<ResetModelTagPos>();//add
                            CourseWareControl.tags[i] = tag;
                            tag.SetActive(false);
                        }
                        if (objMain[i].GetComponentInChildren<SciencePublishAnimationEvent>())
                        {
                            GameObject model = objMain[i].GetComponentInChildren<SciencePublishAnimationEvent>().gameObject;
                            // InitModelTransformRotAndScale runs right after ControlModelTransform
                            // is attached, before the animation and gesture components are added
                            // and before the model is registered for animation control.
                            model.AddComponent<ControlModelTransform>();
                            ControlModelTransform m_controlmodeltransform = model.GetComponent<ControlModelTransform>();
                            if (m_controlmodeltransform != null)
                            {
                                m_controlmodeltransform.InitModelTransformRotAndScale();
                            }
                            model.AddComponent<ControlSciencePublishAnimationEvent>();
                            model.AddComponent<GestureControlForARGyro>();
                            GameGlobal.m_courseWareControl.AddModelAnimationControl(model);
                            //models
                            CourseWareControl.tag_objs[i] = model;
                            model.SetActive(false);
                        }
                    }

                    // The one-second wait comes before StartAction is sent. If no ComboBoxAction
                    // exists under the model, GetComponentInChildren returns null and the next
                    // line throws. SendMessage with no receiving method logs an error.
                    yield return new WaitForSeconds(1.0f);
                    GameObject comboBoxAction = GameGlobal.m_courseWareControl.setCourseWareModelGameObject.GetComponentInChildren<ComboBoxAction>().gameObject;
                    comboBoxAction.SendMessage("StartAction");

                }
            }


            // Runs whether or not a ComboBoxCourseware was found. The background toggle comes
            // first, and the NFT toggle follows 0.1 s later.
            StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
            //open or close bg
            VideoPlaneControl.Instance.openOrCloseBg();
            //open or close NFT
            yield return new WaitForSeconds(0.1f);
            VideoPlaneControl.Instance.openOrCloseNFT();
        }
    }




    /// <summary>
    /// Loads a game bundle from the exact path given, with no suffix rewriting. It switches into
    /// game mode first, sets orientation from show_style ("0" gives landscape-left, any other value
    /// portrait), stops frame tracking and disables line movement. A missing file sets
    /// isGameCallBack to true, stores the path for download, and resets the marker and model IDs.
    /// </summary>
    public IEnumerator LoadGame(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = u3dModelPath;
        if (GameGlobal.handleChinesePath)
        {
        }
        if (File.Exists(modelPathTemp))
        {
            GameGlobal.m_gamecontrol.isGameMode = true;

            // The orientation flags are set before Screen.orientation changes, so the controller
            // sees a wait pending while the switch happens.
            GameGlobal.m_gamecontrol.isNeedWaitChangeScreenOrientation = true;
            GameGlobal.m_gamecontrol.isNeedChangeScreenOrientation = false;

            if (GameGlobal.m_gamecontrol.show_style.Equals("0"))
            {
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                GameInteraction.MsgRealChangeLandScape();
            }
            else
            {
                Screen.orientation = ScreenOrientation.Portrait;
            }


            GameInteraction.MsgHideHeadViews();
            Globals.TrackMgr.RunFrameTrack = false;

            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();
            GameGlobal.m_linemove.enabled = false;
            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();
            // modelGameObject is handed to the game controller only after the loader finishes; the
            // loading view is removed right after that.
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
            GameInteraction.MsgRemoveModelLoadingView();

            GameObject loadModel = GameObject.Find("LoadModel");
            // Head views are hidden again 0.1 s and about 1.1 s after loading, which covers views
            // that reappear shortly after the first MsgHideHeadViews call.
            yield return new WaitForSeconds(0.1f);
            Debug.Log("=MsgHideHeadViews=LoadGame==");
            GameInteraction.MsgHideHeadViews();
            yield return new WaitForSeconds(1.0f);
            Debug.Log("=MsgHideHeadViews=LoadGame=222=");
            GameInteraction.MsgHideHeadViews();

        }
        else
        {
            // This missing-file branch sets true, while LoadUThreeDModel's own missing-file branch
            // sets false; LoadNormalModel leaves the flag unchanged.
            isGameCallBack = true;
            GameGlobal.downLoadingModelPath = modelPathTemp;
            Debug.Log("=====   GameGlobal.downLoadingModelPath ===111===" + GameGlobal.downLoadingModelPath);
            GameGlobal.m_gamecontrol.resetMarkerIndex();
            GameGlobal.m_gamecontrol.resetModelID();
        }
    }

    /// <summary>
    /// A variant of LoadGame for bundles reached from an AB button. The version suffix is always
    /// applied here, with no branch for versions below 4: "a/game.zip" with unityVersionInt 5
    /// becomes "a/game5x_android.unity3d". The gyro setup runs before the existence check, so it
    /// takes effect even when the file is missing. Orientation is forced to landscape-left only
    /// after the model is loaded.
    /// </summary>
    public IEnumerator LoadABBtnGame(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = u3dModelPath;
        if (GameGlobal.handleChinesePath)
        {

        }
        modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";

        if (m_gyrogameupdate.gyroBool == true)
        {
            m_gyrogameupdate.enabled = true;
        }
        else
        {
            Debug.Log("==gyroBool=false=");
            m_gyrogameupdate.enabled = false;
            // Without a gyro, the camera is levelled to zero rotation so that CamCtrlForAnd, added
            // after the load, starts from a neutral view.
            Camera.main.transform.eulerAngles = Vector3.zero;
        }

        if (File.Exists(modelPathTemp))
        {
            GameGlobal.m_gamecontrol.isNeedWaitChangeScreenOrientation = true;
            GameGlobal.m_gamecontrol.isNeedChangeScreenOrientation = false;
            GameInteraction.MsgHideHeadViews();
            Globals.TrackMgr.RunFrameTrack = false;
            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();
            GameGlobal.m_linemove.enabled = false;
            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
            GameInteraction.MsgRemoveModelLoadingView();

            if (!m_gyrogameupdate.gyroBool)
            {
                // Added on every successful call without removing an earlier one, so repeated
                // loads in non-gyro mode leave one more CamCtrlForAnd on the camera each time.
                Camera.main.transform.gameObject.AddComponent<CamCtrlForAnd>();
            }
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            GameInteraction.MsgRealChangeLandScape();

            yield return new WaitForSeconds(0.1f);
            Debug.Log("=MsgHideHeadViews=LoadGame==");
            GameInteraction.MsgHideHeadViews();
            yield return new WaitForSeconds(1.0f);
            Debug.Log("=MsgHideHeadViews=LoadGame=222=");
            GameInteraction.MsgHideHeadViews();
        }
        else
        {
            isGameCallBack = true;
            GameGlobal.downLoadingModelPath = modelPathTemp;
            Debug.Log("=====   GameGlobal.downLoadingModelPath ===111===" + GameGlobal.downLoadingModelPath);
            GameGlobal.m_gamecontrol.resetMarkerIndex();
            GameGlobal.m_gamecontrol.resetModelID();
        }
    }
    /// <summary>
    /// Written only on the missing-file branches of LoadGame, LoadABBtnGame (true) and
    /// LoadUThreeDModel (false).
    /// </summary>
    public bool isGameCallBack;
    /// <summary>
    /// Main loader for a page model. It stops all audio, derives the versioned bundle path, loads
    /// the bundle, registers it with the game controller, and places it under LoadModel according
    /// to gyro mode. When ResStore_Type is "2", the derived path is discarded for a fixed file in
    /// the resource store. With root "/r" and ResStore_Path "b7", for example, the result is
    /// "/r/b7_0/customModel5x_android.unity3d". A missing file reports missing resources to the
    /// host and queues the path for download.
    /// </summary>
    public IEnumerator LoadUThreeDModel(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = u3dModelPath;
        GameInteraction.MsgStopAllAudio();

        if (GameGlobal.unityVersionValue >= 4f)
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
        }
        else
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + "_android.unity3d";
        }

        if (GameGlobal.handleChinesePath)
        {

        }

        if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
        {
            modelPathTemp = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0/customModel5x_android.unity3d";
            Debug.Log("====modelPathTemp====" + modelPathTemp);
        }

        if (File.Exists(modelPathTemp))
        {
            //Destroy Old model
            Globals.TrackMgr.RunFrameTrack = false;
            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            // setTouchModelRoot is assigned before AddModelAnimationControl, which takes no
            // argument, so it runs on the freshly loaded model.
            GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
            GameGlobal.m_gamecontrol.AddModelAnimationControl();
            GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
            GameInteraction.MsgRemoveModelLoadingView();

            GameObject loadModel = GameObject.Find("LoadModel");
            // Without a LoadModel object, the model stays wherever the loader left it. It gets no
            // gesture control, and EnableCanTapToSwitch is not started.
            if (loadModel != null)
            {

                if (m_gyrogameupdate.gyroBool == true)
                {
                    // Gyro placement: the model is parented to the camera with a 180° local yaw so
                    // it faces the camera. Pitch and roll are then dropped, keeping only the world
                    // yaw. For example, a camera at pitch 30°, yaw 40° gives the model a world
                    // rotation of (330, 220, 0), which becomes (0, 220, 0).
                    modelGameObject.transform.parent = Camera.main.transform;
                    modelGameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
                    float angleY = modelGameObject.transform.eulerAngles.y;
                    modelGameObject.transform.eulerAngles = new Vector3(0, angleY, 0);
                    // Setting transform.parent keeps the world rotation, so the 220° yaw from the
                    // example survives the move under LoadModel; only position and scale are reset
                    // afterwards.
                    modelGameObject.transform.parent = loadModel.transform;
                    modelGameObject.transform.localScale = Vector3.one;
                    modelGameObject.transform.localPosition = Vector3.zero;
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                }
                else
                {
                    // Marker placement: the model sits at LoadModel's origin with no rotation, and
                    // gesture mode 3 is selected on the added GestureControlForARGyro.
                    modelGameObject.transform.parent = loadModel.transform;
                    modelGameObject.transform.localEulerAngles = Vector3.zero;
                    modelGameObject.transform.localPosition = Vector3.zero;
                    modelGameObject.transform.localScale = Vector3.one;
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    m_gesturecontrolforargyro.switchGestureMode(3);
                }
                // Called again after placement, so LoadModel is at unit scale and ARUI is hidden
                // once the new model's particle and DrawLine1 components exist.
                GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);

                if (!onlyHaveOneButton)
                {
                    StartCoroutine(EnableCanTapToSwitch());
                }
            }
            // The short waits space out the background toggle, the finger tip, and the delayed NFT
            // toggle. LostEventWhenTracking runs only when VideoPlaneControl reports that the
            // background must close.
            yield return new WaitForSeconds(0.01f);
            VideoPlaneControl.Instance.openOrCloseBg();

            StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
            yield return new WaitForSeconds(0.1f);
            VideoPlaneControl.Instance.openOrCloseNFTDelay();
            if (VideoPlaneControl.Instance.m_needCloseBg)
                GameGlobal.m_gamecontrol.LostEventWhenTracking();
        }
        else
        {
            Debug.Log("==无资源==");
            GameInteraction.MsgMissingResources();
            // Unlike LoadGame and LoadABBtnGame, this branch notifies the host through
            // MsgMissingResources and sets isGameCallBack to false.
            isGameCallBack = false;
            GameGlobal.downLoadingModelPath = modelPathTemp;
            Debug.Log("=====   GameGlobal.downLoadingModelPath ===111===" + GameGlobal.downLoadingModelPath);
            GameGlobal.m_gamecontrol.resetMarkerIndex();
            GameGlobal.m_gamecontrol.resetModelID();
        }
    }

    /// <summary>
    /// Same flow as LoadUThreeDModel, but the path is used exactly as given. There is no audio stop
    /// and no resource-store override, and LostEventWhenTracking is always called at the end. A
    /// missing file only records the path and resets the IDs, with no host notification and no
    /// change to isGameCallBack.
    /// </summary>
    public IEnumerator LoadNormalModel(string modelPath)
    {
        if (File.Exists(modelPath))
        {
            Globals.TrackMgr.RunFrameTrack = false;
            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPath));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
            GameGlobal.m_gamecontrol.AddModelAnimationControl();
            GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
            GameInteraction.MsgRemoveModelLoadingView();

            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                if (m_gyrogameupdate.gyroBool == true)
                {
                    modelGameObject.transform.parent = Camera.main.transform;
                    modelGameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
                    float angleY = modelGameObject.transform.eulerAngles.y;
                    modelGameObject.transform.eulerAngles = new Vector3(0, angleY, 0);
                    modelGameObject.transform.parent = loadModel.transform;
                    modelGameObject.transform.localScale = Vector3.one;
                    modelGameObject.transform.localPosition = Vector3.zero;
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                }
                else
                {
                    modelGameObject.transform.parent = loadModel.transform;
                    modelGameObject.transform.localEulerAngles = Vector3.zero;
                    modelGameObject.transform.localPosition = Vector3.zero;
                    modelGameObject.transform.localScale = Vector3.one;
                    modelGameObject.AddComponent<GestureControlForARGyro>();
                    GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
                    m_gesturecontrolforargyro.switchGestureMode(3);
                }
                GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);

                if (!onlyHaveOneButton)
                {
                    StartCoroutine(EnableCanTapToSwitch());
                }
            }
            yield return new WaitForSeconds(0.01f);
            VideoPlaneControl.Instance.openOrCloseBg();

            StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
            yield return new WaitForSeconds(0.1f);
            VideoPlaneControl.Instance.openOrCloseNFTDelay();

            // Unconditional here, whereas LoadUThreeDModel calls it only when m_needCloseBg is
            // set.
            GameGlobal.m_gamecontrol.LostEventWhenTracking();
        }
        else
        {
            GameGlobal.downLoadingModelPath = modelPath;
            Debug.Log("=====   GameGlobal.downLoadingModelPath ===222===" + GameGlobal.downLoadingModelPath);
            GameGlobal.m_gamecontrol.resetMarkerIndex();
            GameGlobal.m_gamecontrol.resetModelID();
        }
    }

    /// <summary>
    /// Loads a model from appPath + defaultResourcePath + the relative path, using the versioned
    /// bundle name. In gyro mode it turns LoadModel to a 90° yaw and sets setUpdateMarkerRot; in
    /// both modes the model sits at LoadModel's origin. It adds no gesture control, starts no tap
    /// timer and changes no background. A missing file ends the coroutine silently.
    /// </summary>
    public IEnumerator LoadPlaneModel(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + u3dModelPath;
        if (GameGlobal.unityVersionValue >= 4f)
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
        }
        else
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + "_android.unity3d";
        }
        if (GameGlobal.handleChinesePath)
        {
        }
        if (File.Exists(modelPathTemp))
        {
            //Destroy Old model

            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();
            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();


            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            modelGameObject = ModelOperate.Instance.modelGameObject;

            GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
            GameGlobal.m_gamecontrol.AddModelAnimationControl();
            GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
            GameInteraction.MsgRemoveModelLoadingView();

            GameObject loadModel = GameObject.Find("LoadModel");
            if (m_gyrogameupdate == null)
            {
                // Fallback lookup by the object name "Main Camera". If no such object exists, Find
                // returns null and GetComponent throws.
                m_gyrogameupdate = GameObject.Find("Main Camera").GetComponent<GyroGameUpdate>();
            }

            if (loadModel != null)
            {
                // The parent is assigned before either branch, so the local values set below are
                // relative to LoadModel.
                modelGameObject.transform.parent = loadModel.transform;
                if (m_gyrogameupdate.gyroBool == true)
                {

                    Globals.TrackMgr.setUpdateMarkerRot = true;
                    // In gyro mode, this sets LoadModel to 90° yaw, while SwitchToGyroTrackingMode
                    // (called above) had set it to zero in gyro mode and uses 90° only without a
                    // gyro.
                    loadModel.transform.localEulerAngles = new Vector3(0, 90, 0);

                    modelGameObject.transform.localEulerAngles = Vector3.zero;
                    modelGameObject.transform.localScale = Vector3.one;
                    modelGameObject.transform.localPosition = Vector3.zero;
                }
                else
                {
                    modelGameObject.transform.localEulerAngles = Vector3.zero;
                    modelGameObject.transform.localPosition = Vector3.zero;
                    modelGameObject.transform.localScale = Vector3.one;
                }
                GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
            }
            StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
        }
    }

    /// <summary>
    /// Loads a bundle straight through WWW instead of ModelOperate. It instantiates the bundle's
    /// mainAsset and moves it to the camera's position. The bundle object is kept in
    /// modelAssetBundle for DestroyModelMemory. A missing file ends the coroutine silently.
    /// </summary>
    public IEnumerator LoadSphereModel(string u3dModelPath)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + u3dModelPath;
        if (GameGlobal.unityVersionValue >= 4f)
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
        }
        else
        {
            modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + "_android.unity3d";
        }

        if (GameGlobal.handleChinesePath)
        {
        }
        if (File.Exists(modelPathTemp))
        {
            //Destroy Old model
            ButtonsAndModelsShowControl(1);
            DestroyLoadModelChilds();


            GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();

            //初始化创建模型进度条
            GameInteraction.MsgShowModelLoadingView();


            modelPathTemp = "file://" + modelPathTemp;
            WWW wwwModel = new WWW(modelPathTemp);
            yield return wwwModel;
            if (wwwModel.isDone)
            {
                // If the file is not a loadable bundle, assetBundle is null and the lines below
                // throw NullReferenceException.
                AssetBundle bundle = wwwModel.assetBundle;
                modelAssetBundle = bundle;
                bundle.LoadAllAssetsAsync();
                modelGameObject = Instantiate(bundle.mainAsset) as GameObject;
                // Unload(false) releases the bundle's own data but leaves the instantiated model
                // and the assets it uses in memory.
                wwwModel.assetBundle.Unload(false);

                GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
                GameGlobal.m_gamecontrol.AddModelAnimationControl();
                GameGlobal.m_gamecontrol.setCustomBookModelGameObject = modelGameObject;
                GameInteraction.MsgRemoveModelLoadingView();

                GameObject loadModel = GameObject.Find("LoadModel");

                if (loadModel != null)
                {
                    // Only the position is set, so the camera sits at the model's origin; rotation
                    // and parent are left as instantiated.
                    modelGameObject.transform.position = Camera.main.transform.position;
                    GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
                }
                StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
            }
        }
    }

    /// <summary>
    /// Reads a JSON description stored next to the model: the model path with its extension
    /// replaced by ".json". The texture and per-model file paths in that JSON are resolved against
    /// the model's directory. For each model entry whose vertex, triangle and texture files all
    /// exist, LoadModel is cleared and the model-only view is shown. For example, "p1/cut.bin" with
    /// appPath "/app" and defaultResourcePath "/res/" gives the directory "/app/res/p1" and the
    /// JSON file "/app/res/p1/cut.json".
    /// </summary>
    public void LoadCutOutModel(string modelPath, int markerId)
    {
        //get model from u3dModelPath
        string modelPathTemp = string.Empty;
        modelPathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + modelPath;
        string appPath = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('/'));
        modelPathTemp = modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.'));
        string modelParameterFilePath = modelPathTemp + ".json";
        if (File.Exists(modelParameterFilePath))
        {
            StreamReader modelParameterFile = new StreamReader(modelParameterFilePath);
            string modelParameterText = modelParameterFile.ReadToEnd();
            // A missing key in the JSON throws KeyNotFoundException, and a value that does not
            // parse as a number throws FormatException. If the text is not a JSON object,
            // modelParameterObj is null and the indexing below throws.
            Dictionary<string, object> modelParameterObj = Json.Deserialize(modelParameterText) as Dictionary<string, object>;

            string texturePath = appPath + "/" + modelParameterObj["texturePath"].ToString();
            int markerResolutionX = int.Parse(modelParameterObj["markerResolutionX"].ToString());
            int markerResolutionY = int.Parse(modelParameterObj["markerResolutionY"].ToString());
            Vector2 markerResolutionRatios = new Vector2(markerResolutionX, markerResolutionY);

            List<object> modelParameterList = modelParameterObj["models"] as List<object>;
            int modelsCount = modelParameterList.Count;

            string[] models_verticlesPath = new string[modelsCount];
            string[] models_trianglesPath = new string[modelsCount];
            string[] models_soundsPath = new string[modelsCount];
            for (int i = 0; i < modelsCount; i++)
            {
                Dictionary<string, object> model = modelParameterList[i] as Dictionary<string, object>;
                models_verticlesPath[i] = appPath + "/" + model["verticlesPath"].ToString();
                models_trianglesPath[i] = appPath + "/" + model["trianglesPath"].ToString();
                models_soundsPath[i] = appPath + "/" + model["soundsPath"].ToString();
                float localPosX = float.Parse(model["localPosX"].ToString());
                float localPosZ = float.Parse(model["localPosZ"].ToString());
                float localScale = float.Parse(model["localScale"].ToString());
                Vector3 localPosition = new Vector3(localPosX, 0f, localPosZ);
                // The check is repeated for each entry, so with several complete entries LoadModel
                // is cleared once per entry.
                if (File.Exists(models_verticlesPath[i]) && File.Exists(models_trianglesPath[i]) && File.Exists(texturePath))
                {
                    DestroyLoadModelChilds();
                    ButtonsAndModelsShowControl(1);
                }
            }
        }
    }

    /// <summary>
    /// Resolves the path against appPath + defaultResourcePath and always stores the loop flag and
    /// animation name, even when the file is missing. When the file exists, it enters gyro mode,
    /// shows the model-only view, remembers the path, clears LoadModel and shows the loading view.
    /// This method does not remove that loading view.
    /// </summary>
    public void LoadMXRFBXModel(string tellalorFBXPath, float modelScale, string isModelAnimationLoop, string modelAnimationName)
    {
        //get tellalor fbx model from the resource path
        string tellalorFBXPathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath;
        tellalorFBXPathTemp += tellalorFBXPath;
        setModelAnimationLoop = isModelAnimationLoop;
        setModelAnimationName = modelAnimationName;
        if (File.Exists(tellalorFBXPathTemp))
        {
            isExistModelFile = true;
            SwitchToGyroTrackingMode();
            ButtonsAndModelsShowControl(1);
            modelPath = tellalorFBXPathTemp;
            DestroyLoadModelChilds();
            GameInteraction.MsgShowModelLoadingView();
        }
        else
        {
            isExistModelFile = false;
        }
    }

    /// <summary>
    /// The most recently loaded model. It is assigned by each loader and cleared by
    /// DestroyModelMemory, which every DestroyLoadModelChilds call runs.
    /// </summary>
    public GameObject modelGameObject;
    /// <summary>
    /// Only LoadSphereModel assigns this.
    /// </summary>
    AssetBundle modelAssetBundle;

    /// <summary>
    /// Frees the current model and bundle, then resets the face UI and asks Unity and the .NET
    /// runtime to reclaim memory. The references are dropped first so that
    /// Resources.UnloadUnusedAssets can treat the model's assets as unreferenced. Destroy itself
    /// completes at the end of the frame.
    /// </summary>
    public void DestroyModelMemory()
    {

        if (modelGameObject != null)
        {
            GameObject.Destroy(modelGameObject);
            modelGameObject = null;
        }
        if (modelAssetBundle != null)
        {
            // Unload(true) also destroys every object loaded from the bundle, not only the
            // bundle's own data.
            modelAssetBundle.Unload(true);
            modelAssetBundle = null;
        }

        GameGlobal.m_gamecontrol.resetFaceUI();


        // Both calls run on every model switch, because each loader calls DestroyLoadModelChilds,
        // and both can stall a frame.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Used by the loaders before a new load. It clears LoadModel's children, drops ModelOperate's
    /// reference so the read after the next load cannot return the old model, and then frees
    /// memory.
    /// </summary>
    public void DestroyLoadModelChilds()
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            ModelControl.modelDestroyThisChilds(LoadModel);
        }
        if (ModelOperate.Instance.modelGameObject != null)
        {
            ModelOperate.Instance.modelGameObject = null;
        }
        DestroyModelMemory();
    }

    /// <summary>
    /// Clears both the button root and the model root, starts the new-courseware reset coroutine,
    /// and frees memory. Unlike DestroyLoadModelChilds, it leaves
    /// ModelOperate.Instance.modelGameObject set.
    /// </summary>
    public void DestroyUIAndModel()
    {
        GameObject arUI = GameObject.Find("ARUI");
        if (arUI != null)
        {
            ModelControl.modelDestroyThisChilds(arUI);
        }
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            ModelControl.modelDestroyThisChilds(LoadModel);
        }
        StartCoroutine(GameGlobal.m_NewCourseWareControl.NewCourseWareBookResetParameter());
        DestroyModelMemory();
    }

    /// <summary>
    /// All the clearing happens before the first yield. The final five-second wait only delays when
    /// a caller yielding on this coroutine resumes.
    /// </summary>
    public IEnumerator DestroyNormalBookUIAndModel()
    {
        GameObject arUI = GameObject.Find("ARUI");
        if (arUI != null)
        {
            ModelControl.modelDestroyThisChilds(arUI);
        }
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            ModelControl.modelDestroyThisChilds(LoadModel);
        }
        DestroyModelMemory();

        yield return new WaitForSeconds(5f);
    }

    /// <summary>
    /// Acts on the first child of LoadModel only. With a clip name, the clip plays unless it is
    /// already playing: it loops when isLoop is exactly "true" (case-sensitive) and plays once
    /// otherwise. With an empty name, and when nothing is playing, the default clip plays in a
    /// loop. A name with no matching clip makes anime[animationName] null, so setting wrapMode
    /// throws.
    /// </summary>
    public void TouchToPlayModelAnimation(string isLoop, string animationName)
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            if (LoadModel.transform.childCount > 0)
            {
                GameObject objLoad = LoadModel.transform.GetChild(0).gameObject;
                Animation anime = objLoad.GetComponent<Animation>();
                if (anime != null)
                {
                    if (anime.GetClipCount() > 0)
                    {  //have some animations
                        if (!animationName.Equals(string.Empty))
                        {
                            if (!anime.IsPlaying(animationName))
                            {
                                if (isLoop.Equals("true"))
                                {
                                    anime[animationName].wrapMode = WrapMode.Loop;
                                }
                                else
                                {
                                    anime[animationName].wrapMode = WrapMode.Once;
                                }
                                anime.Play(animationName);
                            }
                        }
                        else
                        {
                            if (!anime.isPlaying)
                            {
                                // Setting wrapMode on the Animation component applies the loop to
                                // the clip that Play() with no argument starts.
                                anime.playAutomatically = true;
                                anime.wrapMode = WrapMode.Loop;
                                anime.Play();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The two-second delay keeps a tap on the newly shown model from immediately counting as a
    /// switch. A SwitchToNormalTrackingMode within those two seconds sets canTap to false, but this
    /// coroutine still sets it back to true afterwards.
    /// </summary>
    public IEnumerator EnableCanTapToSwitch()
    {
        yield return new WaitForSeconds(2.0f);
        GameGlobal.m_modelclickcontrolforproduct.canTap = true;
    }

    /// <summary>
    /// Always hides the finger tip first. With a gyro, it enables gyro updates and zeroes the
    /// rotation of LoadModel and of its topmost ancestor. Without a gyro, it clears the gyro flag
    /// and turns LoadModel to 90° yaw; the GyroGameUpdate component is left as it was.
    /// </summary>
    public void SwitchToGyroTrackingMode()
    {
        GameGlobal.m_gamecontrol.HideFingerUITip();
        if (m_gyrogameupdate.gyroBool == true)
        {
            m_gyrogameupdate.enabled = true;
            Globals.TrackMgr.isGyroTrackingMode = true;

            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                loadModel.transform.localEulerAngles = Vector3.zero;
                // transform.root is the top of LoadModel's hierarchy, so the whole tree is
                // levelled, not only LoadModel.
                loadModel.transform.root.localEulerAngles = Vector3.zero;
            }
        }
        else
        {
            Globals.TrackMgr.isGyroTrackingMode = false;
            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                loadModel.transform.localEulerAngles = new Vector3(0, 90, 0);
            }
        }
    }

    /// <summary>
    /// Does nothing on devices without a gyro. With one, it stops gyro updates, shows the buttons,
    /// and blocks taps until the next EnableCanTapToSwitch.
    /// </summary>
    public void SwitchToNormalTrackingMode()
    {
        if (m_gyrogameupdate.gyroBool == true)
        {
            m_gyrogameupdate.enabled = false;
            Globals.TrackMgr.isGyroTrackingMode = false;
            ButtonsAndModelsShowControl(2);
            GameGlobal.m_modelclickcontrolforproduct.canTap = false;
        }
    }

    /// <summary>
    /// Same gyro shutdown as SwitchToNormalTrackingMode, but it leaves the visible buttons and
    /// canTap unchanged.
    /// </summary>
    public void SwitchToNormalTrackingModeWhenLock()
    {
        if (m_gyrogameupdate.gyroBool == true)
        {
            m_gyrogameupdate.enabled = false;
            Globals.TrackMgr.isGyroTrackingMode = false;
        }
    }

    /// <summary>
    /// Matches SwitchToGyroTrackingMode step for step, except that the finger tip stays visible.
    /// </summary>
    public void SwitchToGyroTrackingModeWhenUnLock()
    {
        if (m_gyrogameupdate.gyroBool == true)
        {
            m_gyrogameupdate.enabled = true;
            Globals.TrackMgr.isGyroTrackingMode = true;

            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                loadModel.transform.localEulerAngles = Vector3.zero;
                loadModel.transform.root.localEulerAngles = Vector3.zero;
            }
        }
        else
        {
            Globals.TrackMgr.isGyroTrackingMode = false;
            GameObject loadModel = GameObject.Find("LoadModel");
            if (loadModel != null)
            {
                loadModel.transform.localEulerAngles = new Vector3(0, 90, 0);
            }
        }
    }

    /// <summary>
    /// Buttons are shown and audio stopped before tracking switches. SwitchToNormalTrackingMode
    /// shows buttons again only with a gyro, so the first line covers devices without one.
    /// </summary>
    public void SwitchModelToButtons()
    {
        ButtonsAndModelsShowControl(2);
        GameInteraction.MsgStopAllAudio();
        SwitchToNormalTrackingMode();
        GameGlobal.m_gamecontrol.SetIsShowModel = false;
    }

    /// <summary>
    /// Shows or hides the model root and the button root by scale, so hidden objects stay active
    /// and their scripts keep running. DrawLine1 components with their render objects, and particle
    /// systems with their renderers, are switched explicitly along with the scale. Mode 0 shows
    /// both roots, 1 shows only the model, 2 shows only the buttons, and 3 hides both; any other
    /// value changes nothing. Either root missing from the scene is skipped.
    /// </summary>
    public void ButtonsAndModelsShowControl(int index)
    {
        GameObject loadModel = GameObject.Find("LoadModel");
        GameObject arUI = GameObject.Find("ARUI");
        switch (index)
        {
            case 0://Show Models All
                if (loadModel != null)
                {
                    loadModel.transform.localScale = Vector3.one;
                    DrawLine1[] dls = loadModel.GetComponentsInChildren<DrawLine1>();
                    int count = dls.Length;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            dls[i].enabled = true;
                            // Each DrawLine1 must have uic.render set; a null there throws partway
                            // through the loop.
                            dls[i].uic.render.gameObject.SetActive(true);
                        }
                    }

                    ModelControl.ctlParticleSystem(loadModel, true);
                    ParticleSystem[] particles = loadModel.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null)
                    {
                        foreach (ParticleSystem p in particles)
                        {
                            p.GetComponent<Renderer>().enabled = true;
                        }
                    }
                }
                if (arUI != null)
                {
                    Debug.Log("==arUI---0==");
                    arUI.transform.localScale = Vector3.one;
                }
                break;
            case 1://Show Model Only
                if (loadModel != null)
                {
                    loadModel.transform.localScale = Vector3.one;
                    DrawLine1[] dls = loadModel.GetComponentsInChildren<DrawLine1>();
                    int count = dls.Length;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            dls[i].enabled = true;
                            dls[i].uic.render.gameObject.SetActive(true);
                        }
                    }

                    ModelControl.ctlParticleSystem(loadModel, true);
                    ParticleSystem[] particles = loadModel.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null)
                    {
                        foreach (ParticleSystem p in particles)
                        {
                            p.GetComponent<Renderer>().enabled = true;
                        }
                    }
                }
                if (arUI != null)
                {
                    Debug.Log("==arUI---1==");
                    arUI.transform.localScale = Vector3.zero;
                }
                break;
            case 2://Show Buttons
                if (loadModel != null)
                {
                    loadModel.transform.localScale = Vector3.zero;
                    DrawLine1[] dls = loadModel.GetComponentsInChildren<DrawLine1>();
                    int count = dls.Length;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            dls[i].enabled = false;
                            dls[i].uic.render.gameObject.SetActive(false);
                        }
                    }

                    ModelControl.ctlParticleSystem(loadModel, false);
                    ParticleSystem[] particles = loadModel.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null)
                    {
                        foreach (ParticleSystem p in particles)
                        {
                            p.GetComponent<Renderer>().enabled = false;
                        }
                    }
                }
                if (arUI != null)
                {
                    Debug.Log("==arUI---2==");
                    arUI.transform.localScale = Vector3.one;
                }
                break;
            // Hides both the model root and the button root.
            case 3:
                if (loadModel != null)
                {
                    loadModel.transform.localScale = Vector3.zero;
                    DrawLine1[] dls = loadModel.GetComponentsInChildren<DrawLine1>();
                    int count = dls.Length;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            dls[i].enabled = false;
                            dls[i].uic.render.gameObject.SetActive(false);
                        }
                    }

                    ModelControl.ctlParticleSystem(loadModel, false);
                    ParticleSystem[] particles = loadModel.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null)
                    {
                        foreach (ParticleSystem p in particles)
                        {
                            p.GetComponent<Renderer>().enabled = false;
                        }
                    }
                }
                if (arUI != null)
                {
                    Debug.Log("==arUI---3==");
                    arUI.transform.localScale = Vector3.zero;
                }
                break;
            default:
                break;
        }
    }

    //box that zenlato.unity1 has exists,we only need call this method to show online buttons
    public void ShowOnLineButton(float offlinePosX, float offlinePosY, string buttonId, int buttonType, bool isCustomButton, string buttonImagePath)
    {
        // Creates one button for the tracked page, positions it under ARUI, names and tags it,
        // then starts PlaySingleAudioBtnAni. Non-custom buttons use the image prefab when the
        // image file exists and otherwise fall back to onlineButtons[buttonType]. They turn grey
        // when the host reports that the folder for markerIndex is not downloaded, and they are
        // collected in onlineBtns. Custom buttons come from customButtons and skip the grey check
        // and the list.
        Debug.Log("=====ShowOnLineButton====");

        GameObject onlineButton;
        if (!isCustomButton)
        {
            string buttonImagePathTemp = string.Empty;
            if (!buttonImagePath.Equals(string.Empty))
            {
                //set path from outer
                buttonImagePathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + buttonImagePath;
            }
            // The && short-circuits, so an empty buttonImagePath never reaches File.Exists with
            // the unset path.
            if (!buttonImagePath.Equals(string.Empty) && File.Exists(buttonImagePathTemp))
            {
                //show pretty icons
                onlineButton = (GameObject)GameObject.Instantiate(onLineButtonPrefab);
                GameObject onlineButtonRender = onlineButton.transform.GetChild(0).gameObject;
                LoadOnLineButtonTexture m_loadonlinebuttontexture = onlineButtonRender.transform.GetComponent<LoadOnLineButtonTexture>();
                if (m_loadonlinebuttontexture != null)
                {
                    StartCoroutine(m_loadonlinebuttontexture.LoadTexture(buttonImagePathTemp, buttonType));
                }
                //set shader color
                if (GameInteraction.MsgCheckFolderIsDownloadedAtIndex(markerIndex).Equals(0))
                {
                    Debug.Log("is not Exist=====1");
                    // Reading .material gives this button its own material copy, so the grey
                    // shader changes only this button; resetOnlineBtnColor later swaps the shader
                    // back.
                    onlineButton.transform.GetChild(0).GetComponent<MeshRenderer>().material.shader = Shader.Find("Unlit/Transparent Colored grey");
                }
            }
            else
            {
                onlineButton = (GameObject)Instantiate(onlineButtons[buttonType]);
                //set shader color
                if (GameInteraction.MsgCheckFolderIsDownloadedAtIndex(markerIndex).Equals(0))
                {
                    Debug.Log("is not Exist=====2");
                    onlineButton.transform.GetChild(0).GetComponent<MeshRenderer>().material.shader = Shader.Find("Unlit/Transparent Colored grey");
                }
            }
            Debug.Log("===step==11111======");
            // Only non-custom buttons are kept here, which is the list resetOnlineBtnColor walks.
            onlineBtns.Add(onlineButton);
            Debug.Log("===step==2222======");
            Debug.Log(onlineBtns.Count);
            Debug.Log("===step==33333======");

        }
        else
        {
            onlineButton = (GameObject)Instantiate(customButtons[buttonType]);
            GameObject onlineButtonRender = onlineButton.transform.GetChild(0).gameObject;
        }

        Vector3 pos = Vector3.zero;
        float sizeratio = 1.0f;
        float multpl = 0.3f;
        // The offset is scaled by the marker size ratio from the host, and X is negated. With
        // offlinePosX 1 and offlinePosY 2: ratio 2.5 gives (-2.25, 0, 2), 1.7 gives (-1.7, 0, 2),
        // 1.3 gives (-1.3, 0, 2), 1.1 gives (-1.43, 0, 2.6), and 0.8 gives (-1.2, 0, 3.2). A ratio
        // of exactly 2 takes the first branch.
        sizeratio = GameInteraction.MsgGetMarkerSizeRatio();
        if (sizeratio >= 2f)
        {
            pos = new Vector3(-offlinePosX * sizeratio * 0.9f / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 2 && sizeratio >= 1.5)
        {
            pos = new Vector3(-offlinePosX * sizeratio * 1.0f / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 1.5 && sizeratio >= 1.2)
        {
            float offsetRatio = 2.5f - sizeratio;
            pos = new Vector3(-offlinePosX * sizeratio / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 1.2 && sizeratio >= 1)
        {
            float offsetRatio = 1.3f;
            pos = new Vector3(-offlinePosX * sizeratio * offsetRatio / 1.0f, 0, offlinePosY * offsetRatio / 1f);
        }
        else
        {
            pos = new Vector3(-offlinePosX * 1.2f / 1.0f, 0, offlinePosY * 1.6f / 1f);
        }
        Vector3 scale = Vector3.one * 0.8f;
        // Find("ARUI") must succeed, or this throws. The local position and scale set next are in
        // ARUI's space.
        onlineButton.transform.parent = GameObject.Find("ARUI").transform;
        onlineButton.transform.localPosition = pos;
        onlineButton.transform.localScale = scale;

        //change the online button name  

        switch (buttonType)
        {
            // Each name is a five-character type prefix followed by buttonId, e.g. type 2 with id
            // "17" gives "model17". A type outside 0–10 keeps the name Instantiate gave, ending in
            // "(Clone)".
            case 0:
                onlineButton.name = "video" + buttonId;
                break;
            case 1:
                onlineButton.name = "audio" + buttonId;
                break;
            case 2:
                onlineButton.name = "model" + buttonId;
                break;
            case 3:
                onlineButton.name = "links" + buttonId;
                break;
            case 4:
                onlineButton.name = "image" + buttonId;
                break;
            case 5:
                onlineButton.name = "3dvdo" + buttonId;
                break;
            case 6:
                onlineButton.name = "couwa" + buttonId;
                break;
            case 7:
                Debug.Log("=    onlineButton.name ===");
                onlineButton.name = "games" + buttonId;
                break;

            case 8:
                Debug.Log("=    custommodel ===");
                onlineButton.name = "custo" + buttonId;
                break;
            case 9:
                Debug.Log("=    anima ===");
                onlineButton.name = "anima" + buttonId;
                break;
            case 10:
                onlineButton.name = "jsxfm" + buttonId;
                break;
            default:
                break;

        }
        if (!isCustomButton)
        {
            onlineButton.tag = "OnLineButton";
        }
        else
        {
            onlineButton.tag = "CustomButton";
        }

        // Started once for every button created here, so a page with several buttons runs several
        // copies at once.
        StartCoroutine(PlaySingleAudioBtnAni());
    }

    //box that zenlato.unity1 has exists,we only need call this method to show online buttons
    public void ShowOnLineButtonForWordrec(float offlinePosX, float offlinePosY, string buttonId, int buttonType, bool isCustomButton, string buttonImagePath)
    {

        // Word-recognition variant. It sets the controller's list flags, turns the image child
        // -90° about Z in landscape, and places the button at (offlinePosX, offlinePosY, 4) with
        // unit scale. It also adds btnRotateAngle to the first child's Z rotation. Buttons go
        // under WordUIBtn in WordRecognitionModeForBtnList mode and under ARUI otherwise. There is
        // no grey-out check and no PlaySingleAudioBtnAni.
        GameGlobal.m_gamecontrol.isShowBtnList = true;
        GameGlobal.m_gamecontrol.isMoreBtn = true;
        Debug.Log("=====ShowOnLineButtonForWordrec====");

        GameObject onlineButton;
        if (!isCustomButton)
        {
            string buttonImagePathTemp = string.Empty;
            if (!buttonImagePath.Equals(string.Empty))
            {
                //set path from outer
                buttonImagePathTemp = GameGlobal.appPath + GameGlobal.defaultResourcePath + buttonImagePath;
            }

            if (!buttonImagePath.Equals(string.Empty) && File.Exists(buttonImagePathTemp))
            {
                //show pretty icons
                onlineButton = (GameObject)GameObject.Instantiate(onLineButtonPrefab);
                GameObject onlineButtonRender = onlineButton.transform.GetChild(0).gameObject;
                if (OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape))
                {
                    // Landscape turns the image a quarter turn so the icon stays upright on the
                    // rotated screen. The texture load is then started on the same child.
                    onlineButtonRender.transform.localEulerAngles = new Vector3(0, 0, -90);
                }
                LoadOnLineButtonTexture m_loadonlinebuttontexture = onlineButtonRender.transform.GetComponent<LoadOnLineButtonTexture>();
                if (m_loadonlinebuttontexture != null)
                {
                    StartCoroutine(m_loadonlinebuttontexture.LoadTexture(buttonImagePathTemp, buttonType));
                }
            }
            else
            {
                onlineButton = (GameObject)Instantiate(onlineButtons[buttonType]);
            }
            Debug.Log("===step==11111======");
            onlineBtns.Add(onlineButton);
            Debug.Log("===step==2222======");
            Debug.Log(onlineBtns.Count);
            Debug.Log("===step==33333======");
        }
        else
        {
            onlineButton = (GameObject)Instantiate(customButtons[buttonType]);
            GameObject onlineButtonRender = onlineButton.transform.GetChild(0).gameObject;
            if (OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape))
            {
                Debug.Log("change oritation");
                onlineButtonRender.transform.localEulerAngles = new Vector3(0, 0, -90);
            }
        }

        Vector3 pos = Vector3.zero;
        float sizeratio = 1.0f;
        float multpl = 0.3f;
        sizeratio = GameInteraction.MsgGetMarkerSizeRatio();
        if (sizeratio >= 2f)
        {
            pos = new Vector3(-offlinePosX * sizeratio * 0.9f / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 2 && sizeratio >= 1.5)
        {
            pos = new Vector3(-offlinePosX * sizeratio * 1.0f / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 1.5 && sizeratio >= 1.2)
        {
            float offsetRatio = 2.5f - sizeratio;
            pos = new Vector3(-offlinePosX * sizeratio / 1.0f, 0, offlinePosY * 1.0f / 1f);
        }
        else if (sizeratio < 1.2 && sizeratio >= 1)
        {
            float offsetRatio = 1.3f;
            pos = new Vector3(-offlinePosX * sizeratio * offsetRatio / 1.0f, 0, offlinePosY * offsetRatio / 1f);
        }
        else
        {
            pos = new Vector3(-offlinePosX * 1.2f / 1.0f, 0, offlinePosY * 1.6f / 1f);
        }
        Vector3 scale = Vector3.one * 0.8f;
        if (!dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
        {
            onlineButton.transform.parent = GameObject.Find("ARUI").transform;
        }
        else
        {

            // Found by name; if WordUIBtn is absent, the reparent below throws
            // NullReferenceException.
            GameObject WordUIBtn = GameObject.Find("WordUIBtn");

            onlineButton.transform.parent = WordUIBtn.transform;

        }

        Debug.Log("dasd");
        // Here the position is the raw offset in the parent's local space, e.g. (0.5, -1) becomes
        // (0.5, -1, 4), and scale is one rather than 0.8.
        onlineButton.transform.localPosition = new Vector3(offlinePosX, offlinePosY, 4);
        onlineButton.transform.localScale = Vector3.one;
        // The angle adds to whatever rotation the child already has. For example, in landscape
        // with btnRotateAngle 15, a child starting at zero ends at Z = -75.
        onlineButton.transform.GetChild(0).transform.localEulerAngles = onlineButton.transform.GetChild(0).transform.localEulerAngles + new Vector3(0, 0, btnRotateAngle);

        //change the online button name  

        switch (buttonType)
        {
            case 0:
                onlineButton.name = "video" + buttonId;
                break;
            case 1:
                onlineButton.name = "audio" + buttonId;
                break;
            case 2:
                onlineButton.name = "model" + buttonId;
                break;
            case 3:
                onlineButton.name = "links" + buttonId;
                break;
            case 4:
                onlineButton.name = "image" + buttonId;
                break;
            case 5:
                onlineButton.name = "3dvdo" + buttonId;
                break;
            case 6:
                onlineButton.name = "couwa" + buttonId;
                break;
            case 7:
                Debug.Log("=    onlineButton.name ===");
                onlineButton.name = "games" + buttonId;
                break;

            case 8:
                Debug.Log("=    custommodel ===");
                onlineButton.name = "custo" + buttonId;
                break;
            case 9:
                Debug.Log("=    anima ===");
                onlineButton.name = "anima" + buttonId;
                break;
            case 10:
                onlineButton.name = "jsxfm" + buttonId;
                break;
            default:
                break;

        }

        if (!isCustomButton)
        {
            onlineButton.tag = "OnLineButton";
        }
        else
        {
            onlineButton.tag = "CustomButton";
        }
    }

    /// <summary>
    /// Runs only when isOnlyAudioBtn is set. For each object tagged "RecordButton", it waits one
    /// frame, enables its UIAnimation, and hides and resets the shake UI. Unity treats a yielded
    /// int as a one-frame wait, so each button is handled one frame after the previous one.
    /// </summary>
    public IEnumerator PlaySingleAudioBtnAni()
    {
        if (isOnlyAudioBtn)
        {
            Debug.Log("Play Only Btn");
            GameObject[] audios = GameObject.FindGameObjectsWithTag("RecordButton");
            Debug.Log(audios.Length);
            if (audios != null && audios.Length != 0)
            {
                foreach (GameObject auo in audios)
                {
                    Debug.Log("PlayAudioAnimation");
                    yield return 20;
                    // The object can be destroyed during the frame wait, and a destroyed Unity
                    // object compares equal to null.
                    if (auo != null)
                    {
                        Debug.Log("PlayAudioAnimation111");
                        UIAnimation m_uianimation1 = auo.transform.GetComponent<UIAnimation>();
                        if (m_uianimation1 != null)
                        {
                            Debug.Log("PlayAudioAnimation222");
                            m_uianimation1.enabled = true;
                        }
                    }
                    Debug.Log("Play Only Btn111");
                    // The implicit bool conversion of a Unity object is false both for null and
                    // for a destroyed object.
                    if (GameGlobal.m_gamecontrol.yaoyiyaoUI)
                    {
                        GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(false);
                        GameGlobal.m_yaoyiyaoscript.reset(false);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Non-custom buttons from both Show methods. Entries can be destroyed objects, so readers
    /// check each one for null. resetOnlineBtns empties it but does not destroy the buttons.
    /// </summary>
    public List<GameObject> onlineBtns;
    public bool isOnlyAudioBtn = false;
    /// <summary>
    /// Read in OnLineTrack when isInstantiateModel is false: false means DoRegister, true means
    /// goOnTracking.
    /// </summary>
    public bool isAlreadyRegister = false;
    /// <summary>
    /// Returns every remembered button to the normal shader, undoing the grey shader applied in
    /// ShowOnLineButton. Shader.Find returns null for a shader not included in the build.
    /// </summary>
    public void resetOnlineBtnColor()
    {
        if (onlineBtns != null && onlineBtns.Count != 0)
        {
            foreach (GameObject btn in onlineBtns)
            {
                if (btn != null)
                {
                    btn.transform.GetChild(0).GetComponent<MeshRenderer>().material.shader = Shader.Find("Unlit/Transparent Colored");
                }
            }
        }
    }

    public void resetOnlineBtns()
    {
        if (onlineBtns != null && onlineBtns.Count != 0)
        {
            // Runs only when the list has entries. A null list stays null, so the Add calls in the
            // Show methods still need it assigned.
            onlineBtns.Clear();
            onlineBtns = new List<GameObject>();
        }
    }

    /// <summary>
    /// Degrees added to the Z rotation of each word-recognition button's first child.
    /// </summary>
    public float btnRotateAngle = 0f;
    public bool IsOfflineBtn = false;
    /// <summary>
    /// Strips spaces and carriage returns and splits the text on line feeds. When the first line
    /// matches the expected header, it parses the third line as an int; for example, header +
    /// "\n1\n42" yields codes[2] = "42". With the header but fewer than three lines, this throws
    /// IndexOutOfRangeException, and a non-numeric third line throws FormatException. An empty
    /// string does nothing.
    /// </summary>
    public void ParseQRcode(string qrString)
    {


        if (qrString.Length > 0)
        {
            qrString = qrString.Replace(" ", string.Empty);
            qrString = qrString.Replace("\r", string.Empty);
            string[] codes = qrString.Split('\n');
            if (codes[0].Equals("TELLALOR"))
            {
                int tablenum = int.Parse(codes[2]);
            }
        }
    }
    /// <summary>
    /// 判断一个字符串是否含有中文
    /// </summary>
    public static bool HasChinese(string str)
    {
        // Matches when any single character lies in U+4E00 to U+9FA5. Regex.IsMatch throws
        // ArgumentNullException for a null str.
        return System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
    }
    public string GetDestinationPath(string path)
    {
        // Keeps only the file name and places it under appPath + "/tmp/", e.g. "/a/b/c.png"
        // becomes appPath + "/tmp/c.png". The directory is not created here.
        string _destPath = Path.GetFileName(path);
        _destPath = GameGlobal.appPath + "/tmp/" + _destPath;
        return _destPath;
    }

    /// <summary>
    /// Returns the pixel size of an image file, or (0, 0) when the file does not exist.
    /// </summary>
    public Vector2 GetMarkerWidthAndHeight(string markerPath)
    {
        Vector2 markerWidthAndHeight = new Vector2(0, 0);
        string fileNamepath = string.Empty;
        fileNamepath = markerPath;

        if (File.Exists(fileNamepath))
        {
            // LoadImage replaces the texture's size with the decoded image's, so the result comes
            // from the file: a 640×480 PNG gives (640, 480).
            Texture2D texture = new Texture2D(1024, 1024, TextureFormat.RGB24, false);

            // FileMode.Open throws if the file disappears between the Exists check and this open;
            // the using block closes the stream once the bytes are read.
            using (FileStream fs = new FileStream(fileNamepath, FileMode.Open))
            {
                byte[] data = new byte[fs.Length];
                int len = fs.Read(data, 0, data.Length);
                texture.LoadImage(data);
            }
            markerWidthAndHeight = new Vector2(texture.width, texture.height);
        }
        return markerWidthAndHeight;
    }
    public void getModel()
    {
        // Instantiates singleBooks[0] with no name, tag or marker configuration, unlike
        // OnLineTrack.
        GameObject book = (GameObject)Instantiate(singleBooks[0]);
    }

    /// <summary>
    /// Same clearing as DestroyLoadModelChilds, except that ModelOperate.Instance.modelGameObject
    /// keeps its reference.
    /// </summary>
    public void DestroyModel()
    {
        GameObject LoadModel = GameObject.Find("LoadModel");
        if (LoadModel != null)
        {
            ModelControl.modelDestroyThisChilds(LoadModel);
        }
        DestroyModelMemory();
    }

    public static bool isModelContainCollider = false;

}
