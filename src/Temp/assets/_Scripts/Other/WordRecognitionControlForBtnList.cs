/*
 * Handles recognition events for the button-list mode. An event is acted on only in
 * WordRecognitionModeForBtnList and only when its id differs from the last one, so scanning the
 * same marker again does nothing until markerId goes back to -1. No tip is shown; the marker's
 * buttons are read unless it is locked. EnableWordRecognition enters the mode only when
 * GameControl's isMoreBtn is false; otherwise it just clears isShowRes if the game is already in
 * this mode.
 */
using UnityEngine;
using System.Collections;

public class WordRecognitionControlForBtnList : MonoBehaviour 
{
    public DreamBookModes dreamBookMode;
	
	/// <summary>
	/// 字词识别物体
	/// </summary>
	public GameObject modelGameObject;

	private int markerId = -1;

	[HideInInspector]
	public int currentMarkerIdTemp = -1;

	void Start () 
	{
	
	}

    void OnEnable()
    {
        TrackerEvents.WhenReadRecognitionEvent += readRecognitionControl;
    }

    void OnDisable()
    {
        TrackerEvents.WhenReadRecognitionEvent -= readRecognitionControl;
    }

	void readRecognitionControl (int RecognitionID)
	{
		Debug.Log("==dreamBookMode=="+dreamBookMode);
		if (dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
		{
			Debug.Log("==RecognitionID=="+RecognitionID);
			// Repeated ids are dropped here. markerId returns to -1 in EnableWordRecognition,
			// InvokeResetWhenOnlyScan and WordRecognitionResetParameter.
			if(markerId != RecognitionID)
			{
				markerId = RecognitionID;				
				currentMarkerIdTemp = RecognitionID;

				GameInteraction.MsgSetDownloadMarkerIndex(markerId);
				
				GameGlobal.m_linemove.enabled = false;
				
				// Recognition stops before the lock check, so a locked marker leaves it off.
				Globals.TrackMgr.RunRecognition = false; //识别结束
				bool isLocked = GameInteraction.MsgGetMarkerIsLocked(RecognitionID);
				if (isLocked == true)
				{
					Debug.Log("==getMarkerIsLocked=isLocked===");
					return;
				}
				GameGlobal.m_vxmlparse.ReadRecognitionButtons(markerId);
			}
		}
	}

	public void getMarkerIsLocked(int id)
	{
		bool isLocked = GameInteraction.MsgGetMarkerIsLocked(id);
		if (isLocked == true)
		{
			Debug.Log("==getMarkerIsLocked=isLocked===");
			return;
		}
	}

	public IEnumerator ToOfflineEvent()
	{
		yield return new WaitForSeconds(1f);
		
		GameInteraction.MsgRemoveWordRecognitionTip();
		
		GameInteraction.MsgWordRecognitionToOffline(markerId);
	}

	public void WordRecognitionResetParameter()
	{
		markerId = -1;
		dreamBookMode = DreamBookModes.CustomBooksMode;
		Globals.TrackMgr.RunRecognition = false; //识别结束	
	}

	public IEnumerator LoadRunRecognitionFile(string bookName)
	{
		// Builds the path from appPath, defaultResourcePath and the book name, then replaces the
		// loaded recognition markers with that file.
		string recognitionFilePath = GameGlobal.appPath + GameGlobal.defaultResourcePath + bookName + "/markers/wordrecognition_Model3.tellalor";
		milpc.Options.Recognizer.clearMarker();
		milpc.Options.Recognizer.loadMarker(recognitionFilePath);	
		
		Globals.TrackMgr.RunFrameTrack = false;	//关闭掉nft， 加载字词识别标记

		yield return new WaitForSeconds(1f);

		GameInteraction.MsgRemoveGameLoadingView();

		yield return new WaitForSeconds(2f);

		Globals.TrackMgr.RunRecognition = true; //开启识别	
	}

	public void EnableWordRecognition()
	{
		// Sets both the local mode and GameControl's dreamBookMode, and clears markerId so the
		// next scan of any marker, including the previous one, is handled.
		if(!GameGlobal.m_gamecontrol.isMoreBtn){
			Debug.Log("ttttttttttttttttttt");

			GameGlobal.m_linemove.enabled = true;//图片移动效果
		
			GameGlobal.m_switchtipui.EnableUI(0);		 
			milpc.MILThread_SetNFTSize(60000, 0.7f);
			Globals.TrackOptions.EnableIsColorAR(0);
			
			Globals.TrackMgr.RunRecognition = true;  //开启识别
			dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;

			GameGlobal.m_gamecontrol.dreamBookMode = DreamBookModes.WordRecognitionModeForBtnList;
			markerId = -1;
		}else
		{
			Debug.Log("newwwwwwwwwww");
			// While isMoreBtn is set, scanning is not started; only isShowRes is cleared, and only
			// when GameControl is already in button-list mode.
			if(GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList)){
				GameGlobal.m_gamecontrol.isShowRes = false;
			}

		}
	}

	public void ResetWhenOnlyScan()
	{
		// Defers the reset through Invoke by method name, so renaming InvokeResetWhenOnlyScan
		// breaks it.
		Invoke("InvokeResetWhenOnlyScan",0f);
	}

	public void InvokeResetWhenOnlyScan(){
		EnableWordRecognition();
		markerId = -1;
	}

	public void OpenShake(){
		GameInteraction.MsgActiveResetButton();
	}

	public void CloseShake(){
		GameInteraction.MsgDisActiveResetButton();
	}
}
