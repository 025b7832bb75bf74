/*
 * Drives a panorama demo through the PhotoPlayer on the Panorama object. In the editor, an OnGUI
 * button loads a fixed photo and music file from the app folder, places two voice hotspots and
 * sets the light intensity. A mouse release toggles split-screen at most once every half second.
 * Through the Singleton base, one instance is kept across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIControl : Singleton<UIControl> {
    private PhotoPlayer _pPhoto;
    private bool _bIsPhoto = false;
    private bool _bIsVideo = false;
	public GameObject VideoPlane;
	
	bool _bEnableGyro = true;
    string appRootPath = string.Empty;
    string PanoramaName = string.Empty;
	bool CanClick = true;

    protected override void Awake()
    {
        base.Awake();
    }

    private void LoadImg(string s_texture_file, string s_bgm_file)
    {
        if (!init())
        {
            return;
        }

        // These strings use the tag^value^tag format that PhotoPlayer.LoadVoice parses.
        string sParaVoice = "x^-0.4771^x|y^0.0361^y|file^waterfall.mp3^file|scale^1^scale";
        string sParaVoice2 = "x^0.2573^x|y^-0.3271^y|file^demo.mp3^file|scale^1^scale";
        string sParaIntensity = "5";

        _bIsPhoto = true;
        _bIsVideo = false;
        // The order matters. init creates the cameras, and create spawns the sphere and the light
        // that the music coroutine, the voice objects and the light intensity all need.
        _pPhoto.init();
        _pPhoto.create(s_texture_file);
        _pPhoto.setBGM(s_bgm_file);
		Singleton<AudioMgr>.instance.setBGMVolumeScale(0.25f);
        _pPhoto.addAudioObject(sParaVoice);
        _pPhoto.addAudioObject(sParaVoice2);
        _pPhoto.setPointLightIntensity(sParaIntensity);
    }


    bool init()
    {
        if (null != _pPhoto)
            return true;

        // The PhotoPlayer is cached once found, so the lookup repeats only until it succeeds.
        _pPhoto = GameObject.Find("Panorama").GetComponent<PhotoPlayer>();
        if (null == _pPhoto)
        {
            return false;
        }
		return true;
	}

	string getPic()
    {
		string pic=string.Empty;
        pic = getAppRootPath()+"qiantai.jpg";
        return pic;
    }

    string getVoice()
    {
		string voice=string.Empty;
         voice = getAppRootPath()+"P071_A1_1.mp3";
        return voice;
    }

	string getAppRootPath(){
		AndroidJavaClass jc = new AndroidJavaClass("com.tellalor.oldapp.dreambook.constant.TELLALORConstant");
		string path = jc.GetStatic<string>("APP_ROOT_PATH");
		path=path+"A1BE7B838B3E4FB7A52114D31F41178E/others/";

		return path;
	}

	void OnGUI() {
        if (!init()) return;

		float w = Screen.width/4;
		float h = Screen.height/10;

		if (Application.isEditor && GUI.Button(new Rect(Screen.width-w*2, 30, w, h), "LoadImg")) {
			LoadImg(getPic(), getVoice());
		}

		if (_bIsPhoto)
        {
		}

		if (_bIsPhoto)
        {		
		}

		if (_bIsPhoto) {
		}

	}

	void LateUpdate()
    {
		// CanClick blocks further toggles until ChangeCanClick runs 0.5 seconds later, so one
		// click cannot switch the view twice.
		if(Input.GetMouseButtonUp(0)&&CanClick)
        {
			_pPhoto.switchCamera();
			CanClick=false;
			Invoke("ChangeCanClick",0.5f);
		}
	
	}

	void ChangeCanClick()
    {
		CanClick = true;
	}
}
