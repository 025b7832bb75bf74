using UnityEngine;
using System.IO;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class VJsonParse : MonoBehaviour
{
    private string CUSTOMEDITOR_PATH = "/SciencePublishUnity/Data/0.json";
    private string customFilePath = string.Empty;
    private string customFilePathNew = string.Empty;
    private string customResourceURL = string.Empty;

    private string currentMarkerID = string.Empty;

    void Start()
    {

    }

    public int ReadCustomButtonsCount(string bookName, int markerIdValue)
	{

        string filePath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/customBtn/" + markerIdValue + ".json";

        string filePathNew = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/customBtn/ugcConfig.json";


        currentMarkerID = markerIdValue.ToString();

        if (File.Exists(filePathNew))
        { //读数据。

            StreamReader streamReader2 = new StreamReader(filePathNew);
            string json2 = streamReader2.ReadToEnd();

            var dic2 = MiniJSON.Json.Deserialize(json2) as Dictionary<string, object>;

            if (dic2.ContainsKey(markerIdValue.ToString()))
            {


                List<object> btns22 = dic2[markerIdValue.ToString()] as List<object>;
                int isShowButtons2 = btns22.Count;

                Debug.Log("===markerIdValue===" + markerIdValue);
                Debug.Log("===buttonCount===" + isShowButtons2);

                return isShowButtons2;
            }
            else
            {
                return 0;
            }


        }
        else if (File.Exists(filePath))
        {

            StreamReader streamReader = new StreamReader(filePath);
            string json = streamReader.ReadToEnd();

            var dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;

            List<object> btns = dic["btns"] as List<object>;
            int isShowButtons = btns.Count;

            return isShowButtons;
        }
        else
        {
            return 0;
        }

	}
	
    public void ReadCustomMarkerTrackingButtons(string bookName, int markerIndex)
    {
        int markerIdValue = GameGlobal.m_vxmlparse.GetMarkerNameValue(markerIndex);
        currentMarkerID = markerIdValue.ToString();
        customFilePath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/customBtn/" + markerIdValue + ".json";

        customFilePathNew = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/customBtn/ugcConfig.json";

        if (File.Exists(customFilePathNew))
        { //读数据。

            StreamReader streamReader = new StreamReader(customFilePathNew);
            string json = streamReader.ReadToEnd();

            var dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;

            if (!dic.ContainsKey(markerIdValue.ToString()))
                return;

            List<object> btns = dic[markerIdValue.ToString()] as List<object>;
            int isShowButtons = btns.Count;



            //Custom OnLine Button List 
            for (int i = 0; i < btns.Count; ++i)
            {
                Dictionary<string, object> item = btns[i] as Dictionary<string, object>;
                float btnX = float.Parse(item["btn_x"].ToString());
                float btnY = float.Parse(item["btn_y"].ToString());
                string actionId = item["actionId"].ToString();
                int type = int.Parse(item["type"].ToString()) - 1; //1-7  0-6 Video Payment Button Control

                if (type < 5)
                {
                    GameGlobal.m_mxrsdkfunction.ShowOnLineButton(btnX, btnY, actionId, type, true, string.Empty);
                }
            }

        }
        else if (File.Exists(customFilePath))
		{ 
			
			StreamReader streamReader  = new StreamReader(customFilePath);
    		string json = streamReader.ReadToEnd();
			
			var dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>; 
				
			List<object> btns = dic["btns"] as List<object>;
    		int isShowButtons = btns.Count;
			
			
			
		    //Custom OnLine Button List 
		    for(int i = 0; i < btns.Count; ++i)
			{
				Dictionary<string, object> item = btns[i] as Dictionary<string, object>;
				float btnX = float.Parse(item["btn_x"].ToString());
				float btnY = float.Parse(item["btn_y"].ToString());
				string actionId = item["actionId"].ToString();
				int type = int.Parse(item["type"].ToString()) - 1;  //1-7  0-6 Video Payment Button Control

                if (type < 5)
                {
                    GameGlobal.m_mxrsdkfunction.ShowOnLineButton(btnX, btnY, actionId, type, true, string.Empty);
                }
			}
		}
	}
    public void ReadCustomButtonURL(int buttonType, string buttonId, Vector3 position, bool isMoreButton)
	{
        if (File.Exists(customFilePathNew))
        { //读数据。

            StreamReader streamReader = new StreamReader(customFilePathNew);
            string json = streamReader.ReadToEnd();

            var dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;

            if (!dic.ContainsKey(currentMarkerID))
                return;

            List<object> btns = dic[currentMarkerID] as List<object>;
            for (int i = 0; i < btns.Count; ++i)
            {
                Dictionary<string, object> item = btns[i] as Dictionary<string, object>;
                string itemId = item["actionId"].ToString();
                if (itemId.Equals(buttonId))
                {
                    customResourceURL = item["url"].ToString();
                    GameGlobal.m_gamecontrol.OnLineButtonClickEvent(buttonType, buttonId, customResourceURL, position, isMoreButton);
                }
            }


        }

		else if(File.Exists(customFilePath))
		{ 
			
			StreamReader streamReader  = new StreamReader(customFilePath);
    		string json = streamReader.ReadToEnd();
			
			var dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>; 
			
			List<object> btns = dic["btns"] as List<object>;
			for(int i = 0; i < btns.Count; ++i)
			{
				Dictionary<string, object> item = btns[i] as Dictionary<string, object>;
				string itemId = item["actionId"].ToString();
				if(itemId.Equals(buttonId))
				{
					customResourceURL = item["url"].ToString();
					GameGlobal.m_gamecontrol.OnLineButtonClickEvent(buttonType, buttonId, customResourceURL, position, isMoreButton);
				}
			}
		}

		


		
	}	
}
