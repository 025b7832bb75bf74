using UnityEngine;

public class ObjLookAtObj : MonoBehaviour {
	public Transform LookAtObj;
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		// Turns this object to face LookAtObj every frame, so LookAtObj must be assigned.
		transform.LookAt(LookAtObj.transform.position);
	}
}
