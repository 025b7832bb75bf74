/*
 * Animates a scan line that sweeps up and down while a marker still has to be found, and scatters
 * scan dots near it. OnEnable shows the line and the portrait or landscape hint text, resets the
 * line to the top and spawns dots. Update then moves the line moveSpeed units per frame between
 * upValue and downValue. OnDisable hides everything and destroys the children of ScanDots. The
 * line's last computed height is exposed through getLinePosY for dot placement.
 */
using UnityEngine;

public class LineMove : MonoBehaviour {
	public bool isMove;
	public GameObject line;
	public float moveSpeed = 1.0f;
	private float upValue;
	private float downValue;
	private bool isUp;
	private bool isDown;
	private float linePosY;
	
	public GameObject scanDotPrefab;
	public GameObject scanDotPrefabAndroid;
	public Texture englishTexture;
	public GameObject scanLineParent;
	public GameObject scanText;
	public GameObject scanText_Landscape;

	public float getLinePosY{
		get{
			return linePosY;
		}
	}
	void Awake(){
	
		// Integer arithmetic against a 1136-unit reference height: at height 1136 the range is 300
		// to -390, and at 1920 it is 507 to -659, with fractions truncated.
		upValue = (300) * Screen.height /(1136);
		downValue = -(390) * Screen.height /(1136);
		if(LanguageController.Instant().isNeedChangeEnglish()){
			GetComponent<MeshRenderer>().material.mainTexture = englishTexture;
		}
	}
	void Start () {
		if(OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape)){
		}
	}
	
	void Update () {
		if(isMove){
			if(isDown){
				ScanDown();
			}else if(isUp){
				ScanUp();
			}
		}
	}
	
	void OnEnable() {
		// Nothing is shown or started unless a marker still has to be loaded.
		if (GameGlobal.m_gamecontrol.isNeedLoadMarker) {
			isMove = true;
			line.GetComponent<Renderer>().enabled = true;
			GetComponent<Renderer>().enabled = true;
			GameInteraction.MsgSetJumpToOffineBtnVisible(true);
			//重要修改，如果进入来就是横屏的，那么直接加载横屏的扫描文字 以及line的位置；
			if(OritationController.GetInstace().GetOritationTYPE().Equals(Oritation_TYPE.Landscape) || GameGlobal.m_gamecontrol.isClickChangeToLandScape){
				Debug.Log("==scanText_Landscape==");
				scanText_Landscape.SetActive(true);
			}else{
				Debug.Log("==scanText==");
				scanText.SetActive(true);
			}
			line.transform.localPosition= new Vector3(0,  upValue, 0);

			isDown = true;
			isUp = false;
			InstantiateScanDotAndroid ();
		}
	}
	void OnDisable() {
	
			isMove = false;
			line.GetComponent<Renderer>().enabled = false;
			GetComponent<Renderer>().enabled = false;
			scanText.SetActive(false);
			scanText_Landscape.SetActive(false);
			// This resets to the same start state as OnEnable, so the next enable begins with a
			// fresh downward sweep.
			line.transform.localPosition= new Vector3(0,  upValue, 0);
			isDown = true;
			isUp = false;
		
		DestroyScanDot();
		GameInteraction.MsgSetJumpToOffineBtnVisible(false);
	}
	
	private void DestroyScanDot() {
		GameObject childs = GameObject.Find("ScanDots");
		if (childs != null) {
				ModelControl.modelDestroyThisChilds(childs);
		}
	}
	
	private void ScanUp() {
		float nowPositionY = line.transform.localPosition.y;
		nowPositionY += moveSpeed;
		linePosY = nowPositionY;
		// On overshooting, the direction flips without moving the line this frame, yet linePosY
		// keeps the overshot value; at moveSpeed 1 and height 1136 one pass takes about 690
		// frames.
		if (nowPositionY > upValue) {
			isDown = true;
			isUp = false;
		} else {
			line.transform.localPosition= new Vector3(0, nowPositionY, 0);
		}
	}
	
	private void ScanDown() {
		float nowPositionY = line.transform.localPosition.y;
		nowPositionY -= moveSpeed;
		linePosY = nowPositionY;
		if (nowPositionY < downValue) {
			isDown = false;
			isUp = true;
		} else {
			line.transform.localPosition= new Vector3(0, nowPositionY, 0);
		}
	}
	public void InstantiateScanDot(double x, double y){
		float xx = (float)(x);
		float yy = (float)(y);
		// Maps a point from a 480x360 image to centre-origin screen units: it scales to a 4:3 area
		// as tall as the screen, centres that area, then flips y. E.g. on 1920x1080, (240, 180)
		// gives xx 720, yy 540 and deltaX -240, ending at (0, 0).
		xx /= 480f;yy /= 360f;
		float currentWidth = 480 * Screen.height / 360;
		float currentHeight = 360 * Screen.height / 360;
		xx = currentWidth * xx;
		yy = currentHeight * yy;
		
		float deltaX = (currentWidth - Screen.width) /2f;
		float deltaY = (currentHeight - Screen.height) / 2f;
		xx -= deltaX;
		yy -= deltaY;
		xx -= Screen.width / 2;
		yy = Screen.height / 2 - yy;
		// Only points within 20 units of the line's height produce a dot, so dots follow the
		// sweep.
		if(yy > linePosY - 20 && yy < linePosY + 20){
			GameObject instantiate = ModelControl.modelInstantiate(scanDotPrefab);
			GameObject parent = GameObject.Find("ScanDots");
			if(parent != null){
				instantiate.transform.parent = parent.transform;
				instantiate.transform.localPosition = new Vector3(xx, yy, 0);
				instantiate.transform.localEulerAngles = new Vector3(0, 180, 0);
				instantiate.transform.localScale = new Vector3(35, 35, 1);
			}
		}
	}
	
	Vector2 CameraPosToScreenPos(float x0, float y0)
	{
		float delta = ((float)Screen.width) / ((float)Screen.height);
		delta *= (float)VideoCam.Width;
		float x00 = x0 - (VideoCam.Height - (float)delta) * 0.5f;
		x00 /= (float)delta;
		Vector2 tempPoint0 = new Vector2();
		tempPoint0.x = x00;
		tempPoint0.y =  y0 / (float)VideoCam.Width;
		
		tempPoint0.x = tempPoint0.x * Screen.width - Screen.width / 2;
		tempPoint0.y = Screen.height/2-tempPoint0.y *Screen.height ;
		
		return tempPoint0;
	}
	public void InstantiateScanDotAndroid(){
		
		// Places ten dots at random across the middle 80% of the width; the integer Random.Range
		// gives -20 to 19 around linePosY. No dot is made if ScanDots is missing.
		for(int i = 0; i < 10; i ++){
			GameObject parent = GameObject.Find("ScanDots");
			if(parent != null){
				GameObject instantiate = ModelControl.modelInstantiate(scanDotPrefabAndroid);
				instantiate.transform.parent = parent.transform;
				float xx = Random.Range(-Screen.width / 2 * 0.8f, Screen.width / 2 * 0.8f);
				float yy = linePosY + Random.Range(-20, 20);
				instantiate.transform.localPosition = new Vector3(xx, yy, 0);
				instantiate.transform.localEulerAngles = new Vector3(0, 180, 0);
				instantiate.transform.localScale = new Vector3(35, 35, 1);
			}
		}
		
	}
}
