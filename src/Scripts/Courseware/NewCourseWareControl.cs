/*
 * Loads and tears down one courseware session in the mode held in courseWareMode. It creates the
 * actor and UI prefabs for that mode, builds asset paths from a book folder and a common folder,
 * and hands them to that mode's manager: KeJianManager, or the GameManager of JoystickTemplet,
 * CustomTemplet or LormeTec. Init_AllAssets and Init_ModelTransform pass the loaded model on to
 * the same manager, and NewCourseWareBookResetParameter destroys what loading created. funcObj,
 * newCourseWareModelGameObject and u3dPath are shared by all of these calls. Paths that contain
 * Chinese characters are first copied into appPath/tmp, and that folder is emptied once a model is
 * set up.
 */
using UnityEngine;

using System.Collections;
using System.IO;
using LormeTec;
using UnityStandardAssets.ImageEffects;
using KeJian.Manager;
using NewFourDManager = KeJian.Manager.GameManager;
using NetModel;
using NetModel.Resource;

public class NewCourseWareControl : MonoBehaviour
{
	public DreamBookModes dreamBookMode;
	/// <summary>
	/// Every dispatcher in this class switches on this value; a mode with no case in a given switch
	/// makes that call do nothing.
	/// </summary>
	public NewCourseWareModes courseWareMode;

	/// <summary>
	/// Holds the Blur component that OpenOrClosemaoboli turns on and off, so it must not be null.
	/// </summary>
	public GameObject maoboli;

	public string BookName = string.Empty;

	private string u3dPath = string.Empty;

	/// <summary>
	/// The UI prefab instance of the current mode; NewCourseWareBookResetParameter destroys it and
	/// sets it back to null.
	/// </summary>
	private GameObject funcObj;

	/// <summary>
	/// The loaded model, recorded by Init_ModelTransform; KnowledgePointReset only resets the
	/// TwoStageNode and RensaVex managers while it is set.
	/// </summary>
	private GameObject newCourseWareModelGameObject;

	public GameObject actorPrefab;
	public GameObject fourDCourseWarePrefab;
	public GameObject fourDModelPrefab;

	[HideInInspector]
	public GameObject Actor;

	private GyroGameUpdate m_gyrogameupdate;

	/// <summary>
	/// LoadNewCourseWareModel reads index 0 for NewFourDCourseWare, 1 for JoystickTemplete, 2 for
	/// TwoStageNode and 3 for RensaVex, and LoadPreviewModel also reads index 2, so a shorter array
	/// throws on those branches.
	/// </summary>
	public KeJianPrefabData[] m_PrefabDatas = new KeJianPrefabData[4]; //课件、摇一摇 、双阶段、敬师配置

	[System.NonSerialized]
	public GameObject wordTagObj;
	[System.NonSerialized]
	public GameObject triggerObj;

	public bool isNeedBackHome;

	[System.Serializable]
	public class KeJianPrefabData
	{
		public GameObject actorPrefab;
		public GameObject UIPrefab;
	};

	#region 测试模式认读背字
	/// <summary>
	/// Creates the mode prefab and, only when no object named "Actor" exists, an actor from
	/// actorPrefab, so repeated calls do not stack actors; it then starts KeJianManager loading
	/// from u3dPath. Modes other than the two NewFourD ones reach only the StartOnLoad call.
	/// </summary>
	void teststart()
	{
		switch (courseWareMode)
		{
		case NewCourseWareModes.NewFourDCourseWare:
			if (fourDCourseWarePrefab != null)
				funcObj = (GameObject)GameObject.Instantiate(fourDCourseWarePrefab);
			if (GameObject.Find("Actor") == null)
			{
				GameObject Actor = (GameObject)GameObject.Instantiate(actorPrefab);
				Actor.name = "Actor";
			}
			// Needs a HomePageControl in the scene, because the result of FindObjectOfType is used
			// without a null check.
			UnityEngine.Object.FindObjectOfType<HomePageControl>().SetBookName(BookName);
			break;
		case NewCourseWareModes.NewFourDModel:
			if (fourDModelPrefab != null)
				funcObj = (GameObject)GameObject.Instantiate(fourDModelPrefab);
			if (GameObject.Find("Actor") == null)
			{
				GameObject Actor = (GameObject)GameObject.Instantiate(actorPrefab);
				Actor.name = "Actor";
			}
			GameGlobal.m_mxrsdkfunction.SwitchToGyroTrackingMode();
			break;
		}
		KeJian.Manager.KeJianManager._Instance.StartOnLoad(u3dPath);
	}

