/*
 * Keeps a scene-wide registry in static fields: install and resource paths, engine version
 * numbers, mode flags, and references to named scene objects together with the controller
 * components they carry. Any script can then reach these as GameGlobal fields without doing its
 * own lookup. Awake fills most of them in one pass: it reads the install path from a Java class
 * through JNI, derives the version numbers, then finds each object by name and caches its
 * component. Code that reads these references should run after this Awake, for example in Start,
 * because Unity does not order Awake calls between scripts by default.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Every member is static, so the values outlive scene loads and are shared by all instances;
/// whichever instance ran Awake last decides what the references point to.
/// </summary>
public class GameGlobal : MonoBehaviour {
	/// <summary>
	/// Major and minor engine version as a float, for example 5.6; see Awake for how it is derived.
	/// </summary>
	public static float unityVersionValue;  //当前引擎版本号float
	public static int unityVersionInt;		//当前引擎版本号int

	public static string appPath = string.Empty;  // 安装目录绝对路径
	public static string defaultResourcePath = string.Empty;  // SDcard/ EldavexId/ com.tellalor.dreambook/ default/ 文件夹下固有的只有表情的那部分资源的绝对路径
	public static string u3dModelPath = string.Empty;  // unity端包含AssetBundle资源的路径
	public static bool needAdjustModelScale =true;     //是否需要调整模型大小
    public static bool handleChinesePath;           //是否需要支持中文路径

    public static float m_MovieRate = 1.0f;		  //播放整体缩放比例

    public static float m_MovieScale = 1.0f;		  //播放整体缩放比例

	public static GameObject game;
	public static GameControl m_gamecontrol;

	public static ModelClickControlForProduct m_modelclickcontrolforproduct;

	public static MXRSDKFunction m_mxrsdkfunction;
	public static VXMLParse m_vxmlparse;
	public static VJsonParse m_vjsonparse;

	/// <summary>
	/// Awake does not assign canMove, isPanoMode or the path strings below, so they keep false or
	/// empty until something sets them.
	/// </summary>
	public static bool canMove;
	public static bool isPanoMode;  // 是否是全景阅读模式

	public static string downLoadingModelPath = string.Empty;  // 学习包使用，资源下载地址

	public static string allPath = string.Empty;

	public static string commonPath = string.Empty;

	public static string wordRecModelPath = string.Empty;

	public static GameObject faceUI;

	// 用来判断是否为特殊模式
	public static bool isSpecialMode;

	// light now
	public static bool isColorEggs;

	public static UITipControl m_uitipcontrol;

	public static GameObject sound;
	public static SoundControl m_soundcontrol;

	public static GameObject scanFrame;
	public static LineMove m_linemove;

	public static GameObject courseWareBook;
	public static CourseWareControl m_courseWareControl;

	public static DrawLine m_drawline;

	public static GameObject drawBook;
	public static DrawBookControl m_drawbookcontrol;
	public static TaoBaoCardModeControl m_taobaocardmodelcontrol;

	public static GameObject tipUI;
	public static SwitchTipUI m_switchtipui;

	public static GameObject fourDExperience;
	public static FourDExperienceControl m_fourdexperiencecontrol;

	public static GameObject puzzle;
	public static PuzzleControl m_puzzlecontrol;

	public static GameObject wordRecognition;
	public static WordRecognitionControl m_wordrecognitioncpntrol;

	public static GameObject baiKeBook;
	public static BaiKeBookControl m_baikebookcontrol;

	public static GameObject classScheduleBook;
	public static ClassScheduleControl m_classschedulecontrol;

	/// <summary>
	/// Only the object is cached; Awake reads no component from it.
	/// </summary>
	public static GameObject waterMark;

	public static GameObject recWordTipUI;
	public static UITipRecWordControl m_uitiprecwordcontrol;

	public static GameObject scheduleBookTipUI;
	public static UITipClassScheduleWordControl m_uitipSchedule;

	public static GameObject aimAtUI;
	public static AimAtUIControl m_aimatuicontrol;

	public static VideoCam m_videocam;

	public static GameObject magicMirrorBook;
	public static MagicMirrorBookControl m_magicMirrorBookControl;

	public static PointControl m_pointControl;

	public static GameObject panoramaBook;
	public static PanoramaBookControl m_panoramaControl;

	public static GameObject newCourseWareBook;
	public static NewCourseWareControl m_NewCourseWareControl;

	public static GameObject shotBackground;
	public static ShotBackgroundControl m_shotbackgroundcontrol;

	public static bool isNormalModel = true;  //非全景模式下是否是3D模型模式

	public static bool isModelType = true;    //是否是模型类型的marker

	public static GameObject scanCoverToBook;
	public static ScanCoverToBookControl m_ScanCoverToBookControl;

	//第一个背诵的按钮
	public static GameObject wordRecognitionForBtnList;
	public static WordRecognitionControlForBtnList m_WordRecognitionControlForBtnList;

	public static float markerRatio=2f;

	public static GameObject videoTrackingPlane;
	public static MoviePlayTrackControl m_MoviePlayTrackControl;
	public static YaoyiyaoScript m_yaoyiyaoscript;


	/// <summary>
	/// Each GameObject.Find result is used at once for GetComponent, so every named object must
	/// exist and be active at this point. Find skips inactive objects, and a null result throws
	/// NullReferenceException, which leaves every later field unset. GetComponent itself returns
	/// null when the component is missing, without throwing.
	/// </summary>
	private void Awake(){



		// Reads the install path from a static string field of a Java constants class through JNI.
		AndroidJavaClass jc = new AndroidJavaClass("com.tellalor.oldapp.dreambook.constant.TELLALORConstant");
		appPath = jc.GetStatic<string>("APP_ROOT_PATH");

		// Reset here because static fields keep their values across scene loads; Awake puts
		// nothing back into it.
		defaultResourcePath = string.Empty;

		//get unity version value and int
		string version = Application.unityVersion;
		// Only the first three characters are parsed: "5.6.7f1" becomes "5.6", which gives 5.6f.
		unityVersionValue = float.Parse(version.Substring(0,3));
		// FloorToInt keeps the whole part, so 5.6 becomes 5.
		unityVersionInt = Mathf.FloorToInt(unityVersionValue);


		// The Game object carries eight controllers, cached from here down to m_uitipcontrol.
		game = GameObject.Find("Game");
		m_gamecontrol = game.GetComponent<GameControl>();

		m_modelclickcontrolforproduct = game.GetComponent<ModelClickControlForProduct>();

		m_mxrsdkfunction = game.GetComponent<MXRSDKFunction>();
		m_vxmlparse = game.GetComponent<VXMLParse>();
		m_vjsonparse = game.GetComponent<VJsonParse>();
		m_pointControl = game.GetComponent<PointControl>();
		m_yaoyiyaoscript = game.GetComponent<YaoyiyaoScript>();



		m_uitipcontrol = game.GetComponent<UITipControl>();

		sound = GameObject.Find("Sound");
		m_soundcontrol = sound.GetComponent<SoundControl>();

		scanFrame = GameObject.Find("ScanFrame");
		m_linemove = scanFrame.GetComponent<LineMove>();

		drawBook = GameObject.Find("DrawBook");
		m_drawbookcontrol = drawBook.GetComponent<DrawBookControl>();
		// DrawBook carries a second controller as well, read from the same object.
		m_taobaocardmodelcontrol = drawBook.GetComponent<TaoBaoCardModeControl>();

		tipUI = GameObject.Find("TipUI");
		m_switchtipui = tipUI.GetComponent<SwitchTipUI>();

		fourDExperience = GameObject.Find("FourDExperience");
		m_fourdexperiencecontrol = fourDExperience.GetComponent<FourDExperienceControl>();

		puzzle = GameObject.Find("Puzzle");
		m_puzzlecontrol = puzzle.GetComponent<PuzzleControl>();

		wordRecognition = GameObject.Find("WordRecognition");
		m_wordrecognitioncpntrol = wordRecognition.GetComponent<WordRecognitionControl>();
		wordRecognitionForBtnList = GameObject.Find("WordRecognitionForBtnList");
		m_WordRecognitionControlForBtnList = wordRecognitionForBtnList.GetComponent<WordRecognitionControlForBtnList>();

		baiKeBook = GameObject.Find("BaiKeBook");
		m_baikebookcontrol = baiKeBook.GetComponent<BaiKeBookControl>();

		// GameObject.Find matches the exact name, which here is "ClassSchedule" rather than the
		// field's name; "AimATUI" below works the same way.
		classScheduleBook = GameObject.Find("ClassSchedule");
		m_classschedulecontrol = classScheduleBook.GetComponent<ClassScheduleControl>();

		waterMark = GameObject.Find("WaterMark");

		recWordTipUI = GameObject.Find("RecWordTipUI");
		m_uitiprecwordcontrol = recWordTipUI.GetComponent<UITipRecWordControl>();

		scheduleBookTipUI = GameObject.Find("ScheduleBookTipUI");
		m_uitipSchedule = scheduleBookTipUI.GetComponent<UITipClassScheduleWordControl>();

		aimAtUI = GameObject.Find("AimATUI");
		m_aimatuicontrol = aimAtUI.GetComponent<AimAtUIControl>();

		// Found by type instead of by name: this returns an active VideoCam or null, and unlike
		// the Find calls, a null here does not stop Awake.
		m_videocam = Object.FindObjectOfType<VideoCam>();

		magicMirrorBook = GameObject.Find("MagicMirrorBook");
		m_magicMirrorBookControl = magicMirrorBook.GetComponent<MagicMirrorBookControl>();

		courseWareBook = GameObject.Find("CourseWareBook");
		m_courseWareControl = courseWareBook.GetComponent<CourseWareControl>();

		// Camera.main is the first enabled camera tagged MainCamera; if there is none, this line
		// throws and the fields after it stay unset.
		m_drawline = Camera.main.GetComponent<DrawLine>();

		panoramaBook = GameObject.Find("PanoramaBook");
		m_panoramaControl = panoramaBook.GetComponent<PanoramaBookControl>();


		newCourseWareBook = GameObject.Find("NewCourseWareBook");
		m_NewCourseWareControl = newCourseWareBook.GetComponent<NewCourseWareControl>();

		shotBackground = GameObject.Find("ShotBackground");
		m_shotbackgroundcontrol = shotBackground.GetComponent<ShotBackgroundControl>();

		videoTrackingPlane = GameObject.Find("VideoTrackingPlane");
		m_MoviePlayTrackControl = videoTrackingPlane.GetComponent<MoviePlayTrackControl>();

		scanCoverToBook = GameObject.Find("ScanCoverToBook");
		m_ScanCoverToBookControl =scanCoverToBook.GetComponent<ScanCoverToBookControl>();

	}

	// Use this for initialization
	void Start () {

	}


}
