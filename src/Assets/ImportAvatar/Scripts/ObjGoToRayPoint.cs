/*
 * Moves a chosen object across a plane to the point the user taps, and turns it toward that point
 * with a rotation tween while it travels. Start turns off the scene lights, creates any missing
 * helper objects and sets the tween duration. Update does nothing until IsUpdate is set. A
 * single-touch begin casts a ray from the camera; a hit on Space_Plane sets MoveToPoint, places
 * the marker, sends "Collider2" to the FourDExperience object and starts the turn. Later frames
 * step the object toward MoveToPoint, and on arrival MoveToEnd sends "Collider1". StopMove snaps
 * the object to a spot 4 units from the origin in front of the camera.
 */
using UnityEngine;

public class ObjGoToRayPoint : MonoBehaviour {

	public GameObject ChoosenObj;//被选中的物体
	public GameObject FollowMoveToPointObj;//被选中的物体跟随的点
	public GameObject RotateObject;//点击后旋转的物体
	public GameObject LookAtMoveToPointObj;//一个目标点..ChoosenObj会根据这个目标点旋转LookAt
	public GameObject Space_Plane;//射线可以选中的平面（被选中的物体只能在它上面运动）
	public float MoveSpeed=1f;//被选中的物体的运动的速度
	public float RotateSpeed=6;//被选中的物体的旋转的速度
	/// <summary>
	/// When true, Update moves with SmoothDamp using a smoothing time of 1/MoveSpeed seconds (1
	/// second at the default). When false it uses MoveTowards with a step of MoveSpeed/5 units per
	/// frame.
	/// </summary>
	public bool IsSmoothDamp=false;//是否使用SmoothDamp_Unity的一种插值方式，SmoothDamp如果使用了，就用这个变速度MoveSpeed，没有使用就是MoveTowards
	private Vector3 RefVector3;//SmoothDamp中让函数自动算出的传出来的一个量
	public Camera RayCamera;//射线出发摄像机
	private float ScreenW;
	private float ScreenH;
	private Vector3 RayPoint;
	private Vector3 MoveToPoint;
	private float CurrentY;
	/// <summary>
	/// CurrentY and RotateToY hold the current and target yaw in degrees for one tap; Update uses
	/// them to choose the tween's end angles.
	/// </summary>
	private float RotateToY;
	private Vector3 tempefromulerAngles;
	private Vector3 temptoeulerAngles;
	Ray ray;
	RaycastHit hit;
	/// <summary>
	/// Set when a touch begins and cleared on arrival or by StopMove; while it is true and at most
	/// one touch is down, Update keeps moving the object.
	/// </summary>
	private bool Hastouched=false;
	public bool IsUpdate=false;

	//2015.1.4 add
	//2015.10.02 modified
	void Start()
	{           
		// make acenable light invalid
		GameObject[] LightsInScene = GameGlobal.m_gamecontrol.LightsInScene;
		foreach(GameObject light in LightsInScene)
		{
			light.SetActive(false);
		}

		//run
		if(RayCamera==null)
			RayCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		ScreenW = Screen.width;
		ScreenH = Screen.height;

		if(FollowMoveToPointObj==null)
			FollowMoveToPointObj = new GameObject();
		if(LookAtMoveToPointObj==null)
		{
			LookAtMoveToPointObj =  new GameObject();
			// The helper sits at ChoosenObj's origin, so LookAt on it gives the yaw from the
			// object to the tap point without turning ChoosenObj itself.
			LookAtMoveToPointObj.transform.parent = ChoosenObj.transform;
			LookAtMoveToPointObj.transform.localPosition = Vector3.zero;
			LookAtMoveToPointObj.transform.eulerAngles = ChoosenObj.transform.eulerAngles;
		}
		if(!ChoosenObj.GetComponent<TweenRotation>())
		{
			ChoosenObj.AddComponent<TweenRotation>();
		}
		// Each turn plays in 1/RotateSpeed seconds; the default of 6 gives about 0.17 s, and a
		// RotateSpeed of 0 gives an infinite duration.
		ChoosenObj.GetComponent<TweenRotation>().duration = 1/RotateSpeed;
		// The target starts at the current position, so the object holds still until the first
		// tap.
		MoveToPoint = ChoosenObj.transform.position;
	}	
			
