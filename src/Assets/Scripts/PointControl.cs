/*
 * Builds a panorama sphere with hotspots you can touch, and reacts to ray hits on them.
 * ReadButtonURL parses the current book's config.xml for one button action id and fills infoData
 * with the background audio, the panorama image and lists of audio, image, model, video, website
 * and scene hotspots. Load_Scene then clears the sphere's PointParent, loads the media from local
 * file URLs and instantiates one named prefab per entry, placed by SetTransform. LoadPointInfo
 * dispatches on the hit object's name: it plays a point and stops the previous one, reloads the
 * scene for a Next_Scene jump, or forwards model collider touches. creatPanomaraSphere must run
 * before any loading or positioning, because pointParent, backSource, cameraTran and the sphere
 * mesh all come from it.
 */
using UnityEngine;
using DG.Tweening;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;

public class PointControl : MonoBehaviour
{
	public string m_PanoRootPath = string.Empty;
	public List<InfoData> infos;
	/// <summary>
	/// Replaced by each ReadButtonURL call and read by Load_Scene. Each hotspot list stays null
	/// until the config yields an entry of that kind, which is why Load_Scene null-checks every
	/// list before iterating.
	/// </summary>
	public InfoData infoData;
	public GameObject audioPrefab;
	public GameObject imagePrefab;
	public GameObject modelPrefab;
	public GameObject videoPrefab;
	public GameObject scenePrefab;
	public GameObject websitePrefab;
	/// <summary>
	/// The hotspot currently playing. LoadPointInfo, resetPara and Quit_360Qiu stop it and clear
	/// it, so at most one point is tracked at a time.
	/// </summary>
	private IPoint ipoint;
	/// <summary>
	/// Child "PointParent" of the sphere. Every instantiated hotspot is parented here, and
	/// Load_Scene destroys all its children before building the next scene.
	/// </summary>
	private Transform pointParent;
	/// <summary>
	/// Selects the folder under GameGlobal.appPath + GameGlobal.defaultResourcePath from which
	/// config.xml and all media paths are resolved.
	/// </summary>
	public string bookID;
	private string DE_EVENT_TOUCH_BUTTON = "DE_EVENT_TOUCH_BUTTON";

	private Transform cameraTran;
	private GameObject panoSphere;
	/// <summary>
	/// AudioSource on the sphere for background music. Load_Scene loads a clip into it only while
	/// it has none, so once set the same clip keeps playing across scene jumps.
	/// </summary>
	private AudioSource backSource;
	public VRUIControl vrControls;
	private GyroGameUpdate m_gyo;
	private int count;
	private int currentMarkerID;
	/// <summary>
	/// MoviePlayer on PointParent. Load_Scene replaces its Movies array whenever the scene has
	/// videos, and each VideoPoint keeps an index into that array.
	/// </summary>
	private MoviePlayer m_MoviePlayer;
	private AssetBundle bundle;

	void Start()
	{
		// Init reads m_gyo, so ShowPanoramaEvent must not start before this Start has run.
		m_gyo = Camera.main.GetComponent<GyroGameUpdate>();
	}

	/// <summary>
	/// Static flag that decides which loading view LoadPointInfo shows on a scene jump. resetPara
	/// and Quit_360Qiu reset it to false.
	/// </summary>
	public static bool isGlassMode = false;

	/// <summary>
	/// Instantiates the "PanoSphere" resource only when no sphere exists yet, so repeated calls
	/// reuse the first sphere and its cached components.
	/// </summary>
	public void creatPanomaraSphere()
	{
		if (panoSphere == null)
		{
			panoSphere = Instantiate(Resources.Load("PanoSphere")) as GameObject;
			backSource = panoSphere.GetComponent<AudioSource>();
			pointParent = panoSphere.transform.Find("PointParent");
			m_MoviePlayer = pointParent.GetComponent<MoviePlayer>();
			cameraTran = GameObject.Find("Main Camera").transform;
		}
	}

	/// <summary>
	/// Enters the mode. Audio is paused while Load_Scene builds the scene, which reads infoData and
	/// pointParent, so ReadButtonURL must have filled them before this coroutine starts. Ray
	/// detection and the VR UI are switched on only after loading finishes.
	/// </summary>
	IEnumerator Init()
	{
		AudioListener.pause = true;
		//打开陀螺仪
		m_gyo.isMagicMirror = true;
		m_gyo.enabled = true;
		yield return new WaitForSeconds(0.1f);
		// Waiting on the nested coroutine keeps ray detection off until every hotspot exists.
		yield return StartCoroutine(Load_Scene());
		cameraTran.GetComponent<MagicGlassRayDetection>().enabled = true;
		//绿幕背景更换成 normalBook
		cameraTran.GetComponent<MagicGlassRayDetection>().SetModelType(ModelType.normalBook);
		//隐藏背景视频
		cameraTran.Find("VideoPlane").GetComponent<MeshRenderer>().enabled = false;

		vrControls.CanOpenRay = true;
		//开启魔境状态,实景3D和全景状态为false
		vrControls.IsMoJing = true;
		MagicTopUI.SetActive(true);

		vrControls.InitVRGlassUI();

		GameInteraction.MsgRemoveGameLoadingView();
		// Nothing started during loading, including the background clip, is heard before this
		// point.
		AudioListener.pause = false;

		cameraTran.GetComponent<VRGlassesControl>().ChooseVRCamera();
	}

