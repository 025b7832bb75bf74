/*
 * 3D model hotspot that loads a safety-training model package when played, reskins its UI from an
 * image folder, and on quit tears it down and resets the camera. Set_Model must run first to
 * record the package path and find the collider. Play reads the UI root path, starts loading the
 * done-state image onto child 0, marks the button unlocked and starts LoadUThreeDModelSecurity.
 * That coroutine waits for ModelOperate to load the model, places it, swaps the summary and choose
 * textures, then advances the SecuritySystem step. quitModel starts DestroyFourDModelEvent, which
 * destroys the UI and model, unloads assets and reopens every button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class ModelPoint : IPoint {
    /// <summary>
    /// 加载路径
    /// </summary>
    private string loadPath;
    private string loadUIPath;
    private bool isLoaded = false;
    private GameObject fbx;
    private GameObject modelGameObject;

    public string loading_caption;
    public string loading_animation;
    public string loading_sound;
    public AudioSource m_aduio;

    //完成状态的全景广告背景图片
    public string doneImgPath;

    public string modelId;
    //安全系统UI文件夹
    private Transform SecurityUI;
    //主摄像机
    private Transform MainCamera;

    // Use this for initialization
    void Start () 
	{
    }

    // Update is called once per frame
    void Update () {
    }

    /// <summary>
    /// 设置模型的url
    /// </summary>
    /// <param name="url"></param>
    public void Set_Model(string url)
    {
        SetCollider();
        loadPath = url;
    }

    /// <summary>
    /// 设置完成状态图片路径
    /// </summary>
    /// <param name="imgUrl"></param>
    public void Set_DoneImgPath(string imgUrl)
    {
        doneImgPath = imgUrl;
    }

    void OnDisable()
    {
    }
    /// <summary>
    /// 加载企业安全包
    /// </summary>
    /// <param name="modelPathTemp"></param>
    /// <returns></returns>
    IEnumerator LoadUThreeDModelSecurity(string modelPathTemp)
    {
            // Yielding an int resumes the coroutine on the next frame; the load itself is awaited
            // by yielding the nested coroutine.
            yield return 10;
            yield return StartCoroutine(ModelOperate.Instance.LoadUThreeDModel(modelPathTemp));
            yield return 10;

        yield return ModelOperate.Instance.modelGameObject;
        // The model is read from the shared ModelOperate singleton once the nested load has
        // finished.
        modelGameObject = ModelOperate.Instance.modelGameObject;
        //安全包加载成功后，默认置顶
        if (GameObject.Find("CameraObjParent") != null)
        {
            // Sets the camera parent's yaw to the negative of the main camera's yaw plus
            // FixEulerAngles; a camera yaw of 90 with FixEulerAngles 0 gives -90.
            GameObject.Find("CameraObjParent").transform.eulerAngles = new Vector3(0, -1.0f * GameObject.Find("Main Camera").transform.eulerAngles.y+ GameObject.Find("OtherSettings").GetComponent<MagicGlassOtherSettings>().FixEulerAngles, 0);
        }
        modelGameObject.transform.localScale = Vector3.one;
        modelGameObject.transform.position = Vector3.zero;
        // Background music stays stopped while textures load and resumes 0.2 seconds after all
        // buttons are closed.
        modelGameObject.transform.FindChild("BGM").GetComponent<AudioSource>().Stop();
        if (MainCamera == null)
        {
            MainCamera = GameObject.Find("Main Camera").transform;
        }
        ///////////企业安全包更改UI和按钮///////////////
        SecuritySystem_v1 SecuritySystem_v1 = GameObject.Find("SecuritySystem").GetComponent<SecuritySystem_v1>();
        // The step is WaitDoSomething while textures load and changes to ShowChooseUI at the very
        // end.
        SecuritySystem_v1.SecurityStep = SecurityStep.WaitDoSomething;

        //更换总结UI
        if (SecuritySystem_v1 != null)
        {
            // Summary textures are swapped only when there are exactly 13 slots, matching XMZJ01
            // to XMZJ13. They are downloaded on the first load only; later loads reuse the array
            // cached on the panorama control.
            if (SecuritySystem_v1.FinalUI.ChangeTextureList.Length.Equals(13))
            {
                if (!GameGlobal.m_panoramaControl.isLoadedSafetyUI)
                {
                    //---------资源点动态加载--调节坐标模型贴图--------------
                    for (int i = 1; i <= 13; i++)
                    {
                        WWW data = null;
                        string imgPath = string.Empty;
                        // The number is zero-padded to two digits, so i = 3 gives "XMZJ03.png" and
                        // i = 12 gives "XMZJ12.png".
                        if (i < 10)
                        {
                            imgPath = loadUIPath + "/zongjie/XMZJ0" + i + ".png";
                        }
                        else
                        {
                            imgPath = loadUIPath + "/zongjie/XMZJ" + i + ".png";
                        }
                        data = new WWW(imgPath);

                        // Each request is awaited before the next starts, so the 13 images load
                        // one after another.
                        yield return data;
                        SecuritySystem_v1.FinalUI.ChangeTextureList[i - 1] = data.texture;

                        data = null;
                        System.GC.Collect();
                    }
                    // The filled array reference itself is cached, so later loads reuse these same
                    // textures.
                    GameGlobal.m_panoramaControl.tempZongjieUI = SecuritySystem_v1.FinalUI.ChangeTextureList;
                    //---------资源点动态加载--调节坐标模型贴图--------------
                }
                else
                {
                    SecuritySystem_v1.FinalUI.ChangeTextureList = GameGlobal.m_panoramaControl.tempZongjieUI;
                }
                SecuritySystem_v1.FinalUI.MeshRenderer.material.mainTexture = (Texture)SecuritySystem_v1.FinalUI.ChangeTextureList[0];
            }

            int count = 0;
            int counts = SecuritySystem_v1.ChooseUIs.Length;
            //更换选择UI
            foreach (var chooseui in SecuritySystem_v1.ChooseUIs)
            {
                WWW data = null;
                string data_xuanze = string.Empty;
                // Index 0 gets wrong.png, index 1 correct.png and the last index exit.png. Middle
                // indices get final(count-1).png when there are more than four choose UIs,
                // otherwise final.png. With 6 UIs, indices 2 to 4 get final1 to final3. With only
                // 2, index 1 gets correct.png, not exit.png, because that branch is tested first.
                if (count == 0)
                {
                    data_xuanze = loadUIPath + "/choose/wrong.png";
                }
                else if (count == 1)
                {
                    data_xuanze = loadUIPath + "/choose/correct.png";
                }
                else if (count == counts - 1)
                {
                    data_xuanze = loadUIPath + "/choose/exit.png";
                }
                else
                {
                    if (counts > 4)
                    {
                        data_xuanze = loadUIPath + "/choose/final" + (count - 1) + ".png";
                    }
                    else
                    {
                        data_xuanze = loadUIPath + "/choose/final.png";
                    }
                }

                data = new WWW(data_xuanze);
                yield return data;
                chooseui.MeshRenderer.material.mainTexture = data.texture;

                data = null;
                System.GC.Collect();
                //---------资源点动态加载--调节坐标模型贴图--------------
                count += 1;
            }
        }
        // This flag is set whenever this point is reached, whichever branch ran above.
        GameGlobal.m_panoramaControl.isLoadedSafetyUI = true;

        /////////企业安全包更改UI和按钮///////////////
        GameGlobal.m_panoramaControl.closeAllBtn();
        yield return new WaitForSeconds(0.2f);
        modelGameObject.transform.FindChild("BGM").GetComponent<AudioSource>().Play();
        yield return 1;
        GameInteraction.MsgRemoveModelLoadingView();
        SecuritySystem_v1.SecurityStep = SecurityStep.ShowChooseUI;
    }

    /// <summary>
    /// 三维空间2D图片（替换移动UI）
    /// </summary>
    IEnumerator changeBgUI()
    {
        // Does nothing when no done-image path is set; otherwise the downloaded texture replaces
        // child 0's texture.
        if (doneImgPath != null && !doneImgPath.Equals(""))
        {
            WWW data = new WWW(doneImgPath);

            yield return data;
            transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = data.texture;
        }
    }

    //动态设置音频
    public void SetAudioClip(AudioClip audioClip)
    {
            m_aduio = transform.GetChild(0).GetComponent<AudioSource>();
            if (m_aduio != null)
            {
                m_aduio.clip = audioClip;
            }
    }
    //播放音频
    public void play()
    {
            ADLog.Log("audio");
            if (m_aduio != null)
            {
                   m_aduio.Play();
            }
    }

    public override void Play()
    {
        base.Play();

        if (m_aduio != null)
        {
          m_aduio.Play();

        }
        loadUIPath = GameGlobal.m_panoramaControl.getUIRootPath();
        ADLog.Log("==loadUIPath==" + loadUIPath);
        StartCoroutine(changeBgUI());

        // loadUIPath is read above, before the load coroutine starts, because every texture URL in
        // that coroutine is built from it.
        GameGlobal.m_panoramaControl.addUnLockedBtnToList(modelId);
        StartCoroutine(LoadUThreeDModelSecurity(loadPath));
    }

    public override void Stop()
    {
        base.Stop();
    }

    public void quitModel()
    {
        // IPoint.Stop only logs here, then teardown runs as a coroutine.
        base.Stop();

        //销毁模型对象操作
        StartCoroutine(DestroyFourDModelEvent());
    }


    public IEnumerator DestroyFourDModelEvent()
    {
        yield return 1;
        //1、销毁模型UI
        if (SecurityUI == null)
        {
            SecurityUI = GameObject.Find("SecurityUI").transform;
        }
        // Each child of SecurityUI is removed through an added DestroyGameObject component.
        foreach (Transform tempgm in SecurityUI)
        {
            tempgm.gameObject.AddComponent<DestroyGameObject>();
            tempgm.GetComponent<DestroyGameObject>().DestroyObj();
        }
        //2、销毁模型
        if (MainCamera == null)
        {
            MainCamera = GameObject.Find("Main Camera").transform;
        }
        // The camera is unparented and moved to (0, 25, 0), the same position
        // resetMainCameraPosition uses.
        MainCamera.parent = null;
        MainCamera.position = new Vector3(0, 25, 0);
        MainCamera.GetComponent<GyroGameUpdate>().resumeCamera();
        // ModelOperate releases the model before the object is destroyed and the field is cleared.
        ModelOperate.Instance.DestroyModelMemory(modelGameObject);
        //销毁上次进入的模型
        if (modelGameObject != null)
        {
            modelGameObject.gameObject.AddComponent<DestroyGameObject>();
            modelGameObject.GetComponent<DestroyGameObject>().DestroyObj();
            modelGameObject = null;
        }
        //更新资源
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        // Reopens the buttons that closeAllBtn shut during the load.
        GameGlobal.m_panoramaControl.openAllBtn();
        yield return new WaitForSeconds(0.01f);
        GameInteraction.MsgRemoveModelLoadingView();
    } 

    /// <summary>
    /// Uses Camera.main rather than the cached MainCamera field.
    /// </summary>
    public void resetMainCameraPosition()
    {
        Camera.main.transform.position = new Vector3(0, 25, 0);
    }
}
