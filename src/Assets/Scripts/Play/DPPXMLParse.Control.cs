/*
 * Builds and edits an XML config file under the Unity data folder. The file describes one tracked
 * marker, the 3D buttons placed on it, the media resources those buttons use, and the touch events
 * that link each button to its resource. Start sets the marker index and writes a skeleton file
 * only if none exists, and Update maps keys to test calls. Adding a button runs a fixed chain:
 * AddXMLAddTrackEvent calls AddXMLAddRes, which calls AddXMLAddTouchEvent. Each method reloads the
 * file from disk, edits it and saves it, so every step sees the previous step's writes.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using System.Linq;

public class DPPXMLParseControl : MonoBehaviour {
	
	/// <summary>
	/// Every method appends this to Application.dataPath by plain concatenation, so the leading
	/// slash is needed to form a path inside the data folder.
	/// </summary>
	public const string EDITOR_PATH = "/DreamPaiPai/Tools/XMLParse/config.xml";

	void Start () {
		// This must run before CreateXml, which reads the value into marker_id, so 5 gives "P5".
		// AddXMLAddRes also builds resource paths from it.
		PlayerPrefs.SetInt("markerIndex", 5);				// 设置 marker 索引
		CreateXml();
	}

	void Update () {
		// Keys A to G add a button with capture index 0 to 4, each with the same position,
		// rotation and scale. H updates one button by a fixed id and J removes it.
		if(Input.GetKeyDown(KeyCode.A)) {
			AddXMLAddTrackEvent(0, Vector3.one * 1.5f, Vector3.one * 20f, Vector3.one * 3.5f, "www.baidu.com");
		}

		if(Input.GetKeyDown(KeyCode.S)) {
			AddXMLAddTrackEvent(1, Vector3.one * 1.5f, Vector3.one * 20f, Vector3.one * 3.5f, "www.baidu.com");
		}

		if(Input.GetKeyDown(KeyCode.D)) {
			AddXMLAddTrackEvent(2, Vector3.one * 1.5f, Vector3.one * 20f, Vector3.one * 3.5f, "www.baidu.com");
		}

		if(Input.GetKeyDown(KeyCode.F)) {
			AddXMLAddTrackEvent(3, Vector3.one * 1.5f, Vector3.one * 20f, Vector3.one * 3.5f, "www.baidu.com");
		}

		if(Input.GetKeyDown(KeyCode.G)) {
			AddXMLAddTrackEvent(4, Vector3.one * 1.5f, Vector3.one * 20f, Vector3.one * 3.5f, "www.baidu.com");
		}

		if(Input.GetKeyDown(KeyCode.H)) {
			// The id must equal an action id written by AddXMLAddTrackEvent. If none matches, the
			// file is saved unchanged.
			UpdateXMLUpdateButtonAttribute("Button20140505140004856", Vector3.one * 4.5f, Vector3.one, Vector3.one);
		}

		if(Input.GetKeyDown(KeyCode.J)) {
			// 5 is the page index used to rebuild resource paths. It has to equal the markerIndex
			// in effect when the resources were added, or their entries stay in the file.
			UpdateXMLRemoveButton(5, "Button20140505140004856");
		}
	}





	#region 后台解析

	/// <summary>
	/// 生成 config.xml 文件 - 基础模块 - first write times
	/// </summary>
	public void CreateXml() {

		// The file is written only when it is missing, so an existing config, with the buttons
		// added so far, is not overwritten.
		string path = Application.dataPath + EDITOR_PATH;
		// 新建一个XmlDocument  
		if(!File.Exists(path)) {
			XmlDocument doc = new XmlDocument();  

			// 创建第一行  
			XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);  
			// On a fresh document DocumentElement is null, so InsertBefore appends the
			// declaration, and the config root appended later follows it.
			XmlElement root = doc.DocumentElement;
			doc.InsertBefore(xmldecl, root);  

			XmlElement xmlelem = doc.CreateElement("config");  

			// 创建resources
			XmlElement resources = doc.CreateElement("resources");
			
				// AddXMLAddRes finds these four containers by name. If one is renamed, that
				// resource kind is no longer recorded, but the file is still saved.
				XmlElement videos = doc.CreateElement("videos");
				XmlElement images = doc.CreateElement("images");
				XmlElement audios = doc.CreateElement("audios");
				XmlElement models = doc.CreateElement("models");
				
				resources.AppendChild(videos);
				resources.AppendChild(images);
				resources.AppendChild(audios);
				resources.AppendChild(models);

			xmlelem.AppendChild(resources);

			// 创建events
			XmlElement events = doc.CreateElement("events");
				
				// This tracked event holds the button actions. AddXMLAddTrackEvent selects
				// config/events/event/actions, which resolves to the first event, so this event
				// must stay first.
				XmlElement eventEle = doc.CreateElement("event");
				
					XmlElement eventType = doc.CreateElement("event_type");
					eventType.InnerText = "DE_EVENT_TRACKED";

					XmlElement markerId = doc.CreateElement("marker_id");
					// With markerIndex 5 this yields "P5".
					markerId.InnerText = "P" + PlayerPrefs.GetInt("markerIndex");

					XmlElement actions = doc.CreateElement("actions");

				eventEle.AppendChild(eventType);
				eventEle.AppendChild(markerId);
				eventEle.AppendChild(actions);

			events.AppendChild(eventEle);

			xmlelem.AppendChild(events);

			doc.AppendChild(xmlelem);

			doc.Save(path);
		}
		
	}
	/// <summary>
	/// 添加 XMLAddTrackEvent
	/// </summary>
	/// <param name="index">按钮索引</param>
	/// <param name="position">按钮位置</param>
	/// <param name="rotation">按钮角度</param>
	/// <param name="scale">按钮缩放比</param>
	/// <param name="wwwName">网址</param>
	public void AddXMLAddTrackEvent(int index, Vector3 position, Vector3 rotation, Vector3 scale, string wwwName) {

		// If the file is absent nothing happens here, and the resource and touch-event steps are
		// skipped as well, because they are only reached from this method.
		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {

			// 获取时间作为生成id依据
			string nowTime = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			// 获取 action 节点
			XmlNode nodeEventActions = doc.SelectSingleNode("config/events/event/actions");
			
			//创建子节点   
			XmlElement xmlactionele = doc.CreateElement("action");  
			
			//创建子节点   
			XmlElement xmlactionid = doc.CreateElement("id");  
			// The id is "Button" followed by the 17-digit local time to the millisecond. Updates
			// and removal find the button by this exact text. Two buttons added within the same
			// millisecond get the same id.
			xmlactionid.InnerText = "Button" + nowTime;

			//创建子节点   
			XmlElement xmlactiontype = doc.CreateElement("action_type");  
			xmlactiontype.InnerText = "DE_ACTION_3D_BUTTON";  

			//创建子节点   
			XmlElement xmlactionparas = doc.CreateElement("parameters");  
			
				//创建子节点   
				XmlElement xmlactionpara = doc.CreateElement("image_id");  
				// videos 0
				// images 1
				// audios 2
				// models 3
				// msg    4
				switch(index) {
					// The index picks the capture kind stored in image_id, and any index outside 0
					// to 4 leaves it empty. DPPXMLRead reads this text back to choose the prefab.
					case 0:
						xmlactionpara.InnerText = "VIDEO_CAPTURE";  
						break;
					case 1:
						xmlactionpara.InnerText = "IMAGE_CAPTURE";  
						break;
					case 2:
						xmlactionpara.InnerText = "AUDIO_CAPTURE";  
						break;
					case 3:
						xmlactionpara.InnerText = "MODEL_CAPTURE";  
						break;
					case 4:
						xmlactionpara.InnerText = "WEBSITE_CAPTURE";  
						break;
				}

				//创建子节点
				XmlElement xmlclubname = doc.CreateElement("position");

					//创建子节点   
					XmlElement xmlclubnamex = doc.CreateElement("x");  
					// Values are written with float.ToString and read back by float.Parse in
					// DPPXMLRead, so both sides use the current culture's number format.
					xmlclubnamex.InnerText = position.x.ToString();
					//创建子节点   
					XmlElement xmlclubnamey = doc.CreateElement("y");  
					xmlclubnamey.InnerText = position.y.ToString();
					//创建子节点   
					XmlElement xmlclubnamez = doc.CreateElement("z");  
					xmlclubnamez.InnerText = position.z.ToString();

				xmlclubname.AppendChild(xmlclubnamex);
				xmlclubname.AppendChild(xmlclubnamey);
				xmlclubname.AppendChild(xmlclubnamez);

				//创建子节点
				XmlElement xmlbornprovince = doc.CreateElement("rotation");

					//创建子节点   
					XmlElement xmlbornprovincex = doc.CreateElement("x");  
					xmlbornprovincex.InnerText = rotation.x.ToString();
					//创建子节点   
					XmlElement xmlbornprovincey = doc.CreateElement("y");  
					xmlbornprovincey.InnerText = rotation.y.ToString();
					//创建子节点   
					XmlElement xmlbornprovincez = doc.CreateElement("z");  
					xmlbornprovincez.InnerText = rotation.z.ToString();

				xmlbornprovince.AppendChild(xmlbornprovincex);
				xmlbornprovince.AppendChild(xmlbornprovincey);
				xmlbornprovince.AppendChild(xmlbornprovincez);

				//创建子节点
				XmlElement xmlbirthday = doc.CreateElement("scale");

					//创建子节点   
					XmlElement xmlbirthdayx = doc.CreateElement("x");  
					xmlbirthdayx.InnerText = scale.x.ToString();
					//创建子节点   
					XmlElement xmlbirthdayy = doc.CreateElement("y");  
					xmlbirthdayy.InnerText = scale.y.ToString();
					//创建子节点   
					XmlElement xmlbirthdayz = doc.CreateElement("z");  
					xmlbirthdayz.InnerText = scale.z.ToString();
					
				xmlbirthday.AppendChild(xmlbirthdayx);
				xmlbirthday.AppendChild(xmlbirthdayy);
				xmlbirthday.AppendChild(xmlbirthdayz);

			// image_id must stay the first child of parameters, because DPPXMLRead takes
			// FirstChild of parameters as the capture kind.
			xmlactionparas.AppendChild(xmlactionpara);
			xmlactionparas.AppendChild(xmlclubname);
			xmlactionparas.AppendChild(xmlbornprovince);
			xmlactionparas.AppendChild(xmlbirthday);

			//上级节点添加人子节点   
			xmlactionele.AppendChild(xmlactionid);
			xmlactionele.AppendChild(xmlactiontype);
			xmlactionele.AppendChild(xmlactionparas);

			// The action is appended last, so actions keep the order in which buttons were added.
			nodeEventActions.AppendChild(xmlactionele);
			doc.Save(path);  

			// 生成 resources 节点
			AddXMLAddRes(index, xmlactionid.InnerText, wwwName);
		}
	}

	/// <summary>
	/// 生成 AddXMLAddRes
	/// </summary>
	/// <param name="index">按钮索引</param>
	/// <param name="buttonName">按钮命名</param>
	/// <param name="wwwName">网址</param>
	public void AddXMLAddRes(int index, string buttonName, string wwwName) {

		// This runs after the button action is saved. It records at most one resource entry,
		// saves, then always continues to AddXMLAddTouchEvent with the generated file name.
		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {
			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			//选择节点
			XmlNodeList nodeList = doc.SelectSingleNode("config/resources").ChildNodes;

			// 获取时间作为生成id依据
			string nowTime = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
			// The name stays empty for index 4 and any unlisted index, so the touch event then
			// gets no resource file name.
			string resourceName = string.Empty;

			switch(index) {
				// video
				case 0:
					// Only the container with the matching name gets a new entry. If it is
					// missing, nothing is added but the chain still continues.
					foreach(XmlElement item in nodeList) {
						if(item.Name == "videos") {
							//创建子节点   
							XmlElement xmlVideoele = doc.CreateElement("video");  
							
							//创建子节点   
							XmlElement xmlvideoid = doc.CreateElement("id");  
							// This id is a fresh timestamp, separate from the button's id. The two
							// are linked only through the file name passed on to the touch event.
							xmlvideoid.InnerText = nowTime;
							//创建子节点   
							XmlElement xmlvideopath = doc.CreateElement("path");
							// With markerIndex 5 and time t, the path is "/P5/t.mp4".
							// UpdateXMLRemoveButton rebuilds this exact string from its page index
							// and the stored file name to find the entry.
							xmlvideopath.InnerText = "/P" + PlayerPrefs.GetInt("markerIndex") + "/" + nowTime + ".mp4";
							// Only the file name, without the marker folder, is passed on. The
							// touch event stores it as video_id.
							resourceName = nowTime + ".mp4";
							
							//上级节点添加人子节点   
							xmlVideoele.AppendChild(xmlvideoid); 
							xmlVideoele.AppendChild(xmlvideopath); 

							item.AppendChild(xmlVideoele);
						}
					}
					break;
				// image
				case 1:
					foreach(XmlElement item in nodeList) {
						if(item.Name == "images") {
							//创建子节点   
							XmlElement xmlImageele = doc.CreateElement("image");  
							
							//创建子节点   
							XmlElement xmlImageid = doc.CreateElement("id");  
							xmlImageid.InnerText = nowTime;
							//创建子节点   
							XmlElement xmlImagepath = doc.CreateElement("path"); 
							xmlImagepath.InnerText = "/P" + PlayerPrefs.GetInt("markerIndex") + "/" + nowTime + ".png";
							resourceName = nowTime + ".png";
							
							//上级节点添加人子节点   
							xmlImageele.AppendChild(xmlImageid); 
							xmlImageele.AppendChild(xmlImagepath); 

							item.AppendChild(xmlImageele);
						}
						
					}
					break;
				// audio
				case 2:
					foreach(XmlElement item in nodeList) {
						if(item.Name == "audios") {
							//创建子节点   
							XmlElement xmlAudioele = doc.CreateElement("audio");  
							
							//创建子节点   
							XmlElement xmlAudioid = doc.CreateElement("id");  
							xmlAudioid.InnerText = nowTime;
							//创建子节点   
							XmlElement xmlAudiopath = doc.CreateElement("path"); 
							xmlAudiopath.InnerText = "/P" + PlayerPrefs.GetInt("markerIndex") + "/" + nowTime + ".mp3";
							resourceName = nowTime + ".mp3";
							
							//上级节点添加人子节点   
							xmlAudioele.AppendChild(xmlAudioid); 
							xmlAudioele.AppendChild(xmlAudiopath); 

							item.AppendChild(xmlAudioele);
						}
						
					}
					break;
				// model
				case 3:
					foreach(XmlElement item in nodeList) {
						if(item.Name == "models") {
							//创建子节点   
							XmlElement xmlmodelele = doc.CreateElement("model");  
							
							//创建子节点   
							XmlElement xmlmodelid = doc.CreateElement("id");  
							xmlmodelid.InnerText = nowTime;
							//创建子节点   
							XmlElement xmlmodelpath = doc.CreateElement("path"); 
							xmlmodelpath.InnerText = "/P" + PlayerPrefs.GetInt("markerIndex") + "/" + nowTime + ".unity3d";
							resourceName = nowTime + ".unity3d";
							
							//上级节点添加人子节点   
							xmlmodelele.AppendChild(xmlmodelid); 
							xmlmodelele.AppendChild(xmlmodelpath); 

							item.AppendChild(xmlmodelele);
						}
						
					}
					break;
				// msg
				case 4:
					
					// Website buttons get no resource entry, because their link goes directly into
					// the touch event.
					break;
				default:
					break;
			}

			// The file is saved before the next step because AddXMLAddTouchEvent reloads it from
			// disk.
			doc.Save(path);  

			AddXMLAddTouchEvent(index, buttonName, resourceName, wwwName);
		}
	}

	/// <summary>
	/// AddXMLAddTouchEvent xml 生成添加事件
	/// </summary>
	/// <param name="index">按钮索引</param>
	/// <param name="buttonName">按钮命名</param>
	/// <param name="resourceName">资源命名</param>
	/// <param name="wwwName">网址</param>
	public void AddXMLAddTouchEvent(int index, string buttonName, string resourceName, string wwwName) {

		// This is the last step of the add chain. It adds one event per button, after the tracked
		// event.
		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {
			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			// 获取时间作为生成id依据
			string nowTime = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");


			// 获取 events 节点
			XmlNode nodeEvents = doc.SelectSingleNode("config/events");


			//创建子节点   
			XmlElement xmleventele = doc.CreateElement("event");  


			//创建子节点   
			XmlElement xmleventtype = doc.CreateElement("event_type");  
			// action_id holds the button id. UpdateXMLRemoveButton matches it to find this event
			// and delete it.
			xmleventtype.InnerText = "DE_EVENT_TOUCH_BUTTON";  

			//创建子节点   
			XmlElement xmleventactionid = doc.CreateElement("action_id");  
			xmleventactionid.InnerText = buttonName;


			//创建子节点   
			XmlElement xmlactions = doc.CreateElement("actions");  
				//创建子节点   
				XmlElement xmlaction = doc.CreateElement("action");  
					//创建子节点   
					XmlElement xmlactionid = doc.CreateElement("id");  
					// The nested action id uses the "Name" prefix, so it does not equal a "Button"
					// id matched by the update and remove methods.
					xmlactionid.InnerText = "Name" + nowTime;

					//创建子节点   
					XmlElement xmlactiontype = doc.CreateElement("action_type");  
					// videos 0
					// images 1
					// audios 2
					// models 3
					// msg    4
					switch(index) {
						case 0:
							xmlactiontype.InnerText = "DE_ACTION_VIDEO";  
							break;
						case 1:
							xmlactiontype.InnerText = "DE_ACTION_IMAGE";  
							break;
						case 2:
							xmlactiontype.InnerText = "DE_ACTION_AUDIO";  
							break;
						case 3:
							xmlactiontype.InnerText = "DE_ACTION_MODEL";  
							break;
						case 4:
							xmlactiontype.InnerText = "DE_ACTION_WEBSITE";  
							break;
					}
					

					//创建子节点   
					XmlElement xmlactionparameters = doc.CreateElement("parameters"); 

					// Exactly one child is written here: the resource file name, or the link for
					// index 4. UpdateXMLRemoveButton reads it as FirstChild of parameters.
					switch(index) {
						case 0: 
							//创建子节点   
							XmlElement xmlactionparams0 = doc.CreateElement("video_id");
							xmlactionparams0.InnerText = resourceName;
							xmlactionparameters.AppendChild(xmlactionparams0);
							break;
						case 1: 
							//创建子节点   
							XmlElement xmlactionparams1 = doc.CreateElement("image_id");
							xmlactionparams1.InnerText = resourceName;
							xmlactionparameters.AppendChild(xmlactionparams1);
							break;
						case 2:
							//创建子节点   
							XmlElement xmlactionparams2 = doc.CreateElement("audio_id");
							xmlactionparams2.InnerText = resourceName;
							xmlactionparameters.AppendChild(xmlactionparams2);  
							break;
						case 3: 
							//创建子节点   
							XmlElement xmlactionparams3 = doc.CreateElement("model_id");
							xmlactionparams3.InnerText = resourceName;
							xmlactionparameters.AppendChild(xmlactionparams3); 
							break;
						case 4:
							//创建子节点   
							XmlElement xmlactionparams4 = doc.CreateElement("link_id");
							// Website buttons store the link itself, since no resource file exists
							// for them.
							xmlactionparams4.InnerText = wwwName;
							xmlactionparameters.AppendChild(xmlactionparams4);  
							break;
					}
					

				//上级节点添加人子节点   
				xmlaction.AppendChild(xmlactionid);
				xmlaction.AppendChild(xmlactiontype);
				xmlaction.AppendChild(xmlactionparameters);
				

			xmlactions.AppendChild(xmlaction);



			//上级节点添加人子节点   
			xmleventele.AppendChild(xmleventtype);
			xmleventele.AppendChild(xmleventactionid);
			xmleventele.AppendChild(xmlactions);

			// The event is appended at the end of events, which keeps the tracked event first for
			// the path lookup in AddXMLAddTrackEvent.
			nodeEvents.AppendChild(xmleventele);
			doc.Save(path);  
		}
	}

	/// <summary>
	/// 更新按钮属性 -- 包括位置坐标及附带值
	/// </summary>
	/// <param name="buttonName">按钮命名</param>
	/// <param name="position">位置坐标</param>
	/// <param name="rotation">角度</param>
	/// <param name="scale">缩放比</param>
	private void UpdateXMLUpdateButtonAttribute(string buttonName, Vector3 position, Vector3 rotation, Vector3 scale) {

		// Any id element whose text equals buttonName counts as a match. For each match, the x, y
		// and z values under position, rotation and scale in the parent's parameters are
		// rewritten. Missing axes are not created, and the file is saved even when nothing
		// matched.
		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {

			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			//查询节点
			XmlNodeList nodeList = doc.GetElementsByTagName("id"); 
			
			//遍历节点
			foreach(XmlNode xmlnode in nodeList) {
			
				//判断节点是否相同  
				if(xmlnode.InnerText ==  buttonName) {
				
					// The parent is the action element. Only 3D button actions carry position,
					// rotation and scale, so other matches change nothing.
					XmlNode xmlnode2 = xmlnode.ParentNode;
					foreach(XmlElement xmlele in xmlnode2.ChildNodes) {
						//判断节点是否相同  
						if(xmlele.Name == "parameters") {

							foreach(XmlNode xmlnode3 in xmlele.ChildNodes){
								//判断节点是否相同  
								if(xmlnode3.Name == "position") {

									// Axes are matched by element name, not by position, so the
									// order of x, y and z in the file does not matter.
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										switch(xmlnode4.Name) {
											case "x":
												xmlnode4.InnerText = position.x.ToString();
												break;
											case "y":
												xmlnode4.InnerText = position.y.ToString();
												break;
											case "z":
												xmlnode4.InnerText = position.z.ToString();
												break;
										}
									}
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "rotation") {

									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										//更改节点  
										switch(xmlnode4.Name) {
											case "x":
												xmlnode4.InnerText = rotation.x.ToString();
												break;
											case "y":
												xmlnode4.InnerText = rotation.y.ToString();
												break;
											case "z":
												xmlnode4.InnerText = rotation.z.ToString();
												break;
										}
									}
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "scale") {

									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
                                        
                                        //更改节点  
                                        switch(xmlnode4.Name) {
                                            case "x":
                                                xmlnode4.InnerText = scale.x.ToString();
                                                break;
                                            case "y":
                                                xmlnode4.InnerText = scale.y.ToString();
                                                break;
                                            case "z":
                                                xmlnode4.InnerText = scale.z.ToString();
                                                break;
                                        }
									}
								}
							}
						}
					}
				}
			}
			
			//保存文件  
			doc.Save(path);  
		}
	}

	/// <summary>
	/// 删除按钮
	/// </summary>
	/// <param name="pageIndex">第几页</param>
	/// <param name="buttonName">按钮命名</param>
	private void UpdateXMLRemoveButton(int pageIndex, string buttonName) {

		// A button is removed in three parts: its action under the tracked event, the resource
		// entries its touch event names, and the touch event itself. Save runs once at the end, so
		// an exception midway leaves the file on disk untouched.
		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {

			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			//查询节点
			XmlNodeList nodeList1 = doc.GetElementsByTagName("id"); 
			
			//遍历节点
			foreach(XmlNode xmlnode in nodeList1.Cast<XmlNode>().ToArray()) {
				//判断节点是否相同  
				if(xmlnode.InnerText ==  buttonName) {
					// The id's parent is the action, which is removed from its actions list. The
					// loop runs over a ToArray snapshot because the list from GetElementsByTagName
					// is live and changes as nodes are removed.
					XmlNode parentNode = xmlnode.ParentNode;
					//删除节点  
					parentNode.ParentNode.RemoveChild(parentNode);
				}
			}

			//查询节点
			XmlNodeList nodeList2 = doc.GetElementsByTagName("action_id"); 
			
			//遍历节点
			foreach(XmlNode xmlnode in nodeList2.Cast<XmlNode>().ToArray()) {
				//判断节点是否相同  
				if(xmlnode.InnerText ==  buttonName) {
					// The parent is the touch event. The first child of its action's parameters
					// holds the resource file name, or the link for website buttons.
					XmlNode parentNode = xmlnode.ParentNode;

					foreach (XmlNode xmlelement in parentNode.ChildNodes) {
						if(xmlelement.Name == "actions") {
							// Only the first action of the touch event is inspected, and
							// AddXMLAddTouchEvent writes exactly one.
							XmlNode newNode = xmlelement.FirstChild;
							foreach(XmlNode xmlnode2 in newNode.ChildNodes) {
								if(xmlnode2.Name == "parameters") {
									string resourceName = xmlnode2.FirstChild.InnerText; 
									// Example: pageIndex 5 and a stored name "t.png" give
									// "/P5/t.png". That equals the path AddXMLAddRes wrote when
									// markerIndex was 5. For website buttons the stored text is
									// the link, which normally matches no path, so no resource is
									// removed.
									string searchName = "/P" + pageIndex + "/" + resourceName;

									//查询节点
									XmlNodeList nodeList3 = doc.GetElementsByTagName("path"); 
									
									//遍历节点
									foreach(XmlNode xmlnode3 in nodeList3.Cast<XmlNode>().ToArray()) {
										//判断节点是否相同  
										if(xmlnode3.InnerText ==  searchName) {
											//删除节点  
											xmlnode3.ParentNode.ParentNode.RemoveChild(xmlnode3.ParentNode);
										}
									}
								}
							}
						}
					}
					
					//删除节点  
					parentNode.ParentNode.RemoveChild(parentNode);
				}
			}
			
			//保存文件  
			doc.Save(path);  
		}
	}


	#endregion



}
