/*
 * Loops a UI element's anchored y downward. On each physics step while enabled it drops 6 units
 * until it reaches DownLine, then jumps back to FrontLine. Enabling or disabling snaps it to
 * FrontLine and starts or stops the motion.
 */
using UnityEngine;

public class LineMoveingControl : MonoBehaviour {

	private bool canMove;

	public float FrontLine=1045;
	public float DownLine=152;

	void Start () {
	
	}
	
	void FixedUpdate () {
		if(canMove){
			// With the defaults, 149 steps take y from 1045 to 151, which is no longer above 152,
			// so the next step resets it. That is about 3 s at a 0.02 s fixed step.
			if(GetComponent<RectTransform>().anchoredPosition.y > DownLine)
			{
				GetComponent<RectTransform>().anchoredPosition = new Vector2(GetComponent<RectTransform>().anchoredPosition.x, GetComponent<RectTransform>().anchoredPosition.y - 6);
			}
			else{
				GetComponent<RectTransform>().anchoredPosition = new Vector2(GetComponent<RectTransform>().anchoredPosition.x, FrontLine);
			}
		}
		
	}

	void OnDisable()
	{
		GetComponent<RectTransform>().anchoredPosition = new Vector2(GetComponent<RectTransform>().anchoredPosition.x, FrontLine);
		canMove = false;
	}

	void OnEnable()
	{
		GetComponent<RectTransform>().anchoredPosition = new Vector2(GetComponent<RectTransform>().anchoredPosition.x, FrontLine);
		canMove = true;
	}
}
