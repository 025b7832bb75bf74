/*
 * Re-registers this object's TrackerMarker with the shared tracker and restarts tracking and the
 * video camera; goOnTracking resumes without registering again.
 */
using UnityEngine;
using System.Timers;

public class ActiveMarker : MonoBehaviour
{
	void Start(){
	}
	public void DoRegister() {
		Debug.Log("==ActiveMarker==");
		Globals.TrackMgr.OnDisable();
		Debug.Log("==ActiveMarker==111");
		Globals.TrackOptions.UpdateTrackerOptions();
		Debug.Log("==ActiveMarker==222");
		TrackerMarker comp=this.transform.GetComponent<TrackerMarker>();
		Debug.Log("==ActiveMarker==333");
		// GetComponent returns null when no TrackerMarker is attached, so one is required here;
		// the tracker is stopped before registration and started only afterwards.
		if(comp.LoadMarker){
			Debug.Log("==ActiveMarker==444");
			Globals.TrackMgr.RegisterSingleMarker(comp,0);
			Debug.Log("==ActiveMarker==555");
		}
		Globals.TrackMgr.Start ();
		Debug.Log("==ActiveMarker==666");
		VideoCam.Run = true;
		Debug.Log("==ActiveMarker==777");
	}
	public void VideoCamRunDelay(){
		VideoCam.Run = true;
	}
	//在切换模型不是点击关闭时之间唤起这个啊
	public void goOnTracking(){
		GameInteraction.MsgRemoveCWModelLoadingView();
		Globals.TrackMgr.Start ();
		Debug.Log("==ActiveMarker==999");
		VideoCam.Run = true;
		Debug.Log("==ActiveMarker==ttt");

	}

}