	/// <summary>
	/// Index 0 to 3 selects a mode and rebuilds through teststart; any other index only prints.
	/// </summary>
	public void Changemode(int modeindex)
	{
		print(modeindex);
		if (modeindex == 0)
		{
			courseWareMode = NewCourseWareModes.NewFourDCourseWare;
			teststart();
		}
		else if (modeindex == 1)
		{
			courseWareMode = NewCourseWareModes.NewFourDModel;
			teststart();
		}
		else if (modeindex == 2)
		{
			courseWareMode = NewCourseWareModes.KeJian_PML;
			teststart();
		}
		else if (modeindex == 3)
		{
			courseWareMode = NewCourseWareModes.CustomTemplete_PML;
			teststart();
		}
	}
	#endregion
	/// <summary>
	/// Turns a trailing-slash asset path into the sibling zip path and waits while that zip exists.
	/// For example, "root/Book/KeJianAsset/" loses its last character, is cut at the last '/', and
	/// becomes "root/Book.zip".
	/// </summary>
	IEnumerator HasZip(string zipPathTemp)
	{
		int times = 0;
		string zipPath = zipPathTemp.Substring(0, zipPathTemp.Length - 1);
		zipPath = zipPath.Substring(0, zipPath.LastIndexOf('/')) + ".zip";
		Debug.Log("====zipPath====" + zipPath);
		// times runs from 0 to 3, so the wait lasts at most four one-second waits and then goes on
		// even if the zip is still there.
		while (File.Exists(zipPath) && times <= 3)
		{
			Debug.Log("====zipPath is exist====");
			yield return new WaitForSeconds(1);
			times++;
		}
		Debug.Log("====go on====");
		yield return 1;
	}

	public GameObject SetFuncObj
	{
		set
		{
			funcObj = value;
		}
	}

	public GameObject NewCourseWareObj
	{
		get
		{
			return newCourseWareModelGameObject;
		}
		set
		{
			newCourseWareModelGameObject = value;
		}
	}
	/// <summary>
	/// Coroutine that prepares the scene for courseWareMode. Yielding a plain value such as 5 or a
	/// GameObject only waits one frame; the value itself is ignored.
	/// </summary>
	public IEnumerator LoadNewCourseWareModel(string bookName, string commonPath)
    {
        GameGlobal.m_gamecontrol.setWordRecBtnVisible(false);

        GameInteraction.MsgStopAllAudio();

        Debug.Log("===bookName===" + bookName);
		Debug.Log("===commonPath===" + commonPath);

		yield return new WaitForEndOfFrame();
		yield return 5;

		Debug.Log("==courseWareMode==" + this.courseWareMode);
		

		switch (this.courseWareMode)
		{
			case NewCourseWareModes.NewFourDCourseWare:

				if (GetComponent<KeJianManager>() == null)
					gameObject.AddComponent<KeJianManager>();

				bookName = "file://" + bookName;

				AskForZiYuanKuPath(bookName, commonPath);
				u3dPath = bookName + "/KeJianAsset/";
				Debug.Log("===u3dPath===" + u3dPath);

				yield return 5;

				GameInteraction.MsgSetHeadFooterVisibility(false);
				GameInteraction.MsgShowOperatinView(false);

				if (m_PrefabDatas[0].actorPrefab != null)
				{
					GameObject actorObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[0].actorPrefab);
					yield return actorObj;
					actorObj.name = "Actor";
				}

				if (m_PrefabDatas[0].UIPrefab != null) {
					funcObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[0].UIPrefab);
					yield return funcObj;
					// Passes the BookName field set by GetBookName, not the bookName parameter.
					funcObj.GetComponentInChildren<HomePageControl>().SetBookName(BookName);
					OpenOrClosemaoboli(true);
				}

