/*
 * Draws an immediate-mode debug panel that shows the current GPS reading and lets the user toggle
 * tracking features, switch the active marker, control the movie player and GPS, and capture
 * images. Update lays out a four-column grid of button rectangles whenever the screen size
 * changes. OnGUI draws into those rectangles on each GUI pass, reading and flipping flags on the
 * TrackerManager that Awake stored in Globals. Marker switches go through the ActivateMarker
 * coroutine, which pauses the camera, waits for it to stop, registers only the chosen marker and
 * restarts tracking. The NFT image test saves a camera frame; TrainTestXML then waits for the
 * save, trains a model and activates a fresh marker clone through the same coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DebugButtons : MonoBehaviour
{
	/// <summary>
	/// Image path set by the NFT test button and read by TrainTestXML as the training input;
	/// ModelPath below is where the trained model is written.
	/// </summary>
	private string FilePath = string.Empty;
	private string ModelPath = string.Empty;
	/// <summary>
	/// Prefab cloned by TrainTestXML; its TrackerMarker needs at least one entry in Markers, since
	/// Markers[0] is written on every clone.
	/// </summary>
	public GameObject NFTTemplate;
	/// <summary>
	/// Suffix for clone names, giving NFTObj0, NFTObj1 and so on; it is incremented after each
	/// clone is made.
	/// </summary>
	private int NFTTemplateCount;
	/// <summary>
	/// Marker name given to the clone's first Markers entry; built from the same directory and file
	/// name as FilePath.
	/// </summary>
	private string NFTFilePath = string.Empty;
	
	/// <summary>
	/// All rectangles start zero-sized and are positioned by Update; until the first Update runs,
	/// buttons drawn in OnGUI have no area.
	/// </summary>
	private Rect InfoRect = new Rect(0,0,0,0);
	private Rect GPSRect = new Rect(0,0,0,0);
	private Rect RunSingleMarkerRect = new Rect(0,0,0,0);
	private Rect RunSingleBarcodeRect = new Rect(0,0,0,0);
	private Rect RunSingleQRCodeRect = new Rect(0,0,0,0);
	private Rect RunSingleBlueCubeRect = new Rect(0,0,0,0);
	private Rect RunSingleRedCubeRect = new Rect(0,0,0,0);
	private Rect RunSingleBarcodeCubeRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTPosterRect = new Rect(0,0,0,0);
	private Rect RunSingleBookRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTDBRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTQRDBRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTGPSRect = new Rect(0,0,0,0);
	private Rect RunFaceTrackRect = new Rect(0,0,0,0);
	private Rect RunFace3DTrackRect = new Rect(0,0,0,0);
	private Rect RunVideoRegionRect = new Rect(0,0,0,0);
	private Rect RunQRDecodeRect = new Rect(0,0,0,0);
	private Rect SaveQRImgRect = new Rect(0,0,0,0);
	private Rect RunBarcodeDecodeRect = new Rect(0,0,0,0);
	private Rect RunNFTStatsRect = new Rect(0,0,0,0);
	private Rect TestNFTImageRect = new Rect(0,0,0,0);
	private Rect ScreenShotRect = new Rect(0,0,0,0);
	private Rect ScreenShotPhotoAlbumIOSRect = new Rect(0,0,0,0);
	private Rect SaveCamImgRect = new Rect(0,0,0,0);
	private Rect RunMarkerInPaint = new Rect(0,0,0,0);
	private Rect RunGyroTracking = new Rect(0,0,0,0);
	private Rect RunFlowTracking = new Rect(0,0,0,0);
	private Rect StartStopGPSRect = new Rect(0,0,0,0);
	private Rect StopCameraRect = new Rect(0,0,0,0);
	private Rect StartCameraRect = new Rect(0,0,0,0);
	private Rect RunFrameTrackRect = new Rect(0,0,0,0);
	private Rect RunSingleNFTVideoRect = new Rect(0,0,0,0);
	private Rect ChangeSingleNFTVideoIndexRect = new Rect(0,0,0,0);
	private Rect PlayMovieRect = new Rect(0,0,0,0);
	private Rect LoopMovieRect = new Rect(0,0,0,0);
	private Rect StopMovieRect = new Rect(0,0,0,0);
	private Rect StartMovieRect = new Rect(0,0,0,0);
	private Rect StartStopVidCaptureRect = new Rect(0,0,0,0);
	private Rect ToggleAdaptThreshRect = new Rect(0,0,0,0);
	private Rect ToggleFingerTrackRect = new Rect(0,0,0,0);
	private Rect ToggleOpticalFlowRect = new Rect(0,0,0,0);
	private Rect ToggleLineFitRect = new Rect(0,0,0,0);
	private Rect TogglePerspectiveTransformRect = new Rect(0,0,0,0);

	/// <summary>
	/// Kept locally to choose between the Start and Stop capture labels; it is not read back from
	/// the capture side.
	/// </summary>
	private bool VideoCaptureStarted = false;
	private bool GPSStarted = false;

	/// <summary>
	/// Last screen size the layout was built for; starting at zero makes the first Update with a
	/// real screen size compute the layout.
	/// </summary>
	private int ScreenWidth = 0;
	private int ScreenHeight = 0;
	
	/// <summary>
	/// Looks up the scene's TrackerManager once and publishes it through Globals.TrackMgr, which
	/// OnGUI reads on every pass.
	/// </summary>
	void Awake()
	{
		Globals.TrackMgr = (TrackerManager)FindObjectOfType(typeof(TrackerManager));
		if(Globals.TrackMgr == null)
		{
			ADLog.Log("No TrackerManager found");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The layout is rebuilt only when the resolution changes, for example on rotation, rather
		// than every frame.
		if (ScreenWidth != Screen.width || ScreenHeight != Screen.height)
		{
			ScreenWidth = Screen.width;
			ScreenHeight = Screen.height;

			// Each grid cell is a quarter of the width by a twentieth of the height; at 1280x720
			// that is 320x36, so row 8 in column 0 starts at (0, 288).
			int ButtonWidth = ScreenWidth/4;
			int ButtonHeight = ScreenHeight/20;

			// Row 0 holds the platform legend and row 1 the GPS line, which spans all four
			// columns; buttons begin at row 2.
			InfoRect.Set(ButtonWidth*0,ButtonHeight*0,ButtonWidth,ButtonHeight);
			GPSRect.Set(ButtonWidth*0,ButtonHeight*1,ButtonWidth*4,ButtonHeight);
			RunSingleMarkerRect.Set(ButtonWidth*0,ButtonHeight*2,ButtonWidth,ButtonHeight);
			RunSingleBarcodeRect.Set(ButtonWidth*0,ButtonHeight*3,ButtonWidth,ButtonHeight);
			RunSingleQRCodeRect.Set(ButtonWidth*0,ButtonHeight*4,ButtonWidth,ButtonHeight);
			RunSingleBlueCubeRect.Set(ButtonWidth*0,ButtonHeight*5,ButtonWidth,ButtonHeight);
			RunSingleRedCubeRect.Set(ButtonWidth*0,ButtonHeight*6,ButtonWidth,ButtonHeight);
			RunSingleBarcodeCubeRect.Set(ButtonWidth*0,ButtonHeight*7,ButtonWidth,ButtonHeight);
			RunSingleNFTRect.Set(ButtonWidth*0,ButtonHeight*8,ButtonWidth,ButtonHeight);
			RunSingleNFTPosterRect.Set(ButtonWidth*0,ButtonHeight*9,ButtonWidth,ButtonHeight);			
			RunSingleBookRect.Set(ButtonWidth*0,ButtonHeight*10,ButtonWidth,ButtonHeight);
			RunSingleNFTDBRect.Set(ButtonWidth*0,ButtonHeight*11,ButtonWidth,ButtonHeight);
			RunSingleNFTQRDBRect.Set(ButtonWidth*0,ButtonHeight*12,ButtonWidth,ButtonHeight);
			RunSingleNFTGPSRect.Set(ButtonWidth*0,ButtonHeight*13,ButtonWidth,ButtonHeight);
			RunFaceTrackRect.Set(ButtonWidth*0, ButtonHeight*14, ButtonWidth,ButtonHeight);
			RunFace3DTrackRect.Set(ButtonWidth*0, ButtonHeight*15, ButtonWidth,ButtonHeight);			

			// Column 1 skips row 11, and column 2 skips rows 5 and 12, leaving gaps in the grid.
			RunVideoRegionRect.Set(ButtonWidth*1, ButtonHeight*2, ButtonWidth,ButtonHeight);
			RunQRDecodeRect.Set(ButtonWidth*1, ButtonHeight*3, ButtonWidth,ButtonHeight);
			SaveQRImgRect.Set(ButtonWidth*1, ButtonHeight*4, ButtonWidth,ButtonHeight);
			RunBarcodeDecodeRect.Set(ButtonWidth*1, ButtonHeight*5, ButtonWidth,ButtonHeight);
			RunNFTStatsRect.Set(ButtonWidth*1, ButtonHeight*6, ButtonWidth,ButtonHeight);
			TestNFTImageRect.Set(ButtonWidth*1, ButtonHeight*7, ButtonWidth,ButtonHeight);
			ScreenShotRect.Set(ButtonWidth*1, ButtonHeight*8, ButtonWidth,ButtonHeight);
			ScreenShotPhotoAlbumIOSRect.Set(ButtonWidth*1, ButtonHeight*9, ButtonWidth,ButtonHeight);
			SaveCamImgRect.Set(ButtonWidth*1, ButtonHeight*10, ButtonWidth,ButtonHeight);
			RunMarkerInPaint.Set(ButtonWidth*1, ButtonHeight*12, ButtonWidth, ButtonHeight);
			RunGyroTracking.Set(ButtonWidth*1, ButtonHeight*13, ButtonWidth, ButtonHeight);
			RunFlowTracking.Set(ButtonWidth*1, ButtonHeight*14, ButtonWidth, ButtonHeight);
			StartStopGPSRect.Set(ButtonWidth*1,ButtonHeight*15,ButtonWidth, ButtonHeight);
			
			StopCameraRect.Set(ButtonWidth*2,ButtonHeight*2,ButtonWidth,ButtonHeight);
			StartCameraRect.Set(ButtonWidth*2,ButtonHeight*3,ButtonWidth,ButtonHeight);
			RunFrameTrackRect.Set(ButtonWidth*2, ButtonHeight*4, ButtonWidth,ButtonHeight);
			RunSingleNFTVideoRect.Set(ButtonWidth*2,ButtonHeight*6,ButtonWidth,ButtonHeight);
			ChangeSingleNFTVideoIndexRect.Set(ButtonWidth*2, ButtonHeight*7, ButtonWidth,ButtonHeight);
			PlayMovieRect.Set(ButtonWidth*2,ButtonHeight*8,ButtonWidth,ButtonHeight);
			LoopMovieRect.Set(ButtonWidth*2,ButtonHeight*9,ButtonWidth,ButtonHeight);
			StopMovieRect.Set(ButtonWidth*2,ButtonHeight*10,ButtonWidth, ButtonHeight);
			StartMovieRect.Set(ButtonWidth*2,ButtonHeight*11,ButtonWidth, ButtonHeight);
			StartStopVidCaptureRect.Set(ButtonWidth*2,ButtonHeight*13,ButtonWidth, ButtonHeight);

			// Column 3 holds the tracker option toggles, which write Globals.TrackOptions
			// directly.
			ToggleAdaptThreshRect.Set(ButtonWidth*3, ButtonHeight*2, ButtonWidth, ButtonHeight);
			ToggleOpticalFlowRect.Set(ButtonWidth*3, ButtonHeight*3, ButtonWidth, ButtonHeight);
			ToggleFingerTrackRect.Set(ButtonWidth*3, ButtonHeight*4, ButtonWidth, ButtonHeight);
			ToggleLineFitRect.Set(ButtonWidth*3, ButtonHeight*5, ButtonWidth, ButtonHeight);
			TogglePerspectiveTransformRect.Set(ButtonWidth*3, ButtonHeight*6, ButtonWidth, ButtonHeight);
		}
	}

	/// <summary>
	/// IMGUI can call this several times per frame, once per event; each GUI.Button returns true
	/// only on the pass that handles the click, and every label is rebuilt from the current state
	/// on each pass.
	/// </summary>
	void OnGUI ()
	{
		if(Globals.CamSelection != null)
		{
			// Nothing is drawn while no camera was found, or while several were found and no
			// choice has been made yet; without a CamSelection the panel is always drawn.
			if(Globals.CamSelection.NoVideoCamDetected == true ||
			   (Globals.CamSelection.SeveralVideoCamsDetected == true && Globals.CamSelection.SelectionDone == false))
			{
				return;
			}
		}

		GUI.Label(InfoRect, "P - PC, A - Android, I - iOS");
		
		//GPS Location
		float LocLat = Globals.TrackMgr.GetGPSLoc().Lat;
		// GetGPSLoc is called once per field, so each value comes from its own call.
		float LocLon = Globals.TrackMgr.GetGPSLoc().Lon;
		double LocTime = Globals.TrackMgr.GetGPSLoc().TimeStamp;
		float LocAcc = Globals.TrackMgr.GetGPSLoc().HorizontalAccuracy;
		
		// A status or provider value not listed in the switches below leaves its string empty in
		// the label.
		string LocStatus = string.Empty;
		string LocProvider = string.Empty;

		switch(Globals.TrackMgr.GetGPSLoc().Status)
		{
			case GPSStatus.GPS_ERROR_DENIED:
			{
				LocStatus = "Denied";
				break;
			}
			case GPSStatus.GPS_ERROR_HEADING_FAILURE:
			{
				LocStatus = "Heading Failure";
				break;
			}
			case GPSStatus.GPS_ERROR_LOCATION_UNKNOWN:
			{
				LocStatus = "Location Unknown";
				break;
			}
			case GPSStatus.GPS_ERROR_NONE:
			{
				LocStatus = "None";
				break;
			}
			case GPSStatus.GPS_ERROR_OUT_OF_SERVICE:
			{
				LocStatus = "Out Of Service";
				break;
			}
			case GPSStatus.GPS_ERROR_TEMPORARILY_UNAVAILABLE:
			{
				LocStatus = "Temporarily Unavaliable";
				break;
			}
		}

		switch(Globals.TrackMgr.GetGPSLoc().Provider)
		{
			case GPSProvider.GPS_PROV_GPS:
			{
				LocProvider = "GPS";
				break;
			}
			case GPSProvider.GPS_PROV_NETWORK:
			{
				LocProvider = "Network";
				break;
			}
			case GPSProvider.GPS_PROV_UNKNOWN:
			{
				LocProvider = "Unknown";
				break;
			}
		}

		GUI.Label(GPSRect, "GPS Lat: " + LocLat + " Lon: " + LocLon + " Time: " + LocTime + " Acc: " + LocAcc + "\nStatus: " + LocStatus + " Provider: " + LocProvider);

		if(GUI.Button(ScreenShotRect, "Take Screenshot (P/A/I)"))
		{
			// Passing false takes a regular screenshot; the next button passes true for the photo
			// album variant.
			Screenshot.TakeScreenshot(false);
		}

		if(GUI.Button(ScreenShotPhotoAlbumIOSRect, "Take Screenshot Photo Album (P/A/I)"))
		{
			Screenshot.TakeScreenshot(true);
		}

		if(GUI.Button(SaveCamImgRect, "Save Cam Image (P/A/I)"))
		{
			// Saves the whole camera frame, from origin (0,0) at the camera's width and height,
			// under a file name built from that size.
			milpc.MILThread_SaveCamImg(Screenshot.ScreenShotName(VideoCam.Width, VideoCam.Height), 0, 0, VideoCam.Width, VideoCam.Height);
		}

		// The save button is enabled only while both QR and barcode decoding run; the same test
		// after the button restores GUI.enabled so that later controls stay active.
		if(!Globals.TrackMgr.RunQRDecode || !Globals.TrackMgr.RunBarcodeDecode)
		{
			GUI.enabled = false;
		}
		if(GUI.Button(SaveQRImgRect, "Save Last QR Image (P/A/I)"))
		{
			milpc.MILThread_SaveLastQRImg(string.Empty);
		}
		if(!Globals.TrackMgr.RunQRDecode || !Globals.TrackMgr.RunBarcodeDecode)
		{
			GUI.enabled = true;
		}

		// Each toggle label names the action a click will take, derived from the current flag; a
		// click flips that flag.
		if(GUI.Button(RunFrameTrackRect, !Globals.TrackMgr.RunFrameTrack ? "Run FrameTrack (P/A/I)" : "Stop FrameTrack (P/A/I)"))
		{
			ToggleRunFrameTrack();
		}

		if(GUI.Button(RunVideoRegionRect, !Globals.TrackMgr.RunVideoRegion ? "Run VidRegion (P/A/I)" : "Stop VidRegion (P/A/I)"))
		{
			Globals.TrackMgr.RunVideoRegion = !Globals.TrackMgr.RunVideoRegion;
		}
		if(GUI.Button(RunQRDecodeRect, !Globals.TrackMgr.RunQRDecode ? "Run QRDecode (P/A/I)" : "Stop QRDecode (P/A/I)"))
		{
			Globals.TrackMgr.RunQRDecode = !Globals.TrackMgr.RunQRDecode;
		}
		if(GUI.Button(RunBarcodeDecodeRect, !Globals.TrackMgr.RunBarcodeDecode ? "Run BarcodeDecode (P/A/I)" : "Stop BarcodeDecode (P/A/I)"))
		{
			Globals.TrackMgr.RunBarcodeDecode = !Globals.TrackMgr.RunBarcodeDecode;
		}
		if(GUI.Button(RunNFTStatsRect, !Globals.TrackMgr.RunNFTStats ? "Run NFTStats (P/A/I)" : "Stop NFTStats (P/A/I)"))
		{
			Globals.TrackMgr.RunNFTStats = !Globals.TrackMgr.RunNFTStats;
		}

		// With GUI.enabled false, the face tracking buttons are drawn greyed out and IMGUI ignores
		// clicks on them; enabling is restored right after them.
		GUI.enabled = false;
		if(GUI.Button(RunFaceTrackRect, !Globals.TrackMgr.RunFaceTrack ? "Run FaceTrack (P)" : "Stop FaceTrack (P)"))
		{
			Globals.TrackMgr.RunFaceTrack = !Globals.TrackMgr.RunFaceTrack;
		}

		if(GUI.Button(RunFace3DTrackRect, !Globals.TrackMgr.RunFace3DTrack ? "Run Face3DTrack (P)" : "Stop Face3DTrack (P)"))
		{
			Globals.TrackMgr.RunFace3DTrack = !Globals.TrackMgr.RunFace3DTrack;

			// When 3D face tracking is switched off, every Renderer under the object named Face 3D
			// Tracking is hidden, so the face model no longer shows.
			if(Globals.TrackMgr.RunFace3DTrack == false)
			{
				Transform[] Face3DTransform = GameObject.Find("Face 3D Tracking").transform.GetComponentsInChildren<Transform>();

				foreach(Transform child in Face3DTransform)
				{
					if(child.GetComponent<Renderer>())
					{
						child.GetComponent<Renderer>().enabled = false;
					}
				}
			}
		}
		GUI.enabled = true;

		if(GUI.Button(RunMarkerInPaint, !Globals.TrackMgr.RunMarkerInPaint ? "Run MarkerInPaint (P/A/I)" : "Stop MarkerInPaint (P/A/I)"))
		{
			Globals.TrackMgr.RunMarkerInPaint = !Globals.TrackMgr.RunMarkerInPaint;
		}

		if(GUI.Button(RunGyroTracking, !Globals.TrackMgr.RunGyroTracking ? "Run GyroTracking (A/I)" : "Stop GyroTracking (A/I)"))
		{
			Globals.TrackMgr.RunGyroTracking = !Globals.TrackMgr.RunGyroTracking;
		}

		if(GUI.Button(RunFlowTracking, !Globals.TrackMgr.RunFlowTracking ? "Run FlowTracking (P/A/I)" : "Stop FlowTracking (P/A/I)"))
		{
			Globals.TrackMgr.RunFlowTracking = !Globals.TrackMgr.RunFlowTracking;
		}

		// Each marker button starts ActivateMarker with a name, and the scene object whose name
		// equals that string becomes the only loaded marker.
		if(GUI.Button(RunSingleMarkerRect,"Run SingleMarker (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleMarker");
		}
		
		if(GUI.Button(RunSingleBarcodeRect,"Run SingleBarcode (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleBarcode");
		}
		
		if(GUI.Button(RunSingleQRCodeRect,"Run SingleQRCode (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleQRCode");
		}

		if(GUI.Button(RunSingleBlueCubeRect,"Run SingleBlueCube (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleBlueCube");
		}
		
		if(GUI.Button(RunSingleRedCubeRect,"Run SingleRedCube (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleRedCube");
		}
		
		if(GUI.Button(RunSingleBarcodeCubeRect,"Run SingleBarcodeCube (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleBarcodeCube");
		}
		
		if(GUI.Button(RunSingleNFTRect,"Run SingleNFT (P/A/I)"))
		{
			StartCoroutine("ActivateMarker", "SingleNFT");
		}

		if(GUI.Button(RunSingleNFTPosterRect,"Run SingleNFTPoster (P/A/I)"))
		{
			StartCoroutine("ActivateMarker", "SingleNFTPoster");
		}

		if(GUI.Button(RunSingleNFTVideoRect,"Run SingleNFTVideo (A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleNFTVideo");
		}

		// Short-circuit order matters here: the button is drawn only when NFTVideoPlane exists
		// with a MoviePlayer, so GetIndex is never called on a missing component.
		if(GameObject.Find("NFTVideoPlane") != null && GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>() != null && GUI.Button(ChangeSingleNFTVideoIndexRect,"Change VidIdx:" + GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().GetIndex() + " (A/I)"))
		{
			// Advances the video index and stops playback; the new clip starts at once only if the
			// SingleNFTVideo marker is both tracked and visible.
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().IncrementIndex();
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().Stop();
			if(GameObject.Find("SingleNFTVideo").GetComponent<TrackerMarker>().Track == true && GameObject.Find("SingleNFTVideo").GetComponent<TrackerMarker>().Visible == true)
			{
				GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().PlayMovie();
			}
		}
		
		if(GUI.Button(RunSingleBookRect,"Run SingleBook (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleBook");
		}
		
		if(GUI.Button(RunSingleNFTDBRect,"Run SingleNFTDB (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleNFTDB");
		}
		
		if(GUI.Button(RunSingleNFTQRDBRect,"Run SingleNFTQRDB (P/A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleNFTQRDB");
		}
		
		if(GUI.Button(RunSingleNFTGPSRect,"Run SingleNFTGPS (A/I)"))
		{
			StartCoroutine("ActivateMarker","SingleNFTGPS");
		}

		if(GUI.Button(StopCameraRect,"Stop Camera (P/A/I)"))
		{
			StartCoroutine(VideoCam.StopCamera());
		}
		
		if(GUI.Button(StartCameraRect,"Start Camera (P/A/I)"))
		{
			VideoCam.StartCamera();
		}

		// The labels read the native player's status and loop flag, while clicks go through the
		// MoviePlayer on NFTVideoPlane.
		if(GUI.Button(PlayMovieRect, milpc.MIL_MoviePlayerGetStatus() != VideoStatus.VID_STATUS_PLAYING ? "Play Movie (A/I)" : "Pause Movie (A/I)"))
		{
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().TogglePlay();
		}
		
		if(GUI.Button(LoopMovieRect, milpc.MIL_MoviePlayerGetLoop() == false ? "Enable Loop (A/I)" : "Disable Loop (A/I)"))
		{
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().ToggleLoop();
		}
		
		if(GUI.Button(StopMovieRect,"Stop Movie (A/I)"))
		{
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().Stop();
		}
		
		if(GUI.Button(StartMovieRect,"Start Movie (A/I)"))
		{
			GameObject.Find("NFTVideoPlane").GetComponent<MoviePlayer>().PlayMovie();
		}

		// The capture controls are drawn with GUI.enabled false, so their Start and Stop handlers
		// receive no clicks until enabling is restored after them.
		GUI.enabled = false;
		if(VideoCaptureStarted == false)
		{
			if(GUI.Button(StartStopVidCaptureRect,"Start Vid Capture (P)"))
			{
				VideoCaptureStarted = true;
				string AlbumPath = Application.dataPath;
				// Drops the last six characters of Application.dataPath, the trailing Assets
				// folder name, leaving the project root with its separator.
				AlbumPath = AlbumPath.Substring(0,AlbumPath.Length-6);

				string VidCapDir = "Album/";
				// The existence check and directory creation use the relative path Album/,
				// resolved against the process working directory, while the capture call gets the
				// path built from the project root.
				if (!System.IO.Directory.Exists(VidCapDir))
				{
					System.IO.Directory.CreateDirectory(VidCapDir);
				}
				AlbumPath = AlbumPath + VidCapDir;
				milpc.MILThread_StartVidCapture(AlbumPath,CameraCaptureObject.WEBCAM,CameraCaptureType.VIDEO);
			}
		}
		else
		{
			if(GUI.Button(StartStopVidCaptureRect,"Stop Vid Capture (P)"))
			{
				VideoCaptureStarted = false;
				milpc.MILThread_StopVidCapture(CameraCaptureObject.WEBCAM);
			}
		}
		GUI.enabled = true;

		if(GUI.Button(TestNFTImageRect,"Test NFT Image (P/A/I)"))
		{
			// The image and the model both go in the Android external files directory; the model
			// file name is the image name plus a fixed suffix.
			string GetExternalDir = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid());
			FilePath = GetExternalDir + "/" + "NFTTemplateObj.png";
			ModelPath = GetExternalDir + "/" + "NFTTemplateObj.png_Model3.tellalor";
			NFTFilePath = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid()) + "/NFTTemplateObj.png";
			// The save only starts here; TrainTestXML waits for it to finish before training,
			// because the saved image is the training input.
			milpc.MILThread_SaveCamImg(FilePath, 0, 0, VideoCam.Width, VideoCam.Height);
			StartCoroutine("TrainTestXML");
		}

		// GPS running state is read from the native side on each pass, so the label also follows
		// starts and stops made elsewhere.
		if(!milpc.MIL_GPSIsRunning())
		{
			if(GUI.Button(StartStopGPSRect,"Start GPS (A/I)"))
			{
				milpc.MIL_GPSStart();
			}
		}
		else
		{
			if(GUI.Button(StartStopGPSRect,"Stop GPS (A/I)"))
			{
				milpc.MIL_GPSStop();
			}
		}

		if(GUI.Button(ToggleAdaptThreshRect,Globals.TrackOptions.trackOptions.ADAPTIVETHRESHOLD ? "Disable Adapt Threshold (P/A/I)" : "Enable Adapt Threshold (P/A/I)"))
		{
			Globals.TrackOptions.trackOptions.ADAPTIVETHRESHOLD = !Globals.TrackOptions.trackOptions.ADAPTIVETHRESHOLD;
		}

		if(GUI.Button(ToggleOpticalFlowRect,Globals.TrackOptions.trackOptions.TRACK_OPTICAL_FLOW ? "Disable Optical Flow (P/A/I)" : "Enable Optical Flow (P/A/I)"))
		{
			Globals.TrackOptions.trackOptions.TRACK_OPTICAL_FLOW = !Globals.TrackOptions.trackOptions.TRACK_OPTICAL_FLOW;
		}

		if(GUI.Button(ToggleFingerTrackRect,Globals.TrackOptions.trackOptions.TRACK_FINGER ? "Disable Track Finger (P/A/I)" : "Enable Track Finger (P/A/I)"))
		{
			Globals.TrackOptions.trackOptions.TRACK_FINGER = !Globals.TrackOptions.trackOptions.TRACK_FINGER;
		}

		if(GUI.Button(ToggleLineFitRect,Globals.TrackOptions.trackOptions.LINEFIT ? "Disable Line Fit (P/A/I)" : "Enable Line Fit (P/A/I)"))
		{
			Globals.TrackOptions.trackOptions.LINEFIT = !Globals.TrackOptions.trackOptions.LINEFIT;
		}

		if(GUI.Button(TogglePerspectiveTransformRect,Globals.TrackOptions.trackOptions.PT ? "Disable Perspective Transform" : "Enable Perspective Transform"))
		{
			// Picks the last marker named SingleNFT; if none matches, index 0 is used, which is
			// whichever marker FindObjectsOfType returned first.
			TrackerMarker[] TrackMarkers = (TrackerMarker[])FindObjectsOfType(typeof(TrackerMarker));

			int NFTMarkerIndex = 0;
			for(int i=0;i<TrackMarkers.Length;i++)
			{
				if(TrackMarkers[i].name == "SingleNFT")
				{
					NFTMarkerIndex = i;
				}
			}

			// Visibility follows the flag before it is flipped: switching the transform off shows
			// the marker, and switching it on hides it.
			if(Globals.TrackOptions.trackOptions.PT == true)
			{
				GameUtils.SetVisible(TrackMarkers[NFTMarkerIndex].transform, true);
			}
			else
			{
				GameUtils.SetVisible(TrackMarkers[NFTMarkerIndex].transform, false);
			}
			Globals.TrackOptions.trackOptions.PT = !Globals.TrackOptions.trackOptions.PT;
		}
	}

	/// <summary>
	/// Coroutine started by the test button; it relies on FilePath, ModelPath and NFTFilePath
	/// having been set just before it starts.
	/// </summary>
	IEnumerator TrainTestXML()
	{
		// Polls once per frame until the save flag clears, so training reads a fully written
		// image.
		while(milpc.MILThread_GetSaveCamImgFlag())
		{
			yield return new WaitForEndOfFrame();
		}

		// A failed training is only logged; the marker clone below is still created and activated.
		if(!milpc.MIL_TrainNFTModel(FilePath, ModelPath))
		{
			ADLog.Log("No feature points or image not found!!!");
		}

		GameObject NFTObj = (GameObject)Instantiate(NFTTemplate);
		// The counter makes clone names unique within the session, which lets ActivateMarker
		// select exactly this clone by name.
		NFTObj.name = "NFTObj" + NFTTemplateCount.ToString();
		NFTObj.GetComponent<TrackerMarker>().Markers[0].Name = NFTFilePath;
		NFTObj.GetComponent<TrackerMarker>().Markers[0].Asset = false;
		StartCoroutine("ActivateMarker",NFTObj.name);
		NFTTemplateCount++;
	}

	/// <summary>
	/// Flips frame tracking and updates only markers that are loaded and currently visible: they
	/// are shown when tracking turns on, and hidden with a disappear event when it turns off.
	/// </summary>
	void ToggleRunFrameTrack()
	{
		Globals.TrackMgr.RunFrameTrack = !Globals.TrackMgr.RunFrameTrack;
		for(int i=0;i<Globals.TrackMgr.MarkersList.Count;i++)
		{
			TrackerMarker TrackMarker = (TrackerMarker)Globals.TrackMgr.MarkersList[i];
			if(TrackMarker.LoadMarker == true && TrackMarker.Visible == true)
			{
				GameUtils.SetVisible(TrackMarker.transform, Globals.TrackMgr.RunFrameTrack);
				if(Globals.TrackMgr.RunFrameTrack == false)
				{
					// The event takes a ref argument, so the loop's local variable is passed
					// rather than the list element itself.
					Globals.TrackEvents.MarkerDisappearEvent(ref TrackMarker);
				}
			}
		}
	}
	
	/// <summary>
	/// Switches the tracker to a single marker in a fixed order: stop movie playback, pause the
	/// camera and wait until it reports stopped, disable the tracker, refresh options, register the
	/// chosen marker, then start the tracker and resume the camera.
	/// </summary>
	private IEnumerator ActivateMarker(string MarkerName)
	{
		// The native player is stopped whenever its status is known, so a clip from the previous
		// marker does not keep playing.
		if(milpc.MIL_MoviePlayerGetStatus() != VideoStatus.VID_STATUS_UNKNOWN)
		{
			milpc.MIL_MoviePlayerStop();
		}
		
		if(MarkerName == "SingleNFTVideo")
		{
			GameObject.Find("SingleNFTVideo").GetComponent<TrackerMarker>().PlayMovie = true;
		}
		
		ADLog.Log("---------debugbutton1---------");
		
		// Clearing Run asks the camera to pause; the loop below waits one frame at a time until
		// VideoCam.Stop is set, so the tracker is rebuilt only after that confirmation.
		VideoCam.Run = false;
		
		while(!VideoCam.Stop)
		{
			yield return new WaitForEndOfFrame();
		}
		ADLog.Log("---------debugbutton2---------");
		
		Globals.TrackMgr.OnDisable();
		ADLog.Log("---------debugbutton3---------");
		
		Globals.TrackOptions.UpdateTrackerOptions();
		ADLog.Log("---------debugbutton4---------");
		
		// Frame-set index given to each registered marker; if several objects share MarkerName,
		// they get 0, 1, 2 in search order.
		int NumFrameSet = 0;
		TrackerMarker[] Markers = (TrackerMarker[])FindObjectsOfType(typeof(TrackerMarker));
		ADLog.Log("debugbutton5" + Markers.Length);
		
		for(int i=0;i<Markers.Length;i++)
		{
			if(Markers[i].name == MarkerName)
			{
				Markers[i].LoadMarker = true;
				Globals.TrackMgr.RegisterSingleMarker(Markers[i],NumFrameSet++);
			}
			else
			{
				// Every other marker is unloaded and hidden, so only the chosen one can appear
				// after the restart.
				Markers[i].LoadMarker = false;
				GameUtils.SetVisible(Markers[i].gameObject.transform, false);
			}
		}
		ADLog.Log("---------debugbutton5---------");

		// Tracking restarts before the camera resumes, the reverse of the shutdown order above.
		Globals.TrackMgr.Start();
		
		VideoCam.Run = true;
	}
}
