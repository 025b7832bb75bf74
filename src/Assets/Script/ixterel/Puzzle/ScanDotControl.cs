/*
 * Moves a scan dot every frame to a random spot near the scan line's height.
 */
using UnityEngine;
using System.Collections;

public class ScanDotControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine("ChangePos");
	}
	
	//IEnumerator小程序
	IEnumerator ChangePos(){
		// Yielding an int waits one frame; the coroutine then starts a new copy of itself to
		// repeat.
		yield return 10;
		float posX = Random.Range(-Screen.width / 2 * 0.8f, Screen.width / 2 * 0.8f);
		float posY = GameGlobal.m_linemove.getLinePosY + Random.Range(-20, 20);
		transform.localPosition = new Vector3(posX, posY, 0);
		StartCoroutine("ChangePos");
	}
}
