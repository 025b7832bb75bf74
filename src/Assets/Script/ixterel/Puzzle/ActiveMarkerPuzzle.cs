/*
 * On start, runs the same stop, configure, register, start sequence as ActiveMarker, with the
 * marker update count set to 3 first.
 */
using UnityEngine;

public class ActiveMarkerPuzzle : MonoBehaviour
{

	void Start(){
		Globals.TrackMgr.OnDisable();
		Globals.TrackMgr.setUpdateMarkerCount = 3;//设为3；
		Globals.TrackOptions.UpdateTrackerOptions();
		TrackerMarker comp=this.transform.GetComponent<TrackerMarker>();
		if(comp.LoadMarker){
			Globals.TrackMgr.RegisterSingleMarker(comp,0);
		}

		Globals.TrackMgr.Start ();
		VideoCam.Run = true;
	}
	void Update(){

	}
}
