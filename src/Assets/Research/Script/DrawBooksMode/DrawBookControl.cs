/*
 * Runs the drawing-book AR flow: when a marker appears in DrawBooksMode, a polling coroutine
 * checks each frame that all marker corners lie inside the 640x480 camera frame. After 15 passes
 * in a row it saves the camera image as a new marker and a model texture. It then reads the
 * texture back and loads an asset-bundle model under "LoadModel" with that texture applied through
 * DrawBookModelControl, then starts turning the model with the marker's yaw. markerId,
 * isResetGame, isTracking, judgeCount, enableMarkerAppearEvent, modelGameObject and selfTexture
 * carry the state between these steps, and the reset coroutines put them back. When isDrataToFun
 * is set, losing the marker after loading switches the model into the FourDExperience control and
 * finding it again switches it back.
 */
using DG.Tweening;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class DrawBookControl : MonoBehaviour
{
	/// <summary>
	/// Taken from the main camera; its gyroBool selects the model layout and gates marker-driven
	/// rotation, and its enabled flag decides whether LoadModel may be hidden.
	/// </summary>
	private GyroGameUpdate m_gyrogameupdate;

	public DreamBookModes dreamBookMode;

	/// <summary>
	/// -1 means no marker has been chosen; it is set on the first appearance of a new index and is
	/// also used to build the capture file paths.
	/// </summary>
	private int markerId = -1;

	private bool isTracking = false;

	/// <summary>
	/// True from a new marker's appearance until the in-frame check passes; while true,
	/// reappearances restart the check and the model is not treated as loaded.
	/// </summary>
	private bool isResetGame = false;

	private string bookName = String.Empty;

	private Texture2D selfTexture;

	private GameObject modelGameObject;

	private string newMarkerPath = String.Empty;

	private string newMarkerXMLPath = String.Empty;

	/// <summary>
	/// Stays true until a model finishes loading; both wireframe reset checks only act once it is
	/// false.
	/// </summary>
	private bool isResetWireframeMarker = true;

	private bool isAnimationAllStop = false;

	private bool isTouchModel = false;

	/// <summary>
	/// Counts consecutive polls with all corners in frame; any failing poll or marker loss sets it
	/// back to 0.
	/// </summary>
	private int judgeCount = 0;

	private bool specialVersion = false;

	/// <summary>
	/// Last sampled marker yaw; LateUpdate rotates the model by the difference from this value.
	/// </summary>
	private float markerEulerAngleY = 0f;

	private float markerEulerAngleYDelta = 0f;

	private float modelLocalAngleY = 0f;

	/// <summary>
	/// Turned on one second after a model loads, and off by both reset coroutines.
	/// </summary>
	private bool isUpdateMarkerRotation = false;

	public GameObject floorPref;

	public string setBookName
	{
		set { bookName = value; }
		get { return bookName; }
	}

	public GameObject getModel
	{
		get { return modelGameObject; }
	}

	/// <summary>
	/// Set to false when model loading begins, so later marker appearances no longer restart the
	/// capture flow.
	/// </summary>
	private bool enableMarkerAppearEvent = true;

	public bool isNeedSendIndex = true;

	public string m_BookGUID = String.Empty;

	public bool isDrataToFun = false;

	void Awake()
	{
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
	}

	public void stopAllThread()
	{
		StopAllCoroutines();
	}

	void LateUpdate()
	{
		// Samples only on even frames, so each step applies the yaw change over two frames.
		if (isUpdateMarkerRotation && Time.frameCount % 2 == 0)
		{
			if (m_gyrogameupdate.gyroBool)
			{
				float angleY = Globals.TrackMgr.GetMarkerRotationY;
				// Example: previous sample 30 and current 45 give a delta of 15, which is added to
				// the model's local yaw.
				markerEulerAngleYDelta = angleY - markerEulerAngleY;
				if (modelGameObject != null)
				{
					modelGameObject.transform.localEulerAngles += new Vector3(0, markerEulerAngleYDelta, 0);
				}
				// Stores the sample so the next delta is relative to it and rotation is not
				// applied twice.
				markerEulerAngleY = angleY;
			}
		}
	}

	void OnEnable()
	{
		// Subscriptions are paired with removals in OnDisable, so a disabled component receives no
		// marker events.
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
		if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
		{
			GameInteraction.MsgHideGuideTip();
			if (isNeedSendIndex)
			{
				GameInteraction.MsgSetCurMarkerIndex(Marker.Index);
				Debug.Log("========drawbook====Marker.Index================" + Marker.Index);
			}
			isTracking = true;
			// Restores LoadModel to full scale, undoing the zero scale set on disappearance.
			SwitchLoadModelScale(1);
			if (enableMarkerAppearEvent)
			{
				Debug.Log("========enableMarkerAppearEvent== true==============");
				// Index 0 and positive indices take identical paths; negative indices only get the
				// scale change above.
				switch (Marker.Index)
				{
					case 0:
						SwitchLoadModelScale(1);
						// A different index resets the check; the same index restarts it only
						// while the capture is still pending.
						if (markerId != Marker.Index)
						{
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
						}
						break;
					default:
						if (Marker.Index > 0)
						{
							SwitchLoadModelScale(1);
							if (markerId != Marker.Index)
							{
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
							}
						}
						break;
				}
			}
			else
			{
				Debug.Log("========enableMarkerAppearEvent== false==============" + Time.time);
				Debug.Log("===isDrataToFun===" + isDrataToFun);
				// After loading (appear events disabled, marker chosen), the marker's return takes
				// the model out of the FourDExperience layout.
				if (isDrataToFun && markerId >= 0)
				{
					ResetFourDExperienceModelToNormal();
				}
			}
		}
	}

	public IEnumerator GoToActiveView()
	{
		// Yielding an int waits one frame before the host is messaged.
		yield return 1;
		GameInteraction.MsgGoToActiveView();
	}

	private void markerDisappearControl(TrackerMarker Marker)
	{
		if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
		{
			switch (Marker.Index)
			{
				case 0:
					isTracking = false;
					// Stopping by name works because every start of the check uses the string
					// form.
					StopCoroutine("JudgeIfMarkerAllInScreen");
					judgeCount = 0;
					SwitchLoadModelScale(0);
					StartCoroutine(ResetTipUIS());
					break;
				default:
					if (Marker.Index > 0)
					{
						isTracking = false;
						StopCoroutine("JudgeIfMarkerAllInScreen");
						judgeCount = 0;
						SwitchLoadModelScale(0);
						StartCoroutine(ResetTipUIS());
					}
					break;
			}
			// A loaded model (check finished, marker known) switches to the FourDExperience layout
			// when tracking is lost.
			if (isDrataToFun && !isResetGame && markerId >= 0)
			{
				NormalToFourDExperienceModel();
			}
		}
	}

	/// <summary>
	/// Does the same as a marker disappearance but skips the mode and index checks.
	/// </summary>
	public void drawBookLostEvent()
	{
		isTracking = false;
		StopCoroutine("JudgeIfMarkerAllInScreen");
		judgeCount = 0;
		SwitchLoadModelScale(0);
		StartCoroutine(ResetTipUIS());
		if (isDrataToFun && !isResetGame && markerId >= 0)
		{
			NormalToFourDExperienceModel();
		}
	}

	IEnumerator ResetTipUIS()
	{
		yield return 10;
		// Hides the tip UI one frame later, and only if its renderer is still shown.
		if (GameGlobal.tipUI.GetComponent<Renderer>().enabled)
		{
			GameGlobal.m_switchtipui.SwitchTipUIS(0);
		}
	}

	public void DrawBookTouchModelEvent(GameObject selection)
	{
		bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
		if (isNewModelAnimationMode)
		{
			GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(selection.name);
		}
		else
		{
			// Only the object named "TheCollider" counts; its parent is expected to carry the
			// DrawBookModelControl that LoadUThreeDModelDrawBook adds to the model's first child.
			if (selection.name.Equals("TheCollider"))
			{
				isTouchModel = true;
				GameObject selectionParent = selection.transform.parent.gameObject;
				DrawBookModelControl m_drawbookmodelcontrol = selectionParent.GetComponent<DrawBookModelControl>();
				if (m_drawbookmodelcontrol != null)
				{
					m_drawbookmodelcontrol.TouchModelEvent();
				}
				// Stays false until DrawBookModelControl reports that every animation has stopped.
				isAnimationAllStop = false;
			}
		}
	}

	public void SetIsAnimationAllStop()
	{
		isAnimationAllStop = true;
		isTouchModel = false;
	}

	/// <summary>
	/// After 5 seconds, resets only if a model is loaded, its animations have finished and the
	/// marker is not tracked.
	/// </summary>
	public IEnumerator JudgeIfNeedToResetWireframeMarker()
	{
		yield return new WaitForSeconds(5);
		if (!isResetWireframeMarker && isAnimationAllStop && !isTracking)
		{
			StartCoroutine(ResetWireframeDrawBookMarker());
		}
	}

	/// <summary>
	/// After 6 seconds, resets only if a model is loaded but was never touched and the marker is
	/// not tracked.
	/// </summary>
	public IEnumerator JudgeIfNeedToResetWireframeMarkerBeforeTouch()
	{
		yield return new WaitForSeconds(6);
		if (!isTouchModel && !isResetWireframeMarker && !isAnimationAllStop && !isTracking)
		{
			StartCoroutine(ResetWireframeDrawBookMarker());
		}
	}

	public IEnumerator ResetWireframeDrawBookMarker()
	{
		Debug.Log("==ResetWireframeDrawBookMarker==");
		StopLoadModelSuccessSound();
		// The model is destroyed first; the one-frame yield then separates this from the state
		// reset below.
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		yield return 10;
		isUpdateMarkerRotation = false;
		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
		isTracking = false;
		// Returning markerId to -1 and isResetGame to false makes the next marker appearance start
		// the capture flow again.
		markerId = -1;
		isResetGame = false;
		isAnimationAllStop = false;
		isResetWireframeMarker = true;
		isTouchModel = false;
		GameGlobal.m_switchtipui.SwitchTipUIS(0);
		judgeCount = 0;
		GameInteraction.MsgSetCurMarkerIndex(-1);
		markerEulerAngleY = 0f;
		markerEulerAngleYDelta = 0f;
		modelLocalAngleY = 0f;
		enableMarkerAppearEvent = true;
		dreamBookMode = DreamBookModes.DrawBooksMode;
		Debug.Log("resetFinished");
	}

	/// <summary>
	/// Switching to CustomBooksMode makes both marker handlers ignore events from here on.
	/// </summary>
	public IEnumerator DrawBookResetParameter()
	{
		dreamBookMode = DreamBookModes.CustomBooksMode;
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		isTracking = false;
		markerId = -1;
		bookName = String.Empty;
		isResetGame = false;
		selfTexture = null;
		modelGameObject = null;
		newMarkerPath = String.Empty;
		newMarkerXMLPath = String.Empty;
		isAnimationAllStop = false;
		isResetWireframeMarker = true;
		isTouchModel = false;
		GameGlobal.m_switchtipui.EnableUI(0);
		judgeCount = 0;
		// Re-enables the color-AR option that TrainNewDrawBookMarker disabled.
		Globals.TrackOptions.EnableIsColorAR(1);
		markerEulerAngleY = 0f;
		markerEulerAngleYDelta = 0f;
		modelLocalAngleY = 0;
		enableMarkerAppearEvent = true;
		StopLoadModelSuccessSound();
		isUpdateMarkerRotation = false;
		// Puts the floor back, since ReLoadModelFBX destroyed it.
		ResetFloor();
		yield return 5;
		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
	}

	private void ResetFloor()
	{
		GameObject loadModel = GameObject.Find("LoadModel");
		if (loadModel != null)
		{
			// A floor is created only when LoadModel is empty, so repeated resets do not add a
			// second one.
			if (loadModel.transform.childCount == 0)
			{
				GameObject floor = ModelControl.modelInstantiate(floorPref);
				floor.name = "Floor";
				floor.transform.parent = loadModel.transform;
				floor.transform.localPosition = Vector3.zero;
				floor.transform.localEulerAngles = Vector3.zero;
				floor.transform.localScale = Vector3.one * 0.3f;
			}
		}
	}

	/// <summary>
	/// Polls once per frame by restarting itself by name, so
	/// StopCoroutine("JudgeIfMarkerAllInScreen") can end the chain; it does nothing once isTracking
	/// or isResetGame is false.
	/// </summary>
	public IEnumerator JudgeIfMarkerAllInScreen()
	{
		if (isTracking && isResetGame)
		{
			vecPt2D cornersValue = Globals.TrackMgr.GetCornersTempValue;
			bool isAllInScreen = true;
			// A corner with x outside 0..640 or y outside 0..480 fails the whole check; with no
			// corners the loop is skipped and the check passes.
			for (int i = 0; i < cornersValue.Count; i++)
			{
				double xTemp = cornersValue[i].x;
				double yTemp = cornersValue[i].y;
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
				// The capture runs on the 15th consecutive passing poll, which is about 15 frames
				// with the marker fully in view.
				if (judgeCount < 15)
				{
					GameGlobal.m_switchtipui.SwitchTipUIS(2);
					yield return 1;
					StartCoroutine("JudgeIfMarkerAllInScreen");
				}
				else
				{
					// Cleared before capture so later reappearances do not restart the check.
					isResetGame = false;
					bool isWireframeMarker = true;
					GameGlobal.m_switchtipui.EnableUI(0);
					GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
					if (!isWireframeMarker)
					{
						GameInteraction.MsgTellDrawBooksModeMarker(0);
					}
					else
					{
						GameInteraction.MsgTellDrawBooksModeMarker(1);
					}
					if (specialVersion)
					{
						CaptureNewMarker();
					}
					else
					{
						// The loading message shown here is removed in LoadUThreeDModelDrawBook
						// once the model is in place.
						GameInteraction.MsgShowTrainMarkerLoading();
						Debug.Log("===出现训练markerUI===" + Time.time);
						// Stops marker-index messages on appearance; LoadUThreeDModelDrawBook
						// sends the index itself after loading.
						isNeedSendIndex = false;
						if (!isWireframeMarker)
						{
							ReloadDefaultModel(0);
						}
						else
						{
							CaptureNewMarker();
						}
					}
				}
			}
			else
			{
				SwitchFloorColor(0);
				judgeCount = 0;
				yield return 1;
				// StartCoroutine runs the new instance up to its first yield before the next line
				// runs.
				StartCoroutine("JudgeIfMarkerAllInScreen");
				GameGlobal.m_switchtipui.SwitchTipUIS(1);
			}
		}
	}

	private void SwitchFloorColor(int index)
	{
		GameObject loadModel = GameObject.Find("LoadModel");
		if (loadModel != null)
		{
			if (loadModel.transform.childCount > 0)
			{
				Transform floorTransform = loadModel.transform.FindChild("Floor");
				if (floorTransform != null)
				{
					GameObject floor = floorTransform.gameObject;
					if (index == 0)
					{
						// Index 0 sets the color used when corners are out of frame, index 1 the
						// color used when all are in; other indices change nothing.
						floor.GetComponent<Renderer>().material.SetColor("_Color", new Color(0.91764706f, 0.3372549f, 0.3372549f, 0.78431374f));
					}
					else
					{
						if (index == 1)
						{
							floor.GetComponent<Renderer>().material.SetColor("_Color", new Color(0f, 0.6784314f, 0.80784315f, 0.78431374f));
						}
					}
				}
			}
		}
	}

	void SwitchLoadModelScale(int index)
	{
		GameObject loadModel = GameObject.Find("LoadModel");
		if (loadModel != null)
		{
			// Index 0 hides LoadModel by zero scale only while the gyro component is disabled.
			// With isDrataToFun set it is hidden only until capture finishes, so a loaded model
			// stays visible for the FourDExperience switch.
			if (index == 0)
			{
				if (!isDrataToFun)
				{
					if (!m_gyrogameupdate.enabled)
					{
						loadModel.transform.localScale = Vector3.zero;
					}
				}
				else
				{
					if (isResetGame)
					{
						if (!m_gyrogameupdate.enabled)
						{
							loadModel.transform.localScale = Vector3.zero;
						}
					}
				}
			}
			else
			{
				if (index == 1)
				{
					loadModel.transform.localScale = Vector3.one;
				}
			}
		}
	}

	private void CaptureNewMarker()
	{
		// Both paths include markerId, so each marker index has its own capture files.
		newMarkerPath = GameGlobal.defaultResourcePath + m_BookGUID + "/markers/markerTemp" + markerId + ".jpg";
		newMarkerXMLPath = GameGlobal.defaultResourcePath + m_BookGUID + "/markers/markerTemp" + markerId + ".jpg_Model3.tellalor";
		string targetIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(markerId);
		string modelTexturePath = GameGlobal.defaultResourcePath + m_BookGUID + "/" + targetIdName + "/modelTexture.jpg";
		string newMarkerPathTemp = GameGlobal.appPath + newMarkerPath;
		string modelTexturePathTemp = GameGlobal.appPath + modelTexturePath;
		vecPt2D cornersTemp = Globals.TrackMgr.GetCornersTempValue;
		IntPtr ptr = milpc.MILThread_RequestImgPtrDirect();
		// Uses the saved corners to take the marker region from the 640x480 camera image, writing
		// a 768x768 model texture and a 768x768 marker image.
		milpc.MILThread_SaveTexImg(modelTexturePathTemp, 768, 768, cornersTemp, ptr, 640, 480, newMarkerPathTemp, 768, 768);
		Debug.Log("=CaptureNewMarker==Time.time===" + Time.time);
		StartCoroutine(ReLoadModelMaterials(modelTexturePath));
	}

	public IEnumerator ReLoadModelMaterials(string modelTexturePath)
	{
		// The texture file is read one second after the save call; if it does not exist then, the
		// flow stops here and no model is loaded.
		yield return new WaitForSeconds(1);
		if (selfTexture != null)
		{
			// Frees the previous capture's texture before a new one is assigned.
			Destroy(selfTexture);
			selfTexture = null;
		}
		string modelTexturePathTemp = String.Empty;
		modelTexturePathTemp = GameGlobal.appPath + modelTexturePath;
		Debug.Log("==modelTexturePathTemp==" + modelTexturePathTemp);
		if (File.Exists(modelTexturePathTemp))
		{
			modelTexturePathTemp = "file://" + modelTexturePathTemp;
			WWW wwwTexture = new WWW(modelTexturePathTemp);
			yield return wwwTexture;
			// LoadImageIntoTexture replaces the size and contents, so the 1024x1024 size is only
			// initial.
			Texture2D texture = new Texture2D(1024, 1024, TextureFormat.RGB24, false);
			wwwTexture.LoadImageIntoTexture(texture);
			selfTexture = texture;
			Debug.Log("=ReLoadModelMaterials==Time.time===" + Time.time);
			TrainNewDrawBookMarker();
		}
	}

	public void TrainNewDrawBookMarker()
	{
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		// Resizes and enables color-AR are set before the model loads; index 1 keeps selfTexture
		// so it can be applied to the model.
		milpc.MILThread_SetNFTSize(20000, 0.7f);
		Globals.TrackOptions.EnableIsColorAR(0);
		GameGlobal.m_drawbookcontrol.ReloadDefaultModel(1);
	}

	public IEnumerator TrainMarkerXML()
	{
		yield return 1;
		string[] nftMarkerPaths = new string[] { GameGlobal.appPath + newMarkerPath };
		GameGlobal.m_mxrsdkfunction.OnLineTrack(nftMarkerPaths, true);
	}

	public void ReloadDefaultModel(int index)
	{
		// Disabling appearance handling here prevents a new capture while the model loads.
		enableMarkerAppearEvent = false;
		if (index == 0)
		{
			if (selfTexture != null)
			{
				Destroy(selfTexture);
				selfTexture = null;
			}
		}
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
		string newTargetIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(markerId);
		string modelPath = String.Empty;
		string modelPathTemp = GameGlobal.m_vxmlparse.ReadDrawBookModelPathTempFromXML(newTargetIdName);
		string modelPath2 = modelPathTemp;
		// modelPath is only built when unityVersionValue is at least 4; otherwise it stays empty.
		if (GameGlobal.unityVersionValue >= 4)
		{
			modelPath = GameGlobal.defaultResourcePath + m_BookGUID + "/" + newTargetIdName + "/model" + GameGlobal.unityVersionInt + "x_android.unity3d";
			// With no model path in the XML, there is no fallback path.
			if (modelPathTemp.Length == 0)
			{
				modelPath2 = String.Empty;
			}
			else
			{
				if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
				{
					// For ResStore_Type "2" the fallback is a full path; ReLoadModelFBX then does
					// not prefix it with appPath.
					modelPath2 = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0/customModel5x_android.unity3d";
					Debug.Log("====modelPath2==db==" + modelPath2);
				}
				else
				{
					// Replaces the XML path's extension with the version suffix, e.g.
					// "/m/custom.fbx" with unityVersionInt 5 becomes "/m/custom5x_android.unity3d"
					// under the book folder.
					modelPath2 = GameGlobal.defaultResourcePath + m_BookGUID + modelPathTemp.Substring(0, modelPathTemp.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
				}
			}
		}
		StartCoroutine(ReLoadModelFBX(modelPath, modelPath2));
	}

	public IEnumerator ReLoadModelFBX(string modelPath, string modelPath2)
	{
		yield return 5;
		GameObject floor = GameObject.Find("Floor");
		if (floor != null)
		{
			// Removes the capture floor so it does not remain under the loaded model.
			Destroy(floor);
		}
		string modelPathTemp = GameGlobal.appPath + modelPath;
		string modelPathTemp2 = String.Empty;
		if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
		{
			modelPathTemp2 = modelPath2;
		}
		else
		{
			modelPathTemp2 = GameGlobal.appPath + modelPath2;
		}
		// The marker-specific bundle is tried first, then the fallback; if neither file exists
		// nothing is loaded.
		if (File.Exists(modelPathTemp))
		{
			yield return StartCoroutine(LoadUThreeDModelDrawBook(modelPathTemp));
		}
		else
		{
			if (File.Exists(modelPathTemp2))
			{
				yield return StartCoroutine(LoadUThreeDModelDrawBook(modelPathTemp2));
			}
		}
	}

	private IEnumerator LoadUThreeDModelDrawBook(string modelPathTemp)
	{
		// Gyro tracking mode is switched on before the bundle loads; the reset coroutines switch
		// back to normal tracking.
		GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
		yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
		modelGameObject = ModelOperate.Instance.modelGameObject;
		GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
		GameGlobal.m_gamecontrol.AddModelAnimationControl();
		GameObject loadModel = GameObject.Find("LoadModel");
		if (loadModel != null)
		{
			if (m_gyrogameupdate.gyroBool)
			{
				// Parenting to the camera with local yaw 180 turns the model to face the camera.
				// Keeping only the world yaw then stands it upright, and the parent change that
				// follows keeps that world rotation.
				modelGameObject.transform.parent = Camera.main.transform;
				modelGameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
				float angleY = modelGameObject.transform.eulerAngles.y;
				modelGameObject.transform.eulerAngles = new Vector3(0, angleY, 0);
				modelGameObject.transform.parent = loadModel.transform;
				modelGameObject.transform.localScale = Vector3.one;
				// The 100-unit lift is temporary; it is set back to zero after the one-frame wait
				// below.
				modelGameObject.transform.localPosition = new Vector3(0, 100, 0);
				modelGameObject.AddComponent<GestureControlForARGyro>();
				var m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				m_gesturecontrolforargyro.switchGestureMode(1);
			}
			else
			{
				modelGameObject.transform.parent = loadModel.transform;
				modelGameObject.transform.localPosition = new Vector3(0, 100, 0);
				modelGameObject.transform.localScale = Vector3.one;
				modelGameObject.transform.localEulerAngles = Vector3.zero;
				modelGameObject.AddComponent<GestureControlForARGyro>();
				var m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				if (m_gesturecontrolforargyro != null)
				{
					m_gesturecontrolforargyro.switchGestureMode(4);
				}
			}
			yield return 10;
			// The loaded model must have at least one child; DrawBookModelControl goes on that
			// child, matching the parent lookup in DrawBookTouchModelEvent.
			GameObject modelGameObjectChild = modelGameObject.transform.GetChild(0).gameObject;
			modelGameObjectChild.AddComponent<DrawBookModelControl>();
			if (selfTexture != null)
			{
				DrawBookModelControl m_drawbookmodelcontrol = modelGameObjectChild.GetComponent<DrawBookModelControl>();
				if (m_drawbookmodelcontrol != null)
				{
					// The captured texture is applied immediately, before that component's Start
					// has run.
					m_drawbookmodelcontrol.ResetRendererMaterial(selfTexture);
				}
			}
			modelGameObject.transform.localPosition = Vector3.zero;
			GameInteraction.MsgRemoveTrainMarkerLoading();
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
			StartCoroutine(PlayLoadModelSucessSound());
			GameInteraction.MsgSetCurMarkerIndex(markerId);
			// From here on, the wireframe reset checks may act.
			isResetWireframeMarker = false;
			StartCoroutine("EnableRotateModelByMarker");
			yield return new WaitForSeconds(0.01f);
			VideoPlaneControl.Instance.openOrCloseBg();
			StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, false, true));
		}
	}

	/// <summary>
	/// Waits one second, then records a baseline yaw so the first LateUpdate delta starts from the
	/// current marker angle and the model does not jump.
	/// </summary>
	IEnumerator EnableRotateModelByMarker()
	{
		yield return new WaitForSeconds(1);
		markerEulerAngleY = Globals.TrackMgr.GetMarkerRotationY;
		modelLocalAngleY = modelGameObject.transform.localEulerAngles.y;
		isUpdateMarkerRotation = true;
	}

	public void StopLoadModelSuccessSound()
	{
		const int randomIndex = 3;
		// Stops indices 0 to 2, the same range PlayLoadModelSucessSound chooses from.
		for (int i = 0; i < randomIndex; i++)
		{
			GameGlobal.m_soundcontrol.soundStopByIndex(i);
		}
	}

	public IEnumerator PlayLoadModelSucessSound()
	{
		yield return 10;
		// The int overload of Random.Range excludes the upper bound, so the result is 0, 1 or 2.
		int randomValue = UnityEngine.Random.Range(0, 3);
		GameGlobal.m_soundcontrol.soundPlayByIndex(randomValue);
	}

	private void NormalToFourDExperienceModel()
	{
		if (modelGameObject != null)
		{
			// Gyro mode uses gesture mode 0; otherwise mode 3 is used and the component is flagged
			// as coming from normal mode.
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
			// A new FourDExperienceModelControl is added on each call;
			// ResetFourDExperienceModelToNormal destroys it.
			modelGameObject.AddComponent<FourDExperienceModelControl>();
			FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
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
		// Runs even when no model is loaded.
		VideoPlaneControl.Instance.openOrCloseNFT();
	}

	/// <summary>
	/// Removes the FourDExperience component and restores the placement and gesture mode
	/// LoadUThreeDModelDrawBook set: 1 with the camera-facing yaw under gyro, 4 with zero rotation
	/// otherwise. Position ends at zero in both cases.
	/// </summary>
	public void ResetFourDExperienceModelToNormal()
	{
		Debug.Log("====ResetFourDExperienceModelToNormal====");
		if (modelGameObject != null)
		{
			Debug.Log("====ResetFourDExperienceModelToNormal==modelGameObject != null==");
			GameObject loadModel = GameObject.Find("LoadModel");
			if (loadModel != null)
			{
				FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
				if (m_fourdexperiencemodelcontrol != null)
				{
					Destroy(m_fourdexperiencemodelcontrol);
				}
				if (m_gyrogameupdate.gyroBool)
				{
					modelGameObject.transform.parent = Camera.main.transform;
					modelGameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					float angleY = modelGameObject.transform.eulerAngles.y;
					modelGameObject.transform.eulerAngles = new Vector3(0, angleY, 0);
					modelGameObject.transform.parent = loadModel.transform;
					modelGameObject.transform.localPosition = Vector3.zero;
					GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
					if (m_gesturecontrolforargyro != null)
					{
						m_gesturecontrolforargyro.switchGestureMode(1);
					}
				}
				else
				{
					modelGameObject.transform.parent = loadModel.transform;
					modelGameObject.transform.localPosition = Vector3.zero;
					modelGameObject.transform.localEulerAngles = Vector3.zero;
					GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
					if (m_gesturecontrolforargyro != null)
					{
						m_gesturecontrolforargyro.switchGestureMode(4);
					}
				}
			}
		}
	}

	public IEnumerator resetModel()
	{
		// Needs a loaded model; modelGameObject must not be null here.
		FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
		if (m_fourdexperiencemodelcontrol != null)
		{
			m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
		}
		yield return 1;
	}

	public void test()
	{
		// Adds another FourDExperienceModelControl on each call, then initializes the one
		// GetComponent returns.
		modelGameObject.AddComponent<FourDExperienceModelControl>();
		FourDExperienceModelControl m_fourdexperiencemodelcontrol = modelGameObject.GetComponent<FourDExperienceModelControl>();
		if (m_fourdexperiencemodelcontrol != null)
		{
			m_fourdexperiencemodelcontrol.InitModelTransformRotAndScale();
		}
	}
}