	public void ShowPanoramaEvent(string bookName)
	{
		ADLog.Log("ShowPanoramaEvent==============================2222222222222222222222");
		// Returns at once; the loading continues over later frames inside Init.
		StartCoroutine(Init());
	}

	/// <summary>
	/// The hit object's name must equal one of the names the Instantiate_* methods assign. The
	/// current point is stopped only when the hit is a direct child of PointParent, so collider
	/// hits on other models leave it playing.
	/// </summary>
	public void LoadPointInfo(Transform hit)//给射线碰撞的物体上设置数据
	{
		if (hit.parent.name == "PointParent" && ipoint != null)
		{
			ipoint.Stop();
			ipoint = null;
		}
		
		// Shows the loading view for the current mode, rebuilds infoData synchronously from the
		// ScenePoint's button id, and only then starts the reload.
		if (hit.name == "Next_Scene")//射线检测到HOTscene时，改写按钮点击事件
		{
			
			if(isGlassMode == true){//魔镜入口
				GameInteraction.MsgShowPanoLoadingView();
			}else{//魔境入口
				GameInteraction.MsgShowModelLoadingView();
			}
			ReadButtonURL(hit.GetComponent<ScenePoint>().buttonID);
			StartCoroutine(Select_Scene());
		}
		else if (hit.name == "AudioPoint")//当射线检测到A锚点时执行物体动画
		{
			ipoint = hit.GetComponentInChildren<AudioPoint>();
			ipoint.Play();
		}
		else if (hit.name == "ImagePoint")//射线检测到I锚点时
		{
			ipoint = hit.GetComponentInChildren<ImagePoint>();
			ipoint.Play();
		}
		else if (hit.name == "ModelPoint")//射线检测到m锚点时
		{
			ipoint = hit.GetComponentInChildren<ModelPoint>();
			ADLog.Log("ipoint======================================" + ipoint);
			ipoint.Play();
		}
		else if (hit.name == "VideoPoint")//射线检测到V锚点时
		{
			ipoint = hit.GetComponentInChildren<VideoPoint>();
			ipoint.Play();
		}
		else if (hit.name == "WebsitePoint")//射线检测到w锚点时
		{
			ipoint = hit.GetComponentInChildren<WebsitePoint>();
			ADLog.Log("ipoint======================================" + ipoint);
			ipoint.Play();
		}else if(hit.name.Contains("ollider") == true)
		{
			ADLog.Log("ColliderName======"+hit.name);
			ADLog.Log("gameObject======="+shotModelRoot);
			shotModelColliderEvent(hit.name,shotModelRoot);
		}
		
	}
	
	/// <summary>
	/// Write-only; it stores the model root that later collider hits are forwarded to.
	/// </summary>
	public GameObject setShotTouchModelRoot
	{
		set
		{
			shotModelRoot = value;
		}
	}
	
	/// <summary>
	/// Removes the model loading view only after every hotspot has been created.
	/// </summary>
	IEnumerator Select_Scene()
	{
		yield return StartCoroutine(Load_Scene());
		GameInteraction.MsgRemoveModelLoadingView();
	}
	
