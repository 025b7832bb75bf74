/*
 * Turns a steady aim at the screen centre into a click. While isActive, each frame casts a ray
 * from the centre point worked out once in Start. Keeping the same hit object builds up dwell
 * time, which fills ShowTexture and, at 1.25 s, sends one TouchUpEvent to
 * ModelClickControlForProduct. A marker shift above 0.1 on any axis, read from the camera's
 * TrackerManager, restarts the timer, and losing the hit clears the whole state.
 */
using UnityEngine;

public class YaoyiyaoScript : MonoBehaviour {
    
	public Camera RayCamera;

	public bool isActive;

	TrackerManager TrackerManager;

	private Ray ray;
	private RaycastHit hit;
	private Vector3 RayPoint;
	private Vector3 tempMarkerPosition;
	private Transform temphit;
	private float distance;
	private Vector2 fingerPos;
	private float LastTime;
	private float WaitTime;
	private bool GetSameAim;

	private bool HasClick;

	public UITexture ShowTexture;

	void Start () {
		RayPoint = RayCamera.ViewportToScreenPoint(new Vector3(0.5f, 0.5f, RayCamera.nearClipPlane));
		this.TrackerManager = RayCamera.GetComponent<TrackerManager>();
	}

	/// <summary>
	/// Clears the dwell state and sets whether aiming runs. LastTime starts at the moment of this
	/// call, so the timer counts from here.
	/// </summary>
	public void reset(bool isactive){
		temphit = null;

		LastTime = Time.realtimeSinceStartup;
		
		WaitTime = 0f;

		GetSameAim = false;
		HasClick = false;

		isActive = isactive;
	}

	void Update () {
        if(isActive){
			ray = RayCamera.ScreenPointToRay(RayPoint);
			
			if (Physics.Raycast(ray, out hit)) {
				
				// A new target restarts the timer and takes a snapshot of the marker position that
				// later frames compare against.
				if(temphit != hit.transform){
					LastTime = Time.realtimeSinceStartup;
					
					temphit = hit.transform;

					HasClick = false;

					tempMarkerPosition = this.TrackerManager.MarkerPosition;
				}else{
					GetSameAim = true;
				}

				// HasClick blocks a second click until the aim moves to another object or the ray
				// misses. The fill runs from 0 at 0.5 s to 1 at 1.25 s; at 0.875 s it is (0.875 -
				// 0.5) / 0.75 = 0.5.
				if(GetSameAim && !HasClick){
					WaitTime = Time.realtimeSinceStartup - LastTime;

					if(WaitTime > 0.5){
						ShowTexture.fillAmount = (WaitTime - 0.5f) / 0.75f;
					}

					if(!this.ContrastValue(tempMarkerPosition, this.TrackerManager.MarkerPosition, 0.1f))
					{
						LastTime = Time.realtimeSinceStartup;
						
						tempMarkerPosition = this.TrackerManager.MarkerPosition;

						ShowTexture.fillAmount = 0;
					}
				}


				if(WaitTime >= 1.25){
					fingerPos = RayCamera.ViewportToScreenPoint(new Vector3(0.5f, 0.5f, 0));
					GetComponent<ModelClickControlForProduct>().TouchUpEvent(fingerPos);
					
					temphit = hit.transform;

					WaitTime = 0f;

					HasClick = true;
				}
				
				
			}else{
				GetSameAim = false;
				
				WaitTime = 0f;
				
				temphit = null;

				ShowTexture.fillAmount = 0;

				HasClick = false;
			}
		}
	}

	/// <summary>
	/// Returns true only when every axis differs by no more than parameter. With 0.1, (0,0,0)
	/// against (0.05,0,0.2) fails on z.
	/// </summary>
	private bool ContrastValue(Vector3 value1, Vector3 value2, float parameter)
	{
		if (Mathf.Abs(value1.x - value2.x) > parameter)
		{
			return false;
		}
		if (Mathf.Abs(value1.y - value2.y) > parameter)
		{
			return false;
		}
		if (Mathf.Abs(value1.z - value2.z) > parameter)
		{
			return false;
		}
		return true;
	}
}
