/*
 * Switches the camera background plane and the tracker's frame-tracking and recognition flags on
 * or off, reached through a lazily found singleton. The VideoPlane object is looked up by name on
 * first use and cached. The NFT methods also toggle the line animation, and m_needCloseBg decides
 * the direction for the openOrClose methods.
 */
using UnityEngine;
using DG.Tweening;

public class VideoPlaneControl : MonoBehaviour {

	public bool m_needCloseBg;
	private GameObject m_VideoPlane;

	private static VideoPlaneControl instance;
	
	/// <summary>
	/// Finds the scene's instance on first access and keeps it; returns null if none exists.
	/// </summary>
	public static VideoPlaneControl Instance
	{
		get{
			if (instance==null) {
				instance = FindObjectOfType<VideoPlaneControl>();
			}
			return instance;
		}
	}

	public void closeVideoPlaneFunc(){
		// Looked up once by name and cached for later calls.
		if (m_VideoPlane == null) {
			m_VideoPlane = GameObject.Find("VideoPlane");
		}
		m_VideoPlane.GetComponent<MeshRenderer>().enabled = false;
		
		Globals.TrackMgr.RunFrameTrack  = false;
	}

	public void openVideoPlaneFunc(){
		if (m_VideoPlane == null) {
			m_VideoPlane = GameObject.Find("VideoPlane");
		}
		
		m_VideoPlane.GetComponent<MeshRenderer>().enabled = true;
		
		Globals.TrackMgr.RunFrameTrack  = true;
	}

	public void closeNFTFunc(){

		Globals.TrackMgr.RunFrameTrack  = false;
		
		GameGlobal.m_linemove.enabled = false;
	}

	public void openNFTFunc(){
		
		Globals.TrackMgr.RunFrameTrack  = true;
		
		GameGlobal.m_linemove.enabled = true;
	}

	public void openOrCloseBg(){
		return;
	}

	public void openOrCloseReg(){
		if (m_needCloseBg) {
			Globals.TrackMgr.RunRecognition = false;
		
		}
		else
		{
			Globals.TrackMgr.RunRecognition = true;
		}
	}

	public void openOrCloseNFT(){
		if (m_needCloseBg) {
			Globals.TrackMgr.RunFrameTrack = false;
		}
		else
		{
			Globals.TrackMgr.RunFrameTrack = true;
		}
	}

	public void openOrCloseNFTDelay(){
		if (m_needCloseBg) {
			Globals.TrackMgr.RunFrameTrack = false;
		}
		else
		{
			// Invoke calls the method by name, so renaming openTrackDelay breaks the delayed
			// restart 2 s later. The close path acts at once.
			Invoke("openTrackDelay", 2f);
		}
	}

	public void openTrackDelay(){
		Globals.TrackMgr.RunFrameTrack = true;
	}

}
