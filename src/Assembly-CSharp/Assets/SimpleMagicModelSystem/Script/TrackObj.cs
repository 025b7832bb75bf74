/*
 * Copies TrackingObj's position every Update and again in LateUpdate, catching moves made later in
 * the frame; rotation is untouched.
 */
using UnityEngine;

public class TrackObj : MonoBehaviour {

	public Transform TrackingObj;
    
	void Start () {
	
    }
	
	// Update is called once per frame
	void Update () {
		if(TrackingObj != null)
        {
            transform.position = TrackingObj.position;
        }
	}
    void LateUpdate()
    {
        if (TrackingObj != null)
        {
            transform.position = TrackingObj.position;
        }
    }
}
