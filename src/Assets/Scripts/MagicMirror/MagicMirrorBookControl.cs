/*
 * Loads the magic-mirror VR model for the book's first marker, sets up the VR glass cameras, ray
 * detection and top UI around it, and tears everything down again when leaving. LoadDefaultModel
 * builds the bundle path from the XML configuration and global settings, then starts
 * LoadUThreeDModelMagicMirror. That coroutine waits for ModelOperate to load the bundle, applies
 * the optional lightmap and trial-mode settings found under the model's OtherSettings child, and
 * then calls InitMagicMirrorBook. MagicMirrorBookBack and MagicMirrorBookResetParameter undo this
 * through DestroyFourDModelEvent. Start must run before any load, because the load coroutine uses
 * the gyro component that Start fetches.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class MagicMirrorBookControl: MonoBehaviour {

    /// <summary>
    /// Inserted between the default resource path and the model path from the XML. It can only be
    /// written through setBookName, so it has to be assigned before LoadDefaultModel to point at
    /// the right book.
    /// </summary>
    private string bookName = string.Empty;
	public DreamBookModes dreamBookMode;
    private AssetBundle magicMirrorModelAssetBundle;
    private GameObject magicMirrorGameObject;
    public Transform SonCamera;//gameObject
    public VRUIControl m_vruicontrol;
    
    private bool isModelLoading;
    /// <summary>
    /// Fetched from the main camera in Start. The load coroutine switches it into magic-mirror mode
    /// and enables it.
    /// </summary>
    private GyroGameUpdate m_gyrogameupdate;
    public VRGlassesControl VRGlassesControl;
    public GameObject VideoPlane;
    public GameObject MagicTopUI;

    public GameObject getMagicMirrorGameObject
    {
        get
        {
            return magicMirrorGameObject;
        }
    }

    public bool getIsModelLoading
    {
        get
        {
            return isModelLoading;
        }
    }

    public string setBookName
    {
        set
        {
            bookName = value;
        }
    }

    // Use this for initialization
    void Start () {

        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();

    }

    /// <summary>
    /// Coroutine that clears any previous UI and model and resolves the bundle path for marker
    /// index 0. It starts the load only if that file exists; otherwise it calls
    /// MsgRemoveTrainMarkerLoading instead.
    /// </summary>
    public IEnumerator LoadDefaultModel()
    {
        // Yielding a plain value waits one frame before the teardown below runs.
        yield return 10;
        
        GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();

        ModelOperate.Instance.DestroyModelMemory(magicMirrorGameObject);
       
        string markerIdName = string.Empty;
        markerIdName = GameGlobal.m_vxmlparse.GetMarkerIdName(0);

        string modelPath = GameGlobal.m_vxmlparse.ReadU3dModelPathFromXML(markerIdName);
        if (GameGlobal.m_gamecontrol.ResStore_Type.Equals("2"))
        {
            // Resource store type "2" ignores the XML path and uses a fixed customModel5x bundle
            // found under the store root, ResStore_Path and a _0 suffix.
            modelPath = GameInteraction.MsgGetResStoreRootPath() + "/" + GameGlobal.m_gamecontrol.ResStore_Path + "_0/customModel5x_android.unity3d";
        }
        else
        {
            // Strips the extension from the XML path and appends a version suffix, so the path
            // must contain a dot or Substring throws. With unityVersionInt 5,
            // "/models/car.assetbundle" becomes "/models/car5x_android.unity3d"; below version 4
            // it becomes "/models/car_android.unity3d".
            if (GameGlobal.unityVersionValue >= 4f)
            {
                modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + GameGlobal.unityVersionInt + "x_android.unity3d";
            }
            else
            {
                modelPath = GameGlobal.defaultResourcePath + bookName + modelPath.Substring(0, modelPath.LastIndexOf('.')) + "_android.unity3d";
            }
            // Only this branch is prefixed with appPath; the store branch already starts from the
            // store root.
            modelPath = GameGlobal.appPath + modelPath;
        }
        
        if (File.Exists(modelPath))
        {
            StartCoroutine(LoadUThreeDModelMagicMirror(modelPath));
        }
        else
        {
            GameInteraction.MsgRemoveTrainMarkerLoading();
        }

        // Runs right after the load is started, whether or not the model file exists.
        RenZhiKaAimAtControl.instance.SetAimAtUITex(-1);

    }

	IEnumerator LoadUThreeDModelMagicMirror(string modelPathTemp)
	{
        // Audio stays paused and the gyro controller stays in magic-mirror mode for the whole
        // load. Audio is resumed only near the end of this coroutine.
        AudioListener.pause = true;
        isModelLoading = true;
        m_gyrogameupdate.isMagicMirror = true;
        m_gyrogameupdate.enabled = true;
        yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
        // The loaded root is read from ModelOperate only after its load coroutine has finished.
        magicMirrorGameObject = ModelOperate.Instance.modelGameObject;
        
        // The loop body does not use i, so the net effect is CanOpenRay = true whenever the model
        // has at least one child.
        for (int i = 0; i < magicMirrorGameObject.transform.childCount; i++)
        {
            m_vruicontrol.CanOpenRay = true;
        }
        // OtherSettings is optional. Whichever settings version is present loads its lightmaps
        // before the code continues, and the v1 version also deactivates two scene lights found by
        // name.
        if(magicMirrorGameObject.transform.FindChild("OtherSettings") != null)
        {
            if (magicMirrorGameObject.transform.FindChild("OtherSettings").GetComponent<MagicGlassOtherSettings>())
            {
                yield return StartCoroutine(magicMirrorGameObject.transform.FindChild("OtherSettings").GetComponent<MagicGlassOtherSettings>().LoadLightmapList());
            }
            if (magicMirrorGameObject.transform.FindChild("OtherSettings").GetComponent<MagicGlassOtherSettings_v1>())
            {
                yield return StartCoroutine(magicMirrorGameObject.transform.FindChild("OtherSettings").GetComponent<MagicGlassOtherSettings_v1>().LoadLightmapList());
                if(GameObject.Find("Directional light_1") != null)
                {
                    GameObject.Find("Directional light_1").gameObject.SetActive(false);
                }
                if (GameObject.Find("Directional light_2") != null)
                {
                    GameObject.Find("Directional light_2").gameObject.SetActive(false);
                }
            }
        }

        // Trial mode is off by default. It is turned on only when OtherSettings has an IsTiYanBan
        // child, which also restarts the ray detector's step counter and clears its followed
        // object.
        m_vruicontrol.IsMoJing = true;
        m_vruicontrol.IsTiYanBan = false;
        SonCamera.parent.GetComponent<MagicGlassRayDetection>().IsTiYanBan = false;
        if (magicMirrorGameObject.transform.FindChild("OtherSettings") != null && magicMirrorGameObject.transform.FindChild("OtherSettings").FindChild("IsTiYanBan") != null)
        {
            m_vruicontrol.IsTiYanBan = true;
            SonCamera.parent.GetComponent<MagicGlassRayDetection>().IsTiYanBan = true;
            SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().TiYanBanStep = 0;
            SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().FollowGM = null;
        }


        InitMagicMirrorBook();

        // The switch tip is shown only in trial mode; DestroyFourDModelEvent hides it again.
        if(m_vruicontrol.IsTiYanBan)
        {
            MagicTopUI.transform.FindChild("MagicTopRightUI").FindChild("MoJing").FindChild("SwitchTip").gameObject.SetActive(true);
        }

        MagicTopUI.transform.FindChild("VRBack").GetComponent<UIAnchor>().enabled = true;
        MagicTopUI.SetActive(true);

        // Waits 0.1 s after activating the top UI, then initializes the VR glass UI and removes
        // the loading view.
        yield return new WaitForSeconds(0.1f);

        m_vruicontrol.InitVRGlassUI();
        GameInteraction.MsgRemoveGameLoadingView();
        

        AudioListener.pause = false;
        VRGlassesControl.ChooseGlassCamera();

        GameGlobal.m_mxrsdkfunction.DestroyUIAndModel();
       
    }
    /// <summary>
    /// Hides the video plane, opens the son camera with ray detection, then sets CameraObjParent's
    /// yaw to the main camera's yaw negated plus FixEulerAngles. For example, a camera yaw of 30
    /// and FixEulerAngles of 90 give a parent yaw of 60. If both settings components exist, the v1
    /// value is applied last and wins. GameObject.Find sees only active objects, so nothing rotates
    /// when either object is missing or inactive.
    /// </summary>
    private void InitMagicMirrorBook()
    {
        VideoPlane.GetComponent<MeshRenderer>().enabled = false;
        
        VRGlassesControl.OpenSonCamera();
        SonCamera.parent.GetComponent<MagicGlassRayDetection>().enabled = true;
        SonCamera.parent.GetComponent<MagicGlassRayDetection>().ChangeDoNotRay();

        if (GameObject.Find("CameraObjParent") != null && GameObject.Find("OtherSettings") != null)
        {
            if(GameObject.Find("OtherSettings").GetComponent<MagicGlassOtherSettings>())
            {
                GameObject.Find("CameraObjParent").transform.eulerAngles = new Vector3(0f, -1f * GameObject.Find("Main Camera").transform.eulerAngles.y + GameObject.Find("OtherSettings").GetComponent<MagicGlassOtherSettings>().FixEulerAngles, 0f);
            }
            if(GameObject.Find("OtherSettings").GetComponent<MagicGlassOtherSettings_v1>())
            {
                GameObject.Find("CameraObjParent").transform.eulerAngles = new Vector3(0f, -1f * GameObject.Find("Main Camera").transform.eulerAngles.y + GameObject.Find("OtherSettings").GetComponent<MagicGlassOtherSettings_v1>().FixEulerAngles, 0f);
            }
        }
    }

    /// <summary>
    /// Prepares the loaded model for the 4D experience. With the gyro on it uses gesture mode 0;
    /// otherwise it uses mode 3 and flags the switch from normal mode. It makes sure a
    /// SetModelTransform exists, then adds a FourDExperienceModelControl and initializes its
    /// rotation and scale. Each call adds another FourDExperienceModelControl, and GetComponent
    /// returns the first one on the object.
    /// </summary>
    private void NormalToFourDExperienceModel()
    {
        if (magicMirrorGameObject != null)
        {
            // 切换手势方式
            if (m_gyrogameupdate.gyroBool)
            {
                GestureControlForARGyro magicGestureControl = magicMirrorGameObject.GetComponent<GestureControlForARGyro>();
                if (magicGestureControl != null)
                {
                    magicGestureControl.switchGestureMode(0);
                }
            }
            else
            {
                GestureControlForARGyro magicGestureControl = magicMirrorGameObject.GetComponent<GestureControlForARGyro>();
                if (magicGestureControl != null)
                {
                    magicGestureControl.switchGestureMode(3);
                    magicGestureControl.isNormalToFourDMode = true;
                }
            }

            SetModelTransform setMagicModelTransform = magicMirrorGameObject.GetComponent<SetModelTransform>();
            if (setMagicModelTransform == null)
            {
                magicMirrorGameObject.AddComponent<SetModelTransform>();
                setMagicModelTransform = magicMirrorGameObject.GetComponent<SetModelTransform>();
            }

            // 添加视差模型控制脚本 
            magicMirrorGameObject.AddComponent<FourDExperienceModelControl>();
            FourDExperienceModelControl fourDExperienceModelControl = magicMirrorGameObject.GetComponent<FourDExperienceModelControl>();
            if (fourDExperienceModelControl != null)
            {
                fourDExperienceModelControl.InitModelTransformRotAndScale();
            }
        }

    }

    /// <summary>
    /// Teardown coroutine. It clears the trial-mode and mirror flags, hides the top UI, destroys
    /// the model, and unloads the bundle together with the assets loaded from it. It then frees
    /// memory and, after a short wait, calls MsgUnityBackOk.
    /// </summary>
    private IEnumerator DestroyFourDModelEvent()
	{
        m_vruicontrol.IsTiYanBan = false;
        m_vruicontrol.IsMoJing = false;
        SonCamera.parent.GetComponent<MagicGlassRayDetection>().IsTiYanBan = false;
        SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().TiYanBanStep = 0;
        SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().FollowGM = null;
        MagicTopUI.gameObject.SetActive(false);
        MagicTopUI.transform.FindChild("MagicTopRightUI").FindChild("MoJing").FindChild("SwitchTip").gameObject.SetActive(false);

        if (magicMirrorGameObject != null)
        {
			Destroy(magicMirrorGameObject);
			magicMirrorGameObject = null;
		}
        if (magicMirrorModelAssetBundle != null)
        {
			magicMirrorModelAssetBundle.Unload(true);
			magicMirrorModelAssetBundle = null;
		}

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        yield return new WaitForSeconds(0.01f);
        GameInteraction.MsgUnityBackOk();
    }
	

	/// <summary>
	/// Resets the VR glasses, releases model memory through ModelOperate, then starts the teardown.
	/// The teardown is started by its name as a string, so renaming DestroyFourDModelEvent fails
	/// only at run time.
	/// </summary>
	public void MagicMirrorBookResetParameter()
	{
        VRGlassesControl.VRGlassesControlResetParameter();

        if (magicMirrorGameObject != null)
        {
            ModelOperate.Instance.DestroyModelMemory(magicMirrorGameObject);
        }

        StartCoroutine("DestroyFourDModelEvent");
	}
	
	
	public void MagicMirrorBookBack()
	{
        // Assigning Transform.parent keeps the camera's world position and rotation, so detaching
        // it does not move the view.
        GameObject.Find("Main Camera").transform.parent = null;
        MagicMirrorBookResetParameter();
    }
}
