/*
 * Each frame turns this object to face back along the Main Camera's view direction.
 */
using UnityEngine;

public class MagicLookAtCamera : MonoBehaviour {
    private Transform MainCam;

	void Start () {
        MainCam = GameObject.Find("Main Camera").transform;
	}
	
	void Update () {
        transform.forward = -MainCam.forward;
	}
}