				// Loading starts only after the actor and UI instances exist and the ZiYuanKu
				// paths have been handed over.
				KeJian.Manager.KeJianManager._Instance.StartOnLoad(u3dPath);
				break;
			case NewCourseWareModes.NewFourDModel:
				if (GetComponent<KeJianManager>() == null)
					gameObject.AddComponent<KeJianManager>();
				bookName = "file://" + bookName;
				AskForZiYuanKuPath(bookName, commonPath);
				u3dPath = bookName + "/KeJianAsset/";
				// This mode builds its objects through teststart, from fourDModelPrefab and
				// actorPrefab rather than m_PrefabDatas.
				teststart();
				GameInteraction.MsgRemoveModelLoadingView();
				break;
			case NewCourseWareModes.JoystickTemplete:
				yield return 2;
				if (GetComponent<ResourcesManager>() == null)
					gameObject.AddComponent<ResourcesManager>();
				if (m_PrefabDatas[1].actorPrefab != null)
				{
					GameObject actorObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[1].actorPrefab);
					yield return actorObj;
					actorObj.name = "Actor";
				}
				if (m_PrefabDatas[1].UIPrefab != null)
				{
					funcObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[1].UIPrefab);
					yield return funcObj;
					funcObj.name = "Joystick_Template";
					// Init runs only when the UI prefab was created.
					JoystickTemplet.GameManager._Instance.Init();
				}

				bookName = "file://" + bookName;
				commonPath = "file://" + commonPath;
				Debug.Log("Msg==hide");
				GameInteraction.MsgIsNewCwScreenShotMode(false);
				GameInteraction.MsgSetHeadFooterVisibility(false);
				GameInteraction.MsgShowOperatinView(false);

				// Started as a separate coroutine and not awaited, so the reset below runs while
				// the path loading is still going on.
				StartCoroutine(AskForPath_Joystick(bookName, commonPath));
				GameGlobal.m_yaoyiyaoscript.reset(false);
				break;
			case NewCourseWareModes.TwoStageNode:
                yield return 2;
                if (GetComponent<ResourcesManager>() == null)
                    gameObject.AddComponent<ResourcesManager>();

                if (m_PrefabDatas[2].actorPrefab != null)
				{
					GameObject actorObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[2].actorPrefab);
					yield return actorObj;
					Debug.Log ("===m_PrefabDatas[2].actorPrefab=finish==");
				}
				if (m_PrefabDatas[2].UIPrefab != null)
				{
                    funcObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[2].UIPrefab);
                    yield return funcObj;
					CustomTemplet.GameManager._Instance.Init();
					Debug.Log ("===m_PrefabDatas[2].UIPrefab=finish==");

				}
				bookName = "file://" + bookName;
                Debug.Log("bookName:  " + bookName);
				commonPath = "file://" + commonPath;
                Debug.Log("commonPath:  " + commonPath);
                Debug.Log("===GameGlobal.m_gamecontrol.dreamBookMode===" + GameGlobal.m_gamecontrol.dreamBookMode);
				// MsgIsNewCwScreenShotMode(false) is sent in both cases: before the header and
				// operation views are shown for other book modes, and after they are shown for
				// WordRecognitionModeForBtnList.
				if (!GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
				{
					GameInteraction.MsgIsNewCwScreenShotMode(false);
				}
                else
                {
                    Debug.Log("new type");
				}
				GameInteraction.MsgSetHeadFooterVisibility(true);
				GameInteraction.MsgShowOperatinView(true);
				if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
				{
					Debug.Log("tttoij");
					GameInteraction.MsgIsNewCwScreenShotMode(false);
				}
				GameInteraction.MsgIsNewResetModel(true);

                Debug.Log("DreamBookMode" + GameGlobal.m_gamecontrol.dreamBookMode);

				// Runs synchronously; unlike the Joystick path, these paths are not passed through
				// HasChinese.
				AskForPath_CustomTemplet(bookName, commonPath);
				break;
			case NewCourseWareModes.RensaVex:
				if (m_PrefabDatas[3].actorPrefab != null)
				{
					GameObject actorObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[3].actorPrefab);
					yield return actorObj;
				}
				if (m_PrefabDatas[3].UIPrefab != null)
				{
					funcObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[3].UIPrefab);
					yield return funcObj;
				}
				LormeTec.GameManager._Instance.Init();
				StartCoroutine(LormeTec.GameManager._Instance.StartLormeTec(bookName));
				GameInteraction.MsgRemoveModelLoadingView();
				GameInteraction.MsgSetHeadFooterVisibility(false);
				GameInteraction.MsgShowOperatinView(false);
				Debug.Log("==MsgHideToOffLineView==");
				Globals.TrackMgr.RunRecognition = false;
				break;
		}
	}

	/// <summary>
	/// Builds a TwoStageNode-style preview from m_PrefabDatas[2] and passes the preview path to
	/// CustomTemplet once Init has run.
	/// </summary>
	public IEnumerator LoadPreviewModel(string path)
	{
		GameInteraction.MsgStopAllAudio();
		Debug.Log("==LoadPreviewModel==");

		yield return new WaitForEndOfFrame();
		yield return 5;
		{
			if (GetComponent<ResourcesManager>() == null)
				gameObject.AddComponent<ResourcesManager>();

			if (m_PrefabDatas[2].actorPrefab != null)
			{
				GameObject actorObjParent = (GameObject)GameObject.Instantiate(m_PrefabDatas[2].actorPrefab);
				yield return actorObjParent;
				// The actor prefab must have a direct child named "Actor"; if it does not, reading
				// .gameObject throws.
				GameObject actorObj = actorObjParent.transform.FindChild("Actor").gameObject;
				actorObj.name = "Actor";
			}
			if (m_PrefabDatas[2].UIPrefab != null)
			{
				funcObj = (GameObject)GameObject.Instantiate(m_PrefabDatas[2].UIPrefab);
				yield return funcObj;
				CustomTemplet.GameManager._Instance.Init();
			}

			GameInteraction.MsgSetHeadFooterVisibility(true);
			GameInteraction.MsgShowOperatinView(true);
			GameInteraction.MsgIsNewCwScreenShotMode(false);
			GameInteraction.MsgIsNewResetModel(true);

			CustomTemplet.GameManager._Instance.OnReceivePremodelPath(path);
		}
	}

    /// <summary>
    /// Runs both paths through HasChinese, configures the gyro or the camera, waits for the
    /// Joystick manager to load everything, then turns the screen to landscape.
    /// </summary>
    public IEnumerator AskForPath_Joystick(string BookName, string commonPath)
    {
        BookName = HasChinese(BookName);
        commonPath = HasChinese(commonPath);

        string modelPath = BookName + "/NMLBundle/NmlBundle.unity3d";
        string customTempletPath = commonPath + "/JoyStick";
        string bornEffectpath = Application.streamingAssetsPath + "/Res_BornEffects";
        Debug.Log("===bornEffectpath===" + bornEffectpath);
        Debug.Log("===customTempletPath===" + customTempletPath);
        Debug.Log("===modelPath===" + modelPath);
        yield return 1;
        // Without the gyro the camera rotation is set to zero here, and CamCtrlForAnd is added
        // after loading so the view can still be moved.
        if (GameGlobal.m_mxrsdkfunction.m_gyrogameupdate.gyroBool)
        {
            GameGlobal.m_mxrsdkfunction.m_gyrogameupdate.enabled = true;
        }
        else
        {
            GameGlobal.m_mxrsdkfunction.m_gyrogameupdate.enabled = false;
            Camera.main.transform.eulerAngles = Vector3.zero;
        }
        GameGlobal.m_gamecontrol.isNeedWaitChangeScreenOrientation = true;
        GameGlobal.m_gamecontrol.isNeedChangeScreenOrientation = false;

        GameInteraction.MsgHideHeadViews();
        Globals.TrackMgr.RunFrameTrack = false;

        GameGlobal.m_mxrsdkfunction.ButtonsAndModelsShowControl(1);
        GameGlobal.m_mxrsdkfunction.DestroyLoadModelChilds();
        GameGlobal.m_linemove.enabled = false;
        GameInteraction.MsgShowModelLoadingView();
        // The loading view stays up until OnReceivePath's coroutine has finished.
        yield return StartCoroutine(JoystickTemplet.GameManager._Instance.OnReceivePath(modelPath, customTempletPath, bornEffectpath));
        GameInteraction.MsgRemoveModelLoadingView();
        if (!GameGlobal.m_mxrsdkfunction.m_gyrogameupdate.gyroBool)
        {
            Camera.main.transform.gameObject.AddComponent<CamCtrlForAnd>();
        }
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        GameInteraction.MsgRealChangeLandScape();
        yield return new WaitForSeconds(0.1f);

        yield return new WaitForSeconds(1);

        // The head views are hidden again after the landscape switch and a wait of about 1.1
        // seconds.
        GameInteraction.MsgHideHeadViews();
        
        GameGlobal.m_gamecontrol.SetIsShowModel = true;
        GameInteraction.MsgIsShowModel(true);

    }

	/// <summary>
	/// Passes the loaded asset data to the NewFourD manager of the current mode; the NewFourDModel
	/// call takes fewer arguments and puts the frame-animation images last. Other modes do nothing.
	/// </summary>
	public IEnumerator Init_AllAssets(GameObject fbx, RuntimeAnimatorController animCtrl,
        KeJian.Data.ModelGroundData groundData,
        KeJian.Data.AudioClipData.Data[] audioClipDatas,
        KeJian.Data.SoundClipData soundClipData,
        KeJian.Data.UIImageData[] uiImageDatas,
        KeJian.Data.UIImageData_FrameAnim[] uiImageDatas_Frame,
        KeJian.Data.BaseEffData[] effDatas,
        KeJian.Data.ActionData actionDatas,
        KeJian.Data.CameraViewData camViewDatas,
        KeJian.Data.UIButtonData.Data[] uiBtnDatas,
        KeJian.Data.ModelBtnDatas m_ModelBtnDatas,
        ModelTagData modelTagData,
        KeJian.ModelMirrorData modelMirrorData)
	{
		switch (courseWareMode)
		{
			case NewCourseWareModes.NewFourDCourseWare:
				yield return StartCoroutine(KeJian.Manager.GameManager._Instance.InitAllAssets(fbx, animCtrl, groundData, audioClipDatas, soundClipData, uiImageDatas, uiImageDatas_Frame, effDatas, actionDatas, camViewDatas, uiBtnDatas, m_ModelBtnDatas, modelTagData, modelMirrorData));
				break;
			case NewCourseWareModes.NewFourDModel:
				yield return StartCoroutine(NewFourDManager._Instance.InitAllAssets(fbx, animCtrl, groundData, audioClipDatas, soundClipData, uiImageDatas, effDatas, actionDatas, uiImageDatas_Frame));
				break;
		}
	}

	/// <summary>
	/// Stores fbx as the current model and lets the mode's manager place it. The KeJian_PML,
	/// CustomTemplete_PML and TwoStageNode cases assume funcObj is set.
	/// </summary>
	public void Init_ModelTransform(GameObject fbx)
	{
		newCourseWareModelGameObject = fbx;
		switch (courseWareMode)
		{
			case NewCourseWareModes.NewFourDCourseWare:
				if (funcObj != null)
					funcObj.transform.localScale = Vector3.one;
				KeJian.Manager.GameManager._Instance.Init_Model(fbx);
				// Invoked by method name, so renaming ReOpenRec breaks this call silently; frame
				// tracking comes back three seconds after the model is set up.
				Invoke("ReOpenRec", 3f);
				break;
			case NewCourseWareModes.NewFourDModel:
				NewFourDManager._Instance.Init_Model(fbx);
				break;
			case NewCourseWareModes.KeJian_PML:
				funcObj.transform.localScale = Vector3.one;
				fbx.transform.localScale = Vector3.one;
				break;
			case NewCourseWareModes.CustomTemplete_PML:
			case NewCourseWareModes.TwoStageNode:
			Debug.Log("ok282");
			// Empties appPath/tmp, the folder HasChinese copies into; the Exists check is needed
			// because DeleteFolder throws on a missing folder.
			if (System.IO.Directory.Exists(GameGlobal.appPath + "/tmp"))
            {
                DeleteFolder(GameGlobal.appPath + "/tmp");

            }
				funcObj.transform.localScale = Vector3.one;
				CustomTemplet.GameManager._Instance.Init_Model(fbx);
				break;
			case NewCourseWareModes.RensaVex:
				LormeTec.GameManager._Instance.Init_Model(fbx);
				break;
		}
	}

	public void ReOpenRec()
	{
		Globals.TrackMgr.RunFrameTrack = true;
	}

    /// <summary>
    /// Destroys the model and UI instance, runs the mode-specific resets, removes both manager
    /// components, turns the blur off and unloads unused assets. The final float yield only waits
    /// one frame.
    /// </summary>
    public IEnumerator NewCourseWareBookResetParameter()
    {
        if (newCourseWareModelGameObject != null)
        {
            Destroy(newCourseWareModelGameObject);
            newCourseWareModelGameObject = null;
        }
        if (funcObj != null)
        {
            Destroy(funcObj);
            funcObj = null;
        }
        if (courseWareMode.Equals(NewCourseWareModes.JoystickTemplete))
        {
            Debug.Log("========JoystickTemplete===reset11=========");
			GameGlobal.m_gamecontrol.resetMarkerIndex();
            Screen.orientation = ScreenOrientation.Portrait;
            GameGlobal.m_gamecontrol.ResetJoystickGameData();
        }

        if (courseWareMode.Equals(NewCourseWareModes.TwoStageNode))
        {
            Debug.Log("========TwoStageNode===reset=========");
			// Unity's bool conversion skips objects that are null or already destroyed.
			if(triggerObj)
				Destroy(triggerObj);
			if(wordTagObj)
				Destroy(wordTagObj);
            GameGlobal.m_gamecontrol.resetMarkerIndex();
            GameGlobal.m_gamecontrol.ResetTwoStageNodeData();
        }

        if (GetComponent<KeJianManager>() != null)
        {
            Destroy(transform.GetComponent<KeJianManager>());
        }
        if (GetComponent<ResourcesManager>() != null)
        {
            Destroy(transform.GetComponent<ResourcesManager>());
        }


        GameInteraction.MsgHideBuiltInGameBtn();
        isCanUpAndDownRotate = false;
        OpenOrClosemaoboli(false);
        Resources.UnloadUnusedAssets();
        yield return 0.5f;
    }

	/// <summary>
	/// Records that SetModelRotateState turned the global isUpDownRotate off, so only this class
	/// turns it back on; a reset clears the record.
	/// </summary>
	bool isCanUpAndDownRotate;
	/// <summary>
	/// Toggles rotation. For example, global true becomes false and the flag becomes true; a second
	/// call sets global true and the flag false. When global is false and the flag is false,
	/// nothing changes.
	/// </summary>
	public void SetModelRotateState()
	{
		if (GameGlobal.m_gamecontrol.isUpDownRotate)
		{
			GameGlobal.m_gamecontrol.isUpDownRotate = false;
			isCanUpAndDownRotate = true;
		}
		else if (isCanUpAndDownRotate)
		{
			isCanUpAndDownRotate = false;
			GameGlobal.m_gamecontrol.isUpDownRotate = true;
		}
	}

	/// <summary>
	/// Joins the model and effect paths with a newline, in the format OnReceivePath splits.
	/// </summary>
	public void AskForPath(string bookName, string commonPath)
	{
		string modelPath = bookName + "/ModelEffect";
		string effectPath = commonPath + "/KeJianRes_PML";

		string paths = modelPath + "\n" + effectPath;
		OnReceivePath(paths);
	}


	//path 格式  path0 \n path1 \n path2
	public void OnReceivePath(string paths)
	{
		string[] path = paths.Split('\n');
	}

	/// <summary>
	/// Builds the bundle, template and born-effect paths; CustomTemplet's OnReceivePath receives
	/// them as three separate arguments.
	/// </summary>
	public void AskForPath_CustomTemplet(string BookName, string commonPath)
	{
		string modelPath = BookName + "/NMLBundle/NmlBundle.unity3d";
		string customTempletPath = commonPath + "/CustomTemplete";
		string bornEffectpath = Application.streamingAssetsPath + "/Res_BornEffects";
		Debug.Log("===bornEffectpath===" + bornEffectpath);
		Debug.Log("===modelPath===" + modelPath);
		Debug.Log("===customTempletPath===" + customTempletPath);
		CustomTemplet.GameManager._Instance.OnReceivePath(modelPath, customTempletPath, bornEffectpath);
	}

	//资源库
	public void AskForZiYuanKuPath(string bookName, string commonPath)
	{
		string ziyuankuPath = string.Empty;
		ziyuankuPath = bookName + "/ZiYuanKu";
		Debug.Log("========commonPath=======" + commonPath);
		string modelPath;
		string effectPath;
		if (commonPath != string.Empty)
		{
			modelPath = "file://" + commonPath + "/ZiYuanKu/Model/modelAnim.unity3d";
			effectPath = "file://" + commonPath + "/ZiYuanKu/Effect/effect.unity3d";

			Debug.Log("======modelPath==111===" + modelPath);

			Debug.Log("======effectPath==111===" + effectPath);

		}
		else
		{
			modelPath = ziyuankuPath + "/Model/modelAnim.unity3d";
			effectPath = ziyuankuPath + "/Effect/effect.unity3d";

			Debug.Log("======modelPath==222===" + modelPath);

			Debug.Log("======effectPath==222===" + effectPath);

		}

		string audioclipPath = ziyuankuPath + "/Audio/";

		string soundclipPath = ziyuankuPath + "/Sound/";

		string uiImgPath = ziyuankuPath + "/UIImg/";

		string uiBtnPath = ziyuankuPath + "/UIBtn/";

		// The order of the six entries must match the index order that OnReceiveZiYuanKuPath uses.
		string paths = modelPath + "\n" + effectPath + "\n" + audioclipPath + "\n" + soundclipPath + "\n" + uiImgPath + "\n" + uiBtnPath;
		OnReceiveZiYuanKuPath(paths);
	}

	//资源库path 格式  path0 \n path1
	public void OnReceiveZiYuanKuPath(string paths)
	{
		string[] path = paths.Split('\n');

		// Exactly six parts are needed; a newline inside any path changes the count, and then
		// nothing is sent.
		if (path.Length != 6)
		{
			return;
		}

		KeJian.Manager.KeJianManager._Instance.OnReceiveZiYuanKuPath(path[0], path[1], path[2], path[3], path[4], path[5]);
	}

	public void GetBookName(string name)
	{
		BookName = name;
	}

	/// <summary>
	/// Resets the current mode's state. For NewFourDCourseWare, funcObj must contain a
	/// KnowledgeButtonControl among its children.
	/// </summary>
	public void KnowledgePointReset()
	{
		switch (courseWareMode)
		{
			case NewCourseWareModes.NewFourDCourseWare:
				if (funcObj)
					funcObj.GetComponentInChildren<KnowledgeButtonControl>().Reset_KnowPage();
				break;
			case NewCourseWareModes.TwoStageNode:
				if (newCourseWareModelGameObject)
				{
					CustomTemplet.GameManager._Instance.Reset();
				}
				break;
			case NewCourseWareModes.RensaVex:
				if (newCourseWareModelGameObject)
				{
					LormeTec.GameManager._Instance.ModelReset();
				}
				break;
		}
	}

	/// <summary>
	/// Set when the UI was opened while the game was paused, so closing it can pause the game
	/// again.
	/// </summary>
	bool isPause;
	/// <summary>
	/// Example: with "0" while Time.timeScale is 0, isPause is set and timeScale becomes 0.1; the
	/// next non-"0" call sets timeScale back to 0 and clears isPause. A non-numeric string throws
	/// from int.Parse.
	/// </summary>
	public void ShowOrCloseUI(string showorclose)
	{
		if (showorclose == "0")
		{
			if (Time.timeScale == 0)
			{
				isPause = true;
				ShowOrCloseUI(int.Parse(showorclose));
				Time.timeScale = 0.1f;
			}
			else
			{
				ShowOrCloseUI(int.Parse(showorclose));
			}
		}
		else
		{
			if (isPause)
			{
				ShowOrCloseUI(int.Parse(showorclose));
				Time.timeScale = 0;
				isPause = false;
			}
			else
			{
				ShowOrCloseUI(int.Parse(showorclose));
			}
		}
	}

	/// <summary>
	/// Only NewFourDCourseWare and CustomTemplete_PML react; KeJian_PML and all other modes do
	/// nothing.
	/// </summary>
	void ShowOrCloseUI(int showorclose)
	{
		switch (courseWareMode)
		{
			case NewCourseWareModes.NewFourDCourseWare:
				KeJian.Manager.GameManager._Instance.CloseOrShowUI(showorclose);
				break;

			case NewCourseWareModes.KeJian_PML:
				break;
			case NewCourseWareModes.CustomTemplete_PML:
				GameInteraction.MsgCanDoScreenShot();
				break;
		}
	}

	public void ShowOrCloseTiku(string showorclose)
	{
		// funcObj only gates the call; the KnowledgeButtonControl is searched for across the whole
		// scene.
		if (funcObj)
		{
			FindObjectOfType<KnowledgeButtonControl>().ShowOrCloseTiku(showorclose);
		}
	}

	public void OpenOrClosemaoboli(bool isopen)
	{
		maoboli.GetComponent<Blur>().enabled = isopen;
	}

	/// <summary>
	/// Copies a folder tree recursively, putting entries under destFolderName/&lt;last segment of
	/// the source&gt;. For example, /a/B/sub/f goes to dest/B/sub/f. With overwrite false,
	/// File.Copy throws when the target file exists.
	/// </summary>
	public void Copy(string sourceFolderName, string destFolderName, bool overwrite)
	{
		string[] files = Directory.GetFileSystemEntries(sourceFolderName);
		foreach (string file in files)
		{
			string tmp = Path.GetDirectoryName(file);
			// The directory name is split on '/' only.
			string[] path_tmp = tmp.Split('/');
			string folder = path_tmp[path_tmp.Length - 1];
			string destFolder = Path.Combine(destFolderName, folder);
			if (File.Exists(file))    // 复制文件
			{
				string fileName = Path.GetFileName(file);
				if (!Directory.Exists(destFolder))
					Directory.CreateDirectory(destFolder);
				File.Copy(file, Path.Combine(destFolder, fileName), overwrite);

			}
			else
			{
				Copy(file, destFolder, overwrite);      // 复制文件夹

			}
		}
	}

	/// <summary>
	/// Only TwoStageNode has a game to start.
	/// </summary>
	public void StartGame()
	{
		Debug.Log("====courseWareMode====" + courseWareMode);

		if (courseWareMode.Equals(NewCourseWareModes.TwoStageNode))
		{
			CustomTemplet.GameManager._Instance.StartGame();
		}
	}

	/// <summary>
	/// Set on first use by HasChinese to appPath/tmp; DeleteFolder clears it.
	/// </summary>
	string temporaryFolder = string.Empty;
	/// <summary>
	/// Deletes everything inside srcPath but keeps srcPath itself; it throws if srcPath does not
	/// exist.
	/// </summary>
	public void DeleteFolder(string srcPath)
	{
		DirectoryInfo dir = new DirectoryInfo(srcPath);
		var fileinfo = dir.GetFileSystemInfos();
		foreach (var info in fileinfo)
		{
			if (info is DirectoryInfo)  // 判断是否文件夹
			{
				DirectoryInfo subdir = new DirectoryInfo(info.FullName);
				subdir.Delete(true);          // 删除子目录和文件
			}
			else
			{
				File.Delete(info.FullName);      // 删除指定文件
			}
		}
		temporaryFolder = string.Empty;
	}
	
	string HasChinese(string str)
	{
		if (MXRSDKFunction.HasChinese(str))
		{
			string[] strTemp = str.Split('/');
			if (temporaryFolder == string.Empty)
			{
				temporaryFolder = GameGlobal.appPath + "/tmp";
			}
			if (FileExist(str))
			{
				str = str.Substring(7, str.Length - 7);
				Copy(str, temporaryFolder, true);
			}
			str = "file://" + temporaryFolder + "/" + strTemp[strTemp.Length - 1];
		}
		return str;
	}

    public bool FileExist(string path)
    { 
		string tmp1 = string.Empty; 
		string filePath = "file://";
		if(path.IndexOf(filePath)>-1)
			tmp1 = path.Substring(7, path.Length  - 7);
		else
			tmp1 = path; 
		return Directory.Exists(tmp1);  
    }
}
