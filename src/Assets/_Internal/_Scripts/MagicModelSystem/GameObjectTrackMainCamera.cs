/*
 * On each enable, records the offset from the object named Main Camera, then keeps that offset
 * every LateUpdate. Only position follows, not rotation.
 */
using UnityEngine;

//遊戲物件追蹤主相機：開啟時保持與主相機的相對位置
public class GameObjectTrackMainCamera : MonoBehaviour {
	private Transform mainCam;
	private Vector3 offset;

	void OnEnable(){
		GameObject cam = GameObject.Find("Main Camera");
		if(cam == null){
			return;
		}
		mainCam = cam.transform;
		offset = transform.position - mainCam.position;
	}

	void LateUpdate(){
		if(mainCam != null){
			transform.position = mainCam.position + offset;
		}
	}
}
