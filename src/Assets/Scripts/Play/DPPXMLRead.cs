/*
 * Reads the XML config written by DPPXMLParseControl and rebuilds its 3D buttons in the scene.
 * Pressing Q creates a new "Page" object under the scene object named OffLineUI. For every action
 * whose action_type is DE_ACTION_3D_BUTTON, it picks a prefab from the capture kind, applies the
 * stored position, rotation and scale, and names the instance after the action id. XMLReadOnline
 * repeats the same steps.
 */
using UnityEngine;
using System.Xml;
using System.IO;
public class DPPXMLRead : MonoBehaviour {

	/// <summary>
	/// This must equal the path in DPPXMLParseControl so that both classes use the same file.
	/// </summary>
	public const string EDITOR_PATH = "/DreamPaiPai/Tools/XMLParse/config.xml";

	// note button
	public GameObject[] offlineButtonPrefabs;			// 离线 button 预制体列表
	public GameObject[] onlineButtonPrefabs;			// 在线 button 预制体列表

	void Update () {
		if(Input.GetKeyDown(KeyCode.Q)) {
			XMLReadOffLine();
		}
	}

	/// <summary>
	/// 解析离线数据
	/// </summary>
	private void XMLReadOffLine() {
		// 获取 所在离线按钮页面索引
		GameObject pageObj = new GameObject("Page");
		// A new page is created on every call, even when the file is missing, so pressing Q again
		// builds a second set of buttons under another page.
		pageObj.transform.parent = GameObject.Find("OffLineUI").transform;
		pageObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		pageObj.transform.localScale = new Vector3(1f, 1f, 1f);

		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {
			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			//查询节点
			XmlNodeList nodeList = doc.GetElementsByTagName("action_type"); 
			
			//遍历节点
			foreach(XmlNode xmlnode in nodeList) {
			
				//判断节点是否3D按钮
				if(xmlnode.InnerText ==  "DE_ACTION_3D_BUTTON") {
					// 获取父节点
					XmlNode fatherNode = xmlnode.ParentNode;

					// 节点命名
					string buttonName = fatherNode.FirstChild.InnerText;

					// 针对不同按钮类型获取不同的预制体
					int buttonIndex = -1;

					// buttonName comes from the action's first child, which AddXMLAddTrackEvent
					// writes as id. The parameters child is then found by name.
					foreach(XmlNode xmlele in fatherNode.ChildNodes) {
						//判断节点是否 parameters 节点  
						if(xmlele.Name == "parameters") {
							// FirstChild of parameters is image_id, which holds the capture kind.
							// The prefab order here is video 0, image 1, audio 2, website 3, model
							// 4. This differs from the writer's index for model and website, so
							// offlineButtonPrefabs must be ordered to match this switch.
							switch(xmlele.FirstChild.InnerText) {
								case "VIDEO_CAPTURE":
									buttonIndex = 0;
									break;
								case "IMAGE_CAPTURE":
									buttonIndex = 1;
									break;
								case "AUDIO_CAPTURE":
									buttonIndex = 2;
									break;
								case "WEBSITE_CAPTURE":
									buttonIndex = 3;
									break;
								case "MODEL_CAPTURE":
									buttonIndex = 4;
									break;
								default:
									break;
							}

							// All three vectors start at zero. If the position, rotation or scale
							// element is missing, that value stays zero, and a zero scale
							// collapses the button.
							Vector3 pos = new Vector3();
							Vector3 rotation = new Vector3();
							Vector3 scale = new Vector3();

							foreach(XmlNode xmlnode3 in xmlele.ChildNodes){
								//判断节点是否相同  
								if(xmlnode3.Name == "position") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										switch(xmlnode4.Name) {
											case "x":
												// float.Parse uses the current culture, as does the
												// float.ToString that wrote the value.
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
										}
									}
									pos = new Vector3(x, y, z);
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "rotation") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										switch(xmlnode4.Name) {
											case "x":
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
										}
									}
									rotation = new Vector3(x, y, z);
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "scale") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
                                        switch(xmlnode4.Name) {
											case "x":
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
                                        }
									}
									scale = new Vector3(x, y, z);
								}
								
							}

