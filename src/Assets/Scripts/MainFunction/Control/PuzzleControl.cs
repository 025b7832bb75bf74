/*
 * Runs the puzzle-book AR flow while dreamBookMode is PuzzleMode. Tracker appear and disappear
 * events decide whether to start the placement check, open the activation view, or switch the
 * model between normal and 4D experience modes. JudgeIfMarkerAllInScreen restarts itself each
 * frame until the marker corners have stayed in range for 15 checks in a row. It then either
 * captures and trains a new marker or reloads the book's default model, which
 * LoadUThreeDModelPuzzle parents under the scene object "LoadModel". The reset methods clear the
 * shared flags, so the next marker appearance starts the flow again.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;


public class PuzzleControl : MonoBehaviour {
	
	/// <summary>
	/// Cached in Awake from the main camera. Its gyroBool and enabled state choose the branches in
	/// LateUpdate, scaling, loading and the 4D switches.
	/// </summary>
	private GyroGameUpdate m_gyrogameupdate;
	
	//书籍类型;
	public DreamBookModes dreamBookMode = DreamBookModes.PuzzleMode;
	//图钉跟踪;
	private bool isTracking = false;
	//是否重置游戏;
	private bool isResetGame = false;
	//当前纸盒;
	private GameObject modelGameObject;
	//确认次数;
	private int judgeCount;
	/// <summary>
	/// Last sampled marker Y rotation. LateUpdate adds the change from this value to the model and
	/// then stores the new sample here.
	/// </summary>
	private float markerEulerAngleY;
	private float markerEulerAngleYDelta;
	private float modelLocalAngleY;
	/// <summary>
	/// Gates the rotation follow in LateUpdate; the reset methods and the end of model loading set
	/// it to false.
	/// </summary>
	private bool isUpdateMarkerRotation = false;
	public GameObject floorPref;
	/// <summary>
	/// When true, a marker disappearing after placement switches the model to 4D mode, and a later
	/// reappearance switches it back.
	/// </summary>
	public bool isDrataToFun = false;
	/// <summary>
	/// Set by the back-button reset and cleared on the next marker appearance. While set, a
	/// disappearance does not trigger the 4D switch.
	/// </summary>
	private bool isClickBackButton = false;
	/// <summary>
	/// True while the capture path is showing the training loading message, so
	/// LoadUThreeDModelPuzzle does not show it again. It is cleared once loading finishes.
	/// </summary>
	private bool isShowTrainMarkerLoading = false;
	/// <summary>
	/// When true, the first confirmed placement captures and trains a new marker. When false, the
	/// book's default model is reloaded instead.
	/// </summary>
	public bool enableCaptureFun = true;
	/// <summary>
	/// Set once a marker has been captured, so later confirmations reload the default model rather
	/// than capture again.
	/// </summary>
	private bool isCaptureNewMarker = false;
	/// <summary>
	/// Cleared while a new marker is being captured. During that time, appear events can only
	/// restore the model from 4D mode.
	/// </summary>
	private bool enableMarkerAppearEvent = true;
	
	/// <summary>
	/// index;
	/// </summary>
	private int markerId = -1;
	/// <summary>
	/// Book folder name inserted into the marker and model paths. The full reset clears it, but the
	/// back reset keeps it.
	/// </summary>
	private string bookName = string.Empty;
	public string setBookName {
		get { return bookName;}
		set { bookName = value;}
	}
	
	void Awake() {
		// Requires a GyroGameUpdate on Camera.main; the other methods dereference this field
		// without checking it.
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate> ();
	}
	
	// 停止所有协程;
	public void stopAllThread() {
		StopAllCoroutines();	
	}
	
	void LateUpdate()
	{
		// Samples only on even frames, and only while rotation following is on and gyro mode is
		// active.
		if(isUpdateMarkerRotation && Time.frameCount % 2 == 0 && m_gyrogameupdate.gyroBool)
		{
			float markerEulerAngleYTemp = Globals.TrackMgr.GetMarkerRotationY;
			
			// Example: last sample 30 and new sample 45 give a delta of 15, so the model turns a
			// further 15 degrees about Y.
			this.markerEulerAngleYDelta = markerEulerAngleYTemp - this.markerEulerAngleY;
			
			if(modelGameObject != null)
			{
				modelGameObject.transform.localEulerAngles += new Vector3(0, this.markerEulerAngleYDelta, 0);
			}
			
			this.markerEulerAngleY = markerEulerAngleYTemp;
		}	
	}
	
	
	// 消息注册;
	void OnEnable()
	{
		TrackerEvents.WhenMarkerAppear += markerAppearControl;
		TrackerEvents.WhenMarkerDisappear += markerDisappearControl;
	}
	
	//消息移除;
	void OnDisable()
	{
		TrackerEvents.WhenMarkerAppear -= markerAppearControl;
		TrackerEvents.WhenMarkerDisappear -= markerDisappearControl;
	}
	
	/// <summary>
	/// 标记出现;
	/// </summary>
	/// <param name="Marker">Marker.</param>
	void markerAppearControl(TrackerMarker Marker)
	{
		//模式为迷宫书才能运行;
		if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)) {
			
			Debuger.Log("=PuzzleMode=Appear==");
			
			// A fresh appearance clears the back-button guard, so later disappearances may switch
			// to 4D again.
			isClickBackButton = false;
			GameInteraction.MsgHideGuideTip();
			
			this.isTracking = true;
			// Makes LoadModel visible again (scale one) whenever a marker is tracked.
			this.SwitchLoadModelScale(1);
			
			//是否采用自动抓模型摆放文件机制;
			if(enableCaptureFun)
			{
				// The appear event is ignored here while a captured marker is being trained, apart
				// from leaving 4D mode.
				if(enableMarkerAppearEvent)
				{
					int markerIndex = Marker.Index;
					//首页
					if(markerIndex == 0)
					{
						// A marker index different from the stored one starts a new placement: it
						// is recorded, and isResetGame re-arms the corner check.
						if(markerId != markerIndex)
						{
							markerId = markerIndex;
							
							isResetGame = true;
							
							StartCoroutine("JudgeIfMarkerAllInScreen");
						}
						else
						{
							//横版;
							if(isResetGame)
							{
								// Same marker seen again before placement was confirmed: the
								// corner check restarts, because it ends whenever tracking is
								// lost.
								StartCoroutine("JudgeIfMarkerAllInScreen");
							}
							//竖版;
							else 
							{
								//特色玩法;
								if(isDrataToFun)
								{
									this.ResetFourDExperienceModelToNormal();
								}
							}
						}		
					}
					else if(markerIndex > 0)
					{
						// A marker above 0 is acted on only for an activated book. A result of 0
						// sends the user to the activation view instead.
						int ifActiveThisBook = GameInteraction.MsgIfActiveThisBook();
						
						if(ifActiveThisBook == 0)
						{
							// Stops frame tracking and hides LoadModel before the activation view
							// opens a frame later.
							Globals.TrackMgr.RunFrameTrack = false;
							
							this.SwitchLoadModelScale(0);
							
							GameObject loadModel = GameObject.Find("LoadModel");
							if(loadModel != null)
							{
								loadModel.transform.localScale = Vector3.zero;
							}
							
							StartCoroutine(GoToActiveView());
						}
						else
						{
							if(markerId != markerIndex)
							{
								markerId = markerIndex;
								
								isResetGame = true;
								
								StartCoroutine("JudgeIfMarkerAllInScreen");
							}
							else
							{
								//横版;
								if(isResetGame)
								{
									StartCoroutine("JudgeIfMarkerAllInScreen");
								}
								//竖版;
								else 
								{
									//特色玩法;
									if(isDrataToFun)
									{
										this.ResetFourDExperienceModelToNormal();
									}
								}
							}
						}	
					}
				}
				else
				{
					//特色玩法;
					if(isDrataToFun)
					{
						this.ResetFourDExperienceModelToNormal();
					}
				}
				
			}
			else
			{
				// Same decisions as the capture branch above. Here appear events are never
				// suppressed, and an inactive book hides LoadModel only through
				// SwitchLoadModelScale.
				int markerIndex = Marker.Index;
				//首页
				if(markerIndex == 0)
				{
					
					if(markerId != markerIndex)
					{
						markerId = markerIndex;
						
						isResetGame = true;
						
						StartCoroutine("JudgeIfMarkerAllInScreen");
					}
					else
					{
						//横版;
						if(isResetGame)
						{
							StartCoroutine("JudgeIfMarkerAllInScreen");
						}
						//竖版;
						else 
						{
							//特色玩法;
							if(isDrataToFun)
							{
								this.ResetFourDExperienceModelToNormal();
							}
						}
					}		
				}
				else if(markerIndex > 0)
				{
					int ifActiveThisBook = GameInteraction.MsgIfActiveThisBook();
					
					if(ifActiveThisBook == 0)
					{
						Globals.TrackMgr.RunFrameTrack = false;
						
						this.SwitchLoadModelScale(0);
						
						StartCoroutine(GoToActiveView());
					}
					else
					{
						if(markerId != markerIndex)
						{
							markerId = markerIndex;
							
							isResetGame = true;
							
							StartCoroutine("JudgeIfMarkerAllInScreen");
						}
						else
						{
							//横版;
							if(isResetGame)
							{
								StartCoroutine("JudgeIfMarkerAllInScreen");
							}
							//竖版;
							else 
							{
								//特色玩法;
								if(isDrataToFun)
								{
									this.ResetFourDExperienceModelToNormal();
								}
							}
						}
					}	
				}
				
			}
			
		}	
	}
	
	/// <summary>
	/// 跳转到激活界面;
	/// </summary>
	public IEnumerator GoToActiveView()
	{
		// Yielding an integer resumes on the next frame, so the activation message is sent one
		// frame after the call.
		yield return 1;
		GameInteraction.MsgGoToActiveView();
	}
	
	/// <summary>
	/// 标记消失;
	/// </summary>
	/// <param name="Marker">Marker.</param>
	void markerDisappearControl(TrackerMarker Marker)
	{
		//模式为迷宫书才能运行;
		if(dreamBookMode.Equals(DreamBookModes.PuzzleMode)) {
			
			Debuger.Log("=PuzzleMode=DisAppear==");
			
			int markerIndex = Marker.Index;
			
			// Losing marker 0 always stops the placement check and resets the in-range count to
			// zero. Other markers do this only when the book is active.
			if(markerIndex == 0)
			{
				isTracking = false;
				
				StopCoroutine("JudgeIfMarkerAllInScreen");
				judgeCount = 0;
				
				this.SwitchLoadModelScale(0);
				
				
				StartCoroutine(ResetTipUIS());
			}
			else if(markerIndex > 0)
			{
				int ifActiveThisBook = GameInteraction.MsgIfActiveThisBook();
				
				if(ifActiveThisBook == 1)
				{
					isTracking = false;
					
					StopCoroutine("JudgeIfMarkerAllInScreen");
					judgeCount = 0;
					
					this.SwitchLoadModelScale(0);
					
					StartCoroutine(ResetTipUIS());
				}

			}
			
			
			// Runs for any marker index. It switches to 4D only after placement was confirmed
			// (isResetGame false) and not during a back-button reset.
			if(isDrataToFun && isResetGame == false && isClickBackButton == false)
			{
				this.NormalToFourDExperienceModel();
			}
			
			
		}	
	}
	
	IEnumerator ResetTipUIS()
	{
		yield return 10;
		
		if(GameGlobal.tipUI.GetComponent<Renderer>().enabled)
		{
		}
	}
	
	//触屏消息;
	public void PuzzleTouchModelEvent(string selectionName)
	{
		
		// Touches go to the game control's new animation handler when that mode is on. Otherwise
		// they go to a VALROVO_TOUCHEVENT on the current model, if it has one.
		bool isNewModelAnimationMode = GameGlobal.m_gamecontrol.CheckIfNewModelAnimationMode();
		
		//----【.ani】新动画响应模式----
		if(isNewModelAnimationMode)
		{
			GameGlobal.m_gamecontrol.NewModelAnimationTouchEvent(selectionName);
			
		}
		else
		{
			//----【老式.ani】----
			if(modelGameObject != null)
			{
				VALROVO_TOUCHEVENT valrovo_touchevent = modelGameObject.GetComponent<VALROVO_TOUCHEVENT>();
				
				if(valrovo_touchevent != null)
				{
					valrovo_touchevent.TouchModelEvent(selectionName);
				}
			}
		}
		
	}
	
	/// <summary>
	/// 重置软参数;
	/// </summary>
	public IEnumerator PuzzleResetParameter()
	{
		//反初始化Unity参数 
		
		Debuger.Log("==PuzzleResetParameter==");
		
		// Leaving PuzzleMode makes both tracker handlers ignore later events until the mode is set
		// back.
		dreamBookMode = DreamBookModes.CustomBooksMode;
		
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		
		this.isTracking = false;
		
		// -1 differs from every index of 0 or more, so the next appearance is treated as a new
		// marker.
		this.markerId = -1;
		
		this.isResetGame = false;
		
		this.bookName = string.Empty;
		
		modelGameObject = null;
		
		GameGlobal.m_switchtipui.EnableUI(0);
		
		this.judgeCount = 0;
		
		Globals.TrackOptions.EnableIsColorAR(1);
		
		markerEulerAngleY = 0.0f;
		markerEulerAngleYDelta = 0.0f;
		modelLocalAngleY = 0.0f;
		
		StopLoadModelSuccessSound();
		
		this.isUpdateMarkerRotation = false;
		
		ResetFloor();
		
		Globals.TrackMgr.setUpdateMarkerRot = false;
		
		enableMarkerAppearEvent = true;
		
		isCaptureNewMarker = false;
		
		
		// Normal tracking mode is restored one frame after the state is cleared.
		yield return 5;

		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
	}
	
	//点击返回按钮时重置软参数;
	public void PuzzleResetParameterWhenBack()
	{
		StartCoroutine("YieldPuzzleResetParameterWhenBack");
	}
	
	IEnumerator YieldPuzzleResetParameterWhenBack()
	{
		// Set first, so disappear events raised while the UI and model are torn down do not switch
		// to 4D.
		isClickBackButton = true;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		
		// Unlike PuzzleResetParameter, this reset keeps dreamBookMode and bookName, so puzzle
		// handling continues with the same book.
		yield return 5;
		
		this.isTracking = false;
		
		this.markerId = -1;
		
		this.isResetGame = false;
		
		modelGameObject = null;
		
		GameGlobal.m_switchtipui.EnableUI(0);
		
		this.judgeCount = 0;
		
		markerEulerAngleY = 0.0f;
		markerEulerAngleYDelta = 0.0f;
		modelLocalAngleY = 0.0f;
		
		StopLoadModelSuccessSound();
		
		this.isUpdateMarkerRotation = false;
		Globals.TrackMgr.setUpdateMarkerRot = false;
		
		ResetFloor();
		
		GameGlobal.m_mxrsdkfunction.SwitchToNormalTrackingMode();
		
		enableMarkerAppearEvent = true;
		
		isCaptureNewMarker = false;
	}
	
	void ResetFloor()
	{
		// Recreates the floor only when LoadModel has no children, so it never adds a second floor
		// or one beside a loaded model.
		GameObject go = GameObject.Find("LoadModel");
		if(go != null)
		{
			Debuger.Log("==ResetFloor01==");
			
			if(go.transform.childCount == 0)
			{
				Debuger.Log("==ResetFloor02=="+go.transform.localScale+"===="+go.transform.parent.localScale);
				
				GameObject floor = ModelControl.modelInstantiate(floorPref);
				// SwitchFloorColor finds the floor by this exact name.
				floor.name = "Floor";
				floor.transform.parent = go.transform;
				floor.transform.localPosition = Vector3.zero;
				floor.transform.localEulerAngles = Vector3.zero;
				floor.transform.localScale = new Vector3(0.345f,0.3f, 0.18f+0.05f);
			}
		}
	}
	
	/// <summary>
	/// 首页玩法
	/// </summary>
	/// <returns>The all in screen.</returns>
	public IEnumerator JudgeIfMarkerAllInScreen()
	{
		// The chain ends quietly once tracking is lost or placement has been confirmed.
		if(isTracking == true && isResetGame)
		{
			vecPt2D cornersValue = Globals.TrackMgr.GetCornersTempValue;
			
			bool isAllInScreen = true;
			// Every corner must satisfy 0 ≤ x ≤ 640 and 0 ≤ y ≤ 480. The first corner outside
			// these bounds stops the scan. An empty corner list counts as all in range.
			for(int i = 0 ; i < cornersValue.Count ; i++)
			{
				double xTemp = cornersValue[i].x;
				double yTemp = cornersValue[i].y;

				if(xTemp >= 0 && xTemp <= 640)
				{
					if(yTemp >= 0 && yTemp <= 480)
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
			
			//如果角落点坐标都在范围内，则读取模型资源;
			if(isAllInScreen)
			{
				this.judgeCount++;
				
				SwitchFloorColor(1);
				
				// Counts consecutive in-range checks. The 15th one raises judgeCount to 15 and
				// moves on to loading. Any out-of-range check resets the count to 0 first.
				if(judgeCount < 15)
				{
					yield return 1;
					// Restarting by string name lets StopCoroutine("JudgeIfMarkerAllInScreen") in
					// the disappear handler halt the chain.
					StartCoroutine("JudgeIfMarkerAllInScreen");
				}
				else 
				{
					// Clearing isResetGame marks placement as done. This ends the check and
					// enables the 4D switch on disappearance.
					isResetGame = false;
					
					GameGlobal.m_switchtipui.EnableUI(0);
					
					GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
					
					//是否采用自动抓模型摆放文件机制;
					if(enableCaptureFun)
					{
						// The first confirmation captures a marker. After that, isCaptureNewMarker
						// routes every later confirmation to the default model.
						if(isCaptureNewMarker)
						{
							//是否已经抓取过新的标记;
							StartCoroutine("ReloadDefaultModel");
						}
						else 
						{
							StartCoroutine("CaptureAndTrainNewMarker");
						}
					}
					else
					{
						StartCoroutine("ReloadDefaultModel");
					}
				}
				
			}
			//如果角落点有一个坐标不在范围内，则切换地板颜色并重新计数;
			else 
			{
				SwitchFloorColor(0);
				
				judgeCount = 0;
				
				yield return 1;
				
				StartCoroutine("JudgeIfMarkerAllInScreen");
			}
			
		}
	}
	
	void SwitchFloorColor(int index)
	{
		GameObject go = GameObject.Find("LoadModel");
		// Needs LoadModel to have a child named "Floor", as created by ResetFloor.
		if(go != null && go.transform.childCount > 0)
		{
			GameObject floor = go.transform.FindChild("Floor").gameObject;
			if(floor != null)
			{
				if(index == 0)
				{
					// Index 0 sets the tint used when a corner is out of range, and index 1 the
					// tint used when all corners are in range. Other values change nothing.
					floor.GetComponent<Renderer>().material.SetColor("_Color", new Color(0xEA / 255.0f, 0x56 / 255.0f, 0x56 / 255.0f, 0xC8 / 255.0f));
				}
				else if(index == 1)
				{
					floor.GetComponent<Renderer>().material.SetColor("_Color", new Color(0x00 / 255.0f, 0xAD / 255.0f, 0xCD / 255.0f, 0xC8 / 255.0f));
				}
			}
		}
	}
	
	
	void SwitchLoadModelScale(int index)
	{
		GameObject go = GameObject.Find("LoadModel");
		if(go != null)
		{
			if(index == 0)
			{
				//横版;
				if(isDrataToFun == false)
				{
					if(m_gyrogameupdate.enabled == false)
					{
						go.transform.localScale = Vector3.zero;
					}
				}
				//竖版;
				else 
				{
					if(isResetGame)
					{
						if(m_gyrogameupdate.enabled == false)
						{
							go.transform.localScale = Vector3.zero;
						}
					}
				}
			
			} 
			else if(index == 1)
			{
				go.transform.localScale = Vector3.one;
			}
		}
	}
	
	//抓取新标记，并训练新标记;
	IEnumerator CaptureAndTrainNewMarker()
	{
		// Waits one frame before capturing.
		yield return 15;
		
		isCaptureNewMarker = true;
		
		GameGlobal.m_gamecontrol.DestroyOldMarker();
		
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
		
		GameInteraction.MsgShowTrainMarkerLoading();
		
		isShowTrainMarkerLoading = true;
		
		// Blocks the appear handler's placement logic while the new marker is saved and trained.
		enableMarkerAppearEvent = false;
		
		// Example: markerId 0 gives defaultResourcePath + bookName + "/markers/markerTemp0.jpg".
		string newMarkerPath = GameGlobal.defaultResourcePath + bookName + "/markers/markerTemp" + markerId + ".jpg";
		
		string newMarkerFullPath = GameGlobal.appPath + newMarkerPath;
		
		vecPt2D cornersValueTemp = Globals.TrackMgr.GetCornersTempValue;
		
		System.IntPtr point = milpc.MILThread_RequestImgPtrDirect();
		
		// Saves the current camera frame, together with the corners read just before, to the
		// marker file.
		milpc.MILThread_SaveMarker(newMarkerFullPath, cornersValueTemp, point, 640, 480, 595, 403);
		
		// After one second, the old marker and model are cleared again before online tracking
		// starts on the saved image.
		yield return new WaitForSeconds(1.0f);

		GameGlobal.m_gamecontrol.DestroyOldMarker();
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		
		// A one-element array holding the same full path that was saved above.
		string[] nftMarkerPaths = new string[1];
		nftMarkerPaths[0] = GameGlobal.appPath + newMarkerPath;
		
		//on Line track;
		GameGlobal.m_mxrsdkfunction.OnLineTrack(nftMarkerPaths, true);
	}
	
	//采用自动抓模型摆放文件机制;
	public IEnumerator ReloadDefaultModel()
	{
		yield return 15;
		
		GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
		
		ModelOperate.Instance.DestroyModelMemory(modelGameObject);
		
		//按钮和模型显示控制;
		GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(3);
		
		// The marker index is turned into a marker name, and then into the model path read from
		// the book's XML.
		string markerIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(markerId);
		
		string modelPath = GameGlobal.m_vxmlparse.ReadU3dModelPathFromXML(markerIdName);
		
		//根据Unity3D版本区分后缀;
		if(GameGlobal.unityVersionValue >= 4)
		{
			// The extension is replaced by a build suffix. For example, "/models/cat.fbx" with
			// unityVersionInt 5 becomes defaultResourcePath + bookName +
			// "/models/cat5x_android.unity3d".
			modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x" + "_android.unity3d";
		}
		else 
		{
			modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + "_android.unity3d";
		}
		
		Debuger.Log("==Puzzle=modelPath="+modelPath);
		
		StartCoroutine(ReLoadModelFBX(modelPath));
	}
	
	//采用自动抓模型摆放文件机制;
	public IEnumerator ReLoadModelFBX(string modelPath)
	{
		yield return 15;
		
		string modelPathTemp = GameGlobal.appPath + modelPath;
		
		if(GameGlobal.handleChinesePath)
		{
		}
		
		// A missing file ends the load silently: no model appears and no loading message is shown.
		if(System.IO.File.Exists(modelPathTemp))
		{
			StartCoroutine(LoadUThreeDModelPuzzle(modelPathTemp));
		}
	}
	
	private IEnumerator LoadUThreeDModelPuzzle(string modelPathTemp)
	{
		// With capture enabled, the loading message may already be up from
		// CaptureAndTrainNewMarker, so it is shown only if it is not.
		if(enableCaptureFun)
		{
			if(isShowTrainMarkerLoading == false)
			{
				GameInteraction.MsgShowTrainMarkerLoading();
			}
		}
		else 
		{
			GameInteraction.MsgShowTrainMarkerLoading();
		}
		
		//切换到陀螺仪追踪模式;
		GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
		
		// Waits for the whole load, then takes the result from ModelOperate's modelGameObject.
		yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
		
		modelGameObject = ModelOperate.Instance.modelGameObject;
		
		GameGlobal.m_gamecontrol.setTouchModelRoot = modelGameObject;
		
		GameGlobal.m_gamecontrol.AddModelAnimationControl();
		
		GameObject loadModel = GameObject.Find("LoadModel");
		// Without a LoadModel object, the model is not parented, and the loading message is never
		// removed.
		if(loadModel != null)
		{
			// In gyro mode, LoadModel is turned 90 degrees about Y and marker rotation updates are
			// enabled, with gesture mode 2. Otherwise gesture mode 3 is used.
			if(m_gyrogameupdate.gyroBool)
			{
				modelGameObject.transform.parent = loadModel.transform;
				
				Globals.TrackMgr.setUpdateMarkerRot = true;
				loadModel.transform.localEulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
				
				modelGameObject.transform.localEulerAngles = Vector3.zero;
				modelGameObject.transform.localScale = Vector3.one;
				modelGameObject.transform.localPosition = new Vector3(0.0f, 100.0f, 0.0f);
				
				//为模型添加手势控制;
				modelGameObject.AddComponent<GestureControlForARGyro>();
				
				GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				m_gesturecontrolforargyro.switchGestureMode(2);
			}
			else
			{
				modelGameObject.transform.parent = loadModel.transform;
				modelGameObject.transform.localPosition = new Vector3(0.0f, 100.0f, 0.0f);
				modelGameObject.transform.localScale = Vector3.one;
				modelGameObject.transform.localEulerAngles = Vector3.zero;
				
				//为模型添加手势控制;
				modelGameObject.AddComponent<GestureControlForARGyro>();
				
				GestureControlForARGyro m_gesturecontrolforargyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				m_gesturecontrolforargyro.switchGestureMode(3);
			}

			// The model sits 100 units above LoadModel for one frame and is then moved to the
			// origin.
			yield return 10;
			
			modelGameObject.transform.localPosition = Vector3.zero;
			
			GameInteraction.MsgRemoveTrainMarkerLoading();
			isShowTrainMarkerLoading = false;
			
			GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
			
			//加载3D模型成功后播放成功提示音;
			StartCoroutine(PlayLoadModelSucessSound());
			
			//通知当前模型标记索引;
			GameInteraction.MsgSetCurMarkerIndex(markerId);
			
			// Takes a fresh baseline so the first delta in LateUpdate starts from the current
			// marker rotation.
			this.markerEulerAngleY = Globals.TrackMgr.GetMarkerRotationY;
			
			this.isUpdateMarkerRotation = false;
			this.modelLocalAngleY = modelGameObject.transform.localEulerAngles.y;
			
			StartCoroutine(GameGlobal.m_gamecontrol.ShowFingerUITip(modelGameObject, true, true));
		}
	}
	
	//终止3D模型加载成功提示音;
	public void StopLoadModelSuccessSound()
	{
		// Sound index 3 is the load-success sound played by PlayLoadModelSucessSound.
		GameGlobal.m_soundcontrol.soundStopByIndex(3);
	}
	
	//加载3D模型成功后播放成功提示音;
	public IEnumerator PlayLoadModelSucessSound()
	{
		// Plays the success sound one frame after the call.
		yield return 10;
		
		GameGlobal.m_soundcontrol.soundPlayByIndex(3);
	}
	
	//正常模式转换到四维体验模式;
	private void NormalToFourDExperienceModel()
	{
		if(modelGameObject != null)
		{
			// In gyro mode, gesture mode 0 is used for 4D. Otherwise the gesture script's
			// isNormalToFourDMode flag is set instead.
			if(m_gyrogameupdate.gyroBool) {
				GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				if(gestureControlForARGyro != null)
				{
					gestureControlForARGyro.switchGestureMode(0);
				}
			}
			else {
				GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
				if(gestureControlForARGyro != null)
				{
					gestureControlForARGyro.isNormalToFourDMode = true;
				}
			}
			
			// Ensures a SetModelTransform exists before the 4D control is added.
			SetModelTransform setModelTransform = modelGameObject.GetComponent<SetModelTransform>();
			if(setModelTransform == null){
				modelGameObject.AddComponent<SetModelTransform>();
				setModelTransform = modelGameObject.GetComponent<SetModelTransform>();
			}
			
			//为模型添加四维体验脚本;
			modelGameObject.AddComponent<FourDExperienceModelControl>();
			
			FourDExperienceModelControl fourDExperienceModelControl = modelGameObject.GetComponent<FourDExperienceModelControl>();
			// Gyro mode reinitialises rotation and scale, while the other mode converts from AR to
			// 4D directly.
			if(fourDExperienceModelControl != null)
			{
				//横屏;
				if(m_gyrogameupdate.gyroBool)
				{
					fourDExperienceModelControl.InitModelTransformRotAndScale();
					
				}
				//竖屏;
				else 
				{
					fourDExperienceModelControl.ARToFourDExperience();
				}
			}
		}
	}
	
	//四维体验模式转换到到正常模式;
	private void ResetFourDExperienceModelToNormal()
	{
		if(modelGameObject != null)
		{
			GameObject go = GameObject.Find("LoadModel");
		
			if(go != null)
			{
				FourDExperienceModelControl fourDExperienceModelControl = modelGameObject.GetComponent<FourDExperienceModelControl>();
				
				if(fourDExperienceModelControl != null)
				{
					// Destroy takes effect at the end of the frame, so the component still exists
					// for the rest of this call.
					Destroy(fourDExperienceModelControl);
				}
				
				// Puts the model back under LoadModel at the origin and restores the gesture state
				// set at load (mode 2 or the cleared flag).
				modelGameObject.transform.parent = go.transform;
				modelGameObject.transform.localPosition = Vector3.zero;
				modelGameObject.transform.localEulerAngles = Vector3.zero;
				
				//添加手势控制脚本;
				if(m_gyrogameupdate.gyroBool) 
				{
					GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
					if(gestureControlForARGyro != null)
					{
						gestureControlForARGyro.switchGestureMode(2);
					}
				}
				else 
				{
					GestureControlForARGyro gestureControlForARGyro = modelGameObject.GetComponent<GestureControlForARGyro>();
					if(gestureControlForARGyro != null)
					{
						gestureControlForARGyro.isNormalToFourDMode = false;
					}
				}
			}
		}
	}
}
