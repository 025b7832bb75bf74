/*
 * Does the same position and scale adaptation as ResetUIPosAndScale, but always at Start, with no
 * orientation, isReset or canChange check.
 */
using UnityEngine;

public class ResetUIPosAndScale2 : MonoBehaviour {

	
	Transform fTransform;
	public float initialScreenWidth = 640;
	public float initialScreenHeight = 960;
	
	bool isReset = true;

    public static bool canChange = false;
	// Use this for initialization
	void Start () {


        {
			fTransform = transform;
			
			// A screen 1136 high shifts y 88 units outward; others scale position by the width and
			// height ratios, e.g. 1080x1920 gives x*1.6875 and y*2.
			if(Screen.height == 1136){
				if(transform.localPosition.y > 0) {
					transform.localPosition += new Vector3(0, 88, 0);
				} else if (transform.localPosition.y < 0) {
					transform.localPosition -= new Vector3(0, 88, 0);
				}
			}else{
				transform.localPosition = new Vector3(transform.localPosition.x*Screen.width/initialScreenWidth, transform.localPosition.y*Screen.height/initialScreenHeight, transform.localPosition.z);
			}
			// Scale uses the smaller ratio, 1.6875 in that example, unless localScale.x is within
			// 2 of the reference width, where the width ratio alone is used; z is set to 1.
			if(Mathf.Abs(transform.localScale.x - initialScreenWidth) >= 2) {
				float scale = Mathf.Min(Screen.width/initialScreenWidth, Screen.height/initialScreenHeight);
                transform.localScale = new Vector3(transform.localScale.x * scale, transform.localScale.y * scale, 1);
            }
			else{
				transform.localScale = new Vector3(transform.localScale.x*Screen.width/ initialScreenWidth, transform.localScale.y*Screen.width/ initialScreenWidth, 1);
			}
		

		}
	}
}
