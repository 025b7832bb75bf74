/*
 * Bridges a native marker-tracking thread (milpc) and the Unity scene. Awake passes every
 * TrackerMarker with LoadMarker set to RegisterSingleMarker and hides all of them. Start launches
 * Init, which waits for a camera choice, starts the thread, pushes tracker parameters and an
 * optional saved calibration, then starts Poll. Each frame Update forwards the Run flags, key
 * commands, GPS and gyro data to the thread and turns each marker's Track flag into appear and
 * disappear events. UpdateMarkers takes the result list it is given, matched by index to
 * MarkersList, moves, rotates and scales the markers, and fires collision, top face and magnifier
 * events, while OnDisable and ClearAR empty the shared tracker options and the marker list.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The tracker manager object that manager the loadings and update of the marker.
/// </summary>
public class TrackerManager : MonoBehaviour
{
    /// <summary>
    /// Divisor that converts the tracker's position and marker size values into scene units; a
    /// marker width of 1000 gives a plane scale of 1000 / 50 / 10 = 2 in UpdateMarkers.
    /// </summary>
    private const float PosOffset = 50.0f;
    /// <summary>
    /// Count of UpdateMarkers calls after which the loading view is removed: calls one and two only
    /// raise updateMarkerCount to 2, the third removes the view and raises it to 3, and later calls
    /// leave it unchanged.
    /// </summary>
    private const int LOADING_VIEW_DISAPPEAR = 2;
    
    /// <summary>
    /// Registered markers in registration order; UpdateMarkers reads entry i as the marker for
    /// result i, so this order must match the frame indices given to the tracker.
    /// </summary>
    public System.Collections.ArrayList MarkersList = new System.Collections.ArrayList();
    
    //The currnet thread mode currently activate
    public ThreadMode TMode = ThreadMode.THREAD_AUTO;

    /// <summary>
    /// All Run flags are resent to the tracker thread every frame by Update, so changing them in
    /// the inspector while playing takes effect on the next frame.
    /// </summary>
    public bool RunFrameTrack = true;
    public bool RunVideoRegion;
    public bool RunQRDecode;
	public bool RunBarcodeDecode;
    public bool RunFaceTrack;
	public bool RunGyroStab;
	public bool RunNFTStats;
    public bool RunFace3DTrack;
	public bool RunMarkerInPaint;
	public bool RunGyroTracking;
	public bool RunFlowTracking;
    /// <summary>
    /// Set by the Space key and cleared in Update once the tracker clears PoseCalibration, at which
    /// point the calibration is saved to CalibrationFile.
    /// </summary>
    private bool Calibration;
	public bool FaceDebug;
	/// <summary>
	/// Centre region for NFT statistics, built in Init as the middle half of the video in each
	/// direction.
	/// </summary>
	Rect NFTStatsROI;
	public bool NFTStatsDebug;
    public bool Face3DDebug;
	public bool MarkerInPaintGetMaskOnly;
	public bool MarkerInPaintDebug;
	public bool FlowTrackingDebug;
	public bool UpdateBGModel;
	public bool RunRecognition;
	
	private Vector3    Pos = new Vector3(0.0f, 0.0f, 0.0f);
	/// <summary>
	/// Rotation of the last found marker, rebuilt from the tracker's rotation components on every
	/// found result.
	/// </summary>
	public Quaternion  Quat = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
	
	/// <summary>
	/// Relative path of the calibration text: sixteen space-separated floats, written by Update and
	/// read back by Init.
	/// </summary>
	private string CalibrationFile = "CubeCalibrationTransform.txt";
	private int    VidRegDiffThreshold = 20;
	private double VidRegMinPercent = 0.1;  //percentage
	private double VidRegMaxPercent = 1.0;  //percentage
	private int    VidRegThreshold = 1;
	private int    VidRegCooldown = 10;
	private int    VidFlowTrack = 3;
	public  bool VidRegDebug = true;
	
	private int   FaceMinObjSize = 15;
	private int   FaceMaxObjSize = 80;
	private int   FaceMinNeighbours = 4;
	private float ScaleFactor = 1.1f;
	private float FaceAdjust = 0.9f;
	
	private int  NFTStatsThreshold = 50;
	public float Face3DFilterWeight = 0.2f;
	public float MarkerInPaintExpand = 2.0f;
	public float MarkerInPaintRadius = 2.0f;
	
	//Hide the property since we'll try to get it through the inspector panel
	//in real time
	[HideInInspector]
	public bool OnDisabled = false;
	
	public bool isTracking = true;
	
	//For tester purpose, hide the runtime value of the current
	//marker position run from the thread
	[HideInInspector]
	public Vector3	MarkerPosition = new Vector3();
	
	/// <summary>
	/// Face order used for cube markers when the tracker is mirrored: face i is loaded with index
	/// MirrorIdx[i], so only the last two faces trade places.
	/// </summary>
	private static readonly int[] MirrorIdx = new int[] { 0, 1, 2, 3, 5, 4 };
	
	/// <summary>
	/// Filled from the device in Update while GPS runs, and returned by GetGPSLoc.
	/// </summary>
	private milGPSLoc GPS = new milGPSLoc();
	private Gyroscope gyro;
	private Quaternion gyroQuat = new Quaternion();
	public bool isGyroTrackingMode = false;
	
	public DreamBookModes dreamBookMode;
	/// <summary>
	/// Corners of the last found marker, taken from its result in the non-cube branch of
	/// UpdateMarkers.
	/// </summary>
	public vecPt2D GetCornersTempValue{
		get{ return CornersTemp; }
	}
	private vecPt2D CornersTemp;
	/// <summary>
	/// FoundColFlag of the last found marker in the non-cube branch of UpdateMarkers.
	/// </summary>
	private bool isWireframeMarker = false;
	
	public bool ReadIsWireframeMarker{
		get{ return isWireframeMarker; }
	}
	
	private Quaternion markerRotation;
	/// <summary>
	/// Y Euler angle of the last computed marker rotation, kept up to date even when gyro mode
	/// leaves the transform's rotation unchanged.
	/// </summary>
	private float markerRotationY = 0.0f;
	public float GetMarkerRotationY{
		get{ return markerRotationY; }
	}
	/// <summary>
	/// In gyro tracking mode, UpdateMarkers writes the tracked rotation to the marker only while
	/// this is true.
	/// </summary>
	private bool updateMarkerRot = false;
	public bool setUpdateMarkerRot{
		set{ updateMarkerRot = value; }
	}
	
	private float markerSizeWidth = 0.0f;
	
	private float markerSizeHeight = 0.0f;
	
	/// <summary>
	/// Static plane scale taken once, from the first found result after isResize is false; setting
	/// isResize then stops later results from overwriting it.
	/// </summary>
	public static float markerScaleX = 0.0f;
	public static float markerScaleZ = 0.0f;
	public static bool isResize = false;
	
	/// <summary>
	/// Divides the tracked depth in the single-frame branch of UpdateMarkers; Start sets it from
	/// the screen shape.
	/// </summary>
	public float orientationOffest = 1.0f;
	
	
	//isMarkerRegion is for Safarie book's page recognition
	public bool isMarkerRegion = false;
	public bool isKitModel = false;
	
	/// <summary>
	/// Registers markers when the component wakes. NumFrameSet counts every marker with LoadMarker
	/// set, so each such marker gets the next frame index whether or not RegisterSingleMarker
	/// accepts it. Every found marker, loaded or not, is hidden so that tracking events decide its
	/// visibility later; the gyro is enabled here for use by Update.
	/// </summary>
	void Awake()
	{
		ADLog.Log ("---------TM1---------");
		//Find all trackermarkers within the scene, and register them
		//Also disable all of them (since they may be contaminted by
		//the per-scene editing process within the Unity-Editor
		int NumFrameSet = 0;
		TrackerMarker[] TrackerMarkerArray = (TrackerMarker[]) FindObjectsOfType(typeof(TrackerMarker));
		
		for(int i=0; i<TrackerMarkerArray.Length; i++)
		{
			if(TrackerMarkerArray[i].LoadMarker)
			{
				RegisterSingleMarker(TrackerMarkerArray[i], NumFrameSet);
				NumFrameSet++;
				if(TrackerMarkerArray[i].name == "SingleNFTVideo")
				{
					TrackerMarkerArray[i].PlayMovie = true;
				}
			}
            GameUtils.SetVisible(TrackerMarkerArray[i].transform, false);
		}

		milpc.Options.NFTBasedDB.SetGPSLoadThresholds(0.025f, 0.05f);
		
		ADLog.Log ("---------TM2---------");
		gyro = Input.gyro;
		gyro.enabled = true;
		gyro.updateInterval = 0.01f;
    }
    private bool isStartMethodFirstLoad;
	// Use this for initialization
    public void Start ()
    {
		// Starts Init as a coroutine so it can wait across frames, then picks the depth divisor
		// from the screen shape: portrait uses 1, landscape uses width*4/(height*3), so 1920x1080
		// gives 7680/3240, about 2.37, and a 4:3 screen gives 1.
		ADLog.Log ("SVN Revision: " + milpc.MIL_GetSVNRev () + "----");
      
		// Cleared so that Poll, started at the end of Init, keeps looping.
		OnDisabled = false;
		StartCoroutine("Init");
		
        if (Screen.width < Screen.height)
        {
			orientationOffest = 1.0f;
			GameGlobal.m_gamecontrol.isHeng = false;
			Debug.Log("==  GameGlobal.m_gamecontrol.isHeng = false==");
        }
        else
        {
			orientationOffest = (Screen.width * 4.0f / (Screen.height * 3.0f));
			GameGlobal.m_gamecontrol.isHeng = true;
			Debug.Log("==  GameGlobal.m_gamecontrol.isHeng = true==");
        }
    }

	private int templateModeValue = 0;
    private int updateMarkerCount = 0;
	public bool needStayLoading = false;
	public int setUpdateMarkerCount{
		set{updateMarkerCount = value;}
	}
	public int setTemplateModeValue{
		set{ templateModeValue = value; }
	}
    /// <summary>
    /// Runs as a coroutine in this order: optional front camera switch, wait for a camera choice,
    /// thread init and start, parameter setup, optional calibration, switching the camera back,
    /// then Poll, which starts only after the thread has been started here.
    /// </summary>
    private IEnumerator Init()
    {
		bool isSwitchCamera = false;
        // When mirroring is not 1 the front camera is switched before init and switched back at
        // the end, remembered by isSwitchCamera; the yield lets the coroutine resume on a later
        // frame in between.
        if(TELLALORFunctionS.mirroring != 1){
			GameGlobal.m_gamecontrol.MsgFrontCameraSwitch();
			isSwitchCamera = true;
			yield return 5;
		}
		
		int CamSelectionIndex = 0;
		if (Globals.CamSelection != null)
		{
			// Waits frame by frame while no camera is found, or while several are found and none
			// is chosen yet; with no CamSelection object the camera at index 0 is used.
			while (Globals.CamSelection.NoVideoCamDetected || (Globals.CamSelection.SeveralVideoCamsDetected && 
				!Globals.CamSelection.SelectionDone))
			{
				yield return new WaitForEndOfFrame();
			}
			CamSelectionIndex = Globals.CamSelection.SelectionIndex;
		}
		ADLog.Log ("---------TM3---------" + CamSelectionIndex);
		
		//access the singleton MIL object which contains everything
		//start the thread (which already contains everything) we need
		milpc.MILThread_Init(TMode, VideoCam.Width, VideoCam.Height, 30.0f, CameraPixelFormat.YUY2, CameraPixelFormat.RGB24, tellalorVideoRegionMode.TELLALOR_VIDREG_MOTION, false, true, CamSelectionIndex);
		
		//Enable perspective correction for motion tracking
		milpc.MILThread_SetTopFaceThreshold(0.0);
		
		//Decide the thread mode if we're in auto-thread mode
		ADLog.Log ("---------TM4---------");
		// In auto mode this replaces THREAD_AUTO with the mode the thread settled on, so TMode
		// reflects the running mode afterwards.
		TMode = milpc.MILThread_GetThreadMode();
		
		milpc.MILThread_Start();
		
		ADLog.Log ("---------TM5---------");
		//Set up the parameters for the video region tracker
		milpc.Options.VidRegParams.SetParamTrackMotion2(VidRegDiffThreshold, VidRegMinPercent, VidRegMaxPercent, VidRegThreshold, VidRegCooldown, VidFlowTrack);		
		milpc.MILThread_SetVidRegDebug(VidRegDebug);
		
		ADLog.Log ("---------TM6---------");
		// Middle half of the frame: for a 640x480 video this is x 160, y 120, width 320, height
		// 240.
		NFTStatsROI = new Rect(VideoCam.Width/4, VideoCam.Height/4, VideoCam.Width - (VideoCam.Width/2), VideoCam.Height - (VideoCam.Height/2));
		
		ADLog.Log ("---------TM7---------");
		milpc.Options.FaceParams.SetParams(FaceMinObjSize, FaceMaxObjSize, FaceMinNeighbours, ScaleFactor, FaceAdjust);
		milpc.MILThread_SetFaceDebug(FaceDebug);
		
		milpc.MILThread_SetNFTStatsThreshold(NFTStatsThreshold);
		milpc.MILThread_SetNFTStatsROI((int)NFTStatsROI.x, (int)NFTStatsROI.y, (int)NFTStatsROI.width, (int)NFTStatsROI.height);
		milpc.MILThread_SetNFTStatsDebug(NFTStatsDebug);
		
		milpc.MILThread_Face3DSetFilterWeight(Face3DFilterWeight);
		milpc.MILThread_Face3DSetDebug(Face3DDebug);
		
		milpc.MILThread_SetMarkerInPaintExpand(MarkerInPaintExpand);
		milpc.MILThread_SetMarkerInPaintRadius(MarkerInPaintRadius);
		milpc.MILThread_SetMarkerInPaintGetMaskOnly(MarkerInPaintGetMaskOnly);
		milpc.MILThread_SetMarkerInPaintDebug(MarkerInPaintDebug);

		milpc.MILThread_SetFlowTrackingDebug(FlowTrackingDebug);

		//Set the gyro calibration transform if there's one
		ADLog.Log ("---------TM8---------");
		// Reads the calibration saved by Update, splitting on the space character; exactly the
		// first sixteen tokens are parsed, so the trailing space left by the writer adds an empty
		// token that is never read. Fewer than sixteen tokens or non-numeric text throws, which
		// ends Init before Poll starts.
		if(System.IO.File.Exists(CalibrationFile))
		{
			TextReader Reader = new StreamReader(CalibrationFile);
			
			string strTransform = Reader.ReadToEnd();
			Reader.Close();
			
			string[] Data = strTransform.Split(" "[0]);
			CalibTransform CalibrationTransform = new CalibTransform();
			
			string strCalibTransform = string.Empty;
			
			for(int i=0; i<16; i++)
			{
				CalibrationTransform.Data[i] = float.Parse(Data[i]);
				strCalibTransform += CalibrationTransform.Data[i] + " ";
			}
			
			// Passes the loaded transform to the thread, which is already running at this point.
			milpc.MILThread_Calibrate(CalibrationTransform);
		}
		ADLog.Log ("---------TM9---------");
		if(isSwitchCamera){
			GameGlobal.m_gamecontrol.MsgFrontCameraSwitch();
		}
		// Poll starts only now, after the thread has been started and configured.
		StartCoroutine("Poll");
	}

	
	/// <summary>
	/// Once per frame until OnDisabled is set, checks whether the thread has NFT data waiting to be
	/// loaded or trained, runs that step through the matching poll call and logs its result.
	/// </summary>
	private IEnumerator Poll()
	{
		while (!OnDisabled)
		{
			if(milpc.MILThread_NFTXMLShouldLoadPoll() == true){
				ADLog.Log ("NFT Load: " + milpc.MILThread_NFTXMLLoadPoll());
			}	
			
			if(milpc.MILThread_NFTXMLShouldTrainPoll() == true){
				ADLog.Log ("NFT Train: " + milpc.MILThread_NFTXMLTrainPoll());
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Turns each literal four-character sequence of backslash, r, backslash, n into a real
	/// carriage return and line feed, so QR text stored with escaped line breaks spans several
	/// lines; other escapes stay as they are.
	/// </summary>
	public string ProcessQRStr(string S)
	{
		//Hate these escaped sequences from XML (at least in C#, and this is the only way I know how to clean up)
		string RetStr = S.Replace("\\r\\n", "\r\n");
		return RetStr;
	}
	
	/// <summary>
	/// Returns the location object that Update refreshes from the device while GPS is running.
	/// </summary>
	public milGPSLoc GetGPSLoc()
	{
		return GPS;
	}
	
	/// <summary>
	/// Adds one enabled marker to MarkersList and loads its images into the tracker under frame
	/// index NumFrameSet; disabled markers are ignored entirely. It first ORs the marker's tracking
	/// kind into the shared track options, so the options accumulate across calls, and throws if
	/// normal and NFT-based kinds end up both set, for instance a TEMPLATE marker after an
	/// NFT_BASED_DB one; the marker that causes the clash is not added. NFT_POSTER adds no option
	/// bit.
	/// </summary>
	public void RegisterSingleMarker(TrackerMarker Marker, int NumFrameSet)
	{
		if(Marker.enabled)
		{
			tellalorTrackOptions opt = milpc.Options;
			int trackOptions = (int)opt.GetTrackOptions();
			int debugOptions = (int)opt.GetDebugOptions();
			switch(Marker.MarkerType)
			{
			case TrackerMarker.Marker_Type.TEMPLATE:
			case TrackerMarker.Marker_Type.BARCODE_BORDER:
			case TrackerMarker.Marker_Type.QR_CODE:
			case TrackerMarker.Marker_Type.NFT_SINGLE_BOOK:
			case TrackerMarker.Marker_Type.CUBE:
				trackOptions |= milpc.TRACKOPT_ENABLE_TRACK_NORMAL;
				break;
			
			case TrackerMarker.Marker_Type.NFT_BASED_DB:
			case TrackerMarker.Marker_Type.NFT_BASED_QR:
			case TrackerMarker.Marker_Type.NFT_BASED_GPS:	
				trackOptions |= milpc.TRACKOPT_ENABLE_TRACK_NFT_BASED;
				break;
			}
			opt.UpdateTrackOptions(trackOptions, debugOptions);

			if(opt.TRACKOPT_IS_TRACK_NORMAL() && opt.TRACKOPT_IS_TRACK_NFT_BASED())
				throw new System.Exception("Normal Tracking & NFT-Based Tracking Cannot Be Mixed Together");

	
            //It's a better way to load the frames within the plugin, but
        	//for now have it done here
        	MarkersList.Add(Marker);
        
        	string imgPath = "";
        	switch(Marker.MarkerType)
        	{
        	case TrackerMarker.Marker_Type.TEMPLATE:	
			case TrackerMarker.Marker_Type.BARCODE_BORDER:
			case TrackerMarker.Marker_Type.QR_CODE:
        		// These single-image kinds load only Markers[0] with no region file; any further
        		// entries are not loaded.
        		milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[0].Name, string.Empty, -1, 65.0f, false, Marker.Markers[0].IsAsset());
        		break;
			case TrackerMarker.Marker_Type.NFT_SINGLE_BOOK:
				for(int i=0; i<Marker.Markers.Length; i++)
    	    	{
					ADLog.Log ("TrackerMarker.Marker_Type-------------:" + i);
					// In the listed book modes the template mode value picks the call: for 21, 22,
					// 23, 24 or 17 the overload without a sub-marker list is used, otherwise a new
					// vecSubMarker is passed, or null when isMarkerRegion is set; every other mode
					// passes null.
					if(dreamBookMode.Equals(DreamBookModes.CustomBooksMode) || dreamBookMode.Equals(DreamBookModes.PuzzleMode) || dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode) 
						|| dreamBookMode.Equals(DreamBookModes.BaiKeBookMode) || dreamBookMode.Equals(DreamBookModes.ClassScheduleMode)){
						
						
						if(templateModeValue == 21 || templateModeValue == 22 || templateModeValue == 23 || templateModeValue == 24 || templateModeValue == 17){
							milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, imgPath+Marker.Markers[i].Region, -1, 65.0f, false, Marker.Markers[i].IsAsset());
						}else{
							vecSubMarker subMarker = new vecSubMarker();
							if(isMarkerRegion){
								subMarker = null;
							}
							milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, imgPath+Marker.Markers[i].Region, -1, 65.0f, false, Marker.Markers[i].IsAsset(), subMarker);
						}
					}else{
						ADLog.Log("==DrawBooksMode==");
						milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, imgPath+Marker.Markers[i].Region, -1, 65.0f, false, Marker.Markers[i].IsAsset(), null);
					}
    	    	}
				break;
			case TrackerMarker.Marker_Type.NFT_POSTER:
				for (int i = 0; i < Marker.Markers.Length; i++)
				{
					// Loads every poster image like the book case but with the sixth argument
					// true.
					milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, imgPath+Marker.Markers[i].Region, -1, 65.0f, true, Marker.Markers[i].IsAsset());
				}
				break;
			case TrackerMarker.Marker_Type.CUBE:
				// Cube markers need at least six entries in Markers; each face is loaded under the
				// same frame index with its face number, remapped through MirrorIdx when the
				// tracker is mirrored.
				if (opt.TRACKOPT_IS_MIRROR())
				{
					for (int i = 0; i < 6; i++)
						milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, string.Empty, MirrorIdx[i], 65.0f, false, Marker.Markers[i].IsAsset());
				}
				else
				{
					for (int i = 0; i < 6; i++)
						milpc.MILThread_LoadFrame(NumFrameSet, imgPath+Marker.Markers[i].Name, string.Empty, i, 65.0f, false, Marker.Markers[i].IsAsset());
				}
				break;
			case TrackerMarker.Marker_Type.NFT_BASED_DB:
				//Fake Load Marker somehow required , otherwise errors may occur
				milpc.MILThread_LoadFrame(0, string.Empty, string.Empty, -1, 65.0f, false);
				for (int i = 0; i < Marker.Markers.Length; i++)
				{
					opt.NFTBasedDB.AddNFT(imgPath+Marker.Markers[i].Name, Marker.Markers[i].IsAsset());
				}
				opt.SetNFTBasedParams(tellalorNFTBasedMode.TELLALOR_NFT_BASED_NFTDB);
				break;
				
				case TrackerMarker.Marker_Type.NFT_BASED_QR:
				//Fake Load Marker somehow required , otherwise errors may occur
				milpc.MILThread_LoadFrame(0, string.Empty, string.Empty, -1, 65.0f, false);
				for (int i = 0; i < Marker.Markers.Length; i++)
				{
					// QR text is unescaped by ProcessQRStr before it is stored with the image.
					opt.NFTBasedDB.AddQR(imgPath+Marker.Markers[i].Name, ProcessQRStr(Marker.Markers[i].QR), Marker.Markers[i].IsAsset());
				}
				opt.SetNFTBasedParams(tellalorNFTBasedMode.TELLALOR_NFT_BASED_QR);
				break;
				
				case TrackerMarker.Marker_Type.NFT_BASED_GPS:
				//Fake Load Marker somehow required , otherwise errors may occur
				milpc.MILThread_LoadFrame(0, string.Empty, string.Empty, -1, 65.0f, false);
				for (int i = 0; i < Marker.Markers.Length; i++)
				{
					// Each image is stored with its decimal latitude and longitude; Update later
					// feeds the current position to the same database.
					opt.NFTBasedDB.AddGPSDD(imgPath+Marker.Markers[i].Name, Marker.Markers[i].GPS.LatDD, Marker.Markers[i].GPS.LonDD, Marker.Markers[i].IsAsset());
				}
				opt.SetNFTBasedParams(tellalorNFTBasedMode.TELLALOR_NFT_BASED_GPS);
				break;
			}
		}
	}
	
	//Update it within the game loop
	#region Update Implementation
	
	void Update ()
	{
		//Calibration
		if (Input.GetKeyDown(KeyCode.Space))
		{
			// Space starts pose calibration in the tracker; Calibration stays set so the result
			// can be saved once the tracker clears the flag.
			Calibration = true;
			milpc.Options.PoseCalibration = true;
		}
		
		// Runs once per calibration: the tracker has finished when PoseCalibration is back to
		// false, and its sixteen values are written each followed by a space, the format Init
		// reads on the next start.
		if (Calibration && !milpc.Options.PoseCalibration)
		{
			Calibration = false;
			CalibTransform tempCalibration = milpc.MILThread_GetCalibTransform();
			string tempStr = string.Empty;
			for (int i = 0; i < 16; i++)
				tempStr += tempCalibration.Data[i] + " ";
			
			System.IO.File.WriteAllText(CalibrationFile, tempStr);
		}
		
		if (Input.GetKeyDown(KeyCode.B))
        {
            UpdateBGModel = !UpdateBGModel;
        }
		// Sent every frame, so the B key's toggle reaches the thread on the same frame.
		milpc.MILThread_SetUpdateBGModel(UpdateBGModel);
		
		if (Input.GetKeyDown(KeyCode.R))
		{
			milpc.MILThread_Face3DReset();
		}
		
		
		if(Input.GetKeyDown(KeyCode.F))
		{
			milpc.MILThread_FaceRetrain();
		}
		
		milpc.MILThread_SetRunFrameTrack(RunFrameTrack);
		milpc.MILThread_SetRunVideoRegion(RunVideoRegion);
		milpc.MILThread_SetRunQRDecode(RunQRDecode);
		milpc.MILThread_SetRunBarcodeDecode(RunBarcodeDecode);
		milpc.MILThread_SetRunFaceTrack(RunFaceTrack);
		milpc.MILThread_SetRunGyroStab(RunGyroStab);
		milpc.MILThread_SetRunNFTStats(RunNFTStats);
		milpc.MILThread_SetRunFace3DTrack(RunFace3DTrack);
		milpc.MILThread_SetRunMarkerInPaint(RunMarkerInPaint);
		milpc.MILThread_SetRunGyroTracking(RunGyroTracking);
		milpc.MILThread_SetRunFlowTracking(RunFlowTracking);
		milpc.MILThread_SetRunRecognition(RunRecognition);
		

		//Manager here should know all of the markers
		//all managers are expected to know all markers
		
        // Events should be updated as fast as possible
        for (int i = 0; i < MarkersList.Count; i++)
        {
			// Turns the Track flag set by UpdateMarkers into appear or disappear events; this runs
			// every frame even when no new result arrived.
			TrackerMarker Marker = (TrackerMarker)MarkersList[i];
            TrackingEvents(ref Marker);
        }
		
		//Retreive GPS Coordinates from device
		if(milpc.MIL_GPSIsRunning())
		{
			// Copies the device position into GPS only while GPS is running; otherwise the last
			// values remain.
			milpc.MIL_GPSGetLoc(GPS);
		}
			
		// In GPS-based NFT mode the database is given the latest GPS values every frame.
		if(milpc.Options.NFTBasedMode == tellalorNFTBasedMode.TELLALOR_NFT_BASED_GPS)
		{
			milpc.Options.NFTBasedDB.SetGPSCurrDD(GPS.Lat, GPS.Lon);
		}
		
		if(RunGyroTracking)
		{
			//I don't know why, but the default is reverse of TrackingThread::UniformVariate::getGyroInputData() in TELLALORTrackingThreads.cpp
			//To get the rotation right, multiply gyroquat with iphonequat
			gyroQuat = Quaternion.identity;
			gyroQuat = new Quaternion(0.0f, 0.0f, 1.0f, 1.0f);
			// The device attitude is multiplied by a fixed quaternion and the product is passed to
			// the thread component by component.
			Quaternion q = gyro.attitude * gyroQuat;
			milpc.MILThread_GyroUpdate(q.x, q.y, q.z, q.w);
		}
	}

	//Respond to the Result update within the thread
	public void UpdateMarkers(vecResult Results)
	{
        // Results must be in step with MarkersList: result i is handled as the marker at index i,
        // so Results must not hold more entries than markers were registered. The first branch
        // removes the loading view on the third call, except when templateModeValue is 16 or 26.
        if(updateMarkerCount == LOADING_VIEW_DISAPPEAR){
			if(templateModeValue != 16 && templateModeValue != 26)
			{
				GameInteraction.MsgRemoveGameLoadingView();
				Debug.Log("===UpdateMarkers===");
			}
			updateMarkerCount ++;
		}else if(updateMarkerCount < LOADING_VIEW_DISAPPEAR){
			updateMarkerCount ++;
		}
		for(int i=0; i<Results.Count; i++)
		{
			TrackerMarker Marker = (TrackerMarker)MarkersList[i];
		
            if (Results[i].FoundFlag)
            {
				if(Marker != null && Marker.enabled)
				{
					if (Marker.SamePlaneAndMarkerSize){
						// Resizes the first child named Plane or NFTVideoPlane from the first
						// marker size: NFT_SINGLE_BOOK maps width to x and height to z, other
						// kinds swap them; a size of 800 gives 800 / 50 / 10 = 1.6.
						int iLength = Marker.GetComponentsInChildren<Transform>().Length;
					    for (int iIndex = 0; iIndex < iLength; ++iIndex ){
                         	Transform tform = Marker.GetComponentsInChildren<Transform>()[iIndex];
							if(tform.name == "Plane" || tform.name == "NFTVideoPlane")
							{
								if(Results[i].MarkerSize.Count > 0)
								{
									Vector3 tempScale = tform.localScale;
									if(Marker.MarkerType == TrackerMarker.Marker_Type.NFT_SINGLE_BOOK)
									{
										tempScale.z = (Results[i].MarkerSize[0].Height / PosOffset) / 10;
										tempScale.x = (Results[i].MarkerSize[0].Width / PosOffset) / 10;
									}
									else
									{
										tempScale.x = (Results[i].MarkerSize[0].Height / PosOffset) / 10;
										tempScale.z = (Results[i].MarkerSize[0].Width / PosOffset) / 10;
									}
									tform.localScale = tempScale;
									break;
								}
							}
						}
					}
				
					//Adjust the plane according to the width/height of the markers
					if(!isResize){
						Debug.Log("==Results[i].MarkerSize[0].Width==" + Results[i].MarkerSize[0].Width);
						Debug.Log("==Results[i].MarkerSize[0].Height==" + Results[i].MarkerSize[0].Height);
						markerScaleX = (Results[i].MarkerSize[0].Width/PosOffset)/10;
						markerScaleZ = (Results[i].MarkerSize[0].Height/PosOffset)/10;
						isResize = true;
					}
					
				
					
					if(Marker.MarkerType == TrackerMarker.Marker_Type.CUBE)
					{
						// Collided follows whether the tracker reports any near-cube event in this
						// result, and the collision event fires on each such result.
						if(Results[i].MarkerEvents.CubeIndexNearEvent.Count > 0)
						{
							Marker.Collided = true;
							
							Globals.TrackEvents.CubeCollisionEvent(ref Marker);
						}
						else
						{
							Marker.Collided = false;
						}
					}
					
					if(Marker.MarkerType == TrackerMarker.Marker_Type.NFT_SINGLE_BOOK ||
						Marker.MarkerType == TrackerMarker.Marker_Type.NFT_BASED_DB ||
						Marker.MarkerType == TrackerMarker.Marker_Type.NFT_BASED_QR)
					{
						// For page-based kinds the marker's Index follows the page the tracker
						// reports.
						Marker.Index = Results[i].PageIdx;
					}
					  		
					// Fired before the new pose is applied, so handlers see the previous
					// transform.
					Globals.TrackEvents.MarkerPreAppearEvent(ref Marker);
					
				
					if(Marker.MarkerType == TrackerMarker.Marker_Type.CUBE && Marker.TrackCubeTopFace)
					{
						// Keeps the old top face to detect a change. A locked face is kept unless
						// it is negative, in which case the tracker's choice is taken; the pose
						// then comes from that face's transform.
						int TempTopFace = Marker.TopFace;
						if(!Marker.TopFaceLocked || Marker.TopFace < 0)
						{
							Marker.TopFace = Results[i].MarkerEvents.TopFace;
						}
					
						// Position is divided by PosOffset with Y negated, and the rotation is
						// built from (r, -i, j, -k), the same mapping the single-frame branch
						// uses.
						Pos.x = (float)Results[i].MarkerT[Marker.TopFace].Pos.X / PosOffset;
						Pos.y = -(float)Results[i].MarkerT[Marker.TopFace].Pos.Y / PosOffset;
						Pos.z =  (float)Results[i].MarkerT[Marker.TopFace].Pos.Z / PosOffset;
					
						Quat.x =  (float)Results[i].MarkerT[Marker.TopFace].Rot.r;
						Quat.y = -(float)Results[i].MarkerT[Marker.TopFace].Rot.i;
						Quat.z =  (float)Results[i].MarkerT[Marker.TopFace].Rot.j;
						Quat.w = -(float)Results[i].MarkerT[Marker.TopFace].Rot.k;
				
						if(TempTopFace != Marker.TopFace)
						{
							Globals.TrackEvents.CubeTopFaceChangedEvent(ref Marker);
						}
					}
					else
					{
						Pos.x =  (float)Results[i].FrameT.Pos.X / PosOffset;
						Pos.y = -(float)Results[i].FrameT.Pos.Y / PosOffset;
						// Depth is also divided by orientationOffest: with an offset of 2.37 a
						// depth of 100 becomes 100 / 50 / 2.37, about 0.84.
						Pos.z = ((float)Results[i].FrameT.Pos.Z / PosOffset) / orientationOffest;
						Quat.x =  (float)Results[i].FrameT.Rot.r;
						Quat.y = -(float)Results[i].FrameT.Rot.i;
						Quat.z =  (float)Results[i].FrameT.Rot.j;
						Quat.w = -(float)Results[i].FrameT.Rot.k;
						
						// These sizes come from the first result, whichever marker is being
						// handled.
						markerSizeWidth = milpc.MILThread_NormNFTMarkerSize(Results[0].MarkerSize[0].Width) / PosOffset;
						markerSizeHeight = milpc.MILThread_NormNFTMarkerSize(Results[0].MarkerSize[0].Height) / PosOffset;
						
						CornersTemp = Results[i].Corners;
						isWireframeMarker = Results[i].FoundColFlag;
					}
					
					if(Results[i].FingerActivatedFlag)
					{
						Globals.TrackEvents.FingerAppearEvent(ref Marker);	
					}
					
					// Saved so a rotation change event can be fired after the new rotation is
					// applied.
					Quaternion origRot = Marker.transform.localRotation;
					
					if(Marker.name != "SingleNFTVideo"){
						// The tracker rotation is taken relative to the camera and tilted 90
						// degrees about X; the SingleNFTVideo marker skips the tilt.
						markerRotation = Camera.main.transform.rotation * Quat * Quaternion.Euler(90.0f, 0.0f, 0.0f);
					}else{
						markerRotation = Camera.main.transform.rotation * Quat;
					}
					markerRotationY = markerRotation.eulerAngles.y;
								
					// TransformPoint turns the camera-relative position into a world position,
					// which is stored as the marker's local position; clearing isTracking freezes
					// the position while rotation still updates.
					if(isTracking){
						Marker.transform.localPosition = Camera.main.transform.TransformPoint(Pos);
					}

					// Outside gyro mode the rotation is always applied; in gyro mode only while
					// updateMarkerRot is set.
					if(!isGyroTrackingMode){
						Marker.transform.localRotation = markerRotation;
					}
					else if(updateMarkerRot){
						Marker.transform.localRotation = markerRotation;
					}
					
					MarkerPosition = Marker.transform.localPosition;
            		 
					// Compared with the rotation before this result, so the event fires only when
					// the rotation actually changed.
					if(origRot != Marker.transform.localRotation)
					{
						Globals.TrackEvents.MarkerRotationChangedEvent(ref Marker);
					}
					
					if(Marker.MarkerType == TrackerMarker.Marker_Type.TEMPLATE ||
						Marker.MarkerType == TrackerMarker.Marker_Type.BARCODE_BORDER)
					{
						// Each other found marker closer than 4 scene units fires one collision
						// event for this marker, so two close neighbours give two events; a marker
						// with a higher index still holds its position from the previous result.
						for(int j = 0; j < Results.Count; j++)
						{
							if(j != i && Results[j].FoundFlag)
							{
								TrackerMarker Marker2 = (TrackerMarker)MarkersList[j];
								float Distance = Mathf.Abs(Vector3.Distance(Marker.transform.localPosition, Marker2.transform.localPosition));
								
								//Have to find a way to deal with case where markers are so close
								//However, since the overall code may not be precise enough for our
								//Game, we may have to assume some standard calibration process
								//That would give us a better value of the distance that we can work with
								//when we use it
								if(Distance < 4.0f)
								{
									Globals.TrackEvents.MarkerCollisionEvent(ref Marker);
								}
							}
						}
					}
					
					// With four corners, the screen point is their average; corners at x 300, 340,
					// 340, 300 give a centre x of 320. The point is then scaled from video to
					// screen pixels, so 320 in a 640-wide video on a 1920-wide screen becomes 960.
					if(Results[i].Corners.Count == 4)
					{
						float cx = 0;
						float cy = 0;
						for(int q = 0; q < 4; q++)
						{
							cx += (float)Results[i].Corners[q].x;
							cy += (float)Results[i].Corners[q].y;
						}
						cx /= 4.0f;
						cy /= 4.0f;
						Marker.Pos2D.x = cx;
						Marker.Pos2D.y = cy;
					}
					
					Marker.Pos2D.x = Marker.Pos2D.x / VideoCam.Width * Screen.width;
					Marker.Pos2D.y = Marker.Pos2D.y / VideoCam.Height * (Screen.height);
					
					//Iterate all the registered magnifiers on the screen, and manipulate them
					for(int j = 0; j < Globals.TrackEvents.Magnifiers.Length; j++)
					{
						// Enter fires for the first magnifier containing the point while the
						// marker is not yet inside one; leave fires when the point is outside the
						// magnifier recorded in InMagnifierIndex. Either event ends the scan.
						if(Globals.TrackEvents.Magnifiers[j].Rect.Contains(Marker.Pos2D))
						{
							if(!Marker.IsInMagnifier)
							{
								Marker.IsInMagnifier = true;
								Globals.TrackEvents.MarkerEnterMagnifierEvent(ref Marker, Globals.TrackEvents.Magnifiers[j].Index);
								Marker.InMagnifierIndex = Globals.TrackEvents.Magnifiers[j].Index;
								break;
							}
						}		
						else
						{
							if(Marker.IsInMagnifier && Marker.InMagnifierIndex == Globals.TrackEvents.Magnifiers[j].Index)
							{
								Marker.IsInMagnifier = false;
								Globals.TrackEvents.MarkerLeaveMagnifierEvent(ref Marker, Globals.TrackEvents.Magnifiers[j].Index);
								break;
							}
						}
					}
					
					// A found result marks the marker tracked and restarts its miss counter.
					Marker.Track = true;
					Marker.TrackTimer = 0;
				}
            }
			else
			{
				// Misses are counted up to TrackTimerMax before Track is cleared: with a maximum
				// of 5 the sixth consecutive miss clears it and fires leave for any magnifier, and
				// TrackingEvents then fires the disappear event on the next frame.
				if (Marker.TrackTimer < Marker.TrackTimerMax){
					Marker.TrackTimer++;
				}else if(Marker != null && Marker.enabled){
					Marker.Track = false;
					Marker.TrackTimer = 0;
					if (Marker.IsInMagnifier){
						Marker.IsInMagnifier = false;
						Globals.TrackEvents.MarkerLeaveMagnifierEvent(ref Marker, Marker.InMagnifierIndex);
					}
				}
			}
			
		}
	}
	
	//Add back the feature to release objects, but inside
	//trigger events
	public void OnDisable()
	{
		// Only in DrawBooksMode does disabling release the camera, empty the tracker options, NFT
		// database and marker list, and set OnDisabled so Poll stops; in every mode the
		// loading-view counter is reset so the view is handled again when results next arrive.
		Debug.Log("==GameGlobal.m_gamecontrol.dreamBookMode=tttt=" + GameGlobal.m_gamecontrol.dreamBookMode);
		if(GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.DrawBooksMode)){
			Debug.Log("===OnDisable==zzz");
			Debug.Log("===OnDisable==" + 0);
			Debug.Log("===MsgReleaseCam==" + 111);
			GameInteraction.MsgReleaseCam();
			Debug.Log("===OnDisable==" + 111);
			milpc.Options.Clear();
			Debug.Log("===OnDisable==" + 222);
			milpc.Options.NFTBasedDB.Clear();
			Debug.Log("===OnDisable==" + 333);
			MarkersList.Clear();
			Debug.Log("===OnDisable==" + 444);
			OnDisabled = true;
		}
		Debug.Log("OnDisable");
        updateMarkerCount = 0;

	}
	
	//Add this method for the farly bad approach to release all marker in hte game object
	//since we can't deactivate the game object itself(if we do so, OnDisable will be called
	//and will lead to complete releasing of all resources
	public void ClearAR(){
		// Clears the same tracker state as OnDisable but keeps the camera and leaves OnDisabled
		// false, so Poll keeps running.
		milpc.Options.Clear();
		
		milpc.Options.NFTBasedDB.Clear();
		
		MarkersList.Clear();
		
        updateMarkerCount = 0;
	}
	#endregion
	
	//This method should trigger event accordingly
	private void TrackingEvents(ref TrackerMarker Marker)
	{
		// Fires appear once when Track becomes true and disappear once when it becomes false,
		// using Visible to remember the last state. For movie markers, appear starts playback from
		// the file when no file is loaded and resumes otherwise, while disappear pauses only while
		// playing; the movie player is taken from the marker's first child.
		if(Marker.Track && !Marker.Visible)
		{
			Marker.Visible = true;
			Globals.TrackEvents.MarkerAppearEvent(ref Marker);
			
			if(Marker.PlayMovie)
			{
				MoviePlayer Movie = Marker.transform.GetChild(0).GetComponent<MoviePlayer>();
				if(milpc.MIL_MoviePlayerGetStatus() == VideoStatus.VID_STATUS_NO_FILE)
				{
					Movie.PlayMovie();
				}
				else
				{
					Movie.Play();
				}
			}
		}
		else if(!Marker.Track && Marker.Visible)
		{
			Marker.Visible = false;
			Globals.TrackEvents.MarkerDisappearEvent(ref Marker);
			
			if(Marker.PlayMovie && milpc.MIL_MoviePlayerGetStatus() == VideoStatus.VID_STATUS_PLAYING)
			{
				MoviePlayer Movie = Marker.transform.GetChild(0).GetComponent<MoviePlayer>();
				Movie.Pause();
			}
		}
	}
	
	private void OnGUI() {
	}
}