							// 生成对应位置和按钮
							GameObject buttonObj = (GameObject)Instantiate(offlineButtonPrefabs[buttonIndex]);
							// The local transform is set after parenting, so the stored values are
							// relative to the page, which sits at the OffLineUI origin with unit
							// scale.
							buttonObj.transform.parent = pageObj.transform;
							buttonObj.transform.localPosition = pos;
							// Rotation is stored as Euler angles, taken from the rotation Vector3
							// given to AddXMLAddTrackEvent.
							buttonObj.transform.localEulerAngles = rotation;
							buttonObj.transform.localScale = scale;

							// The instance takes the action id as its name, "Button" followed by
							// 17 digits.
							buttonObj.name = buttonName;
						}
					}

				}
			}
			

		}
	}

	/// <summary>
	/// 解析在线生成
	/// </summary>
	private void XMLReadOnline() {
		// 获取 所在离线按钮页面索引
		GameObject pageObj = new GameObject("Page");
		// This runs the same steps as XMLReadOffLine: the page goes under OffLineUI, and buttons
		// come from offlineButtonPrefabs in the same index order.
		pageObj.transform.parent = GameObject.Find("OffLineUI").transform;
		pageObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		pageObj.transform.localScale = new Vector3(1f, 1f, 1f);

		string path = Application.dataPath + EDITOR_PATH;
		if(File.Exists(path)) {
			//创建新的XmlDocument
			XmlDocument doc=new XmlDocument();

			//加载XML文档
			doc.Load(path); 

			//查询节点
			XmlNodeList nodeList = doc.GetElementsByTagName("action_type"); 
			
			//遍历节点
			foreach(XmlNode xmlnode in nodeList) {
			
				//判断节点是否3D按钮
				if(xmlnode.InnerText ==  "DE_ACTION_3D_BUTTON") {
					// 获取父节点
					XmlNode fatherNode = xmlnode.ParentNode;

					// 节点命名
					string buttonName = fatherNode.FirstChild.InnerText;

					// 针对不同按钮类型获取不同的预制体
					int buttonIndex = -1;

					foreach(XmlNode xmlele in fatherNode.ChildNodes) {
						//判断节点是否 parameters 节点  
						if(xmlele.Name == "parameters") {
							// The capture-kind mapping is the same as in XMLReadOffLine: website
							// is 3 and model is 4.
							switch(xmlele.FirstChild.InnerText) {
								case "VIDEO_CAPTURE":
									buttonIndex = 0;
									break;
								case "IMAGE_CAPTURE":
									buttonIndex = 1;
									break;
								case "AUDIO_CAPTURE":
									buttonIndex = 2;
									break;
								case "WEBSITE_CAPTURE":
									buttonIndex = 3;
									break;
								case "MODEL_CAPTURE":
									buttonIndex = 4;
									break;
								default:
									break;
							}

							Vector3 pos = new Vector3();
							Vector3 rotation = new Vector3();
							Vector3 scale = new Vector3();

							foreach(XmlNode xmlnode3 in xmlele.ChildNodes){
								//判断节点是否相同  
								if(xmlnode3.Name == "position") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										switch(xmlnode4.Name) {
											case "x":
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
										}
									}
									pos = new Vector3(x, y, z);
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "rotation") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
										switch(xmlnode4.Name) {
											case "x":
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
										}
									}
									rotation = new Vector3(x, y, z);
								}

								//判断节点是否相同  
								if(xmlnode3.Name == "scale") {
									float x = 0f;
									float y = 0f;
									float z = 0f;
									foreach(XmlNode xmlnode4 in xmlnode3.ChildNodes) {
                                        switch(xmlnode4.Name) {
											case "x":
												x = float.Parse(xmlnode4.InnerText);
												break;
											case "y":
												y = float.Parse(xmlnode4.InnerText);
												break;
											case "z":
												z = float.Parse(xmlnode4.InnerText);
												break;
                                        }
									}
									scale = new Vector3(x, y, z);
								}
								
							}

							// 生成对应位置和按钮
							GameObject buttonObj = (GameObject)Instantiate(offlineButtonPrefabs[buttonIndex]);
							buttonObj.transform.parent = pageObj.transform;
							buttonObj.transform.localPosition = pos;
							buttonObj.transform.localEulerAngles = rotation;
							buttonObj.transform.localScale = scale;

							buttonObj.name = buttonName;
						}
					}

				}
			}
			

		}
	}
}
