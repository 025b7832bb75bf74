using UnityEngine;

public class LookAtCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The object always faces opposite the camera's forward, so it faces the camera whatever
		// its position.
		transform.forward =  - Camera.main.transform.forward;
	}
}
