/*
 * Captures part of the camera image as a new tracking marker and manages a random model loaded
 * from asset bundles. CreateNewMarker starts GetCapture, which removes the loaded models, waits
 * for the end of the frame and saves the image region framed by ShotBackgroundControl.
 * TrainNewDrawBookMarker then drops the old marker, and a frame later TrainMarkerXML hands the
 * saved image to OnLineTrack. LoadRandomModel puts a bundle's main asset into currentRandomGo and
 * attaches control components. getRandomModelPath picks a path different from the last one, and
 * collider touches go to the model or to GameControl.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class MarkerCreater : MonoBehaviour {
	
	string newMarkerPath;
	string newMarkerXMLPath;
	
	string newMarkerFullPath;
	string newMarkerXMLFullPath;

	public int index=0;
	public GameObject currentRandomGo;
	
	public bool isLoadingModel;

	public GameObject tips;

	public GameObject ui;

	private GyroGameUpdate m_gyrogameupdate;

	/// <summary>
	/// Filled in Start from GameGlobal.appPath; the three entries match the 0 to 2 range that
	/// getRandomModelPath draws from.
	/// </summary>
	public string[] randomModelPath=new string[3];



	public Text mode;

	/// <summary>
	/// Time.time of the last accepted CreateNewMarker call, used for the 2-second debounce.
	/// </summary>
	float lastTime;

	float curTime;

	void Start () {
		randomModelPath[0]=GameGlobal.appPath + "model0.unity3d";
		randomModelPath[1]=GameGlobal.appPath + "model1.unity3d";
		randomModelPath[2]=GameGlobal.appPath + "model2.unity3d";
	}
	
	void Update () {
	}
	
	
	public void CreateNewMarker()
	{
		curTime = Time.time;
		Debug.Log("===curTime==="+curTime);
		// A call within 2 s of the last accepted one is ignored. lastTime only moves on success,
		// so a burst of taps gives one capture. Because lastTime starts at 0, a call in the first
		// 2 s after startup is refused too.
		if(curTime - lastTime <= 2f)
		{
			Debug.Log("===Can not CreateNewMarker===");
			return;
		}
		lastTime = curTime;
		Debug.Log("===CreateNewMarker===");
		GameGlobal.m_linemove.enabled =false;
		
		newMarkerPath = "1.jpg";
		newMarkerXMLPath = "1.jpg_Model3.tellalor";
		
		newMarkerFullPath = GameGlobal.appPath + newMarkerPath;
		newMarkerXMLFullPath = GameGlobal.appPath + newMarkerXMLPath;
		
		StartCoroutine(GetCapture());
		
		GameInteraction.MsgPutMagicLamp();		
	}
	
	public IEnumerator GetCapture()
	{	
		GameObject loadModel = GameObject.Find("LoadModel");
		if(loadModel != null)
		{
			// The custom book model is detached first, so destroying LoadModel, which takes its
			// children with it, leaves that model alive.
			if(GameGlobal.m_gamecontrol.customBookModelGameObject != null && GameGlobal.m_gamecontrol.customBookModelGameObject.transform.parent != null)
			{
				GameGlobal.m_gamecontrol.customBookModelGameObject.transform.parent = null;
			}
			Destroy(loadModel);
			loadModel = null;
		}
		
		if(currentRandomGo != null)
		{
			Destroy(currentRandomGo);
			currentRandomGo = null;
		}
		
		// Saving is deferred to the end of the frame in which the Destroy calls above were issued.
		yield return new WaitForEndOfFrame();
		ShotScreenImage(newMarkerFullPath);
		
		TrainNewDrawBookMarker();
	}
	
	public void TrainNewDrawBookMarker()
	{
		//切换缓存marker图片，训练XML模型
		GameGlobal.m_gamecontrol.DestroyOldMarker();

		Globals.TrackOptions.EnableIsColorAR(0);
		
		StartCoroutine(TrainMarkerXML());
	}
	
	public IEnumerator TrainMarkerXML()
	{
		// Yields one frame between dropping the old marker and passing the new image to
		// OnLineTrack.
		yield return 1;

		string[] nftMarkerPaths = new string[1];
		
		nftMarkerPaths[0] = newMarkerFullPath;
		
		GameGlobal.m_mxrsdkfunction.OnLineTrack(nftMarkerPaths,false);
	}
	
	public IEnumerator LoadRandomModel(string modelPathTemp)
	{
		
		// A missing file does nothing and leaves isLoadingModel unchanged.
		if (File.Exists(modelPathTemp) == true)
		{
			// isLoadingModel stays true until the final one-second wait ends, so callers can tell
			// that a load is in progress.
			isLoadingModel = true;

			m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();

			if(currentRandomGo != null)
			{
				Destroy(currentRandomGo);
				currentRandomGo = null;
			}

			
			WWW www = new WWW("file://" + modelPathTemp);
			yield return www;
			AssetBundle bundle = www.assetBundle;
			currentRandomGo = Instantiate (bundle.mainAsset) as GameObject;
			currentRandomGo.transform.localScale = Vector3.one;
			yield return new WaitForSeconds(0.01f);
		
			// Unload(false) releases the bundle's data but keeps the instantiated model;
			// GC.Collect then reclaims what was released.
			www.assetBundle.Unload(false);
			www = null;
			System.GC.Collect();
			bundle = null;
			 
			//为了适应新模型的动画切换逻辑在此将model挂在GameControl
			GameGlobal.m_gamecontrol.setTouchModelRoot = currentRandomGo;
			GameGlobal.m_gamecontrol.AddModelAnimationControl();
			
			// Yielding an int only waits one frame in Unity. This gives the new model a frame
			// before SetModelTransform is looked up.
			yield return 30;
			
			// A missing SetModelTransform is added here, so m_setmodeltransform is not null below.
			SetModelTransform m_setmodeltransform = currentRandomGo.GetComponent<SetModelTransform>();
			if(m_setmodeltransform==null)
			{
				currentRandomGo.AddComponent<SetModelTransform>();
				m_setmodeltransform = currentRandomGo.GetComponent<SetModelTransform>();
			}
			
			// Both branches add GestureControlForARGyro. The gyro branch also adds
			// MultiViewControl; the other branch switches gestures to mode 3 and marks the model
			// as not gyro-supported.
			if(m_gyrogameupdate.gyroBool)
			{
				currentRandomGo.AddComponent<GestureControlForARGyro>();

				m_setmodeltransform.setIsSupportGyro = true;

				currentRandomGo.AddComponent<MultiViewControl>();
			}
			else
			{
				currentRandomGo.AddComponent<GestureControlForARGyro>();
				GestureControlForARGyro m_gesturecontrolforargyro = currentRandomGo.GetComponent<GestureControlForARGyro>();
				if(m_gesturecontrolforargyro != null)
				{
					m_gesturecontrolforargyro.switchGestureMode(3);
				}	

				m_setmodeltransform.setIsSupportGyro = false;
			}

			currentRandomGo.AddComponent<FourDExperienceModelControl>();
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = currentRandomGo.GetComponent<FourDExperienceModelControl>();
			if(m_fourdexperiencemodelcontrol !=null)
			{
				GameObject alading = GameObject.Find("Alading");
			}
			
			yield return new WaitForSeconds(1f);
			
			isLoadingModel = false;
			
		}
		
	}	

	public string getRandomModelPath()
	{
		// Random.Range with ints excludes the upper bound, so a pick is 0, 1 or 2, and the loop
		// redraws until it differs from the previous index. With index 0 at start, the first path
		// is model1 or model2.
		int newIndex = Random.Range(0, 3);
		while(index == newIndex)
		{
			newIndex = Random.Range(0, 3);
		}
		index = newIndex;

		return randomModelPath[index];
	}
	
	public void TouchModelColliderEventFourDExperience(string colliderName)
	{
		// Touches on new-style models go through GameControl. Otherwise the collider name goes to
		// the MHS_TOUCHEVENT on the current random model, if that model has one.
		bool isNewModelMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();

		if(isNewModelMode == true)
		{
			GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(colliderName);
		}
		else
		{
			if(currentRandomGo != null)
			{
				MHS_TOUCHEVENT mhs_touchevent = currentRandomGo.GetComponent<MHS_TOUCHEVENT>();
				if(mhs_touchevent != null)
				{
					mhs_touchevent.TouchModelEvent(colliderName);
				}
			}
		}
	}

	public void DestroyRandomModel()
	{
		if(currentRandomGo != null)
		{
			Destroy(currentRandomGo);
			currentRandomGo = null;
		}
	}
	
	public void ShotScreenImage(string path)
	{ 
		// Turns the framed region from ShotBackgroundControl, in screen pixels, into screen
		// fractions; right and bottom hold the width and height fractions. On a 640x960 screen
		// with frame (50, 120, 540, 720) the four values are 0.078125, 0.125, 0.84375 and 0.75.
		float left = GameGlobal.m_shotbackgroundcontrol.GetScreenShotResolutionXAndY().x / Screen.width;
		float top = GameGlobal.m_shotbackgroundcontrol.GetScreenShotResolutionXAndY().y / Screen.height;
		
		float right = GameGlobal.m_shotbackgroundcontrol.GetScreenShotResolutionWidthAndHeight().x / Screen.width;
		float bottom = GameGlobal.m_shotbackgroundcontrol.GetScreenShotResolutionWidthAndHeight().y / Screen.height;
		
		intRect nftRect = GetSize(left, top, right, bottom);
		
		// The rectangle is passed in y, x, height, width order.
		milpc.MILThread_SaveCamImg(path, nftRect.y, nftRect.x, nftRect.height, nftRect.width);
	}
	
	intRect GetSize(float x, float y, float width, float height)
	{
		// Mirrors x so it measures from the right edge: 1 - (0.078125 + 0.84375) = 0.078125.
		x = 1 - (x + width);
		
		intRect rect = new intRect(); 
		float VideoCam_Height = VideoCam.Height;
		float VideoCam_Width = VideoCam.Width;
		float screenRate = (float)Screen.width / (float)Screen.height;
		
		// The screen aspect applied to VideoCam.Width gives the span of camera pixels the screen
		// covers, and the x offset centres that span within VideoCam.Height. With Width 480,
		// Height 640 and a 640x960 screen, the span is 320, x = 160 + 25 = 185, y = 60, width 270
		// and height 360.
		float orgSizeWidth = screenRate * VideoCam_Width;
		
		rect.x = (int)((VideoCam_Height - orgSizeWidth) * 0.5f + orgSizeWidth * x);
		rect.y = (int)(VideoCam_Width  * y);
	
		rect.width = (int)(width * orgSizeWidth);
		rect.height = (int)(VideoCam_Width  * height);
		
		return rect;
	}
	
	/// <summary>
	/// Integer rectangle in camera image pixels, produced by GetSize.
	/// </summary>
	public struct intRect{
		public int x;
		public int y;
		public int width;
		public int height;
	}

	/// <summary>
	/// Toggles Globals.TrackMgr.isKitModel and shows on the mode label which of the two modes is
	/// now active.
	/// </summary>
	public void KitModel(){
		Globals.TrackMgr.isKitModel = !Globals.TrackMgr.isKitModel;
		
		if(Globals.TrackMgr.isKitModel){
			mode.text = "模式2";
		}else{
			mode.text = "模式1";
		}
	}
}
