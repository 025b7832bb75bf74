/*
 * Drives the camera's rotation from the device gyroscope. When enabled on a device whose gyro
 * gives real data, it wraps the camera in two new parents, turns the inner one to (90, 90, 0) and
 * picks an orientation offset quatera. Each frame Update then sets the camera's local rotation to
 * the gyro attitude times that offset. enableUpdate and IsRotateNow pause this, Close and Open
 * switch the gyro off and on, and OnDisable unparents the camera and destroys the created parents.
 */
using UnityEngine;

public class GyroGameUpdate : MonoBehaviour {

	public bool gyroBool;
	private Gyroscope gyro;

	private Quaternion quatera;
	private Quaternion quaterb;
	private Quaternion quatertemp;
	
	private Transform currentParent;
	private GameObject camParent;
	private GameObject camGrandparent;
	private Quaternion camera_Rotation;
	
	private bool canGetGyro = true;
	
	public bool islandscape;
	public bool enableUpdate = true;

	public Quaternion CameraQuatation;
	public GameObject m_tempCamera;
	public bool IsRotateNow;
	public bool isLoadModelOnce = true;
	private int time;
	public bool isMagicMirror;
	public bool isAlreadyLandScape;
	
	void Awake () {
		isLoadModelOnce = true;
		IsRotateNow = false;
		// GameObject.Find returns null when no active object is named TempCamera, so the scene
		// must contain one.
		m_tempCamera = GameObject.Find("TempCamera");
		m_tempCamera.transform.rotation = Camera.main.transform.rotation;
		gyroBool = SystemInfo.supportsGyroscope;
	}

	void Start()
	{
		gyroBool = SystemInfo.supportsGyroscope;
	}
	void OnDisable(){
		// Detaching first keeps the camera alive when its former grandparent is destroyed below;
		// destroying camGrandparent also removes its child camParent.
		transform.parent=null;
		transform.localEulerAngles=new Vector3(90,0,0);
		GameObject camGrandparent=GameObject.Find("camGrandparent");
		if(camGrandparent!=null){
			Destroy(camGrandparent);
		}
	}
	public void OnEnable () {
		if(gyroBool){
			gyro = Input.gyro;
			gyro.enabled = true;
			// This is the first call to jugeGyro, so the one-time dead-gyro check happens before
			// any parents are built.
			if(jugeGyro()){
				if(!isAlreadyLandScape){
				ScreenOrientationPortrait();
				}
				transform.localEulerAngles = new Vector3(0,0,0);//重要
				currentParent = transform.parent;

				camParent = new GameObject("camParent");
				camParent.transform.position = transform.position;
				transform.parent = camParent.transform;
				
				camGrandparent = new GameObject("camGrandparent");
				camGrandparent.transform.position = transform.position;		
				camParent.transform.parent = camGrandparent.transform;
				
				camGrandparent.transform.parent = currentParent;
				if(GameGlobal.unityVersionValue>=4.0f){
					camParent.transform.eulerAngles = new Vector3(90f, 90f, 0f);
					quatera = Quaternion.identity;
					if (Screen.orientation == ScreenOrientation.LandscapeLeft)
					{
						//设备横置，Home在左侧
						Debug.Log("LandscapeLeft-------");
						// (0, 0, 1, 0) is a half turn about z; the LandscapeRight value below is a
						// -90° turn about z.
						quatera = new Quaternion(0, 0, 1, 0);
					}
					else   if (Screen.orientation == ScreenOrientation.LandscapeRight)
					{
						//设备横置，Home在右侧
						Debug.Log("LandscapeRight-------");
						quatera = new Quaternion(0, 0, -0.7071f, 0.7071f);
					}
					else    if (Screen.orientation == ScreenOrientation.Portrait)
					{   //设备正屏摆放，Home在下方
						Debug.Log("Portrait-------");
						quatera = new Quaternion(0, 0, 1, 0);
					}
					else    if (Screen.orientation == ScreenOrientation.PortraitUpsideDown)
					{//设备正屏摆放，Home在上方
						Debug.Log("PortraitUpsideDown-------");
						quatera = new Quaternion(0, 0, 1, 0);
					}
					
				}
				
				// -1 equals SleepTimeout.NeverSleep, which keeps the screen on while the gyro
				// steers the camera.
				Screen.sleepTimeout = -1;//不要让屏幕一直不亮
			}


		}else{
			// Without a gyroscope the component switches itself off, so Update stops running.
			this.enabled=false;
		}
		 if(islandscape){
			Debug.Log("======islandscape======");
			 Invoke("ScreenOrientationLeft", 0.1f);
		 }
	}
	void Update()
	{
		if( gyroBool && jugeGyro() && enableUpdate){
			if(GameGlobal.unityVersionValue>=4.0f){
				quaterb = gyro.attitude;
			}else{
				// Before Unity 4 the attitude components are passed in shifted order: w goes in as
				// x, x as y, y as z and z as w.
				quaterb = new Quaternion(gyro.attitude.w, gyro.attitude.x, gyro.attitude.y, gyro.attitude.z);
			}
			// The offset on the right acts in the camera's local frame; with quatera a half turn
			// about z, the view is rolled 180° from the raw attitude.
			camera_Rotation = quaterb * quatera;
		
			// While IsRotateNow is true the rotation is still computed but not applied, so other
			// code can turn the camera.
			if(!IsRotateNow){
				transform.localRotation = camera_Rotation;
			}
		}//gyroBool&&jugeGyro() && enableUpdate
	}

