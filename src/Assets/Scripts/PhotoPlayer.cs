/*
 * Builds and tears down a panorama viewer. init loads any missing prefabs from Resources, disables
 * the scene's Main Camera and spawns the two viewer cameras. create or execPanoPlayer then spawns
 * the sphere, the point light and the front sight, and attaches the camera scripts. Images,
 * background music and positional voice clips arrive through WWW coroutines, which write into the
 * sphere or into new audio objects once loading finishes. switchCamera toggles a split-screen
 * view, and quitPanoPlayer destroys what was spawned and turns the Main Camera back on. The create
 * methods use the first camera, so init must run before them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PhotoPlayer : MonoBehaviour
{
    float _fOriFOV;
    Quaternion _vOriRotation = Quaternion.identity;

    GameObject _pMainCamera;
    GameObject _pFirstCamera;
    GameObject _pSecondCamera;
    GameObject _pSphere;
    GameObject _pPointLight;
    GameObject _pFrontSight;

    /// <summary>
    /// createPanoSphere replaces this with the sphere's own MapTextureToObject. LoadVoice uses it
    /// to turn its x and y parameters into a world position.
    /// </summary>
    public MapTextureToObject _pUVMapping;

    public GameObject _pSpherePrefab;
    public GameObject _pPointLightPrefab;
    public GameObject _pFirstCameraPrefab;
    public GameObject _pSecondCameraPrefab;
    public GameObject _pAudioObjectPrefab;
    public GameObject _pFrontSightPrefab;

    /// <summary>
    /// Kept so that switchCamera can apply the same gyro state to the second camera when it is
    /// shown.
    /// </summary>
    bool _bEnableGyro = true;

    public float _fFOV;

    /// <summary>
    /// Audio objects spawned by LoadVoice. quitPanoPlayer destroys them and clears this list.
    /// </summary>
    private List<GameObject> _listAudioObjects = new List<GameObject>();

    /// <summary>
    /// Holds the current panorama texture so that it can be destroyed when the next image loads.
    /// </summary>
    private Texture2D _pLoadedTexture;

    /// <summary>
    /// Set only by switchCamera, to match whether the second camera is active.
    /// </summary>
    public bool isOpenDoubleCamera = false;

    //初始化
    public void init()
    {
        // Each prefab falls back to a Resources asset with a fixed name. If it is still missing,
        // init logs and returns, and the cameras are not created.
        if (null == _pFrontSightPrefab)
        {
            _pFrontSightPrefab = Resources.Load("PanoFrontSight") as GameObject;
        }

        if (null == _pFrontSightPrefab)
        {
            ADLog.Log("[PanoPlayer:init]Pano Front Sight Prefab could not be found.", this);
            return;
        }

        if (null == _pPointLightPrefab)
        {
            _pPointLightPrefab = Resources.Load("PanoPointLight") as GameObject;
        }

        if (null == _pPointLightPrefab)
        {
            ADLog.Log("[PanoPlayer:init]Pano Point Light Prefab could not be found.", this);
            return;
        }

        if (null == _pSpherePrefab)
        {
            _pSpherePrefab = Resources.Load("PanoSphere") as GameObject;
        }

        if (null == _pSpherePrefab)
        {
            ADLog.Log("[PanoPlayer:init]Pano Sphere Prefab could not be found.", this);
            return;
        }

        if (null == _pSecondCameraPrefab)
        {
            _pSecondCameraPrefab = Resources.Load("PanoSecondCamera") as GameObject;
        }

        if (null == _pSecondCameraPrefab)
        {
            ADLog.Log("[PanoPlayer:init]Pano Second Camera Prefab could not be found.", this);
            return;
        }

        if (null == _pAudioObjectPrefab)
        {
            _pAudioObjectPrefab = Resources.Load("PanoAudioObject") as GameObject;
        }

        if (null == _pAudioObjectPrefab)
        {
            ADLog.Log("[PanoPlayer:init]Pano Audio Object Prefab could not be found.", this);
            return;
        }

        if (null == _pMainCamera)
            _pMainCamera = GameObject.Find("Main Camera");

        if (null == _pMainCamera)
        {
            ADLog.Log("[PhotoPlayer:Start]Main Camera could not be found.", this);
            return;
        }

        // The Main Camera is disabled so that the viewer cameras do the rendering.
        _pMainCamera.GetComponent<Camera>().enabled = false;

        // Stops a repeated init from creating duplicate cameras. The first camera prefab has no
        // Resources fallback, so it must be assigned before init runs.
        if (null != _pFirstCamera)
        {
            ADLog.Log("[PhotoPlayer:Start]Pano First Camera was created.", this);
            return;
        }       

        _pFirstCamera = UnityEngine.Object.Instantiate(_pFirstCameraPrefab) as GameObject;
        removeCloneFromName(_pFirstCamera);
        _pFirstCamera.SetActive(true);

        if (null != _pSecondCamera)
        {
            ADLog.Log("[PhotoPlayer:Start]Pano Second Camera was created.", this);
            return;
        }

        _pSecondCamera = UnityEngine.Object.Instantiate(_pSecondCameraPrefab) as GameObject;
        removeCloneFromName(_pSecondCamera);
        // The second camera starts inactive; switchCamera activates it for split-screen.
        _pSecondCamera.SetActive(false);
    }

    /// <summary>
    /// 启动陀螺仪
    /// </summary>
    public void enableGyro(bool bEnableGyro)
    {
        // Enabling adds a GyroController to each camera that lacks one. Disabling destroys that
        // component on each existing camera.
        _bEnableGyro = bEnableGyro;

        if (bEnableGyro)
        {
            if (!_pFirstCamera.GetComponent<GyroController>())
            {
                _pFirstCamera.AddComponent<GyroController>();
            }

            if (null != _pSecondCamera && !_pSecondCamera.GetComponent<GyroController>())
            {
                _pSecondCamera.AddComponent<GyroController>();
            }

        }
        else
        {
            if (null != _pFirstCamera)
            {
                Destroy(_pFirstCamera.GetComponent<GyroController>());
            }

            if (null != _pSecondCamera)
            {
                Destroy(_pSecondCamera.GetComponent<GyroController>());
            }

        }
    }

    void createPanoFrontSight()
    {
        if (null != _pFrontSight)
        {
            ADLog.Log("[PanoPlayer:createPanoFrontSight]Pano Front Sight was created.", this);
            return;
        }

        _pFrontSight = UnityEngine.Object.Instantiate(_pFrontSightPrefab) as GameObject;
        removeCloneFromName(_pFrontSight);

        // Setting parent keeps the world pose. The prefab's local scale, position and rotation are
        // therefore saved first and written back afterwards, so they end up relative to the first
        // camera.
        Vector3 vScale = _pFrontSight.transform.localScale;
        Vector3 vPosition = _pFrontSight.transform.localPosition;
        Quaternion vRotation = _pFrontSight.transform.localRotation;
        _pFrontSight.transform.parent = _pFirstCamera.transform;
        _pFrontSight.transform.localScale = vScale;
        _pFrontSight.transform.localPosition = vPosition;
        _pFrontSight.transform.localRotation = vRotation;
    }

   

    /// <summary>
    /// Applies _fFOV to the first camera and spawns the scene pieces; each spawner skips anything
    /// that already exists. It then attaches the camera scripts and starts loading the image, which
    /// appears on the sphere only when the coroutine finishes.
    /// </summary>
    public void create(string sTextureFile)
    {
        ADLog.Log("========create=============" + _fFOV);
        setCameraFOV(_pFirstCamera, _fFOV);

        createPanoSphere();
        createPanoPointLight();
        createPanoFrontSight();

        attachScript();

        StartCoroutine(LoadImage(sTextureFile));
    }

    /// <summary>
    /// Works like create, but leaves the field of view unchanged. It assigns a whole material
    /// loaded from Resources by path rather than loading a texture file.
    /// </summary>
    public void execPanoPlayer(string sFilePath)
    {
        ADLog.Log("========create=============" + _fFOV);

        createPanoSphere();
        createPanoPointLight();
        createPanoFrontSight();

        attachScript();

        addAudioObject(string.Empty);

        _pSphere.GetComponent<Renderer>().material = Resources.Load(sFilePath) as Material;
    }

    public void setBGM(string sBGM)
    {
        StartCoroutine(LoadBGM(sBGM));
    }
    private string GetStreamingAssetsPath()
    {
        // Builds a jar:file URL that points into the assets folder under Application.dataPath.
        string path = "jar:file://" + Application.dataPath + "!/" + "assets";
        return path;
    }

    



	private IEnumerator LoadImage(string sPath){
		if(!Application.isEditor){
			sPath = "file://"+sPath;
		}
		WWW www = new WWW(sPath);
		yield return www;  
		
		if(!www.isDone){
			ADLog.Log("[PanoPhoto::LoadImage] isDone is false.");
			yield break;
		}
		if(www.error!=null){
			ADLog.Log("[PanoPhoto::LoadImage] eror => "+www.error);
			yield break;
		}
		// The 4096x2048 size is only a first allocation, because LoadImageIntoTexture resizes the
		// texture to the image's own dimensions.
		Texture2D img = new Texture2D(4096, 2048, TextureFormat.ARGB32, false);
		www.LoadImageIntoTexture(img);
		// Runtime textures are not freed by garbage collection, so the previous one is destroyed
		// explicitly.
		if (_pLoadedTexture) Destroy(_pLoadedTexture);
		_pLoadedTexture = img;
		// If no sphere exists when loading ends, the texture is stored but not shown.
		if (_pSphere) _pSphere.GetComponent<Renderer>().material.mainTexture = img;
	}

    private IEnumerator LoadBGM(string sPath)
    {
        sPath = "file://" + sPath;
		WWW www = new WWW(sPath);
		yield return www;  
		
		if (!www.isDone)
        {
			ADLog.Log("[PanoPhoto::LoadBGM] isDone is false.");
			yield break;
		}

		if (www.error != null)
        {
			ADLog.Log("[PanoPhoto::LoadBGM] eror => " + www.error);
			yield break;
		}
		AudioClip ac = www.audioClip;
		if (_pSphere)
        {
			_pSphere.GetComponent<AudioSource>().clip = ac;
			_pSphere.GetComponent<AudioSource>().Play();
		}
	}

    private IEnumerator LoadVoice(string sPara)
    {
        //sPara format:
        //x^0.0625^x|y^-0.6276^y|file^demo.mp3^file|scale^1^scale 

        //Get parameters in string sPara
        string s_pos_x;
        string s_pos_y;
        string s_file;

        string s_scale;

        // Each value sits between an opening "tag^" and a closing "^tag". For "x^0.0625^x",
        // IndexOf("x^") is 0 and IndexOf("^x") is 8, so the substring starts at 2 with length 8 -
        // 0 - 2 = 6, which gives "0.0625".
        s_pos_x = sPara.Substring(sPara.IndexOf("x^") + 2, sPara.IndexOf("^x") - sPara.IndexOf("x^") - 2);
        s_pos_y = sPara.Substring(sPara.IndexOf("y^") + 2, sPara.IndexOf("^y") - sPara.IndexOf("y^") - 2);
        s_file = sPara.Substring(sPara.IndexOf("file^") + 5, sPara.IndexOf("^file") - sPara.IndexOf("file^") - 5);


        // Scale is optional. If either scale tag is missing, IndexOf returns -1, the length comes
        // out negative, Substring throws, and the catch uses 1.
        try
        {
            s_scale = sPara.Substring(sPara.IndexOf("scale^") + 6, sPara.IndexOf("^scale") - sPara.IndexOf("scale^") - 6);
        }
        catch (System.Exception e)
        {
            ADLog.Log("[PhotoPlayer:LoadVoice]" + e.ToString(), this);
            s_scale = "1";	//default scale
        }

        //string to float
        float f_x = float.Parse(s_pos_x);
        float f_y = float.Parse(s_pos_y);
        // float.Parse throws on malformed numbers, which ends the coroutine. The scale is then
        // clamped: -3 becomes 3 after Abs and then 2 at the upper bound, and 0 becomes the
        // smallest positive float.
        float f_scale = float.Parse(s_scale);
        //limit f_scale: 0+Mathf.Epsilon <= f_scale <= 2
        f_scale = Mathf.Clamp(Mathf.Abs(f_scale), 0 + Mathf.Epsilon, 2);


        //Load mp3 file
        WWW www = new WWW(getAppRootPath() + s_file);
        // The file path is relative to getAppRootPath, which reads a value from the Android Java
        // side.
        yield return www;

        if (!www.isDone)
        {
            ADLog.Log("[PanoPhoto::LoadVoice] isDone is false.");
            yield break;
        }

        if (www.error != null)
        {
            ADLog.Log("[PanoPhoto::LoadVoice] eror => " + www.error);
            yield break;
        }

        //Get position in world
        Vector3 v_pos = _pUVMapping.getInferentialPosition(f_x, f_y);

        //Instantiate Audio Object
        GameObject obj = GameObject.Instantiate(_pAudioObjectPrefab, v_pos, Quaternion.identity) as GameObject;

        //set scale
        Vector3 v_scale = obj.transform.localScale * f_scale;
        obj.transform.localScale = v_scale;

        //set position
        obj.transform.parent = null;
        //reset position
        Ray ray = new Ray(_pFirstCamera.transform.position, obj.transform.position);
        // The ray's direction is the object's own position, not its offset from the camera.
        // GetPoint(50) minus the camera position is therefore 50 times that unit direction: an
        // object at (0,0,10) ends up at (0,0,50) wherever the camera is.
        Vector3 v_new_pos = ray.GetPoint(50f);
        v_new_pos = v_new_pos - _pFirstCamera.transform.position;
        obj.transform.position = v_new_pos;

        removeCloneFromName(obj);

        //set audioclip
        obj.GetComponent<AudioSource>().clip = www.audioClip;
        // The clip takes the file name from the parameter string as its name.
        obj.GetComponent<AudioSource>().clip.name = s_file;

        // Listed so that quitPanoPlayer can destroy it.
        _listAudioObjects.Add(obj);
    }

    //设置光强
    public void setPointLightIntensity(string sIntensity)
    {
        // float.Parse throws on text that is not a number. The absolute value is clamped to 0
        // through 8, so "-5" gives 5 and "12" gives 8. The point light must already exist, which
        // create or execPanoPlayer provides.
        float fIntensity = float.Parse(sIntensity);
        fIntensity = Mathf.Clamp(Mathf.Abs(fIntensity), 0, 8);
        _pPointLight.GetComponent<Light>().intensity = fIntensity;
    }

    public void addAudioObject(string sPara)
    {
        StartCoroutine(LoadVoice(sPara));
    }


    public void quitPanoPlayer()
    {
        // Each spawned object is destroyed only if it exists, so a partly built viewer can still
        // be torn down.
        _pMainCamera.GetComponent<Camera>().enabled = true;

        if (null != _pSphere)
        {
            Destroy(_pSphere);
        }

        if (null != _pPointLight)
        {
            Destroy(_pPointLight);
        }

        if (null != _pSecondCamera)
        {
            Destroy(_pSecondCamera);
        }

        if (null != _pFrontSight)
        {
            Destroy(_pFrontSight);
        }

        if (null != _pFirstCamera)
        {
            Destroy(_pFirstCamera);
        }

        for (int i = 0; i < _listAudioObjects.Count; i++)
        {
            Destroy(_listAudioObjects[i]);
        }

        _listAudioObjects.Clear();

        // Undoes the landscape lock that switchCamera applies.
        Screen.orientation = ScreenOrientation.AutoRotation;

        Singleton<AudioMgr>.instance.Stop();
    }

    /// <summary>
    /// Adds each script to the first camera only if it is missing, so repeated create calls do not
    /// stack duplicates. GyroController is added here whatever _bEnableGyro holds.
    /// </summary>
    void attachScript()
    {
        if (!_pFirstCamera.GetComponent<MoveCamera>())
            _pFirstCamera.AddComponent<MoveCamera>();

        if (!_pFirstCamera.GetComponent<GyroController>())
            _pFirstCamera.AddComponent<GyroController>();

        if (!_pFirstCamera.GetComponent<RayHit>())
            _pFirstCamera.AddComponent<RayHit>();
    }

    void createPanoPointLight()
    {
        if (null != _pPointLight)
        {
            ADLog.Log("[PanoPlayer:createPanoPointLight]Pano Point Light was created.", this);
            return;
        }

        _pPointLight = UnityEngine.Object.Instantiate(_pPointLightPrefab) as GameObject;
        removeCloneFromName(_pPointLight);
    }

    void createPanoSphere()
    {
        if (null != _pSphere)
        {
            ADLog.Log("[PanoPlayer:createPanoSphere]Pano Sphere was created.", this);
            return;
        }

        _pSphere = UnityEngine.Object.Instantiate(_pSpherePrefab) as GameObject;
        removeCloneFromName(_pSphere);
        // Gives the sphere the dxDiffuse shader from Resources and points _pUVMapping at the
        // sphere's mapping component for LoadVoice.
        var resource = Resources.Load("dxDiffuse", typeof(Shader)) as Shader;
        _pSphere.GetComponent<Renderer>().material.shader = resource;
        _pUVMapping = _pSphere.GetComponent<MapTextureToObject>();
    }

    void saveCameraFOV(GameObject pCam)
    {
        _fOriFOV = pCam.GetComponent<Camera>().fieldOfView;
    }

    void setCameraFOV(GameObject pCam, float fFOV)
    {
        pCam.GetComponent<Camera>().fieldOfView = fFOV;
    }

    void saveCameraTransform(GameObject pCam)
    {
        _vOriRotation = pCam.transform.rotation;
    }

    void setCameraTransform(GameObject pCam, Quaternion vRotation)
    {
        pCam.transform.rotation = vRotation;
    }

    public void switchCamera()
    {
        // Toggles the second camera. When it becomes active, the screen is split into left and
        // right halves, and the stored gyro state, the field of view and the rotation are copied
        // over from the first camera.
        _pSecondCamera.SetActive(!_pSecondCamera.activeInHierarchy);

        if (_pSecondCamera.activeSelf)
        {
            isOpenDoubleCamera = true;
            //第一个摄像机
            _pFirstCamera.GetComponent<Camera>().rect = new Rect(0, 0, 0.5f, 1f);

            //第二个摄像机
            _pSecondCamera.GetComponent<Camera>().rect = new Rect(0.5f, 0f, 0.5f, 1f);

            // When gyro is on, applying the stored flag again adds a GyroController to the newly
            // shown second camera.
            enableGyro(_bEnableGyro);

            setCameraFOV(_pSecondCamera, _pFirstCamera.GetComponent<Camera>().fieldOfView);
            ADLog.Log("===========_pSecondCamera===fieldOfView==============" + _pSecondCamera.GetComponent<Camera>().fieldOfView);
            ADLog.Log("===========_pFirstCamera===fieldOfView==============" + _pFirstCamera.GetComponent<Camera>().fieldOfView);
            // The side-by-side view is locked to landscape; quitPanoPlayer restores auto-rotation.
            Screen.orientation = ScreenOrientation.LandscapeLeft;

            setCameraTransform(_pSecondCamera, _pFirstCamera.transform.rotation);

        }
        else
        {
            isOpenDoubleCamera = false;
            // The first camera gets the full screen back. The inactive second camera keeps its
            // half-screen rect for the next toggle.
            _pFirstCamera.GetComponent<Camera>().rect = new Rect(0, 0, 1, 1);
        }
    }

    void removeCloneFromName(GameObject obj)
    {
        // Removes the "(Clone)" suffix that Instantiate adds, so spawned objects carry the prefab
        // names.
        obj.name = obj.name.Replace("(Clone)", string.Empty);
    }

    string getAppRootPath()
    {
        // Reads the static APP_ROOT_PATH string through AndroidJavaClass and appends a fixed
        // subfolder, so this works only where the Android Java side is available.
        AndroidJavaClass jc = new AndroidJavaClass("com.tellalor.oldapp.dreambook.constant.TELLALORConstant");
        string path = jc.GetStatic<string>("APP_ROOT_PATH");
        path = path + "A1BE7B838B3E4FB7A52114D31F41178E/others/";
        
        return path;
    }
}
