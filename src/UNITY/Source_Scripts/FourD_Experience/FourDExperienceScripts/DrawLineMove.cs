/*
 * Moves a line object up and down its parent's local Y axis by moveSpeed each frame, reversing at
 * bounds scaled to screen height. The line is shown and restarted from the top bound when the
 * component is enabled, and hidden when it is disabled.
 */
using UnityEngine;

public class DrawLineMove : MonoBehaviour {

	public bool isMove;
	public float moveSpeed = 1f;

	public GameObject line;

	
	private float upValue;
	private float downValue;
	
	private bool isUp = false;
	private bool isDown = false ;

	public float getLinePosY{
		get{
			return linePosY;
		}
	}

	private float linePosY;

	void Awake () {
		// This is integer arithmetic scaled from a 1136-pixel reference height. At 1920 pixels,
		// 200*1920/1136 truncates to 338.
		upValue = 200 * Screen.height / 1136;
		downValue = -200 * Screen.height / 1136;
	}

	void Update () {
		if (isMove) {
			if (isDown) {
				ScanDown ();
			} else if (isUp) {
				ScanUp ();
			}
		}
	}


	void OnEnable(){
		isMove = true;
		line.GetComponent<Renderer> ().enabled = true;
		line.transform.localPosition = new Vector3 (0, upValue, 0);
		isDown = true;
		isUp = false;
	}

	void OnDisable(){
		isMove = false;
		line.GetComponent<Renderer> ().enabled = false;
		line.transform.localPosition = new Vector3 (0, upValue, 0);
		isDown = true;
		isUp = false;
	}

	void ScanUp(){
		float lineposY = line.transform.localPosition.y;
		lineposY += moveSpeed;
		linePosY = lineposY;
		// When a step passes the bound, the line is not moved that frame and only the direction
		// flips. linePosY still records the value that was not applied.
		if (lineposY > upValue) {
			isDown = true;
			isUp = false;
		} else {
			line.transform.localPosition = new Vector3 (0, lineposY, 0);
		}
	}

	void ScanDown(){
		float lineposY = line.transform.localPosition.y;
		lineposY -= moveSpeed;
		linePosY = lineposY;
		if (lineposY < downValue) {
			isDown = false;
			isUp = true;
		} else {
			line.transform.localPosition = new Vector3 (0, lineposY, 0);
		}
	}
}