	void Update ()
	{	
		if(!IsUpdate)
		{
			return;
		}

		if(ChoosenObj==null)
		{
			IsUpdate = false;
			return;
		}
		if(Input.touchCount<=1)
		{
			if(Hastouched)
			{
				if(IsSmoothDamp)
				{
					ChoosenObj.transform.position = Vector3.SmoothDamp(ChoosenObj.transform.position,MoveToPoint,ref RefVector3,1/MoveSpeed);
				}
				else
				{			
					ChoosenObj.transform.position = Vector3.MoveTowards(ChoosenObj.transform.position,MoveToPoint,MoveSpeed/5.0f);
				}
				// MoveTowards lands exactly on the target once the remaining distance fits in one
				// step, so this check ends the move.
				if(ChoosenObj.transform.position==MoveToPoint)
				{
					MoveToEnd();
					Hastouched=false;
				}
				
				
			}	
			
		}
		else if(Input.touchCount>1)
		{
			// Two or more touches cancel the move: MoveToPoint becomes the current position. When
			// touches drop back to one or none, the arrival check ends the pending move on the
			// next frame.
			MoveToEnd();
			MoveToPoint = ChoosenObj.transform.position;
		}
				
		if(Input.touchCount==1)  
		{ 		
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{  			
				// Hastouched is set even if the ray misses the plane. MoveToPoint is then
				// unchanged, so the object keeps heading to the previous target, or ends at once
				// if it is already there.
				Hastouched=true;
				// 说明（1）：鼠标获得屏幕坐标后将这个二维点传递给了Camera,camera.ScreenPointToRay从摄像机发射出一满足条件的射线，并保存在ray中
				ray = RayCamera.ViewportPointToRay(new Vector3(Input.mousePosition.x/ScreenW,Input.mousePosition.y/ScreenH,RayCamera.nearClipPlane));
				// 说明（2）：如果射线和平面碰撞，返回碰撞产生的点的信息
				if (Physics.Raycast(ray,out hit))
				{
					//如果射线点中的物体是SpacePlane
					if(hit.collider.gameObject.Equals(Space_Plane))
					{
						//存储下点击的点，provide for MoveToPoint
						MoveToPoint = hit.point;

						//FollowMoveTo show
						FollowMoveToPointObj.transform.position = MoveToPoint;
						GameObject.Find("FourDExperience").SendMessage("TouchModelColliderEventFourDExperience","Collider2");

						//look at to get the gameobject mid oriention
						LookAtMoveToPointObj.transform.LookAt(MoveToPoint);
						// RotateToY is the helper's world yaw after LookAt, which is the direction
						// from the object to the tapped point.
						RotateToY = LookAtMoveToPointObj.transform.eulerAngles.y;
						CurrentY = ChoosenObj.transform.eulerAngles.y;
						//2015.1.5
						//confine the CurrentY between [0,360)
						if(CurrentY<0)
						{
							// Each value is shifted by a single 360 step, which folds values
							// between -360 and 720 into 0..360.
							CurrentY+=360;
						}
						if(CurrentY>360)
						{
							CurrentY-=360;
						}
						if(RotateToY<0)
						{
							RotateToY+=360;

						}
						if(RotateToY>360)
						{
							RotateToY-=360;
							
						}

						// By default the tween runs straight from CurrentY to RotateToY. The
						// branches below shift one end by 360 for chosen quadrant pairs so the
						// turn crosses 0/360 instead of sweeping the long way. For example,
						// CurrentY 30 and RotateToY 300 give a tween from 30 to -60, a 90 degree
						// turn.
						temptoeulerAngles = new Vector3(0,RotateToY,0);
						tempefromulerAngles = new Vector3(0,CurrentY,0);
						//建立两坐标轴
						if(CurrentY>=0&&CurrentY<90)
						{
							if(RotateToY>270&&RotateToY<=360)
							{
								temptoeulerAngles = new Vector3(0,RotateToY-360,0);
							}
							else if (RotateToY>180&&RotateToY<=270)
							{
								if(RotateToY-CurrentY<180)
									temptoeulerAngles = new Vector3(0,RotateToY,0);		
								else
									temptoeulerAngles = new Vector3(0,RotateToY-360,0);	
							}
						}
						else if(CurrentY>=90&&CurrentY<180 )
						{
							if(RotateToY>270&&RotateToY<=360)
							{
								if(RotateToY-CurrentY<180)
									temptoeulerAngles = new Vector3(0,RotateToY,0);		
								else
									temptoeulerAngles = new Vector3(0,RotateToY-360,0);	
							}
						}
						else if(CurrentY>=180&&CurrentY<270)
						{
							if(RotateToY>0&&RotateToY<=90)
							{

								if(CurrentY-RotateToY<180)
									tempefromulerAngles = new Vector3(0,CurrentY,0);		
								else
									tempefromulerAngles = new Vector3(0,CurrentY-360,0);	
							}
						}
						else if(CurrentY>=270&&CurrentY<360)
						{
							if(RotateToY>0&&RotateToY<=90)
							{
								// For example, CurrentY 300 and RotateToY 30 give a tween from -60
								// to 30, a 90 degree turn through 0.
								tempefromulerAngles = new Vector3(0,CurrentY-360,0);		
								temptoeulerAngles = new Vector3(0,RotateToY,0);
							}
							if(RotateToY>90&&RotateToY<=180)
							{
								if(CurrentY-RotateToY<180)
									tempefromulerAngles = new Vector3(0,CurrentY,0);		
								else
									tempefromulerAngles = new Vector3(0,CurrentY-360,0);	
							}
						}

						// Keeps the target yaw within -360..360 after the shifts above.
						if(temptoeulerAngles.y>360)
						{
							temptoeulerAngles = new Vector3(0,temptoeulerAngles.y-360,0);		
						}
						if(temptoeulerAngles.y<-360)
						{
							temptoeulerAngles = new Vector3(0,temptoeulerAngles.y+360,0);		
						}
						
						ChoosenObj.GetComponent<TweenRotation>().from = tempefromulerAngles;
						ChoosenObj.GetComponent<TweenRotation>().to = temptoeulerAngles;
						// ResetToBeginning before PlayForward restarts the tween from the new
						// start angle, even if an earlier turn is still playing.
						ChoosenObj.GetComponent<TweenRotation>().ResetToBeginning();
						ChoosenObj.GetComponent<TweenRotation>().PlayForward();
					}			
				}
			}
		}	
	}

