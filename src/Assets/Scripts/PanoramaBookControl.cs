/*
 * Builds a navigable panorama "book": it reads a book's config.xml into an InfoData record, then
 * fills a textured sphere with clickable hotspots (image, audio, video, 3D model, website, scene
 * jump and quit). InitPanoSphere creates the sphere if needed and parses the XML for one button
 * id. Load_Scene, run from Init or Select_Scene, turns that record into prefabs parented under the
 * sphere's PointParent. LoadPointInfo receives ray hits and dispatches on the hit object's name; a
 * scene hotspot re-runs InitPanoSphere with its own id and then rebuilds the scene. Shared state
 * includes infoData, the playing hotspot ipoint, the parsed XmlDocument with its cached node
 * lists, and tempAudio, which prevents reloading unchanged background music.
 */
using DG.Tweening;
using MiniJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class PanoramaBookControl : MonoBehaviour
{
    /// <summary>
    /// Kinds of hotspot an XML action can produce; InitPanoSphere assigns the matching value to
    /// currentType as it handles each action type.
    /// </summary>
    enum ColliderType
    {
        ImageType,
        AudioType,
        VideoType,
        ModelType,
        WebsiteType
    }

    /// <summary>
    /// Created if null and cleared on every InitPanoSphere call; the current scene itself lives in
    /// infoData.
    /// </summary>
    public List<InfoData> infos;
    /// <summary>
    /// Current scene description, replaced by InitPanoSphere and read by Load_Scene; its
    /// unity3dPath is the book's resource root, and every relative resource name is appended to it.
    /// </summary>
    public InfoData infoData;
    /// <summary>
    /// Hotspot prefabs. The Instantiate_* methods expect them to carry the matching point component
    /// and a TextMesh child; scene, model and quit prefabs also need a first child with a
    /// MeshRenderer for their background image.
    /// </summary>
    public GameObject audioPrefab, imagePrefab, modelPrefab, videoPrefab, scenePrefab, websitePrefab, quitPrefab;

    /// <summary>
    /// Hotspot that is currently playing. It is stopped and cleared before another PointParent
    /// child is handled, and also by resetPara and Quit_360Qiu.
    /// </summary>
    private IPoint ipoint;
    /// <summary>
    /// The sphere's "PointParent" child. Every hotspot is parented here, Load_Scene destroys all
    /// its children before building a scene, and it carries the MoviePlayer.
    /// </summary>
    private Transform pointParent;
    /// <summary>
    /// Folder name under GameGlobal.appPath + defaultResourcePath; both the config file and the
    /// resource root are derived from it.
    /// </summary>
    public string bookID;
    /// <summary>
    /// 主摄像机
    /// </summary>
    private Transform cameraTran;
    /// <summary>
    /// 全景球
    /// </summary>
    GameObject panoSphere;
    /// <summary>
    /// 背景音乐
    /// </summary>
    private AudioSource backSource;
    /// <summary>
    /// 读取的文件路径
    /// </summary>
    public string m_PanoRootPath = string.Empty;
    public VRUIControl vrControls;
    /// <summary>
    /// 陀螺仪控制器
    /// </summary>
    private GyroGameUpdate m_gyo;
    /// <summary>
    /// Event type that a jump target must have; the scene-jump branch of InitPanoSphere compares
    /// against it.
    /// </summary>
    private string DE_EVENT_TOUCH_BUTTON = "DE_EVENT_TOUCH_BUTTON";

    /// <summary>
    /// Load_Scene declares its own local count for video indexes, so that loop does not touch this
    /// field.
    /// </summary>
    int count;
    int currentMarkerID;
    /// <summary>
    /// Taken from PointParent. Load_Scene replaces its Movies array with one entry per video, and
    /// each VideoPoint refers to its entry by index.
    /// </summary>
    private MoviePlayer m_MoviePlayer;
    AssetBundle bundle;
    /// <summary>
    /// Static, so it is shared by every instance. Init sets it to true after the scene is built,
    /// and resetPara and Quit_360Qiu set it to false. It decides which of the two loading-view
    /// messages is sent.
    /// </summary>
    public static bool isGlassMode = false;

    /// <summary>
    /// Despite the name, it holds ids treated as unlocked. It is filled by getAllLockedBtnList and
    /// addUnLockedBtnToList and read by checkIfUnLocked to pick a model hotspot's done or undone
    /// image.
    /// </summary>
    private List<string> lockedBtn = new List<string>();
    /// <summary>
    /// loading_animation of the last touched scene or model hotspot; testModelVisibility shows it
    /// again.
    /// </summary>
    public string LoadingPicPath = string.Empty;
    /// <summary>
    /// backAudio path of the clip last loaded into backSource. Load_Scene compares it with the new
    /// scene's path so unchanged background music is not downloaded again.
    /// </summary>
    private string tempAudio = string.Empty;

    public Texture mWhiteTexture;
    private Texture mTempTexture;

    /// <summary>
    /// Root object handed to shotModelColliderEvent when a hit's name contains "ollider"; it can
    /// only be set through the write-only property below.
    /// </summary>
    private GameObject shotModelRoot;
    ///设置射击对象根节点
    public GameObject setShotTouchModelRoot
    {
        set
        {
            shotModelRoot = value;
        }
    }

    /// <summary>
    /// Caches the gyro controller on the main camera; Init enables it and turns on its magic-mirror
    /// mode through this reference.
    /// </summary>
    private void Start()
    {
        m_gyo = Camera.main.GetComponent<GyroGameUpdate>();
    }

    /// <summary>
    /// Creates the sphere once from the Resources asset "PanoSphere" and caches its AudioSource,
    /// PointParent, MoviePlayer and the camera. While the sphere exists, later calls do nothing, so
    /// these references keep pointing at the first sphere.
    /// </summary>
    public void creatPanomaraSphere()
    {
        if (panoSphere == null)
        {
            panoSphere = UnityEngine.Object.Instantiate(Resources.Load("PanoSphere")) as GameObject;
            // The sphere sits at height 25; Instantiate_Model puts new model prefabs at the same
            // point before SetTransform moves them.
            panoSphere.transform.localPosition = new Vector3(0, 25, 0);
            backSource = panoSphere.GetComponent<AudioSource>();
            pointParent = panoSphere.transform.Find("PointParent");
            m_MoviePlayer = pointParent.GetComponent<MoviePlayer>();
            // The camera is found by object name; Load_Scene looks it up again if this reference
            // is null.
            cameraTran = GameObject.Find("Main Camera").transform;
        }
    }

    /// <summary>
    /// Enters glass mode for a scene already described by infoData. It pauses all audio, waits 0.1
    /// s, enables the gyro and builds every hotspot. Only then does it turn on ray detection, hide
    /// the camera's VideoPlane, open the VR UI, select the glass camera and unpause audio.
    /// </summary>
    IEnumerator Init()
    {
        // Pausing the global listener keeps the scene silent while Load_Scene loads clips; the
        // listener resumes at the end of this coroutine.
        AudioListener.pause = true;
        yield return new WaitForSeconds(0.1f);
        m_gyo.isMagicMirror = true;
        m_gyo.enabled = true;
        yield return StartCoroutine(Load_Scene());
        // Ray detection is enabled only after Load_Scene has finished, so every hotspot already
        // exists and is positioned when hits start arriving.
        cameraTran.GetComponent<MagicGlassRayDetection>().enabled = true;
        cameraTran.GetComponent<MagicGlassRayDetection>().SetModelType(ModelType.normalBook);
        cameraTran.Find("VideoPlane").GetComponent<MeshRenderer>().enabled = false;
        vrControls.CanOpenRay = true;
        vrControls.IsMoJing = true;
        MagicTopUI.SetActive(true);
        vrControls.InitVRGlassUI();
        AudioListener.pause = false;

        cameraTran.GetComponent<VRGlassesControl>().ChooseGlassCamera();
        isGlassMode = true;
    }
    /// <summary>
    /// Starts Init and nothing else. The scene content comes from infoData, so InitPanoSphere must
    /// already have filled it.
    /// </summary>
    public void ShowPanoramaEvent(string bookName)
    {
        StartCoroutine(Init());
    }

    /// <summary>
    /// Dispatches a ray hit by the object's name, which the Instantiate_* methods set
    /// ("ScenePoint", "AudioPoint", "GameOut" and so on). Exact names are tested first. Any name
    /// containing "ollider", which matches both "Collider" and "collider", goes to the shooting
    /// handler. Names that match nothing are ignored.
    /// </summary>
    public IEnumerator LoadPointInfo(Transform hit)
    {
        // Only a hit on a direct child of PointParent stops the current hotspot, so shooting
        // colliders elsewhere leave it playing. hit.parent must not be null.
        if (hit.parent.name == "PointParent" && ipoint != null)
        {
            ipoint.Stop();
            ipoint = null;
        }

        // Scene jump. The code stops the music, shows a loading view and plays the point. It then
        // re-parses the XML using the point's buttonID as the new scene id, and Select_Scene
        // rebuilds the hotspots and removes the loading view.
        if (hit.name == "ScenePoint")
        {
            if (backSource != null)
            {
                backSource.Stop();
            }
            string path = hit.GetComponent<ScenePoint>().loading_animation;
            LoadingPicPath = path;
            if (isGlassMode)
            {
                if (string.IsNullOrEmpty(path))
                {
                    GameInteraction.MsgShowPanoSecurityTypeBookLoadingView(path);
                }
                else
                {
                    GameInteraction.MsgShowPanoSecurityTypeBookLoadingView(path);
                }
            }
            else
            {
                GameInteraction.MsgShowSecurityTypeBookLoadingView(path);
            }
            hit.GetComponent<ScenePoint>().play();
            // This yields once before the synchronous XML parse and the rebuild start.
            yield return new WaitForSeconds(0.01F);
            InitPanoSphere(hit.GetComponent<ScenePoint>().buttonID);
            // Runs as a separate coroutine, so LoadPointInfo returns while the new scene is still
            // loading.
            StartCoroutine(Select_Scene());
        }
        else if (hit.name == "AudioPoint")
        {
            ipoint = hit.GetComponentInChildren<AudioPoint>();
            ipoint.Play();
        }
        else if (hit.name == "ImagePoint")
        {
            ipoint = hit.GetComponentInChildren<ImagePoint>();
            ipoint.Play();
        }
        else if (hit.name == "VideoPoint")
        {
            ipoint = hit.GetComponentInChildren<VideoPoint>();
            ipoint.Play();
        }
        else if (hit.name == "ModelPoint")
        {
            // Model hotspot. It switches off every DeLights light and stops the music, shows the
            // loading view and disables the colliders of all "MaoDian" objects. The half-second
            // wait that follows therefore cannot register new touches before the model plays.
            for (int i = 0; i < DeLights.Length; i++)
            {
                DeLights[i].GetComponent<Light>().enabled = false;
            }
            if (backSource != null)
            {
                backSource.Stop();
            }
            LoadingPicPath = hit.GetComponent<ModelPoint>().loading_animation;
            if (isGlassMode)
            {
                GameInteraction.MsgShowPanoSecurityTypeBookLoadingView(LoadingPicPath);
            }
            else
            {
                GameInteraction.MsgShowSecurityTypeBookLoadingView(LoadingPicPath);
            }
            controlAllButtonClickVisibility(false);
            yield return new WaitForSeconds(0.5F);
            ipoint = hit.GetComponentInChildren<ModelPoint>();
            ipoint.Play();
        }
        else if (hit.name == "WebsitePoint")
        {
            ipoint = hit.GetComponentInChildren<WebsitePoint>();
            ipoint.Play();
        }
        else if(hit.name.Contains("ollider"))
        {
            // Every collider hit is forwarded with the root set through setShotTouchModelRoot,
            // which may be null.
            shotModelColliderEvent(hit.name, shotModelRoot);
        }
        else if (hit.name == "GameOut")
        {
            if (backSource != null)
            {
                backSource.Stop();
            }

            AudioListener.pause = true;
            GameInteraction.MsgUnityBackStartBack();
            GameInteraction.MsgUnityBackOk();
    
        }
    }

    /// <summary>
    /// Builds the scene and only then removes the model loading view that LoadPointInfo showed for
    /// a scene jump.
    /// </summary>
    IEnumerator Select_Scene()
    {
        yield return StartCoroutine(Load_Scene());
        GameInteraction.MsgRemoveModelLoadingView();
    }

    /// <summary>
    /// Rebuilds the whole scene from infoData, strictly in sequence. The order is: clear old
    /// hotspots, background audio, panorama texture, then images, audios, videos, models, websites,
    /// scene jumps and quit buttons. After that it plays the music if a clip exists, unloads unused
    /// assets and removes the game loading view. pointParent, backSource and panoSphere must
    /// already exist.
    /// </summary>
    IEnumerator Load_Scene()
    {
        if (pointParent.childCount > 0)
        {
            // Destroy is deferred to the end of the frame, so enumerating the children while
            // destroying them does not skip any.
            foreach (Transform child in pointParent)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        // Audio decision table. Music is reconsidered only if there is no clip or the path has
        // changed. For a non-empty path equal to tempAudio (possible when the clip is null),
        // nothing is reloaded. Example: tempAudio "a.mp3" and backAudio "b.mp3" makes tempAudio
        // "b.mp3" and loads it if the file exists, otherwise the clip is cleared. An empty or null
        // path clears both the clip and tempAudio.
        if (backSource.clip == null || !tempAudio.Equals(infoData.backAudio))
        {
            if (infoData.backAudio != null && !infoData.backAudio.Equals(string.Empty))
            {
                if (tempAudio.Equals(infoData.backAudio))
                {
                    yield return 1;
                }
                else
                {
                    tempAudio = infoData.backAudio;
                    if (File.Exists(infoData.unity3dPath + infoData.backAudio))
                    {
                        yield return StartCoroutine(Load_Audio(getResourcePath(infoData.backAudio)));
                    }
                    else
                    {
                        backSource.clip = null;
                        yield return 1;
                    }
                }
            }
            else
            {
                backSource.clip = null;
                tempAudio = string.Empty;
            }
        }

        // The panorama texture is loaded before any hotspot, so hotspot loading starts only after
        // the background has been assigned.
        yield return StartCoroutine(Load_Image(getResourcePath(infoData.imageName)));

        if (infoData.images != null)
        {
            // Each image is downloaded and instantiated before the next one starts, so hotspots
            // appear one at a time in XML order.
            foreach (ImageData image in infoData.images)
            {
                string url = getResourcePath(image.imageName);
                yield return StartCoroutine(Instantiate_Image(url, image.imagePos, image.pointName));
            }
        }

        if (infoData.audios != null)
        {
            foreach (AudioData audio in infoData.audios)
            {
                string url = getResourcePath(audio.audioName);
                yield return StartCoroutine(Instantiate_Audio(url, audio.audioPos, audio.pointName));
            }
        }
        if (infoData.videos != null)
        {
            m_MoviePlayer.Movies = new MoviePlayer.Movie[infoData.videos.Count];
            int count = 0;
            foreach (VideoData video in infoData.videos)
            {
                string url = infoData.unity3dPath + video.videoName;
                MoviePlayer.Movie currentMovie = new MoviePlayer.Movie();
                currentMovie.MovieFile = url;
                currentMovie.Type = MoviePlayer.Movie_Type.STREAMING;
                m_MoviePlayer.Movies[count] = currentMovie;
                Instantiate_Video(count, video.videoPos, video.pointName);
                count++;
            }
        }
        if (infoData.modelDatas != null)
        {
            foreach (ThreeDModelData fbx in infoData.modelDatas)
            {
                string url = getModelTempPath(fbx.modelName);
                string bgPath = string.Empty;

                // An unlocked model shows done_image, otherwise undone_image. The id checked is
                // the resolved model path.
                if (checkIfUnLocked(fbx.modelName))
                {//判断是否在已解锁的链表里面
                    bgPath = fbx.done_image;
                }
                else
                {
                    bgPath = fbx.undone_image;
                }
                yield return StartCoroutine(Instantiate_Model(url, fbx.modelPos, fbx.pointName, bgPath,
                   fbx.sceneScale, fbx.loading_sound, fbx.loading_animation, fbx.done_image, fbx.imageScale, fbx.modelName));
                // This adds one extra frame between consecutive models.
                yield return 1;
            }
        }
        if (infoData.websites != null)
        {
            foreach (WebsiteData website in infoData.websites)
            {
                string url = website.websiteName;
                Instantiate_Website(url, website.websitePos, website.pointName);
                yield return 1;
            }
        }
        if (infoData.scenes != null)
        {
            foreach (SceneData scene in infoData.scenes)
            {
                ScenePoint point = new ScenePoint();

                // A scene jump without an undone_image gets no hotspot; it only costs one frame.
                if (scene.undone_image != null && !scene.undone_image.Equals(string.Empty))
                {
                    string audioPath = scene.loading_sound;
                    string imageScale = scene.imageScale;

                    yield return StartCoroutine(Instantiate_Scene(scene.sceneButton, scene.scenePos,
                       scene.pointName, scene.undone_image, scene.sceneScale, scene.loading_caption, audioPath,
                       imageScale, scene.loading_animation));
                }
                else
                {
                    yield return 1;
                }
            }
        }

        if (infoData.gameOutDatas != null)
        {
            foreach (GameOutData gameOutDatas in infoData.gameOutDatas)
            {
                // Quit buttons follow the same rule: without an undone_image, no hotspot is
                // created.
                if (gameOutDatas.undone_image != null && !gameOutDatas.undone_image.Equals(string.Empty))
                {
                    yield return StartCoroutine(Instantiate_QuitBtn(
                       gameOutDatas.gameOutDataPos, gameOutDatas.gameOutDataName, gameOutDatas.undone_image,
                       gameOutDatas.gameOutDataScale));
                }
                else
                {
                    yield return 1;
                }
            }
        }

        // Music plays only when a clip was loaded. LoadPointInfo stops it before every scene jump,
        // so this restarts playback for the new scene.
        if (backSource.clip != null)
        {
            backSource.Play();
        }

        Resources.UnloadUnusedAssets();

        if (cameraTran == null)
            cameraTran = GameObject.Find("Main Camera").transform;
        GameInteraction.MsgRemoveGameLoadingView();
    }

    /// <summary>
    /// Replaces backSource's clip with the downloaded one, or with null when no clip can be made
    /// from the response.
    /// </summary>
    IEnumerator Load_Audio(string url)
    {
        WWW data = new WWW(url);
        yield return data;

        if (data != null && data.audioClip != null)
        {
            backSource.clip = data.audioClip;
        }
        else
        {
            backSource.clip = null;
        }
    }

    /// <summary>
    /// Puts the downloaded texture on the sphere's material and then forces a garbage collection
    /// after dropping the request reference.
    /// </summary>
    IEnumerator Load_Image(string url)
    {
        WWW data = new WWW(url);
        yield return data;
        panoSphere.GetComponent<MeshRenderer>().material.mainTexture = data.texture;
        data = null;
        GC.Collect();
    }

    /// <summary>
    /// Downloads the clip first and creates the hotspot only afterwards, so the prefab is never
    /// shown without its clip.
    /// </summary>
    IEnumerator Instantiate_Audio(string url, Vector3 PosVec, string pointName)
    {
        WWW data = new WWW(url);
        yield return data;

        GameObject audioObj = Instantiate(audioPrefab) as GameObject;
        audioObj.name = "AudioPoint";
        audioObj.GetComponent<AudioPoint>().SetAudioClip(data.audioClip);
        audioObj.GetComponentInChildren<TextMesh>().text = pointName;
        SetTransform(audioObj.transform, PosVec);
    }

    /// <summary>
    /// Creates the scene-jump hotspot and then loads its background. The child quad's x scale is
    /// multiplied by the image's width/height ratio, and the root is scaled by 2 × imageScale.
    /// Example: a 512×256 image gives a ratio of 2, so the child's x doubles; imageScale "1.5"
    /// gives a root scale of (3,3,3). imageScale must be parseable by float.Parse; InitPanoSphere
    /// defaults it to "1.0".
    /// </summary>
    IEnumerator Instantiate_Scene(string buttonID, Vector3 PosVec, string pointName, string bgPath,
        Vector3 bgScale, string loadingtype, string loadingAudioPath, string imageScale, string loading_animation)
    {

        GameObject sceneObj = Instantiate(scenePrefab) as GameObject;
        sceneObj.name = "ScenePoint";
        sceneObj.GetComponent<ScenePoint>().buttonID = buttonID;
        sceneObj.GetComponent<ScenePoint>().imageScale = imageScale;
        // The prefab's own label stays when pointName is null or empty.
        if (pointName != null && !pointName.Equals(string.Empty))
        {
            sceneObj.GetComponentInChildren<TextMesh>().text = pointName;
        }

        string tempPath = getResourcePath(bgPath);
        WWW data = new WWW(tempPath);
        yield return data;
        sceneObj.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = data.texture;
        float radiot = cutBgAspectRatio(data.texture.width, data.texture.height);
        float scale = float.Parse(imageScale);
        Vector3 vec3 = sceneObj.transform.GetChild(0).localScale;
        vec3 = new Vector3(vec3.x * radiot, vec3.y, vec3.z);
        sceneObj.transform.GetChild(0).localScale = vec3;
        SetTransform(sceneObj.transform, PosVec, new Vector3(2F, 2F, 2F) * scale);
        sceneObj.GetComponent<ScenePoint>().loading_caption = loadingtype;
        sceneObj.GetComponent<ScenePoint>().loading_animation = loading_animation;

        // The loading sound is fetched only when the file exists on disk; otherwise the ScenePoint
        // gets no clip.
        if (loadingAudioPath != null && !loadingAudioPath.Equals(string.Empty) &&
           File.Exists(infoData.unity3dPath + loadingAudioPath))
        {
            string loadingAudioPathTemp = getResourcePath(loadingAudioPath);
            WWW data1 = new WWW(loadingAudioPathTemp);
            yield return data1;

            if (data1 != null && data1.audioClip != null)
            {
                sceneObj.GetComponent<ScenePoint>().SetAudioClip(data1.audioClip);
            }
        }

    }

    /// <summary>
    /// Sets the transform.
    /// </summary>
    void SetTransform(Transform objTran, Vector3 PosVec)
    {

        objTran.SetParent(pointParent);

        objTran.position = PosVec;

        // The look target is the camera moved to the object's own height, so the forward axis is
        // horizontal and points away from the camera. Example: with the camera at (0,25,0) and the
        // object at (10,30,0), the direction is (10,0,0).
        objTran.rotation = Quaternion.LookRotation(PosVec - new Vector3(cameraTran.position.x, PosVec.y, cameraTran.position.z));
    }

    IEnumerator Instantiate_Image(string url, Vector3 PosVec, string pointName)
    {
        // The downloaded texture is handed to ImagePoint; nothing is shown on the anchor until the
        // download completes.
        ADLog.Log("加载并实例化图片锚点 ： " + url);

        WWW data = new WWW(url);
        yield return data;

        GameObject imageObj = Instantiate(imagePrefab) as GameObject;
        imageObj.name = "ImagePoint";
        imageObj.GetComponent<ImagePoint>().SetImage(data.texture);
        imageObj.GetComponentInChildren<TextMesh>().text = pointName;
        SetTransform(imageObj.transform, PosVec);
    }

    /// <summary>
    /// Synchronous, because the video is only referenced by its index into m_MoviePlayer.Movies,
    /// which Load_Scene fills beforehand.
    /// </summary>
    void Instantiate_Video(int movieIndex, Vector3 PosVec, string pointName)
    {
        GameObject videoObj = Instantiate(videoPrefab) as GameObject;
        videoObj.name = "VideoPoint";
        videoObj.GetComponent<VideoPoint>().SetMoviesPath(movieIndex, m_MoviePlayer);
        videoObj.GetComponentInChildren<TextMesh>().text = pointName;
        SetTransform(videoObj.transform, PosVec);
    }

    /// <summary>
    /// The website entry's text from the XML is passed unchanged to WebsitePoint as its URL.
    /// </summary>
    void Instantiate_Website(string url, Vector3 PosVec, string pointName)
    {
        GameObject websiteObj = Instantiate(websitePrefab) as GameObject;
        websiteObj.name = "WebsitePoint";
        websiteObj.GetComponent<WebsitePoint>().setUrl(url);
        websiteObj.GetComponentInChildren<TextMesh>().text = pointName;
        SetTransform(websiteObj.transform, PosVec);
    }

    /// <summary>
    /// Model hotspot. The model path is given to ModelPoint at once. The background image is then
    /// downloaded and scaled like a scene hotspot, and the loading sound and the done-image URL are
    /// attached last. The loading sound is fetched without the file-existence check that
    /// Instantiate_Scene uses.
    /// </summary>
    IEnumerator Instantiate_Model(string url, Vector3 PosVec, string pointName, string bgPath, Vector3 bgScale,
        string loadingAudioPath, string la, string doneImgPath, string imageScale, string modelId)
    {
        GameObject modelObj = Instantiate(modelPrefab) as GameObject;
        modelObj.transform.localPosition = new Vector3(0, 25, 0);
        modelObj.name = "ModelPoint";
        modelObj.GetComponent<ModelPoint>().modelId = modelId;
        modelObj.GetComponent<ModelPoint>().Set_Model(url);
        modelObj.GetComponentInChildren<TextMesh>().text = pointName;

        if (pointName != null && !pointName.Equals(string.Empty))
        {
            modelObj.GetComponentInChildren<TextMesh>().text = pointName;
        }

        string tempPath = getResourcePath(bgPath);
        string tempDonePath = getResourcePath(doneImgPath);

        WWW data = new WWW(tempPath);
        yield return data;

        modelObj.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = data.texture;
        float scale = float.Parse(imageScale);
        float radiot = cutBgAspectRatio(data.texture.width, data.texture.height);
        Vector3 vec3 = modelObj.transform.GetChild(0).transform.localScale;
        vec3 = new Vector3(vec3.x * radiot, vec3.y, vec3.z);
        modelObj.transform.GetChild(0).transform.localScale = vec3;
        // The root scale is 2 × imageScale. The child quad's x scale was already widened by the
        // aspect ratio above.
        SetTransform(modelObj.transform, PosVec, new Vector3(2F, 2F, 2F) * scale);
        modelObj.GetComponent<ModelPoint>().loading_animation = la;
        string loadingAudioPathTemp = getResourcePath(loadingAudioPath);
        WWW data1 = new WWW(loadingAudioPathTemp);
        yield return data1;

        modelObj.GetComponent<ModelPoint>().SetAudioClip(data1.audioClip);
        modelObj.GetComponent<ModelPoint>().Set_DoneImgPath(tempDonePath);
    }

    /// <summary>
    /// Quit hotspot. Its width comes straight from the image ratio on the root scale, with no
    /// imageScale. Example: a 400×200 image gives a scale of (4,2,2).
    /// </summary>
    IEnumerator Instantiate_QuitBtn(Vector3 PosVec, string pointName, string bgPath, Vector3 bgScale)
    {
        GameObject quitBtnObj = Instantiate(quitPrefab) as GameObject;
        quitBtnObj.name = "GameOut";

        string tempPath = getResourcePath(bgPath);
        ADLog.Log("QuitBtntempPath" + tempPath);
        WWW data = new WWW(tempPath);
        yield return data;
        quitBtnObj.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = data.texture;
        float radiot = cutBgAspectRatio(data.texture.width, data.texture.height);
        SetTransform(quitBtnObj.transform, PosVec, new Vector3(2F * radiot, 2F, 2F));
    }

    /// <summary>
    /// 根据按钮的坐标点来推算出球面上的坐标
    /// </summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    public Vector3 InferentPosition(float x, float y)
    {
        // mesh doubles as the "not cached yet" flag. On the first call the sphere's UVs are
        // stored, and its vertices are converted to world space with the sphere's transform at
        // that moment. Later calls reuse these, so moving the sphere afterwards does not update
        // them.
        if (mesh == null)
        {
            mesh = panoSphere.GetComponent<MeshFilter>().mesh;
            uvInfo = mesh.uv;
            vertices = mesh.vertices;
            for (int i = 0; i < vertices.Length; i++)
            {
                Vector3 vertx = panoSphere.transform.TransformPoint(vertices[i]);
                verticesList.Add(vertx);
            }
        }
        // The button's -1..1 coordinates are turned into a UV, the nearest UV vertex is found, and
        // that vertex's cached world position is returned. This snaps the hotspot onto the sphere
        // mesh.
        int currentIndex = GetNearlyPosition(CalculatePosition(x, y));
        Vector3 vec = verticesList[currentIndex];
        return vec;
    }

    /// <summary>
    /// 获取最近的UV值，并返回其索引
    /// </summary>
    /// <param name="vector2">Vector2.</param>
    private int GetNearlyPosition(Vector2 vector2)
    {
        // Linear nearest-neighbour search over every UV. The start distance of 100 is beaten by
        // any UV inside a normal 0..1 layout, so the closest index is kept. With no UVs the result
        // stays -1.
        int index = -1;
        float dis = 100f;
        for (int j = 0; j < uvInfo.Length; j++)
        {
            float distance = Mathf.Sqrt(Mathf.Pow(vector2.x - uvInfo[j].x, 2) + Mathf.Pow(vector2.y - uvInfo[j].y, 2));
            if (dis > distance)
            {
                dis = distance;
                index = j;
            }
        }
        return index;
    }

    /// <summary>
    /// 传进坐标点，将其从-1到1转换成0到1
    /// </summary>
    /// <returns>The position.</returns>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    Vector2 CalculatePosition(float x, float y)
    {
        // Maps -1..1 to 0..1 and flips y, so +1 ends up at the top of the texture. Example: (0.5,
        // 0.5) becomes (0.75, 0.25), and (-1, 1) becomes (0, 0).
        x = x / 2 + 0.5f;
        y = -(y / 2) + 0.5f;
        return new Vector2(x, y);
    }

    public int getMarkerCount
    {
        get
        {
            return markersCount;
        }
    }


    Hashtable markerHash;
    //search xml file and get marker count
    int markersCount;
    string[] markerPaths;
    int[] markerIdValues;
    string[] markerIdNames;

    string configPath = string.Empty;
    private string currentMarkerIdName = string.Empty;
    private string resourceURL = string.Empty;
    private string resourceURLTemp = string.Empty;

    /// <summary>
    /// Rebuilds infoData for one button id. If the sphere does not exist it is created. Pass one
    /// finds the action_id equal to buttonId, reads the target scene id and takes the panorama
    /// image and background audio from that row's actions. Pass two visits every
    /// DE_EVENT_TOUCH_360_SCENE event whose action_id equals that scene id. It reads the shared
    /// parameters (position, images, scale, loading data, description) and adds one hotspot record
    /// per action type. Nothing is parsed when the config file does not exist.
    /// </summary>
    public void InitPanoSphere(string buttonId)
    {
        creatPanomaraSphere();
        if (infos == null)
        {
            infos = new List<InfoData>();
        }
        infos.Clear();
        infoData = new InfoData();

        // Config and resources both live under the book folder; the config sits in its "others"
        // subfolder, as the UI images do in getUIRootPath.
        configPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookID + "/others/config.xml";
        panoResRootPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookID;

        //便于读取实体卷轴全景UI图片功能
        infoData.unity3dPath = panoResRootPath;

        string audioId = string.Empty;
        string imageId = string.Empty;
        string videoId = string.Empty;

        if (File.Exists(configPath))
        {
            string currentScene = string.Empty;
            // The document is parsed on the first call only. It and the node lists cached below
            // are kept and reused by later calls.
            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configPath);
            }
            if (actionIds == null)
            {
                actionIds = xmlDoc.GetElementsByTagName("action_id");
            }
            // If no action_id matches, currentScene stays empty and backAudio and imageName are
            // not set.
            foreach (XmlNode action_id in actionIds)
            {
                if (action_id.InnerText.Equals(buttonId))
                {
                    // This is a purely positional path: the parent's last child, then its first
                    // child, the last child and again the last child. The first child text of the
                    // final node is taken as the scene id. Reordering elements in the XML changes
                    // what is read.
                    XmlNode parametersNode = action_id.ParentNode.LastChild;
                    XmlNode actionsNode = parametersNode.FirstChild;
                    XmlNode rowNode = actionsNode.LastChild;
                    XmlNode actionListNode = rowNode.LastChild;
                    currentScene = actionListNode.FirstChild.InnerText;
                    // Every action in the row is scanned. A later audio_id or image_id overwrites
                    // an earlier one, and each id is resolved to a path through the audio or image
                    // tables.
                    foreach (XmlNode actionNode in rowNode.ChildNodes)
                    {
                        XmlNode actionParametersNode = actionNode.LastChild;

                        string audioEffectsName = string.Empty;
                        int audioType = -1;
                        foreach (XmlNode actionTypeParametersNode in actionParametersNode.ChildNodes)
                        {
                            switch (actionTypeParametersNode.Name)
                            {
                                case "audio_id":
                                    audioId = actionTypeParametersNode.InnerText;
                                    infoData.backAudio = getAbsluteAudioPath(audioId);
                                    break;
                                case "image_id":
                                    imageId = actionTypeParametersNode.InnerText;
                                    infoData.imageName = getAbsluteImgPath(imageId);
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }
            }



            //其他元素
            ColliderType currentType = ColliderType.AudioType;

            if (eventtypes == null)
            {
                eventtypes = xmlDoc.GetElementsByTagName("event_type");
            }
            foreach (XmlNode eventNode in eventtypes)
            {
                // Second pass: only scene-touch events belong to the scene being built.
                if (eventNode.InnerText.Equals("DE_EVENT_TOUCH_360_SCENE"))
                {
                    XmlNode parent = eventNode.ParentNode;
                    foreach (XmlNode node in parent.ChildNodes)
                    {
                        if (node.Name.Equals("action_id") && node.InnerText.Equals(currentScene))
                        {
                            // Also positional: the action list is the last child of the last child
                            // of the event's last child, and its last child holds the action's
                            // parameters.
                            XmlNode actionsNode = parent.LastChild;
                            XmlNode trackNode = actionsNode.FirstChild;
                            XmlNode rowNode = trackNode.LastChild;
                            XmlNode actionListNode = rowNode.LastChild;
                            XmlNode actionParametersNode = actionListNode.LastChild;

                            // Defaults for an event without the matching parameter: position zero,
                            // scale 2 and imageScale "1.0". Image and loading values stay empty.
                            Vector3 vec = Vector3.zero;
                            Vector3 scale = new Vector3(2f, 2f, 2f);
                            string undone_image = string.Empty;
                            string done_image = string.Empty;
                            string loadingtype = string.Empty;
                            string loading_animation = string.Empty;
                            string loading_sound = string.Empty;
                            string imageScale = "1.0";
                            string description = string.Empty;

                            foreach (XmlNode parameterNode in parent.ChildNodes)
                            {
                                if (parameterNode.Name.Equals("parameters"))
                                {

                                    foreach (XmlNode globalParameterNode in parameterNode.ChildNodes)
                                    {
                                        switch (globalParameterNode.Name)
                                        {
                                            case "position":
                                                foreach (XmlNode position in globalParameterNode.ChildNodes)
                                                {
                                                    switch (position.Name)
                                                    {
                                                        case "x":
                                                            vec.x = float.Parse(position.InnerText);
                                                            break;

                                                        case "y":
                                                            vec.y = float.Parse(position.InnerText);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                // Gives a point a quarter of the way from the camera
                                                // toward the sphere surface. Example: with the
                                                // camera at (0,25,0) and the surface point at
                                                // (40,25,0), the result is (10,25,0). x is negated
                                                // before the UV lookup, which mirrors the horizontal
                                                // axis.
                                                vec = (InferentPosition(-vec.x, vec.y) + cameraTran.position * 3) / 4;
                                                break;

                                            case "undone_image":
                                                undone_image = getAbsluteImgPath(globalParameterNode.InnerText);
                                                ADLog.Log("undone_image:   " + undone_image);
                                                break;

                                            case "done_image":
                                                done_image = getAbsluteImgPath(globalParameterNode.InnerText);
                                                break;

                                            case "image_scale":
                                                imageScale = globalParameterNode.InnerText;
                                                break;

                                            case "loading_animation":
                                                loading_animation = globalParameterNode.InnerText;
                                                break;

                                            case "loading_sound":
                                                loading_sound = getAbsluteAudioPath(globalParameterNode.InnerText);
                                                break;

                                            case "description":
                                                description = globalParameterNode.InnerText;
                                                break;

                                        }
                                    }
                                }


                            }


                            // Each action_type in the list adds one record to infoData, using the
                            // shared parameters read above.
                            foreach (XmlNode actionNode in actionListNode.ChildNodes)
                            {
                                if (actionNode.Name.Equals("action_type"))
                                {
                                    switch (actionNode.InnerText)
                                    {
                                        case "DE_ACTION_AUDIO":
                                            AudioData audio = new AudioData();
                                            currentType = ColliderType.AudioType;

                                            // The audio id is the first parameter and the label is
                                            // the tag_id parameter. The first <audio> element
                                            // whose first child text equals the id supplies its
                                            // last child text as the file. Unlike
                                            // getAbsluteAudioPath, which keeps the last match, the
                                            // first match wins here.
                                            XmlNode audio_id_node = actionParametersNode.FirstChild;
                                            XmlNode tag_id_node = null;
                                            foreach (XmlNode node1 in actionParametersNode)
                                            {
                                                if (node1.Name.Equals("tag_id"))
                                                {
                                                    tag_id_node = node1;
                                                }
                                            }

                                            audio.pointName = tag_id_node.InnerText;
                                            XmlNodeList xnl_audio = xmlDoc.GetElementsByTagName("audio");

                                            foreach (XmlNode audio_xnl in xnl_audio)
                                            {
                                                XmlNode audio_id_xnl_node = audio_xnl.FirstChild;
                                                XmlNode audio_url_xnl_node = audio_xnl.LastChild;
                                                if (audio_id_xnl_node.InnerText.Equals(audio_id_node.InnerText))
                                                {
                                                    audio.audioName = audio_url_xnl_node.InnerText;
                                                    audio.audioPos = vec;

                                                    if (infoData.audios == null)
                                                    {
                                                        infoData.audios = new List<AudioData>();
                                                    }

                                                    infoData.audios.Add(audio);

                                                    break;

                                                }

                                            }

                                            break;

                                        case "DE_ACTION_2D_IMAGE":
                                            ImageData image = new ImageData();
                                            currentType = ColliderType.ImageType;

                                            // Same lookup as the audio branch but on <image>
                                            // elements; the first match wins and supplies the
                                            // image file.
                                            XmlNode image_id_node = actionParametersNode.FirstChild;
                                            XmlNode tag_id_node1 = null;

                                            foreach (XmlNode node11 in actionParametersNode)
                                            {
                                                if (node11.Name.Equals("tag_id"))
                                                {
                                                    tag_id_node1 = node11;
                                                }
                                            }

                                            image.pointName = tag_id_node1.InnerText;
                                            XmlNodeList xnl_image = xmlDoc.GetElementsByTagName("image");

                                            foreach (XmlNode image_xnl in xnl_image)
                                            {
                                                XmlNode image_id_xnl_node1 = image_xnl.FirstChild;
                                                XmlNode image_url_xnl_node = image_xnl.LastChild;
                                                if (image_id_xnl_node1.InnerText.Equals(image_id_node.InnerText))
                                                {
                                                    image.imageName = image_url_xnl_node.InnerText;
                                                    image.imagePos = vec;

                                                    if (infoData.images == null)
                                                    {
                                                        infoData.images = new List<ImageData>();
                                                    }

                                                    infoData.images.Add(image);

                                                    break;

                                                }
                                            }

                                            break;

                                        case "DE_ACTION_3D_MODEL":
                                            ThreeDModelData model = new ThreeDModelData();
                                            currentType = ColliderType.ModelType;

                                            // The first parameter is the model id, resolved to its
                                            // bundle path. The description becomes the label, and
                                            // the scene-level images, scale and loading data are
                                            // copied in.
                                            XmlNode model_id_node = actionParametersNode.FirstChild;
                                            model.modelName = getAbsluteModelath(model_id_node.InnerText);
                                            model.modelPos = vec;
                                            model.sceneScale = scale;
                                            model.undone_image = undone_image;
                                            model.done_image = done_image;
                                            model.loading_caption = loadingtype;
                                            model.loading_animation = loading_animation;
                                            model.imageScale = imageScale;
                                            model.pointName = description;
                                            model.loading_sound = loading_sound;

                                            if (infoData.modelDatas == null)
                                            {
                                                infoData.modelDatas = new List<ThreeDModelData>();
                                            }
                                            infoData.modelDatas.Add(model);

                                            break;
                                        case "DE_ACTION_2D_VIDEO":

                                            VideoData video = new VideoData();
                                            currentType = ColliderType.VideoType;
                                            //沉浸式数据相比360数据差别在此次获取数据的方式不同
                                            foreach (XmlNode parameterNode2 in actionParametersNode)
                                            {
                                                if (parameterNode2.Name.Equals("video_id"))
                                                {
                                                    XmlNode video_id_node = parameterNode2;
                                                    video.videoName = getAbsluteVideoPath(video_id_node.InnerText);
                                                }
                                                if (parameterNode2.Name.Equals("tag_id"))
                                                {
                                                    XmlNode tag_id = parameterNode2;
                                                    video.pointName = tag_id.InnerText;
                                                }
                                            }
                                            video.videoPos = vec;
                                            if (infoData.videos == null)
                                            {
                                                infoData.videos = new List<VideoData>();
                                            }
                                            infoData.videos.Add(video);

                                            break;

                                        case "DE_ACTION_WEBSITE":
                                            ADLog.Log("=======================DE_ACTION_WEBSITE============================");

                                            WebsiteData website = new WebsiteData();
                                            currentType = ColliderType.WebsiteType;

                                            // The first parameter's text is used directly as the
                                            // site address and tag_id as the label.
                                            XmlNode website_id_node = actionParametersNode.FirstChild;
                                            XmlNode websitetag_id_node = null;


                                            foreach (XmlNode websitenode11 in actionParametersNode)
                                            {
                                                if (websitenode11.Name.Equals("tag_id"))
                                                {
                                                    websitetag_id_node = websitenode11;
                                                }
                                            }

                                            website.websiteName = website_id_node.InnerText;
                                            website.websitePos = vec;
                                            website.pointName = websitetag_id_node.InnerText;
                                            ADLog.Log("website_id.InnerText===" + website_id_node.InnerText);
                                            ADLog.Log("websitetag_id.InnerText" + websitetag_id_node.InnerText);

                                            if (infoData.websites == null)
                                            {
                                                infoData.websites = new List<WebsiteData>();
                                            }

                                            infoData.websites.Add(website);

                                            break;

                                        case "DE_ACTION_EXIT":

                                            // Only the position and undone image are set, so
                                            // Instantiate_QuitBtn receives the default name and
                                            // scale.
                                            GameOutData gameOutData = new GameOutData();
                                            gameOutData.gameOutDataPos = vec;
                                            gameOutData.undone_image = undone_image;

                                            if (infoData.gameOutDatas == null)
                                            {
                                                infoData.gameOutDatas = new List<GameOutData>();
                                            }

                                            infoData.gameOutDatas.Add(gameOutData);

                                            break;

                                        case "DE_ACTION_JUMP_360_SCENE_IMAGE":

                                            // The last child of the action list's last child holds
                                            // the target scene's action id.
                                            XmlNode asparameterNode = actionNode.ParentNode;
                                            XmlNode asparameterNode1 = asparameterNode.LastChild.LastChild;
                                            XmlNode asparameterNode2 = asparameterNode.LastChild;

                                            string sceneActionId = asparameterNode1.InnerText;

                                            if (actiontype2 == null)
                                            {
                                                actiontype2 = xmlDoc.GetElementsByTagName("action_type");
                                            }

                                            // This looks for the DE_ACTION_360_SCENE_IMAGE action
                                            // with that id and climbs five levels to its event.
                                            // When that event is a DE_EVENT_TOUCH_BUTTON, its
                                            // action_id becomes sceneButton. When the hotspot is
                                            // touched, that id comes back into InitPanoSphere as
                                            // buttonId.
                                            foreach (XmlNode node1 in actiontype2)
                                            {
                                                if (node1.InnerText.Equals("DE_ACTION_360_SCENE_IMAGE"))
                                                {
                                                    string node1_action_Id = node1.ParentNode.FirstChild.InnerText;
                                                    if (node1_action_Id.Equals(sceneActionId))
                                                    {
                                                        XmlNode targetXmlNode = node1.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;

                                                        foreach (XmlNode eventNode1 in targetXmlNode)
                                                        {
                                                            if (eventNode1.Name.Equals("event_type") && eventNode1.InnerText.Equals(DE_EVENT_TOUCH_BUTTON))
                                                            {
                                                                foreach (XmlNode node2 in targetXmlNode)
                                                                {
                                                                    if (node2.Name.Equals("action_id"))
                                                                    {
                                                                        SceneData scene = new SceneData();
                                                                        scene.scenePos = vec;
                                                                        scene.sceneButton = node2.InnerText;
                                                                        scene.sceneScale = new Vector3(2f, 2f, 2f);
                                                                        scene.undone_image = undone_image;
                                                                        scene.loading_caption = loadingtype;
                                                                        scene.loading_animation = loading_animation;
                                                                        scene.loading_sound = loading_sound;
                                                                        scene.imageScale = imageScale;
                                                                        scene.pointName = description;

                                                                        if (infoData.scenes == null)
                                                                        {
                                                                            infoData.scenes = new List<SceneData>();
                                                                        }

                                                                        infoData.scenes.Add(scene);
                                                                        // Only the first action_id of the matching event is
                                                                        // used for each jump.
                                                                        break;
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }

                                                }
                                            }

                                            break;
                                    }
                                }

                            }

                        }


                    }
                }

            }

        }

    }

    /// <summary>
    /// Returns the last child text of the last node whose first child text equals tempPath, or an
    /// empty string when none matches.
    /// </summary>
    public string getAbsPath(XmlNodeList tempXmlNodeList, string tempPath)
    {
        string tempAbsPath = string.Empty;
        foreach (XmlNode xn1 in tempXmlNodeList)
        {
            if (xn1.FirstChild.InnerText.Equals(tempPath))
            {
                tempAbsPath = xn1.LastChild.InnerText;
            }
        }
        return tempAbsPath;
    }

    /// <summary>
    /// Gets the absluteImg path.
    /// </summary>
    /// <returns>The absluteImg path.</returns>
    /// <param name="path">Path.</param>
    public string getAbsluteImgPath(string path)
    {
        // The <image> list is cached on first use. The result is the last child text of the last
        // <image> whose first child text equals the id, or empty when none matches.
        if (images == null)
        {
            images = xmlDoc.GetElementsByTagName("image");
        }
        string resultValue = string.Empty;
        foreach (XmlNode xn1 in images)
        {
            XmlNode id_node = xn1.FirstChild;
            XmlNode url_node = xn1.LastChild;
            if (id_node.InnerText.Equals(path))
            {
                resultValue = url_node.InnerText;
            }
        }
        return resultValue;
    }


    /// <summary>
    /// Gets the absluteAudio path.
    /// </summary>
    /// <returns>The absluteAudio path.</returns>
    /// <param name="path">Path.</param>
    public string getAbsluteAudioPath(string path)
    {
        // Same lookup on cached <audio> elements; the last match wins and an empty string is
        // returned when nothing matches.
        if (audios == null)
        {
            audios = xmlDoc.GetElementsByTagName("audio");
        }

        string resultValue = string.Empty;
        foreach (XmlNode xn1 in audios)
        {
            XmlNode id_node = xn1.FirstChild;
            XmlNode url_node = xn1.LastChild;
            if (id_node.InnerText.Equals(path))
            {
                resultValue = url_node.InnerText;
            }
        }
        return resultValue;
    }

    /// <summary>
    /// Gets the absluteVideo path.
    /// </summary>
    /// <returns>The absluteVideo path.</returns>
    /// <param name="path">Path.</param>
    public string getAbsluteVideoPath(string path)
    {
        // Unlike the other lookups, the <video> list is queried again on every call.
        XmlNodeList videos = xmlDoc.GetElementsByTagName("video");
        string resultValue = string.Empty;
        foreach (XmlNode xn1 in videos)
        {
            XmlNode id_node = xn1.FirstChild;
            XmlNode url_node = xn1.LastChild;
            if (id_node.InnerText.Equals(path))
            {
                resultValue = url_node.InnerText;
            }
        }
        return resultValue;
    }

    /// <summary>
    /// Gets the absluteModel path.
    /// </summary>
    /// <returns>The absluteModel path.</returns>
    /// <param name="path">Path.</param>
    public string getAbsluteModelath(string path)
    {
        if (models == null)
        {
            models = xmlDoc.GetElementsByTagName("model");
        }

        string resultValue = string.Empty;
        foreach (XmlNode xn1 in models)
        {
            XmlNode id_node = xn1.FirstChild;
            XmlNode url_node = xn1.LastChild;
            if (id_node.InnerText.Equals(path))
            {
                resultValue = url_node.InnerText;
                // The text from the last '.' on is replaced. Example: "models/car.fbx" becomes
                // "models/car5x_android.unity3d".
                resultValue = resultValue.Substring(0, resultValue.LastIndexOf('.')) + "5x_android.unity3d";
            }
        }
        return resultValue;
    }
    /// <summary>  
    /// 解决多语句引起FormatException  
    /// MatchCollection 类,用于存储Regex进行正则表达式匹配所得到的组.  
    /// Decimal.TryParse,返回值是bool类型. 不能直接赋值的时候，最好用它.而不是Convert.ToDecimal(); 那样如果出现异常可不好了.  
    /// </summary>  
    /// <param name="str">string str ,字符串中出现了多个不连续的数字，最终返回结果</param>  
    /// <returns>decimal</returns>  
    public static decimal GetNumber(string str)
    {
        // The first regex removes every character except digits and '.', which also drops any
        // sign. The result is parsed only if it forms at most one decimal number. Example: "v1.2a"
        // gives 1.2, "a1b2" gives 12, and "1.2.3" gives 0 because it fails the second pattern.
        // Null or empty input returns 0.
        decimal result = 0;
        if (str != null && str != string.Empty)
        {
            // 正则表达式剔除非数字字符（不包含小数点.）  
            str = System.Text.RegularExpressions.Regex.Replace(str, @"[^\d.\d]", "");
            // 如果是数字，则转换为decimal类型  
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                result = decimal.Parse(str);
            }
        }
        ADLog.Log(result);
        return result;
    }




    #region markerdetection

    /// <summary>
    /// Marks the current hotspot's model for destruction before stopping it, then leaves glass
    /// mode.
    /// </summary>
    public void resetPara()
    {
        if (ipoint != null)
        {
            ipoint.isDestroyModel = true;
            ipoint.Stop();
            ipoint = null;
        }
        isGlassMode = false;
    }

    #endregion

    /// <summary>
    /// 3d射击事件
    /// </summary>
    /// <param name="colliderName">触碰collider的名字</param>
    /// <param name="gameObject">图片根节点</param>
    public void shotModelColliderEvent(string colliderName, GameObject gameObject)
    {
        // checkIfNewModelAnimationMode may add a ModelAnimationTouchControl_V103. The legacy
        // MHS_TOUCHEVENT path is therefore reached only when the root is null, or when it has
        // MHS_TOUCHEVENT and neither animation control.
        ADLog.Log("ttttttttttt");
        bool isNewModelAnimationMode = checkIfNewModelAnimationMode(gameObject);
        if (isNewModelAnimationMode)
        {
            ADLog.Log("11111111");
            newModelAnimationTouchEvent(colliderName, gameObject);
        }
        else
        {
            ADLog.Log("22222222");
            if (gameObject != null)
            {
                ADLog.Log("9999999999");
                MHS_TOUCHEVENT devs = gameObject.GetComponent<MHS_TOUCHEVENT>();
                if (devs != null)
                {
                    ADLog.Log("LLLLLLLLLLLLLL");
                    devs.TouchModelEvent(colliderName);
                }
            }
        }
    }


    /// <summary>
    /// 检查是否是新的模型动画模式，并挂载相应的脚本
    /// </summary>
    /// <returns>是否是新的模型动画模式.</returns>
    /// <param name="gameObject">Game object.</param>
    public bool checkIfNewModelAnimationMode(GameObject gameObject)
    {
        // Adds a V103 control when the object has none of the three handlers. The result is true
        // whenever either animation control is then present, and false for null.
        bool isNewModelAnimationMode = false;
        if (gameObject != null)
        {
            if (gameObject.GetComponent<ModelAnimationTouchControl_V103>() == null &&
                gameObject.GetComponent<ModelAnimationTouchControl>() == null &&
                gameObject.GetComponent<MHS_TOUCHEVENT>() == null)
            {
                gameObject.AddComponent<ModelAnimationTouchControl_V103>();
            }
            ModelAnimationTouchControl_V103 node_1 = gameObject.GetComponent<ModelAnimationTouchControl_V103>();
            ModelAnimationTouchControl node_2 = gameObject.GetComponent<ModelAnimationTouchControl>();
            ADLog.Log("qqqqqqqqqqqqq");
            if (node_1 != null || node_2 != null)
            {
                ADLog.Log("123123131321");
                isNewModelAnimationMode = true;
            }
        }
        return isNewModelAnimationMode;
    }

    /// <summary>
    /// 新版动画模型射击事件监听
    /// </summary>
    /// <param name="touchColliderName">Touch collider name.</param>
    /// <param name="gameObject">Game object.</param>
    public void newModelAnimationTouchEvent(string touchColliderName, GameObject gameObject)
    {
        // When both controls are present, both receive the touch.
        ModelAnimationTouchControl_V103 node_1 = gameObject.GetComponent<ModelAnimationTouchControl_V103>();
        if (node_1 != null)
        {
            node_1.TouchModelEvent(touchColliderName);
        }
        ModelAnimationTouchControl node_2 = gameObject.GetComponent<ModelAnimationTouchControl>();
        if (node_2 != null)
        {
            node_2.TouchModelEvent(touchColliderName);
        }
    }

    /// <summary>
    /// Leaves glass mode, stops the current hotspot and the music, and closes the VR UI. backSource
    /// must already exist, so the sphere must have been created.
    /// </summary>
    public void Quit_360Qiu()
    {
        isGlassMode = false;
        if (ipoint != null)
        {
            ipoint.Stop();
            ipoint = null;
        }
        vrControls.CloseAllUI();
        backSource.Stop();
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// 获得已解锁按钮链表
    /// </summary>
    /// <param name="jsonString">Json string.</param>
    public void getAllLockedBtnList(string jsonString)
    {
        // Expects JSON with the key "unlcokBtn" holding an array. Every element's ToString is
        // appended, without a duplicate check. Example: {"unlcokBtn":["m1","m2"]} adds "m1" and
        // "m2". Null or empty text, or JSON that is not an object, changes nothing.
        if (jsonString != null && !jsonString.Equals(string.Empty))
        {
            var dic = MiniJSON.Json.Deserialize(jsonString) as Dictionary<string, object>;
            if (dic == null)
            {
                return;
            }
            if (dic["unlcokBtn"] != null)
            {
                List<object> unLockFileName = dic["unlcokBtn"] as List<object>;
                if (unLockFileName != null && unLockFileName.Count > 0)
                {
                    for (int i = 0; i < unLockFileName.Count; i++)
                    {
                        ADLog.Log(unLockFileName[i].ToString());
                        lockedBtn.Add(unLockFileName[i].ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// 检查模型按钮是否已经解锁,已经解锁返回true，否则返回false
    /// </summary>
    /// <returns><c>true</c> if this instance is un locked the specified modelName; otherwise, <c>false</c>.</returns>

    public bool checkIfUnLocked(string modelName)
    {
        //默认解锁按钮为是空，在已解链表中查找是否有此按钮名称，有则解锁
        bool isUnLocked = false;
        // Linear, case-sensitive comparison. Load_Scene passes the resolved model path, so stored
        // ids only match when they use that same form.
        if (lockedBtn != null && lockedBtn.Count > 0)
        {
            for (int i = 0; i < lockedBtn.Count; i++)
            {
                if (modelName.Equals(lockedBtn[i]))
                {
                    isUnLocked = true;
                    return isUnLocked;
                }
            }
        }
        return isUnLocked;
    }

    /// <summary>
    /// 向解链表添加新的锁按钮，并保存至安全包
    /// </summary>
    /// <param name="btnId">Btn identifier.</param>
    public void addUnLockedBtnToList(string btnId)
    {
        // Duplicates are ignored; only a new id is stored and sent for persistence.
        for (int i = 0; i < lockedBtn.Count; i++)
        {
            if (btnId.Equals(lockedBtn[i]))
            {
                return;
            }
        }
        lockedBtn.Add(btnId);
        GameInteraction.MsgWirteSecurityBookLockBtnName(btnId);
    }

    /// <summary>
    /// 计算图片宽高比
    /// </summary>
    /// <param name="width">Width.</param>
    /// <param name="height">Height.</param>

    public float cutBgAspectRatio(int width, int height)
    {
        // Float division of width by height. Example: 1920×1080 gives about 1.78. A height of zero
        // yields infinity or NaN under float rules.
        float result = 1;
        result = (float)width / height;
        return result;
    }

    /// <summary>
    /// Lights switched off when a model hotspot is touched.
    /// </summary>
    public GameObject[] DeLights;
    public Texture[] tempWrongUI;
    public Texture[] tempRightUI;

    public Texture[] tempZongjieUI;
    public GameObject MagicTopUI;

    public bool isLoadedSafetyUI = false;

    /// <summary>
    /// Same placement as the two-argument overload, and it also sets the local scale. If a
    /// TweenScale is attached, it is set to grow from that scale to 20% larger. Example: (2,2,2)
    /// gets a target of (2.4,2.4,2.4).
    /// </summary>
    void SetTransform(Transform objTran, Vector3 PosVec, Vector3 scale)
    {
        objTran.SetParent(pointParent);

        objTran.position = PosVec;

        objTran.localScale = scale;

        if (objTran.GetComponent<TweenScale>())
        {//Set tweenScale
            objTran.GetComponent<TweenScale>().from = scale;
            objTran.GetComponent<TweenScale>().to = scale * 1.2f;
        }

        objTran.rotation = Quaternion.LookRotation(PosVec - new Vector3(cameraTran.position.x, PosVec.y, cameraTran.position.z));
    }

    /// <summary>
    /// 测试当点击按钮之后地面模型能否显示
    /// </summary>
    public void testModelVisibility()
    {
        // Shows the loading view for the last touched hotspot and asks the first active object
        // named "ModelPoint" to leave its model.
        if (isGlassMode)
        {
            GameInteraction.MsgShowPanoSecurityTypeBookLoadingView(LoadingPicPath);
        }
        else
        {
            GameInteraction.MsgShowSecurityTypeBookLoadingView(LoadingPicPath);
        }

        GameObject.Find("ModelPoint").GetComponent<ModelPoint>().quitModel();
    }

    /// <summary>
    /// 通过visible属性来隐藏相应的UI
    /// </summary>

    public void controlAllButtonVisibility(bool isVisible)
    {
        // Shows or hides every object tagged "MaoDian" by toggling its BoxCollider and the
        // renderers of its first two children. Each tagged object must have all three.
        GameObject[] MaoDianUIGameObjects = null;
        MaoDianUIGameObjects = GameObject.FindGameObjectsWithTag("MaoDian");
        if (MaoDianUIGameObjects != null && MaoDianUIGameObjects.Length > 0)
        {
            for (int i = 0; i < MaoDianUIGameObjects.Length; i++)
            {
                MaoDianUIGameObjects[i].GetComponent<BoxCollider>().enabled = isVisible;
                MaoDianUIGameObjects[i].transform.GetChild(0).GetComponent<MeshRenderer>().enabled = isVisible;
                MaoDianUIGameObjects[i].transform.GetChild(1).GetComponent<MeshRenderer>().enabled = isVisible;
            }
        }
    }


    /// <summary>
    /// 通过visible属性来隐藏按钮的点击
    /// </summary>
    public void controlAllButtonClickVisibility(bool isVisible)
    {
        // Only the colliders change, so hotspots stay visible but cannot be clicked; LoadPointInfo
        // uses this before playing a model.
        GameObject[] MaoDianUIGameObjects = null;
        MaoDianUIGameObjects = GameObject.FindGameObjectsWithTag("MaoDian");
        if (MaoDianUIGameObjects != null && MaoDianUIGameObjects.Length > 0)
        {
            for (int i = 0; i < MaoDianUIGameObjects.Length; i++)
            {
                MaoDianUIGameObjects[i].GetComponent<BoxCollider>().enabled = isVisible;
            }
        }
    }


    public string getResourcePath(string tempPath)
    {
        if (tempPath != null)
        {
            return "file://" + infoData.unity3dPath + tempPath;
        }
        return string.Empty;
    }

    public string getModelTempPath(string tempPath)
    {
        if (tempPath != null)
        {
            return infoData.unity3dPath + tempPath;
        }
        return string.Empty;
    }
    public void PanoramaBookResetParameter()
    {//返回初始化数据
        // Started by name, so StopCoroutine with the same name can stop it.
        StartCoroutine("PanoramaBookBack");
    }
    public IEnumerator PanoramaBookBack()
    {
        // Pauses all audio and waits half a second before telling the host that the return is
        // complete.
        AudioListener.pause = true;
        yield return new WaitForSeconds(0.5f);
        GameInteraction.MsgUnityBackOk();
    }
    /// <summary>
    /// 隐藏所有按钮，使其不可点击，用于在视图到达侧限之后，所有按钮点击消失，在视图转回时，所有按钮再次可点
    /// </summary>
    public void closeAllBtn()
    {
        // Hides the sphere as well as every hotspot and disables their colliders; openAllBtn
        // reverses both.
        if (panoSphere != null)
        {
            panoSphere.GetComponent<MeshRenderer>().enabled = false;
        }
        controlAllButtonVisibility(false);
    }
    /// <summary>
    /// 打开所有按钮，在视图转回时，所有按钮再次可点
    /// </summary>
    public void openAllBtn()
    {
        if (panoSphere != null)
        {
            panoSphere.GetComponent<MeshRenderer>().enabled = true;
        }
        controlAllButtonVisibility(true);
    }

    /// <summary>
    /// 获取UI文件的绝对路径
    /// </summary>
    /// <returns></returns>
    public string getUIRootPath()
    {
        // UI images are expected in the book's "others/UI" folder, next to config.xml.
        return "file://" + infoData.unity3dPath + "/others/UI";
    }

    #region PanoSphere Controll

    /// <summary>
    /// Mesh data cached lazily by InferentPosition; a null mesh means nothing has been cached yet.
    /// </summary>
    Mesh mesh;
    Vector2[] uvInfo;
    Vector3[] vertices;
    private string panoResRootPath;
    /// <summary>
    /// Parsed config, kept across InitPanoSphere calls together with the node lists below. Each
    /// list is filled on first use by the method that needs it.
    /// </summary>
    private XmlDocument xmlDoc;
    private XmlNodeList actionIds;
    private XmlNodeList eventtypes;
    private XmlNodeList actiontype2;
    private XmlNodeList images;
    private XmlNodeList audios;
    private XmlNodeList models;

    /// <summary>
    /// 全景球顶点坐标list
    /// </summary>
    List<Vector3> verticesList = new List<Vector3>();

    #endregion
}