	/// <summary>
	/// Rebuilds the scene from infoData in a fixed order: clear the old points, background audio,
	/// panorama texture, then the hotspots of each kind, then play and unload. Download steps are
	/// awaited one at a time.
	/// </summary>
	IEnumerator Load_Scene()
	{
		//如果有锚点就刷新
		if (pointParent.childCount > 0)
		{
			// Destroy takes effect at the end of the frame, so iterating the children while
			// destroying them does not skip any.
			foreach (Transform child in pointParent)
			{
				Destroy(child.gameObject);
			}
		}
		// The clip is loaded only when none is assigned and a path is present; a later scene's
		// different backAudio is ignored while a clip remains.
		if (backSource.clip == null && infoData.backAudio != string.Empty)
		{
			//加载背景音乐
			yield return StartCoroutine(Load_Audio("file://" + infoData.unity3dPath + infoData.backAudio));
		}

		//加载全景图
		yield return StartCoroutine(Load_Image("file://" + infoData.unity3dPath + infoData.imageName));
		if (infoData.images != null)
		{
			ADLog.Log(infoData.images.Count);
			foreach (ImageData image in infoData.images)
			{
				string url = "file://" + infoData.unity3dPath + image.imageName;
			
				//加载图片锚点
				yield return StartCoroutine(Instantiate_Image(url, image.imagePos, image.pointName));
			}
		}
		
		if (infoData.audios != null)
		{
			foreach (AudioData audio in infoData.audios)
			{
				string url = "file://" + infoData.unity3dPath + audio.audioName;
				//加载声音锚点
				yield return StartCoroutine(Instantiate_Audio(url, audio.audioPos, audio.pointName));
			}
		}
		
		if (infoData.videos != null)
		{
			//MoviePlayer视频播放容器，先挂MP 的类型为Movie的数组。之后获取Path来创建
			m_MoviePlayer.Movies = new MoviePlayer.Movie[infoData.videos.Count];
			int count = 0;
			foreach (VideoData video in infoData.videos)
			{
				string url = infoData.unity3dPath + video.videoName;
				ADLog.Log("url_video=================" + url);
				//获取Movie类（自定义类）
				MoviePlayer.Movie movie = new MoviePlayer.Movie();
				//把Path传给Movie
				movie.MovieFile = url;
				movie.Type = MoviePlayer.Movie_Type.STREAMING;
				//把Movie挂到movie数组上
				m_MoviePlayer.Movies[count] = movie;
				//加载视频锚点
				Instantiate_Video(count, video.videoPos, video.pointName);
				count++;
			}	
		}
		
		if (infoData.modelDatas != null)
		{
			//加3d全景模型锚点
			foreach (ThreeDModelData fbx in infoData.modelDatas)
			{
				string url = "file://" + infoData.unity3dPath + fbx.modelName;
				
				ADLog.Log("url_model=================" + url);
				Instantiate_Model(url, fbx.modelPos, fbx.pointName);
				// Waits one frame after each model so that instantiation is spread across frames;
				// websites below do the same.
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
			ADLog.Log("场景个数======" + infoData.scenes.Count);
			// Scene hotspots need no download and are all created within a single frame.
			foreach (SceneData scene in infoData.scenes)
			{
				Instantiate_Scene(scene.sceneButton, scene.scenePos, scene.pointName);
			}
		}
		// Plays whatever clip is assigned, including one left over from an earlier scene.
		if (backSource.clip != null)
		{
			backSource.Play();
		}
		// Frees textures and clips that are no longer referenced now that the old points are gone.
		Resources.UnloadUnusedAssets();
	}

	//下载声音资源
	IEnumerator Load_Audio(string url)
	{
		ADLog.Log("加载背景音乐 ： " + url);
		WWW data = new WWW(url);
		yield return data;
		backSource.clip = data.audioClip;
	}

	//下载全景分隔图
	IEnumerator Load_Image(string url)
	{
		ADLog.Log("加载360图片 ： " + url);

		WWW data = new WWW(url);
		yield return data;
		// The downloaded texture replaces the sphere's main texture.
		panoSphere.GetComponent<MeshRenderer>().material.mainTexture = data.texture;
	}

	//音频节点
	IEnumerator Instantiate_Audio(string url, Vector3 PosVec, string pointName)
	{
		ADLog.Log("加载锚点 ： " + url);

		WWW data = new WWW(url);
		yield return data;
		GameObject audioObj = Instantiate(audioPrefab) as GameObject;
		// LoadPointInfo recognises the point by this exact name.
		audioObj.name = "AudioPoint";//锚点下的音频声源名称
		audioObj.GetComponent<AudioPoint>().SetAudioClip(data.audioClip);
		audioObj.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(audioObj.transform, PosVec);
	}

	void Instantiate_Scene(string buttonID, Vector3 PosVec, string pointName)
	{
		GameObject scene = Instantiate(scenePrefab) as GameObject;
		scene.name = "Next_Scene";
		scene.GetComponent<ScenePoint>().buttonID = buttonID;
		scene.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(scene.transform, PosVec);
	}

	/// <summary>
	/// Parents the object under PointParent and places it at PosVec. The look direction runs from
	/// the camera's x and z, taken at the point's own height, so its y is zero and the point turns
	/// only about the vertical axis. With the camera at (0,0,0) and the point at (3,2,4), the
	/// direction is (3,0,4). A point straight above or below the camera gives a zero vector, and
	/// LookRotation then returns the identity rotation.
	/// </summary>
	void SetTransform(Transform objTran, Vector3 PosVec)//设置transform通用方法
	{
		objTran.SetParent(pointParent);
		objTran.position = PosVec;//让场景能跳过来时向上看（修改）
		objTran.rotation = Quaternion.LookRotation(PosVec - new Vector3(cameraTran.position.x, PosVec.y, cameraTran.position.z));
	}

	//图片节点
	IEnumerator Instantiate_Image(string url, Vector3 PosVec, string pointName)
	{
		ADLog.Log("加载并实例化图片锚点 ： " + url);

		WWW data = new WWW(url);
		yield return data;
		GameObject imageObj = Instantiate(imagePrefab) as GameObject;
		imageObj.name = "ImagePoint";
		imageObj.GetComponent<ImagePoint>().SetImage(data.texture);
		imageObj.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(imageObj.transform, PosVec);
	}
	
	//视频节点
	void Instantiate_Video(int movieIndex, Vector3 PosVec, string pointName)
	{
		GameObject videoObj = Instantiate(videoPrefab) as GameObject;
		videoObj.name = "VideoPoint";
		// Passes the point its slot index in m_MoviePlayer.Movies and the player itself, so
		// Load_Scene must fill that slot before this call.
		videoObj.GetComponent<VideoPoint>().SetMoviesPath(movieIndex, m_MoviePlayer);
		videoObj.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(videoObj.transform, PosVec);
	}

	//WEBSITE
	void Instantiate_Website(string url, Vector3 PosVec, string pointName)
	{
		GameObject websiteObj = Instantiate(websitePrefab) as GameObject;
		websiteObj.name = "WebsitePoint";
		// The stored url is the website text taken as is from the config, with no file prefix.
		websiteObj.GetComponent<WebsitePoint>().setUrl(url);
		websiteObj.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(websiteObj.transform, PosVec);
	}

	//模型节点
	void Instantiate_Model(string url, Vector3 PosVec, string pointName)
	{
		GameObject modelObj = Instantiate(modelPrefab) as GameObject;
		modelObj.name = "ModelPoint";
		modelObj.GetComponent<ModelPoint>().Set_Model(url);
		modelObj.GetComponentInChildren<TextMesh>().text = pointName;
		SetTransform(modelObj.transform, PosVec);
	}

	//球面根据xtml定位
	Mesh mesh;
	Vector2[] uvInfo;
	Vector3[] vertices;
	List<Vector3> verticesList = new List<Vector3>();
	/// <summary>
	/// Maps normalized coordinates, expected in [-1,1], onto the sphere. The first call caches the
	/// mesh UVs and the vertices in world space, so moving the sphere afterwards makes the results
	/// stale. The result is the world position of the vertex whose UV lies nearest to the mapped
	/// point.
	/// </summary>
	public Vector3 InferentPosition(float x, float y)
	{
		if (mesh == null)
		{
			mesh = panoSphere.GetComponent<MeshFilter>().mesh;
			uvInfo = mesh.uv;
			vertices = mesh.vertices;
			for (int i = 0; i < vertices.Length; i++)
			{
				Vector3 position = panoSphere.transform.TransformPoint(vertices[i]);
				verticesList.Add(position);
			}
		}
		int nearlyPosition = GetNearlyPosition(CalculatePosition(x, y));
	
		return verticesList[nearlyPosition];
	}

	/// <summary>
	/// Brute-force nearest UV by Euclidean distance. The starting bound of 100 is beaten by any UV
	/// in the unit square, and the strict comparison keeps the first vertex on ties. It returns -1
	/// when the mesh has no UVs.
	/// </summary>
	int GetNearlyPosition(Vector2 vector2)
	{
		int returnInt = -1;
		float fl = 100f;
		for (int i = 0; i < uvInfo.Length; i++)
		{
			float value = Mathf.Sqrt(Mathf.Pow(vector2.x - uvInfo[i].x, 2) + Mathf.Pow(vector2.y - uvInfo[i].y, 2));
			if (fl > value)
			{
				fl = value;
				returnInt = i;
			}
		}
		return returnInt;
	}

	/// <summary>
	/// Converts [-1,1] to UV space and flips y. For example, (0.5, 0.5) becomes (0.75, 0.25) and
	/// (-1, 1) becomes (0, 0).
	/// </summary>
	Vector2 CalculatePosition(float x, float y)
	{
		x = x / 2 + 0.5f;
		y = -y / 2 + 0.5f;
		return new Vector2(x, y);
	}

	#region marker标志

	private Hashtable markerHash;
	private int markersCount;
	private string[] markerPaths;
	private int[] markerIdValues;
	private string[] markerIdNames;
	private string panoResRootPath;
	/// <summary>
	/// Set by ReadButtonURL. The getAbslute*Path helpers load this path, so they work only after
	/// ReadButtonURL has set it.
	/// </summary>
	private string configPath = string.Empty;
	private string currentMarkerIdName = string.Empty;
	private string resourceURL = string.Empty;
	private string resourceURLTemp = string.Empty;

	//获取剩余的sn码数量
	public int getMarkerCount {
		get {
			return markersCount;
		}
	}

	/// <summary>
	/// Runs two passes over the XML. First it finds the action_id equal to buttonId and walks fixed
	/// child positions down to a list of entries. Each entry's last child supplies audio_id,
	/// image_id and marker_id, and the last entry's first child gives backstr. Then every
	/// DE_EVENT_TOUCH_360_SCENE event whose action_id equals backstr becomes one hotspot. The walk
	/// depends on exact element order; a missing node gives null and throws.
	/// </summary>
	public void ReadButtonURL(string buttonId)
	{
		ADLog.Log("start--------------------ReadButtonURL" + Time.time);
		creatPanomaraSphere();
		if (infos == null)
		{
			infos = new List<InfoData>();
		}
		infos.Clear();
		// A fresh InfoData drops every list from the previous scene.
		infoData = new InfoData();
		// With bookID "b1", this gives appPath + defaultResourcePath + "b1/others/config.xml".
		configPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookID + "/others/config.xml";
		panoResRootPath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookID;
		//本地加载用路径
		infoData.unity3dPath = panoResRootPath;
		string audio_id = string.Empty;
		string image_id = string.Empty;
		string marker_id = string.Empty;

		//加载主场景信息
		if (File.Exists(configPath))
		{
			string backstr = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			// With a null resolver, external DTDs and entities are not fetched while parsing.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(configPath);
			XmlNodeList actionID = xmlDoc.GetElementsByTagName("action_id");
			//点击按钮时执行的action集
			foreach (XmlNode xn2 in actionID)
			{
				if (xn2.InnerText.Equals(buttonId))
				{
					XmlNode xn3 = xn2.ParentNode;
					XmlNode xn4 = xn3.LastChild;
					XmlNode xn5 = xn4.FirstChild;
					XmlNode xn6 = xn5.LastChild;
					XmlNode xn7 = xn6.LastChild;
					// The id of the scene event whose hotspots the second pass collects.
					backstr = xn7.FirstChild.InnerText;//scene3主场景ID
					foreach (XmlNode xn in xn6.ChildNodes)
					{
						XmlNode xn1 = xn.LastChild;
						string Path = string.Empty;
						int Flag2D = -1;
						foreach (XmlNode xn8 in xn1.ChildNodes)
						{
							switch (xn8.Name)
							{
							//背景音乐的的actionID
								case "audio_id":
									audio_id = xn8.InnerText;
									infoData.backAudio = getAbsluteAudioPath(audio_id);
									break;
								case "image_id":
									image_id = xn8.InnerText;
									infoData.imageName = getAbsluteImgPath(image_id);
									break;
								case "marker_id":
									marker_id = xn8.InnerText;
									ADLog.Log("=========="+marker_id);
									//判断是否有相应的标识id
									GameInteraction.MsgChangePage(marker_id);
									break;
								default:
									break;
							}
						}
					}
				}
			}
			
			ColliderType colliderType = ColliderType.AudioType;
			
			XmlNodeList event_type = xmlDoc.GetElementsByTagName("event_type");
			foreach (XmlNode xn2 in event_type)
			{
				if (xn2.InnerText.Equals("DE_EVENT_TOUCH_360_SCENE"))
				{
					XmlNode xn3 = xn2.ParentNode;
					//点击锚点时执行的action集
					foreach (XmlNode xn5 in xn3.ChildNodes)
					{
						//找到相对应的actionID
						if (xn5.Name.Equals("action_id"))
						{
							ADLog.Log("========action_id.InnerText==========" + xn5.InnerText);
							if (xn5.InnerText.Equals(backstr))
							{
								// xn11 is the innermost parameter node of the action, holding the
								// media id first and a tag_id used as the label.
								XmlNode xn6 = xn3.LastChild;
								XmlNode xn7 = xn6.FirstChild;
								XmlNode xn9 = xn7.LastChild;
								XmlNode xn10 = xn9.LastChild;
								XmlNode xn11 = xn10.LastChild;
								
								Vector3 vector = Vector3.zero;
								
								// Reads x and y from the first child of "parameters". float.Parse
								// throws on text that is not a number.
								foreach (XmlNode xn12 in xn3.ChildNodes)
								{
									if (xn12.Name.Equals("parameters"))
									{
										XmlNode xn13 = xn12.FirstChild;
										foreach (XmlNode xn14 in xn13.ChildNodes)
										{
											
											switch (xn14.Name)
											{
												case "x":
													ADLog.Log("========x========="+xn14.InnerText);
													vector.x = float.Parse(xn14.InnerText);
													break;
												case "y":
													ADLog.Log("========y========="+xn14.InnerText);
													vector.y = float.Parse(xn14.InnerText);
													break;
												default:
													break;
											}

										}
										// Places the point a quarter of the way from the camera to
										// the sphere vertex. With the camera at (0,0,0) and the
										// vertex at (8,0,0) the result is (2,0,0). When no
										// parameters node exists, vector stays zero.
										vector = (InferentPosition(vector.x, vector.y) + cameraTran.position * 3) / 4;//点击锚点后的位置，防止误差
										ADLog.Log("坐标点    ===== " + vector);
										break;
									}
								}
								
								// The action_type under xn10 selects which kind of hotspot this
								// entry becomes.
								foreach (XmlNode xn13 in xn10.ChildNodes)
								{
									if (xn13.Name.Equals("action_type"))
									{
										switch (xn13.InnerText)
										{
											case "DE_ACTION_AUDIO":
												AudioData infoData_audio = new AudioData();
												colliderType = ColliderType.AudioType;
												XmlNode n1 = xn11.FirstChild;
												XmlNode t1 = null;
												// Keeps the last tag_id child; if there is none, t1
												// stays null and the next line throws.
												foreach(XmlNode n in xn11)
												{
													if(n.Name.Equals("tag_id"))
													{
														t1 = n;
													}
												}
												infoData_audio.pointName = t1.InnerText;
												ADLog.Log("audiotag_id" + t1.InnerText);
												
												XmlNodeList audio = xmlDoc.GetElementsByTagName("audio");
												foreach (XmlNode xne in audio)
												{
													XmlNode xnf1 = xne.FirstChild;
													XmlNode xnf2 = xne.LastChild;
													ADLog.Log("id" + xnf1.InnerText);
													ADLog.Log("path" + xnf2.InnerText);
													// Only the first matching audio element is added.
													// When no id matches, no hotspot is created for this
													// entry.
													if (xnf1.InnerText.Equals(n1.InnerText))
													{
														ADLog.Log("============相对音频路径==========" + xnf2.InnerText);
														infoData_audio.audioName = xnf2.InnerText;
														infoData_audio.audioPos = vector;
														if (infoData.audios == null)
														{
															infoData.audios = new List<AudioData>();
														}
														infoData.audios.Add(infoData_audio);
														break;
													}
												}
												break;
											case "DE_ACTION_2D_IMAGE":
												ImageData imageData = new ImageData();
												colliderType = ColliderType.ImageType;
												XmlNode m1 = xn11.FirstChild;
												XmlNode i1 = null;
												foreach(XmlNode n in xn11)
												{
													if(n.Name.Equals("tag_id"))
													{
														i1 = n;
													}
												}
												imageData.pointName = i1.InnerText;
												ADLog.Log("============IMAGEID==========" + m1.InnerText);
												XmlNodeList image = xmlDoc.GetElementsByTagName("image");
												foreach (XmlNode xne in image)
												{
													XmlNode xnf1 = xne.FirstChild;
													XmlNode xnf2 = xne.LastChild;
													ADLog.Log("id" + xnf1.InnerText);
													ADLog.Log("path" + xnf2.InnerText);
													if (xnf1.InnerText.Equals(m1.InnerText))
													{
														ADLog.Log("============相对图片路径==========" + xnf2.InnerText);
														imageData.imageName = xnf2.InnerText;
														imageData.imagePos = vector;
														if (infoData.images == null)
														{
															infoData.images = new List<ImageData>();
														}
														infoData.images.Add(imageData);
														break;
													}
												}
												break;
											case "DE_ACTION_3D_MODEL":
												ADLog.Log("=======================DE_ACTION_3D_MODEL============================");
												ThreeDModelData threeDModelData = new ThreeDModelData();
												colliderType = ColliderType.ModelType;
												XmlNode p1 = xn11.FirstChild;
												XmlNode t2 = null;
												foreach(XmlNode n in xn11)
												{
													if(n.Name.Equals("tag_id"))
													{
														t2 = n;
													}
												}
												threeDModelData.pointName = t2.InnerText;
												// The model is added even when the lookup returns an
												// empty path.
												threeDModelData.modelName = getAbsluteModelath(p1.InnerText);
												threeDModelData.modelPos = vector;
												if (infoData.modelDatas == null)
												{
													ADLog.Log("DE_ACTION_3D_MODEL================");
													infoData.modelDatas = new List<ThreeDModelData>();
												}
												infoData.modelDatas.Add(threeDModelData);
												break;
											case "DE_ACTION_2D_VIDEO":
												ADLog.Log("=======================DE_ACTION_VIDEO============================");
												VideoData videoData = new VideoData();
												colliderType = ColliderType.VideoType;
												// Unlike the other kinds, video_id and tag_id are
												// found by name, so their order does not matter.
												foreach(XmlNode xne in xn11){
													if(xne.Name.Equals("video_id")){
														XmlNode videoNode = xne;
														videoData.videoName = getAbsluteVideoPath(videoNode.InnerText);
														ADLog.Log("视频路径"+videoData.videoName);
													}
													
													if(xne.Name.Equals("tag_id")){
														XmlNode tagNode = xne;
														videoData.pointName = tagNode.InnerText;
														ADLog.Log("视频tagID"+videoData.pointName);
													}
												}
												
												videoData.videoPos = vector;
												if (infoData.videos == null)
												{
													infoData.videos = new List<VideoData>();
												}
												infoData.videos.Add(videoData);
												break;
											case "DE_ACTION_WEBSITE":
												ADLog.Log("=======================DE_ACTION_WEBSITE============================");
												WebsiteData websiteData = new WebsiteData();
												colliderType = ColliderType.WebsiteType;
												XmlNode v1 = xn11.FirstChild;
												XmlNode w1 = null;
												foreach(XmlNode n in xn11)
												{
													if(n.Name.Equals("tag_id"))
													{
														w1 = n;
													}
												}
												// The first child of xn11 is taken as the URL itself
												// rather than an id to look up.
												websiteData.websiteName = v1.InnerText;
												websiteData.websitePos = vector;
												websiteData.pointName = w1.InnerText;
												ADLog.Log("website_id.InnerText==="+v1.InnerText);
												ADLog.Log("websitetag_id.InnerText"+w1.InnerText);
												if (infoData.websites == null)
												{
													infoData.websites = new List<WebsiteData>();
												}
												infoData.websites.Add(websiteData);
												break;
											// Finds the button action that opens the target
											// panorama. xn22 holds the target action id. Every
											// DE_ACTION_360_SCENE_IMAGE action with that id is
											// found, and from each one the code climbs five levels
											// to its event. Only an event of type
											// DE_EVENT_TOUCH_BUTTON yields the button id; this
											// hotspot's own action also matches the id, but its
											// event is the 360-scene touch, so it is filtered out.
											case "DE_ACTION_360_SCENE_IMAGE":
												ADLog.Log("-----------------------==============lllllllllllllllllllllllllllllllllllllllllllllll");
												XmlNode xn17 = xn13.ParentNode;
												ADLog.Log("-----------------------==============" + xn17.Name);
												XmlNode xn22 = xn17.FirstChild;
												ADLog.Log("-----------------------==============" + xn22.Name);
												XmlNode t3 = null;
												foreach(XmlNode n in xn11)
												{
													if(n.Name.Equals("tag_id"))
													{
														t3 = n;
													}
												}
												XmlNode xn23 = xn17.LastChild;
												ADLog.Log("tag_id==========="+t3.InnerText);
												string buttonIDtemp = xn22.InnerText;
												ADLog.Log("跳转全景的actionID==========="+buttonIDtemp);
												XmlNodeList s1 = xmlDoc.GetElementsByTagName("action_type");
												foreach (XmlNode xne in s1)
												{
													
													if (xne.InnerText.Equals("DE_ACTION_360_SCENE_IMAGE"))
													{
														string jumpButtonID = xne.ParentNode.FirstChild.InnerText;
														if (jumpButtonID.Equals(buttonIDtemp))
														{
															XmlNode xn10temp = xne.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
															foreach (XmlNode xn10tempf in xn10temp)
															{
																if (xn10tempf.Name.Equals("event_type") && xn10tempf.InnerText.Equals("DE_EVENT_TOUCH_BUTTON"))
																{
																	foreach (XmlNode xn10tempt in xn10temp)
																	{
																		if (xn10tempt.Name.Equals("action_id"))
																		{
																			ADLog.Log("返回匹配的buttonID" + xn10tempt.InnerText);
																			SceneData sceneData = new SceneData();
																			sceneData.scenePos = vector;
																			// LoadPointInfo later passes this id back into
																			// ReadButtonURL when the scene point is hit.
																			sceneData.sceneButton = xn10tempt.InnerText;
																			sceneData.pointName = t3.InnerText;
																			if (infoData.scenes == null)
																			{
																				infoData.scenes = new List<SceneData>();
																			}
																			
																			infoData.scenes.Add(sceneData);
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
		ADLog.Log("end--------------------ReadButtonURL" + Time.time);
	}
	
	//通过uuid匹配
	public string getAbsPath(XmlNodeList tempXmlNodeList, string tempPath)
	{
		string returnPath = string.Empty;
		foreach (XmlNode xn in tempXmlNodeList)
		{
			if (xn.FirstChild.InnerText.Equals(tempPath))
			{
				returnPath = xn.LastChild.InnerText;
			}
		}
		return returnPath;
	}


	/// <summary>
	/// Parses config.xml again on every call and returns the last image path whose id matches, or
	/// an empty string. The audio, video and model helpers below follow the same pattern.
	/// </summary>
	public string getAbsluteImgPath(string path)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(configPath);
		XmlNodeList image = xmlDoc.GetElementsByTagName("image");
		string strImagePath = string.Empty;
		foreach (XmlNode xne in image)
		{
			XmlNode xne1 = xne.FirstChild;
			XmlNode xne2 = xne.LastChild;
			ADLog.Log("id" + xne1.InnerText);
			ADLog.Log("path" + xne2.InnerText);
			if (xne1.InnerText.Equals(path))
			{
				ADLog.Log("============全景图路径==========" + xne2.InnerText);
				strImagePath = xne2.InnerText;
			}
		}
		return strImagePath;
	}

	public string getAbsluteAudioPath(string path)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(configPath);
		XmlNodeList audio = xmlDoc.GetElementsByTagName("audio");
		string strAudioPath = string.Empty;
		foreach (XmlNode xne in audio)
		{
			XmlNode xne1 = xne.FirstChild;
			XmlNode xne2 = xne.LastChild;
			ADLog.Log("id" + xne1.InnerText);
			ADLog.Log("path" + xne2.InnerText);
			if (xne1.InnerText.Equals(path))
			{
				ADLog.Log("============相对音频路径==========" + xne2.InnerText);
				strAudioPath = xne2.InnerText;
			}
		}
		return strAudioPath;
	}
	
	public string getAbsluteVideoPath(string path)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(configPath);
		XmlNodeList video = xmlDoc.GetElementsByTagName("video");
		string strVideoPath = string.Empty;
		foreach (XmlNode xne in video)
		{
			XmlNode xne1 = xne.FirstChild;
			XmlNode xne2 = xne.LastChild;
			if (xne1.InnerText.Equals(path))
			{
				ADLog.Log("============相对视频路径==========" + xne2.InnerText);
				strVideoPath = xne2.InnerText;
			}
		}
		return strVideoPath;
	}



	public string getAbsluteModelath(string path)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(configPath);
		XmlNodeList model = xmlDoc.GetElementsByTagName("model");
		string strModelPath = string.Empty;
		foreach (XmlNode xne in model)
		{
			XmlNode xne1 = xne.FirstChild;
			XmlNode xne2 = xne.LastChild;
			if (xne1.InnerText.Equals(path))
			{
				strModelPath = xne2.InnerText;
				// Swaps the extension for a bundle suffix: "models/car.fbx" becomes
				// "models/car5x_android.unity3d". A name without a dot makes LastIndexOf return
				// -1, and Substring then throws.
				strModelPath = strModelPath.Substring(0, strModelPath.LastIndexOf('.')) + "5x_android.unity3d";
				ADLog.Log("============相对模型路径==========" + strModelPath);
			}
		}
		return strModelPath;
	}

	/// <summary>
	/// Keeps only digits and dots, then parses. "abc12.5kg" gives 12.5. "-3" gives 3 because the
	/// sign is stripped. "1.2.3" fails the pattern and gives 0, as do null and empty input.
	/// </summary>
	public static decimal GetNumber(string str)
	{
		decimal result = new decimal(0);
		if (str != null && str != string.Empty)
		{
			str = System.Text.RegularExpressions.Regex.Replace(str, @"[^\d.]", string.Empty);
			if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
			{
				decimal.TryParse(str, out result);
			}
		}
		ADLog.Log(result);
		return result;
	}
	#endregion

	/// <summary>
	/// The destroy flag is set before Stop is called, so it is already in place when Stop runs.
	/// </summary>
	public void resetPara ()
	{
		if (ipoint != null) {
			ipoint.isDestroyModel = true;
			ipoint.Stop ();
			ipoint = null;
		}
		isGlassMode = false;
	}

	//mirror the editor model touch collider event
	private GameObject shotModelRoot;
	/// <summary>
	/// Shown by Init once loading has finished.
	/// </summary>
	public GameObject MagicTopUI;
	
	/// <summary>
	/// Because the check below may add a component, the else branch is reached with a non-null root
	/// only when the root has MHS_TOUCHEVENT and neither animation control.
	/// </summary>
	public void shotModelColliderEvent(string colliderName, GameObject gameObject)
	{
		ADLog.Log("ttttttttttt");
		bool isNewModelAnimationMode = false;
		isNewModelAnimationMode = checkIfNewModelAnimationMode(gameObject);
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
				MHS_TOUCHEVENT touchModel = gameObject.GetComponent<MHS_TOUCHEVENT>();
				if (touchModel != null)
				{
					ADLog.Log("LLLLLLLLLLLLLL");
					touchModel.TouchModelEvent(colliderName);
				}
			}	
		}
	}
	
	//check if new model animation mode
	public bool checkIfNewModelAnimationMode(GameObject gameObject)
	{
		bool isNewModelAnimationMode = false;
		
		if (gameObject != null)
		{
			if (gameObject.GetComponent<ModelAnimationTouchControl_V103>() == null &&
				gameObject.GetComponent<ModelAnimationTouchControl>() == null &&
				gameObject.GetComponent<MHS_TOUCHEVENT>() == null)
			{
				gameObject.AddComponent<ModelAnimationTouchControl_V103>();
			}
			ModelAnimationTouchControl_V103 nmatc = gameObject.GetComponent<ModelAnimationTouchControl_V103>();
			ModelAnimationTouchControl nmatc1 = gameObject.GetComponent<ModelAnimationTouchControl>();
			ADLog.Log("qqqqqqqqqqqqq");
			//判断是模型的种类
			if (nmatc != null || nmatc1 != null)
			{
				ADLog.Log("123123131321");
				isNewModelAnimationMode = true;
			}
			
		}
		
		return isNewModelAnimationMode;
	}
	
	//new model animation touch event
	public void newModelAnimationTouchEvent(string touchColliderName, GameObject gameObject)
	{
		ModelAnimationTouchControl_V103 nmatc = gameObject.GetComponent<ModelAnimationTouchControl_V103>();
		if (nmatc != null)
		{
			ADLog.Log("hhhhhhhhhhhhh");
			nmatc.TouchModelEvent(touchColliderName);
		}
		ModelAnimationTouchControl nmatc1 = gameObject.GetComponent<ModelAnimationTouchControl>();
		if (nmatc1 != null)
		{
			nmatc1.TouchModelEvent(touchColliderName);
		}
	}

	/// <summary>
	/// Stopping backSource leaves its clip assigned, so the next Load_Scene skips loading
	/// background audio and replays this clip.
	/// </summary>
	public void Quit_360Qiu () {
		isGlassMode = false;
		if (ipoint != null) {
		ipoint.Stop ();
		ipoint = null;
		}
		vrControls.CloseAllUI();
		backSource.Stop();
		Resources.UnloadUnusedAssets();

	}

	/// <summary>
	/// Records the hotspot kind while ReadButtonURL parses each action.
	/// </summary>
	private enum ColliderType{
		ImageType,AudioType,VideoType,ModelType,WebsiteType
	}
}