	public void changeToLandscape(){
		Debug.Log("===changeToLandscape");
		islandscape = true;
	
		
	}
	bool jugeGyro(){
		// time starts at 0, so only the first call tests the attitude, and later calls return the
		// cached result. An all-zero or identity attitude counts as no gyro data, and unless
		// isMagicMirror is set, the gyro is turned off and gyroBool cleared for good.
		if(time++<1){
			if( !isMagicMirror && ( gyro.attitude.w == 0.0 && gyro.attitude.x == 0.0 && gyro.attitude.y==0.0 && gyro.attitude.z==0.0
			                       || gyro.attitude.w==1.0&&gyro.attitude.x==0.0&&gyro.attitude.y==0.0&&gyro.attitude.z==0.0)){
				canGetGyro = false;
				gyro.enabled=false;
				gyroBool=false;
			}
		}
		return canGetGyro;
	}
	public void ScreenOrientationLeft(){
		Debug.Log("== Screen.orientation = ScreenOrientation.LandscapeLeft==777");
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	public void ScreenOrientationPortrait(){
		if((!Screen.orientation.Equals(ScreenOrientation.Portrait))){
	    Screen.orientation = ScreenOrientation.Portrait;
		Debug.Log("== Screen.orientation = ScreenOrientation.Portrait=666");
		}
	}
	/// <summary>
	/// Builds a fresh parent pair under the camera's current parent, like OnEnable but without the
	/// dead-gyro check or the Unity version test.
	/// </summary>
	public void resumeCamera(){
		if(gyroBool){
			gyro = Input.gyro;
			gyro.enabled = true;
			transform.localEulerAngles = new Vector3(0,0,0);//重要
			currentParent = transform.parent;
			
			camParent = new GameObject("camParent");
			camParent.transform.position = transform.position;
			transform.parent = camParent.transform;
			
			camGrandparent = new GameObject("camGrandparent");
			camGrandparent.transform.position = transform.position;		
			camParent.transform.parent = camGrandparent.transform;
			
			camGrandparent.transform.parent = currentParent;
			
			camParent.transform.eulerAngles = new Vector3(90f, 90f, 0f);
			quatera = Quaternion.identity;
			if (Screen.orientation == ScreenOrientation.LandscapeLeft)
			{
				//设备横置，Home在左侧
				quatera = new Quaternion(0, 0, 1, 0);
			}
			else   if (Screen.orientation == ScreenOrientation.LandscapeRight)
			{
				//设备横置，Home在右侧
				quatera = new Quaternion(0, 0, -0.7071f, 0.7071f);
			}
			else    if (Screen.orientation == ScreenOrientation.Portrait)
			{   //设备正屏摆放，Home在下方
				
				quatera = new Quaternion(0, 0, 1, 0);
			}
			else    if (Screen.orientation == ScreenOrientation.PortraitUpsideDown)
			{//设备正屏摆放，Home在上方
				quatera = new Quaternion(0, 0, 0, 1);
			}
			
			Screen.sleepTimeout = -1;//不要让屏幕一直不亮
		}

	}
		
	public void Close(){
		MDLog.Log("==Close==-------");
		if(gyro==null){
		gyro = Input.gyro;}
		gyro.enabled = false;
		gyroBool = false ;
	}
	public void Open(){
		MDLog.Log("==Open==-------");
		if(gyro==null){
			gyro = Input.gyro;}
		gyro.enabled = true;
		gyroBool = true ;

	}
}