	/// <summary>
	/// Tells the object named FourDExperience, through SendMessage with "Collider1", that a move
	/// has ended; Update sends "Collider2" when a move starts. GameObject.Find runs on every call.
	/// </summary>
	public void MoveToEnd()
	{	
			GameObject.Find("FourDExperience").SendMessage("TouchModelColliderEventFourDExperience","Collider1");
	}

	//2014.12.11 add
	//modify for stop move update 0120
	public void FixChoosenObjPosition()
	{
		//计算RayCamera朝着;离原点4.f个位置
		float tempfAngle = RayCamera.transform.eulerAngles.y;
		if(tempfAngle<0)
		{
			tempfAngle+=360;
		}
		if(tempfAngle>360)
		{
			tempfAngle-=360;
		}
		// The yaw is converted from degrees to radians. With x = 4·sin and z = 4·cos the point
		// lies 4 units from the world origin along the camera's horizontal facing; yaw 90 gives
		// about (4, y, 0). The object keeps its height.
		float tempf1 = 4f*(float)System.Math.Cos(tempfAngle/180f*System.Math.PI);
		float tempf2 = 4f*(float)System.Math.Sin(tempfAngle/180f*System.Math.PI);
		Vector3 temp33331 = new Vector3(tempf2,ChoosenObj.transform.position.y,tempf1);
		MoveToPoint = temp33331;
		ChoosenObj.transform.position = MoveToPoint;
	}

	//2014.12.11 update
	public void StopMove()
	{
		// Sends the end message, snaps the object, stops further movement, then sets its yaw to
		// the camera's yaw plus 90.
		MoveToEnd();
		FixChoosenObjPosition();
		Hastouched = false;
		ChoosenObj.transform.eulerAngles = new Vector3(0,RayCamera.transform.eulerAngles.y+90,0);
	}

}
