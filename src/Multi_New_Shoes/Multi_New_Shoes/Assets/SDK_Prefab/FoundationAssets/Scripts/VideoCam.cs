/*
 * Connects a Unity camera to the native tracking plugin (milpc). Awake fixes the capture size at
 * 640x480, creates a power-of-two RGBA texture whose native ID the plugin writes camera frames
 * into, and pins a byte buffer for the marker-in-paint mask. Update recalculates the projection
 * matrix whenever the screen size changes and rescales the two video-plane materials. Track runs
 * from LateUpdate in single-thread mode or from an end-of-frame coroutine in manual mode. Each
 * pass requests the frame's results and passes recognition, QR, barcode, video-region, face, gyro,
 * NFT-stats and 3D-face data on to global event handlers and scene objects. StopCamera and Track
 * coordinate through the static Run and Stop flags so the tracker is disabled only between passes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using UnityEngine.UI;
using System.Collections.Generic;

public class VideoCam : MonoBehaviour
{
    /// <summary>
    /// Sized by InitTexture to the next power of two above the camera size; the plugin fills it by
    /// native ID, and mat1 and mat2 are scaled so only the camera-sized region is shown.
    /// </summary>
    public Texture2D m_Texture;
    public Material mat1,mat2;
    /// <summary>
    /// Unity projection matrix rebuilt from the plugin's 16-float array in
    /// UpdateCameraProjectMatrix and reused across recalculations.
    /// </summary>
    private Matrix4x4 m = new Matrix4x4();
    private Vector3 GyroStabDisplacement = Vector3.zero;
    /// <summary>
    /// Both start at 0, so the first UpdateCameraProjectMatrix call always computes a projection
    /// for any real screen size.
    /// </summary>
    private int ScreenWidth, ScreenHeight;// Used to decide when we must recalc the projection
    /// <summary>
    /// Holds one byte per camera pixel (640*480 = 307200) and is pinned so its address stays fixed
    /// while the plugin writes into it.
    /// </summary>
    private byte[] MarkerInPaintMask; // Used for marker in paint
    private GCHandle MarkerInPaintHandle; // Used for marker in paint
    private Color32[] WebCamData;
    private GCHandle WebCamHandle;
    private WebCamTexture WebCT;
    /// <summary>
    /// A single results holder reused every frame; MILThread_RequestImg fills it, and Track reads
    /// every field from it.
    /// </summary>
    private milTrackResults Results;
    /// <summary>
    /// While false, Track may reset 3D face smoothing when the face position jumps between frames.
    /// </summary>
    private bool Face3DResetCor = false;
    private double prevFaceX = 0, prevFaceY = 0, prevFaceZ = 0; // For face 3D stabilizer
    /// <summary>
    /// Number of consecutive frames the 3D face objects stay visible after the face stops being
    /// found.
    /// </summary>
    private const int Face3DDelayMax = 20;

    private int Face3DDelayTimer = 0;
    private bool Face3DFound = false;
	// When we stop tracking we want to know when the thread has finished all its camera data and processing so we
	// can Stop the thread without freezing the application
	public static bool Run = true;

    // When Unity thinks we should be finished cleaning up and it's safe to call unity functions we let
    // the frontend know so the dialog can be removed
    public delegate void SDKEvent();
    /// <summary>
    /// Raised by StopCamera after the tracker has been disabled.
    /// </summary>
    public static event SDKEvent WhenCameraStop;

    /// <summary>
    /// Camera capture size, set to 640x480 in Awake before any texture or projection is derived
    /// from it.
    /// </summary>
    public static int Width;
    public static int Height;
    /// <summary>
    /// Power-of-two texture size derived from Width and Height; 640x480 gives 1024x512.
    /// </summary>
    public static int TexWidth;
    public static int TexHeight;

    /// <summary>
    /// The last non-empty QR string decoded; it keeps its value until another decode replaces it.
    /// </summary>
    public static string QRID = String.Empty;
    public static string BarcodeID = String.Empty;
    /// <summary>
    /// False while a Track pass is running and true once it returns; StopCamera polls it before
    /// disabling the tracker.
    /// </summary>
    public static bool Stop = false;
    public static bool isShowScanDot;
    /// <summary>
    /// Counts frames on which the same ID repeated without being confirmed; it is cleared on
    /// confirmation, on a new ID, and on unaimed frames in the aim template modes.
    /// </summary>
    private int recognitionTrackCount = 0;//识别数据跟踪，某块template的一直识别
    /// <summary>
    /// Counts frames with no recognition while an earlier ID is still held in recognitionIDTemp.
    /// </summary>
    private int recognitionLostCount = 0; //识别不到数据跟踪
    /// <summary>
    /// ID seen on the latest recognizing frame, replaced by the negative RecId once a loss is
    /// confirmed.
    /// </summary>
    private int recognitionIDTemp = -1;
    /// <summary>
    /// Last ID passed to ReadRecognitionEvent, or the negative RecId after a loss event.
    /// </summary>
    public int recognitionIDValue = -1;
    /// <summary>
    /// ID confirmed in BaiKe mode; candidate collection pauses while it equals the current ID, and
    /// candidates equal to it are left out of suggestions.
    /// </summary>
    public int recognitionMarkerID = -1;
    /// <summary>
    /// Written only through setTemplateModeValue; the values 17, 22, 23 and 24 turn on the aim
    /// feedback in Track.
    /// </summary>
    private int templateModeValue;
    public static VideoCam instance;
    public float nftStatsValue;
    /// <summary>
    /// A candidate's score in setProIds must be strictly greater than this to be tallied.
    /// </summary>
    public int MarkerNum = 10; //标记点的数量值
    /// <summary>
    /// testNum_1 is the number of hits in one 3-second window that a candidate needs to be
    /// suggested as similar; a top candidate with more hits than testNum_2 is confirmed directly.
    /// </summary>
    public int testNum_1 = 15;
    public int testNum_2 = 80;
    /// <summary>
    /// Hit tallies per candidate marker index for the current window; created on first use and
    /// cleared whenever a window closes or an ID is confirmed.
    /// </summary>
    private List<MarkerRecognitionData> maxMarkerRDatas;
    public Text m_text;
    /// <summary>
    /// Seconds accumulated while maxMarkerRDatas has entries; a window closes when this reaches 3.
    /// </summary>
    private float waitTime;
    public int getRecognitionIDValue
    {
        get
        {
            return recognitionIDValue;
        }
    }
    public int setTemplateModeValue
    {
        set { templateModeValue = value; }
    }
    /// <summary>
    /// Raises the candidate score threshold by one and shows the new value; m_text must be
    /// assigned.
    /// </summary>
    public void add()
    {
        MarkerNum++;
        m_text.text = MarkerNum + "";
    }

    /// <summary>
    /// Lowers the candidate score threshold by one and shows the new value in m_text.
    /// </summary>
    public void munues()
    {
        MarkerNum--;
        m_text.text = MarkerNum + "";
    }

    /// <summary>
    /// Width and Height must be set before InitTexture, because the texture size and the mask size
    /// are derived from them.
    /// </summary>
    private void Awake()
    {
        VideoCam.instance = this;

        // Since it will always be the largest one these will be assigned once
        Width = 640;
        Height = 480;
        InitTexture();
    }

    private void Update()
    {
        // If the size changes and we don't change the viewport so the view looks zoomed there will
        // be some frames where we use the old projection (when in portrait mode with the bar at the bottom)
        UpdateCameraProjectMatrix();

        // Recomputed every frame so both materials keep showing only the camera region of the
        // larger texture.
        Vector4 vSize = TELLALORFunctionS.GetVideoPlaneSize(m_Texture, TexWidth, TexHeight, Width, Height);
        TELLALORFunctionS.SetVideoPlaneSize(mat1, m_Texture, vSize);
        TELLALORFunctionS.SetVideoPlaneSize(mat2, m_Texture, vSize);
    }

    /// <summary>
    /// Makes index the confirmed ID for both the regular and the BaiKe paths and starts a new
    /// candidate window, so the next suggestions cannot include index itself.
    /// </summary>
    public void ResetCount(int index)
    {
        recognitionTrackCount = 0;
        recognitionLostCount = 0;
        recognitionIDValue = index;
        recognitionMarkerID = index;
        if (maxMarkerRDatas != null)
        {
            maxMarkerRDatas.Clear();
        }
        waitTime = 0f;
    }

    /// <summary>
    /// Builds the plugin-facing resources in a fixed order: sizes, then the results holder, then
    /// the texture, then the texture handoff, then the mask, then the projection.
    /// </summary>
    private void InitTexture()
    {
       
        float fps = milpc.MILThread_GetCamFps();
        int format = milpc.MILThread_GetCamPixelFormatIn();
        ADLog.Log(fps+","+format);
        // since unity requires power of two textures we must find the next power of two
        TexWidth = (int)Math.Round(Math.Pow(2, Math.Ceiling(Math.Log(Width, 2))));
        TexHeight = (int)Math.Round(Math.Pow(2, Math.Ceiling(Math.Log(Height, 2))));
        ADLog.Log("---------vcam1---------");
        // create placeholders for tracking results
        Results = new milTrackResults();
        ADLog.Log("---------vcam2---------");
        // log supported resolutions
        vecSize SupportedSizes = milpc.MILThread_GetSupportedResolutions();
        ADLog.Log("---------vcam3---------");
        string ResString = "Supported Camera Resolutions:\n";
        for (int i = 0; i < SupportedSizes.Count; ++i)
            ResString += SupportedSizes[i].Width + "x" + SupportedSizes[i].Height + "\n";
        ADLog.Log(ResString);
        // create texture
        ADLog.Log("---------vcam4---------");
        // No mipmaps, so the plugin's writes only have to fill level 0.
        m_Texture = new Texture2D(TexWidth, TexHeight, TextureFormat.RGBA32, false);
        Vector4 vSize = TELLALORFunctionS.GetVideoPlaneSize(m_Texture, TexWidth, TexHeight, Width, Height);
        TELLALORFunctionS.SetVideoPlaneSize(mat1, m_Texture, vSize);
        TELLALORFunctionS.SetVideoPlaneSize(mat2, m_Texture, vSize);
        // give its address to the thread so it can write the texture
        ADLog.Log("---------vcam5---------");
        // Has to follow texture creation; from here on the plugin writes frames into this texture
        // by its native ID.
        milpc.MILThread_SetCamTex(m_Texture.GetNativeTextureID());
        ADLog.Log("---------vcam6---------");
        // create placehoders for marker in paint mask data
        MarkerInPaintMask = new byte[Width * Height];
        // The pinned address is what Track passes to MILThread_RequestMarkerInPaintMaskPtr.
        MarkerInPaintHandle = GCHandle.Alloc(MarkerInPaintMask, GCHandleType.Pinned);
        // Set the initial projection matrix based on the screen size
        UpdateCameraProjectMatrix();
    }

    /// <summary>
    /// Does nothing unless the screen size differs from the cached one, so calling it every frame
    /// in Update costs one comparison.
    /// </summary>
    private void UpdateCameraProjectMatrix()
    {
        if(ScreenWidth != Screen.width || ScreenHeight != Screen.height)
        {
            ScreenWidth = Screen.width;
            ScreenHeight = Screen.height;
            // must find the projection again
            ADLog.Log("Screen: "+ScreenWidth+"x"+ScreenHeight+",Cam: "+Width+"x"+Height);
            // get the camera's projection
            vecFlt v = milpc.MILThread_GetProjection(ScreenWidth,ScreenHeight,Height,Width,true);
            // Convert from OpenGL projection matrix to Unity projection matrix
            float w = 1.0f / v[11];
            m[0, 0] = v[0] * w;
            m[1, 0] = v[1] * w;
            m[2, 0] = v[2] * w;
            m[3, 0] = v[3] * w;
            m[0, 1] = v[4] * w;
            m[1, 1] = -v[5] * w;
            m[2, 1] = v[6] * w;
            m[3, 1] = v[7] * w;
            m[0, 2] = v[8] * w;
            m[1, 2] = v[9] * w;
            m[2, 2] = -v[10] * w;
            m[3, 2] = -v[11] * w;
            m[0, 3] = v[12] * w;
            m[1, 3] = v[13] * w;
            m[2, 3] = v[14] * w;
            m[3, 3] = v[15] * w;
            // The fov is derived from the new matrix so that Camera.fov agrees with the projection
            // that was set.
            GetComponent<Camera>().projectionMatrix = m;
            GetComponent<Camera>().fov = TELLALORFunctionS.GetFOVFromMaterix(m);
            ADLog.Log("==fov=11111="+GetComponent<Camera>().fov);
            ADLog.Log("==nearClipPlane=11111="+GetComponent<Camera>().nearClipPlane);

            ADLog.Log("==farClipPlane=11111="+GetComponent<Camera>().farClipPlane);
        }
    }

    // This ensures all the calls to the plugin happen at the end of the frame and doesn't disrupt the game
    void Start()
    {
        // Calls the tracking but only at the end of each frame
        StartCoroutine("CallPluginAtEndOfFrames");
    }
    /// <summary>
    /// 判断当前程序处于哪个线程中执行：1.子线程中，2.主线程中
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator CallPluginAtEndOfFrames()
    {
        // TMode must be set from the start
        while (Globals.TrackMgr.TMode == ThreadMode.THREAD_AUTO)
        {
            // Waits until the tracking mode has been decided.
            yield return new WaitForEndOfFrame();
        }
        // Only manual mode loops here; in single mode the coroutine ends and LateUpdate drives
        // Track, and in any other mode neither path calls it.
        if (Globals.TrackMgr.TMode == ThreadMode.THREAD_MANUAL)
        {
            while (true)
            {              
                // Yields before each call so Track runs after the frame has been rendered.
                yield return new WaitForEndOfFrame();
                Track();
            } 
        }
    }

    private void LateUpdate()
    {
        // Single-thread mode tracks once per frame after all Update calls.
        if (Globals.TrackMgr.TMode == ThreadMode.THREAD_SINGLE)
        {

            Track();//核心 主线程相机开启的方法

        }
    }

	/// <summary>
	/// Only call at EndofFrame
	/// </summary>
	private void Track()
    {
        // Once StopCamera has cleared Run, each call only raises Stop, which releases StopCamera's
        // wait.
        if (!Run)
        {
            Stop = true;
            return;
        }
        Stop = false;

        Quaternion CanvasRotation = Quaternion.identity;
        Vector3 CanvasScale = Vector3.one;

        // Passes the current orientation to the plugin and picks the loading text transform; with
        // any orientation not listed (for example auto-rotation), the plugin orientation is left
        // unchanged and the text keeps identity rotation and unit scale.
        switch (Screen.orientation)
        {
            case ScreenOrientation.Portrait:
                milpc.MILThread_SetOrientiation(milOrientiation.MIL_ORI_PORTRAIT);
                CanvasRotation = Quaternion.Euler(0, 270, 0);
                CanvasScale.x = -0.2f;
                CanvasScale.z = 0.5f;
                break;
            case ScreenOrientation.PortraitUpsideDown:
                milpc.MILThread_SetOrientiation(milOrientiation.MIL_ORI_PORTRAIT_UPSIDE_DOWN);
                CanvasRotation = Quaternion.Euler(0, 270, 0);
                CanvasScale.x = -0.2f;
                CanvasScale.z = 0.5f;
                break;
            case ScreenOrientation.LandscapeRight:
                milpc.MILThread_SetOrientiation(milOrientiation.MIL_ORI_LANDSCAPE_RIGHT);
                CanvasRotation = Quaternion.Euler(0, 180, 0);
                CanvasScale.x = 0.5f;
                CanvasScale.z = 0.2f;
                break;
            case ScreenOrientation.LandscapeLeft:
                milpc.MILThread_SetOrientiation(milOrientiation.MIL_ORI_LANDSCAPE_LEFT);
                CanvasRotation = Quaternion.Euler(0, 180, 0);
                CanvasScale.x = 0.5f;
                CanvasScale.z = 0.2f;
                break;

        }
        // The loading text is oriented only when the global object exists.
        if (Globals.LoadingTextObj != null)
        {
            Globals.LoadingTextObj.transform.localRotation = CanvasRotation;
            Globals.LoadingTextObj.transform.localScale = CanvasScale;
        }

        // request results and binds texture
        milpc.MILThread_RequestImg(Results);
        // Binds after RequestImg so the texture matches the results just fetched.
        BindTexture(ref Results);     

        // request depth layer.
        milpc.MILThread_RequestDepthLayerPtr(null, TexWidth);


        // Request Marker in Paint mask
        if(milpc.MILThread_IsRunningMarkerInPaint() && Globals.TrackMgr.MarkerInPaintGetMaskOnly)
            milpc.MILThread_RequestMarkerInPaintMaskPtr(MarkerInPaintHandle.AddrOfPinnedObject());
        // update tracker results
        if (Results.IsNew)
        {
            // Marker poses are handed on whenever the results are new, before any of the
            // per-feature checks below.
            Globals.TrackMgr.UpdateMarkers(Results.Vec);
            // Checks Count before reading element 0, so an empty result vector does not throw.
            if (Results.Vec.Capacity > 0 && Results.Vec.Count > 0 && Results.Vec[0].FingerActivatedFlag)
            {
                ADLog.Log("Finger Found At:" + Results.Vec[0].FingerPos.x + " " + Results.Vec[0].FingerPos.y + " Activate:" + Results.Vec[0].FingerActivatedFlag + " RgnIdx:" + Results.Vec[0].FingerRegionIdx);
            }
            // Recognition: an ID has to repeat on consecutive frames before ReadRecognitionEvent
            // fires, and a loss has to last several frames before ReadRecognitionLostEvent fires.
            if (milpc.MILThread_IsRunningRecognition())
            {
                int RecId = Results.RecognitionID;
                // A negative RecId means nothing was recognized on this frame.
                if (RecId >= 0 )
                {
                    Globals.TrackEvents.PreReadRecognitionEvent(RecId);
                    recognitionLostCount = 0;
                    if (recognitionIDTemp != RecId)//如果新发现的ID和记录的上一个识别ID不同
                    {
                        recognitionIDTemp = RecId;
                        recognitionTrackCount = 0;
                    }
                    else//判断是重复的ID号,计数器相加
                    {
                        // In these template modes the aim UI shows 1 or 0 on each repeated frame,
                        // and an unaimed frame restarts the count, so confirmation needs aimed
                        // frames in a row.
                        if (templateModeValue == 22 || templateModeValue == 23 || templateModeValue == 24 || templateModeValue == 17)
                        {
                            if (Results.IsRecognitionAim) //瞄准
                            {
                                if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
                                {
                                    GameGlobal.m_classschedulecontrol.ShowAimAtUI(1, recognitionIDTemp);
                                }
                                else
                                {
                                    GameGlobal.m_baikebookcontrol.ShowAimAtUI(1, recognitionIDTemp);
                                }
                            }
                            else
                            {
                                if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
                                {
                                    GameGlobal.m_classschedulecontrol.ShowAimAtUI(0, recognitionIDTemp);
                                }
                                else
                                {
                                    GameGlobal.m_baikebookcontrol.ShowAimAtUI(0, recognitionIDTemp);
                                }
                                recognitionTrackCount = 0;
                            }
                        }

                        //如果是内容识别type
                        if (GameGlobal.m_gamecontrol.Isrecognition_type && recognitionTrackCount >= 1 && GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
                        {
                            // Content recognition in BaiKe mode confirms on the third consecutive
                            // frame: the first sets the ID, the second raises the count to 1, and
                            // the third passes the >= 1 test.
                            ADLog.Log("==rec type===="); 
                            recognitionTrackCount = 0;
                            if (maxMarkerRDatas != null)
                            {
                                maxMarkerRDatas.Clear();
                            }
                            waitTime = 0;
                            recognitionMarkerID = recognitionIDTemp;
                            GameInteraction.MsgHideSimilarMarker();
                            recognitionIDValue = recognitionIDTemp;
                            Globals.TrackEvents.ReadRecognitionEvent(recognitionIDValue);
							//init recognition id
                            recognitionLostCount = 0;                         
                        }
                        else
                        {
                            //如果是百科模式
                            if (recognitionTrackCount >= 35 && GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
                            {
                                // Regular BaiKe recognition needs 37 consecutive frames: the count
                                // climbs from 1 to 35 over frames 2 to 36, and frame 37 passes the
                                // >= 35 test.
                                recognitionTrackCount = 0;
                                if (maxMarkerRDatas != null)
                                {
                                    maxMarkerRDatas.Clear();
                                }
                                waitTime = 0;
                                recognitionMarkerID = recognitionIDTemp;
                                GameInteraction.MsgHideSimilarMarker();
                                recognitionIDValue = recognitionIDTemp;
                                Globals.TrackEvents.ReadRecognitionEvent(recognitionIDValue);
								//init recognition id
                                recognitionLostCount = 0;                            
                            }
                            else if (recognitionTrackCount >= 5 && !GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
                            {
                                // Outside BaiKe mode, confirmation happens on the 7th consecutive
                                // frame, when the count is 5.
                                recognitionTrackCount = 0;
                                recognitionIDValue = recognitionIDTemp;
                                Globals.TrackEvents.ReadRecognitionEvent(recognitionIDValue);//重复的次数到达5
								//init recognition id
                                recognitionLostCount = 0;
                            }                           
                            else if (recognitionIDValue != recognitionIDTemp)
                            {
                                // Counting stops once the ID is confirmed (recognitionIDValue
                                // equals it), so the same ID does not fire again while it stays in
                                // view.
                                recognitionTrackCount++;
                            }
                           
                        }
                    }
                    
                    // While BaiKe mode has not confirmed the current ID, the best-scoring
                    // candidate of each frame is tallied, and every 3 seconds the tallies either
                    // confirm one marker or offer up to three similar ones.
                    if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode) && recognitionTrackCount < 25 && recognitionMarkerID != recognitionIDTemp)
                    {
                       
                        int set_num = Results.SetRecognitionIDs.Count;
                        MarkerRecognitionData maxMarkerRData = new MarkerRecognitionData();
                        for (int i = 0; i < set_num; i++)
                        {                           
                            
                            // Keeps the candidate with the highest score strictly above MarkerNum;
                            // if none qualifies, maxMarkerRData keeps whatever values its
                            // constructor gives it.
                            if (Results.setProIds[i] > MarkerNum)
                            {                             
                                if (Results.setProIds[i] > maxMarkerRData.markerFraction)
                                {
                                    maxMarkerRData.markerIndex = Results.SetRecognitionIDs[i];
                                    maxMarkerRData.markerFraction = Results.setProIds[i];                                    
                                }
                            }   
                        }
                        
                        if (maxMarkerRDatas == null)
                        {
                            maxMarkerRDatas = new List<MarkerRecognitionData>();
                        }
                        // A candidate already in the list gets another hit; a new one is added
                        // only when its index is non-negative.
                        int index = maxMarkerRDatas.FindIndex((MarkerRecognitionData value) =>
                        {
                            return value.markerIndex == maxMarkerRData.markerIndex;
                        });
                        if (index >= 0)
                        {
                            maxMarkerRDatas[index].recognitionTrackCount++;
                        }
                        else if (maxMarkerRData.markerIndex >= 0)
                        {
                            maxMarkerRDatas.Add(maxMarkerRData);
                        }

                        // The window clock runs only while at least one candidate has been
                        // tallied.
                        if (maxMarkerRDatas != null && maxMarkerRDatas.Count > 0)
                        {
                            waitTime += Time.deltaTime;
                            if (waitTime >= 3)
                            {
                                // Ascending sort by hits, so the last entry is the most frequent
                                // candidate.
                                maxMarkerRDatas.Sort((a, b) =>
                                {
                                    return a.recognitionTrackCount.CompareTo(b.recognitionTrackCount);
                                });
                                List<int> indexStr = new List<int>();
                                if (maxMarkerRDatas.Count > 0)
                                {
                                    MarkerRecognitionData currenData = maxMarkerRDatas[maxMarkerRDatas.Count - 1];
                                    MDLog.Log("==currenData==" + currenData.markerIndex + "=====" + currenData.recognitionTrackCount + "==" + recognitionIDValue);
                                    // A candidate with more than testNum_2 hits (80 by default) is
                                    // confirmed straight away, and the similar-marker prompt is
                                    // hidden.
                                    if ((currenData.recognitionTrackCount) > testNum_2 && currenData.markerIndex != recognitionMarkerID)
                                    {
                                        ResetCount(currenData.markerIndex);
                                        Globals.TrackEvents.ReadRecognitionEvent(recognitionIDValue);
                                        GameInteraction.MsgHideSimilarMarker();
                                    }
                                    else
                                    {
                                        // Otherwise collects, from most to fewest hits, up to
                                        // three candidates with at least testNum_1 hits (15 by
                                        // default) that differ from the confirmed marker.
                                        for (int i = maxMarkerRDatas.Count - 1; i >= 0; i--)
                                        {
                                            if (maxMarkerRDatas[i].recognitionTrackCount >= testNum_1 && maxMarkerRDatas[i].markerIndex != recognitionMarkerID)
                                            {
                                                indexStr.Add(maxMarkerRDatas[i].markerIndex);
                                                if (indexStr.Count >= 3)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        // At least two candidates are needed before the
                                        // similar-marker prompt is shown.
                                        if (indexStr.Count > 1)
                                        {
                                            indexStr.Sort();
                                            // Pads the sorted indices to exactly three with -1;
                                            // for example [7, 3] becomes [3, 7, -1].
                                            for (int i = indexStr.Count; i < 3; i++)
                                            {
                                                indexStr.Add(-1);
                                            }
                                            string nowStr =  MiniJSON.Json.Serialize(indexStr);
                                            MDLog.Log("==now Str==" + nowStr);
                                            GameInteraction.MsgShowSimilarMarker(nowStr);

                                        }
                                    }                                   
                                }
                                else
                                {
                                    GameInteraction.MsgHideSimilarMarker();
                                }
                                // Each 3-second window ends here whatever it decided, so tallies
                                // never carry over into the next window.
                                waitTime = 0;
                                maxMarkerRDatas.Clear();
                            }
                        }
                        else
                        {
                            // With no tallies the clock is held at zero, so the window does not
                            // start until a candidate appears.
                            waitTime = 0;
                        }
                    }                   

                }
                else
                {
                    
                    // On the 6th consecutive unrecognized frame, the loss event fires with the
                    // current negative RecId, and that RecId becomes the held ID, so further
                    // frames with the same RecId stop counting.
                    if (recognitionLostCount >= 5)
                    {
                        recognitionLostCount = 0;                       
                        if (recognitionIDTemp >= 0)
                        {
                            Globals.TrackEvents.ReadRecognitionLostEvent(RecId);
                            ADLog.Log("===recognitionIDValue==false="+recognitionIDValue); 
                            recognitionTrackCount = 0;                            
                            recognitionIDTemp = RecId;
                            recognitionIDValue = RecId;
                        }
                    }
                    else if (recognitionIDTemp != RecId )
                    {
                        // Counted only while the held ID differs from this frame's RecId.
                        recognitionLostCount++;
                    } 
					
                }
            }
            // Only a non-empty decode raises the event and replaces the stored QRID, so frames
            // without a code keep the last value.
            if(milpc.MILThread_IsRunningQRDecode())
            {
                string DecodedStr = GameUtils.VecUChar2String(Results.QRID);
                if(DecodedStr != String.Empty)
                {
                    Globals.TrackEvents.QRDecodeEvent(DecodedStr);
                    QRID = DecodedStr;
                }
            }
            // The same rule applies to barcodes: an empty decode leaves BarcodeID unchanged.
            if(milpc.MILThread_IsRunningBarcodeDecode())
            {
                string DecodedStr = GameUtils.VecUChar2String(Results.BarcodeID);
                if(DecodedStr != String.Empty)
                {
                    Globals.TrackEvents.BarcodeDecodeEvent(DecodedStr);
                    BarcodeID = DecodedStr;
                }
            }
            if (milpc.MILThread_IsRunningVideoRegion())
            {
                // Raises one event for each activated region reported in this frame's results.
                vecVidActivatedRegion SeqRgnIndex = Results.VidReg;
                for (int i =0; i < SeqRgnIndex.Count; i++ )
                {
                    Globals.TrackEvents.VideoRegionEvent(SeqRgnIndex[i].SequenceIdx,SeqRgnIndex[i].RegionIdx,SeqRgnIndex[i].Dir);
                    if (Globals.TrackMgr.VidRegDebug)
                        ADLog.Log("Activated Sequence Index: " + SeqRgnIndex[i].SequenceIdx + " Activated Region Index: " + SeqRgnIndex[i].RegionIdx + " Activated Direction: " + SeqRgnIndex[i].Dir);
                }
            }
            // Gets the Face Results
            if (milpc.MILThread_IsRunningFaceTrack())
            {
                // Face results are only logged here, and only when face debugging is on.
                tellalorFaceResults Faces = Results.Faces;
                if (Globals.TrackMgr.FaceDebug)
                {
                    for (int i = 0; i < Faces.Results.Count; i++)
                    {// Prints the results
                        ADLog.Log("Face ID: " + Faces.Results[i].ID + " Face Pos: " + Faces.Results[i].Pos.x + " " + Results.Faces.Results[i].Pos.y + " Face Size: " + Faces.Results[i].Size + " Face Pos 3D: " + Faces.Results[i].Pos3D.X + " " + Results.Faces.Results[i].Pos3D.Y + " " + Results.Faces.Results[i].Pos3D.Z);
                    }
                }
            }
            // Gets the Gyro Results
            if (milpc.MILThread_IsRunningGyroStab())
            {
                // Saves them as a vector to use with the Gyro Script
                GyroStabDisplacement.Set((float)Results.GyroStabDisplacement.Y, -(float)Results.GyroStabDisplacement.X, (float)Results.GyroStabDisplacement.Z);
                // Requires a Gyro component on this GameObject; the plugin's Y becomes Unity x and
                // its negated X becomes Unity y.
                GetComponent<Gyro>().UpdateCameraPos(GyroStabDisplacement);
            }
            // Gets the NFT Stats Results
            if (milpc.MILThread_IsRunningNFTStats())
            {
                tellalorNFTStats Stats = Results.Stats;
                // The overall score is kept in nftStatsValue for other code to read.
                nftStatsValue = Stats.Overall;
                if (Globals.TrackMgr.NFTStatsDebug)
                    ADLog.Log("NFTStats Matches: " + Stats.Matches + " NFTStats Coverage: " + Stats.Coverage + " NFTStats Overall: " + Stats.Overall);
            }

            //**Get Face 3D Results
            if (milpc.MILThread_IsRunningFace3DTrack())
            {
                // The 3D face objects follow the tracked face, and once the face is lost they stay
                // visible for a short grace period before being hidden.
                tellalorFace3DResult result = Results.Face3D;

                if (result.Found)
                {
                    // Restart the face tracking if error is too large
                    if (!Face3DResetCor)
                    {
                        // Smoothing is reset only when a coordinate drops from the previous frame
                        // by more than 8 (X, Y) or 10 (Z); increases are not tested.
                        if (prevFaceX - result.Pos.X > 8 ||
                            prevFaceY - result.Pos.Y > 8 ||
                            prevFaceZ - result.Pos.Z > 10)
                        {
                            milpc.MILThread_Face3DSmoothReset();
                            ADLog.Log("Face 3d tracking reset!");
                        }
                    }
                    prevFaceX = result.Pos.X;
                    prevFaceY = result.Pos.Y;
                    prevFaceZ = result.Pos.Z;

                    // Plugin coordinates are divided by 50 and Y is negated before use as Unity
                    // camera-space positions.
                    float fValue = 50.0f;

                    Vector3 HeadPos   = new Vector3((float)result.Pos.X/fValue, -(float)result.Pos.Y/fValue, (float)result.Pos.Z/fValue);
                    // Face3DPts entries 4, 9, 24 and 28 supply the right eye, left eye, mouth and
                    // nose; the result must contain at least 29 points.
                    Vector3 RightEye  = new Vector3((float)result.Face3DPts[4].X / fValue, -(float)result.Face3DPts[4].Y / fValue, (float)result.Face3DPts[4].Z/fValue);
                    Vector3 LeftEye   = new Vector3((float)result.Face3DPts[9].X /fValue, -(float)result.Face3DPts[9].Y/fValue, (float)result.Face3DPts[9].Z/fValue);
                    Vector3 Mouth     = new Vector3((float)result.Face3DPts[24].X/fValue, -(float)result.Face3DPts[24].Y/fValue, (float)result.Face3DPts[24].Z/fValue);
                    Vector3 Nose      = new Vector3((float)result.Face3DPts[28].X/fValue, -(float)result.Face3DPts[28].Y/fValue, (float)result.Face3DPts[28].Z/fValue);
                    // Builds the rotation with Unity's (x, y, z, w) order from r, -i, j and -k.
                    Quaternion FaceQuat = new Quaternion((float)result.Rot.r, -(float)result.Rot.i, (float)result.Rot.j, -(float)result.Rot.k);

                    // Converts each camera-space point to world space, then assigns the result to
                    // localPosition and combines the camera rotation with the face rotation.
                    Globals.RightEye.transform.localPosition = Camera.main.transform.TransformPoint(RightEye);
                    Globals.RightEye.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.LeftEye.transform.localPosition = Camera.main.transform.TransformPoint(LeftEye);
                    Globals.LeftEye.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.Mouth.transform.localPosition = Camera.main.transform.TransformPoint(Mouth);
                    Globals.Mouth.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.Nose.transform.localPosition = Camera.main.transform.TransformPoint(Nose);
                    Globals.Nose.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    // The head, neck, both ears and Plane_3D all share the head position and the
                    // face rotation.
                    Globals.Head.transform.localPosition = Camera.main.transform.TransformPoint(HeadPos);
                    Globals.Head.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.Neck.transform.localPosition = Camera.main.transform.TransformPoint(HeadPos);
                    Globals.Neck.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.RightEar.transform.localPosition = Camera.main.transform.TransformPoint(HeadPos);
                    Globals.RightEar.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.LeftEar.transform.localPosition = Camera.main.transform.TransformPoint(HeadPos);
                    Globals.LeftEar.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    Globals.Plane_3D.transform.localPosition = Camera.main.transform.TransformPoint(HeadPos);
                    Globals.Plane_3D.transform.localRotation = Camera.main.transform.rotation * FaceQuat;

                    //Set object active
                    GameUtils.SetFace3DObjectsVisible(true);

                    Face3DFound = true;
                }
                else if (!result.Found && Face3DFound && (Face3DDelayTimer < Face3DDelayMax))
                {
                    // Counts lost frames while the objects are still shown; the counter is cleared
                    // only when they are hidden, so separate short losses add up toward
                    // Face3DDelayMax.
                    Face3DDelayTimer++;
                }
                else if (Face3DFound)
                {
                    // Reached after 20 counted lost frames: the objects are hidden and the state
                    // is cleared.
                    GameUtils.SetFace3DObjectsVisible(false);
                    Face3DDelayTimer = 0;
                    Face3DFound = false;
                }
            }
        }

        // Marks the pass as finished so StopCamera can proceed.
        Stop = true;
    }

    /// <summary>
    /// Resets 3D face smoothing after the given delay and then restarts itself with 3 seconds, so
    /// the reset repeats every 3 seconds until the coroutine is stopped.
    /// </summary>
    private IEnumerator AutoResetFace3DTracking(float time)
    {
        yield return new WaitForSeconds(time);
        milpc.MILThread_Face3DSmoothReset();
        ADLog.Log("Face 3d tracking reset!");

        StartCoroutine("AutoResetFace3DTracking", 3.0f);
    }

    /// <summary>
    /// Binds the plugin's camera texture; the results argument is not read here.
    /// </summary>
    private void BindTexture(ref milTrackResults Results)
    {        
        milpc.MILThread_BindTextureByID();
    }

    void OnDisable()
    {
       
    }

    /// <summary>
    /// Stops the tracker temporarily without destroying any information. Good for when the user goes to the main menu
    /// </summary>
    public static System.Collections.IEnumerator StopCamera()
    {
        // Only the first call while running does anything; it clears Run, waits until Track
        // reports Stop, disables the tracker, waits one more frame (yielding a plain value waits a
        // frame), and then raises WhenCameraStop.
        if (Run)
        {
            Run = false;
            while (!Stop)
                yield return new WaitForEndOfFrame();
            Globals.TrackMgr.OnDisable();
            yield return 2;
            // InitTrack will take care of starting the camera again if there are tracking events in the scene
            if (WhenCameraStop != null)
                WhenCameraStop();
        }
    }

    /// <summary>
    /// Restarts the tracker as long as it has been disabled with StopTrack(). 
    /// </summary>
    public static void StartCamera()
    {
        // Takes effect only after the tracker has been disabled; markers with LoadMarker set are
        // registered again under consecutive IDs from 0, in the order FindObjectsOfType returns
        // them, and all other markers are hidden.
        if (Globals.TrackMgr.OnDisabled)
        {
            int ID = 0;
            TrackerMarker[] spriteMarkers = (TrackerMarker[])GameObject.FindObjectsOfType(typeof(TrackerMarker));
            for (int i = 0; i < spriteMarkers.Length; ++i)
            {
                if (spriteMarkers[i].LoadMarker)
                {
                    Globals.TrackMgr.RegisterSingleMarker(spriteMarkers[i], ID);
                    ++ID;
                }
                else
                    GameUtils.SetVisible(spriteMarkers[i].transform, false);
            }
            // Run is set only after the tracker has restarted, so Track resumes with markers
            // already registered.
            Globals.TrackMgr.Start();
            Run = true;
        }
    }

    private void OnGUI()
    {
    }
}
