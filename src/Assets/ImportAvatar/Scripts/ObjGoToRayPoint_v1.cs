/*
 * Tap-to-move with a marker. The click plane and marker are found as children named "ClickPlane"
 * and "FollowMoveToPointObj", and rays come from the main camera. Taps on any collider whose name
 * contains "wall" also count, with the target lowered or raised to the click plane's height. The
 * marker and its particle effects are sized by camera distance when a tap shows them. They are
 * hidden on arrival, by StopMove, or by a time or distance rule chosen with UseTimeControl and
 * UseDistanceControl. The start and end of a move go to this object's MHS_TOUCHEVENT as
 * "Collider2" and "Collider1". Movement is linear MoveTowards.
 */
using UnityEngine;

public class ObjGoToRayPoint_v1 : MonoBehaviour {

	public GameObject ChoosenObj;//被选中的物体
    private GameObject ClickPlane;
	private GameObject FollowMoveToPointObj;//被选中的物体跟随的点
    /// <summary>
    /// True while the marker is visible; Update checks the hide rules only while it is set.
    /// </summary>
    private bool isshowingFollowMoveToPointObj = false;
	private GameObject LookAtMoveToPointObj;//一个目标点..ChoosenObj会根据这个目标点旋转LookAt
	
    public float MoveSpeed = 1f;//被选中的物体的运动的速度
    public float RotateSpeed = 6;//被选中的物体的旋转的速度

	private Vector3 RefVector3;//SmoothDamp中让函数自动算出的传出来的一个量
	private Camera RayCamera;//射线出发摄像机
	private float ScreenW;
	private float ScreenH;
	private Vector3 RayPoint;
	private Vector3 MoveToPoint;
	private float CurrentY;
	private float RotateToY;
	private Vector3 tempefromulerAngles;
	private Vector3 temptoeulerAngles;
	Ray ray;
	RaycastHit hit;
	private bool Hastouched=false;
    /// <summary>
    /// Time.time of the last accepted tap, used by the time-based hide rule.
    /// </summary>
    private float lasttime = 0;


   
    /// <summary>
    /// One particle effect shown at the marker; size is its base start size before
    /// ChangeFollowObjScale applies the camera-distance factor.
    /// </summary>
    [System.Serializable]
    public class ClickEffect
    {
        public ParticleSystem effect;
        public float size;
    }

    public ClickEffect[] clickEffects;

    /// <summary>
    /// FollowMoveObjSize is the marker's base scale. The hide time counts seconds from the tap, and
    /// the hide distance is measured from the object to the marker.
    /// </summary>
    public float FollowMoveObjSize = 1.0f;
    public float FollowMoveToPointHideTime = 3.0f;
    public float FollowMoveToPointHideDistance = 1.0f;
    #region distancetime
    //2016.3.13 add
    public bool UseTimeControl = false;
    /// <summary>
    /// The two flags pick the hide rule: time only, distance only, or whichever comes first when
    /// both are set. With both false the marker stays until MoveToEnd or StopMove.
    /// </summary>
    public bool UseDistanceControl = false;
    #endregion
    //2015.1.4 add
    //2015.10.02 modified
    void Start()
	{           
        // make acenable light invalid
        GameObject[] LightsInScene = GameGlobal.m_gamecontrol.LightsInScene;
        foreach (GameObject light in LightsInScene)
        {
            light.SetActive(false);
        }

        //run
        ClickPlane = transform.FindChild("ClickPlane").gameObject;
        RayCamera = Camera.main.GetComponent<Camera>();
		ScreenW = Screen.width;
		ScreenH = Screen.height;

        // If either child is missing, FindChild returns null and Start fails at this point.
        FollowMoveToPointObj = transform.FindChild("FollowMoveToPointObj").gameObject;

		if(LookAtMoveToPointObj==null)
		{
			LookAtMoveToPointObj = new GameObject();
			LookAtMoveToPointObj.transform.parent = ChoosenObj.transform;
			LookAtMoveToPointObj.transform.localPosition = Vector3.zero;
			LookAtMoveToPointObj.transform.eulerAngles = ChoosenObj.transform.eulerAngles;
		}
		if(!ChoosenObj.GetComponent<TweenRotation>())
		{
			ChoosenObj.AddComponent<TweenRotation>();
		}
		ChoosenObj.GetComponent<TweenRotation>().duration = 1/RotateSpeed;
		MoveToPoint = ChoosenObj.transform.position;
	}	
			
	void Update ()
	{	
        if (isshowingFollowMoveToPointObj)
        {
            if (UseTimeControl == true && UseDistanceControl == false)
            {
                if (Time.time - lasttime > FollowMoveToPointHideTime)
                {
                    HideFollowObj();
                    isshowingFollowMoveToPointObj = false;
                }
            }
            else if (UseTimeControl == false && UseDistanceControl == true)
            {
                if (Vector3.Distance(ChoosenObj.transform.position, FollowMoveToPointObj.transform.position) < FollowMoveToPointHideDistance)
                {
                    HideFollowObj();
                    isshowingFollowMoveToPointObj = false;
                }
            }
            else if (UseTimeControl == true && UseDistanceControl == true)
            {
                // For example, with a hide time of 3 and a hide distance of 1, the marker hides 3
                // s after the tap even if the object is still far away, or earlier once the object
                // comes within 1 unit of it.
                if (Time.time - lasttime > FollowMoveToPointHideTime || Vector3.Distance(ChoosenObj.transform.position, FollowMoveToPointObj.transform.position) < FollowMoveToPointHideDistance)
                {
                    HideFollowObj();
                    isshowingFollowMoveToPointObj = false;
                }
            }
                
        }
       
		// Steps MoveSpeed/5 units per frame (0.2 at the default). Arrival calls MoveToEnd, which
		// also hides the marker.
		if(Input.touchCount<=1)
		{
			if(Hastouched)
			{
				//滑动控制
				//以下是将一个物体(ChoosenObj)朝某一个点（MoveToPoint）移动
				//线性运动
					ChoosenObj.transform.position = Vector3.MoveTowards(ChoosenObj.transform.position,
					                                                    MoveToPoint,MoveSpeed/5.0f);
				//判断是否已走到终点
				if(ChoosenObj.transform.position==MoveToPoint)
				{
					MoveToEnd();
					Hastouched=false;
				}	
				
				
			}	
			
		}
		else if(Input.touchCount>1)
		{
			// Two or more touches cancel the move by making the current position the target; the
			// arrival check then ends it once touches drop back to one or none.
			MoveToEnd();
			MoveToPoint = ChoosenObj.transform.position;
		}
				
		if(Input.touchCount==1)  
		{ 		
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{  			
				Hastouched=true;
				// 说明（1）：鼠标获得屏幕坐标后将这个二维点传递给了Camera,camera.ScreenPointToRay从摄像机发射出一满足条件的射线，并保存在ray中
				ray = RayCamera.ViewportPointToRay(new Vector3(Input.mousePosition.x/ScreenW,Input.mousePosition.y/ScreenH,RayCamera.nearClipPlane));
				// 说明（2）：如果射线和平面碰撞，返回碰撞产生的点的信息
				if (Physics.Raycast(ray,out hit))
				{
					//如果射线点中的物体是SpacePlane or wall
					if (hit.collider.gameObject.Equals(ClickPlane) || hit.collider.gameObject.name.Contains("wall"))
					{
                        //如果射线点中的物体是ClickPlane
                        if (hit.collider.gameObject.Equals(ClickPlane))
                        {
                            //存储下点击的点，provide for MoveToPoint
                            MoveToPoint = hit.point;
                        }
                        //如果射线点中的物体是wall,保证MoveToPoint点的y等于ClickPlane的y
                        else
                        {
                            // For a wall, the hit's x and z are kept and y is set to the plane's
                            // height, so the object stays on the plane's level.
                            MoveToPoint = new Vector3(hit.point.x, ClickPlane.transform.position.y, hit.point.z);
                        }                        

						//FollowMoveTo show
						FollowMoveToPointObj.transform.position = MoveToPoint;
                        // ChangeFollowObjScale reads the marker's position, so the marker must be
                        // placed first.
                        ChangeFollowObjScale();
                        // Setting the timer and flag here makes the hide rules count from this
                        // tap.
                        lasttime = Time.time;
                        isshowingFollowMoveToPointObj = true;
                     
						//each moveToAny point tells the script something to work
                        gameObject.GetComponent<MHS_TOUCHEVENT>().TouchModelEvent("Collider2");

						//look at to get the gameobject mid oriention
						LookAtMoveToPointObj.transform.LookAt(MoveToPoint);
						RotateToY = LookAtMoveToPointObj.transform.eulerAngles.y;
						CurrentY = ChoosenObj.transform.eulerAngles.y;
						//2015.1.5
						//confine the CurrentY between [0,360)
						if(CurrentY<0)
						{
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

						// The quadrant branches below shift one end by 360 so the turn crosses
						// 0/360. For example, CurrentY 10 and RotateToY 350 give a tween from 10
						// to -10.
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

						if(temptoeulerAngles.y>360)
						{
							temptoeulerAngles = new Vector3(0,temptoeulerAngles.y-360,0);		
						}
						if(temptoeulerAngles.y<-360)
						{
							temptoeulerAngles = new Vector3(0,temptoeulerAngles.y+360,0);		
						}
						
						// ResetToBeginning before PlayForward restarts the turn from the new start
						// angle, even if an earlier turn is still playing.
						ChoosenObj.GetComponent<TweenRotation>().from = tempefromulerAngles;
						ChoosenObj.GetComponent<TweenRotation>().to = temptoeulerAngles;
						ChoosenObj.GetComponent<TweenRotation>().ResetToBeginning();
						ChoosenObj.GetComponent<TweenRotation>().PlayForward();

					}			
				}
			}
		}	
	}

	/// <summary>
	/// Notifies MHS_TOUCHEVENT, hides the marker and clears the flag so Update stops checking the
	/// hide rules.
	/// </summary>
	public void MoveToEnd()
	{	
        //every moveend you want it to work ohhh
        gameObject.GetComponent<MHS_TOUCHEVENT>().TouchModelEvent("Collider1");
        HideFollowObj();
        isshowingFollowMoveToPointObj = false;
    }

    /// <summary>
    /// Clears live particles and shrinks the marker to zero scale rather than deactivating it;
    /// every clickEffects entry needs its effect set.
    /// </summary>
    public void HideFollowObj()
    {
        foreach (ClickEffect c in clickEffects)
        {
            c.effect.Clear();
        }
        FollowMoveToPointObj.transform.localScale = Vector3.zero;
    }

    public void ChangeFollowObjScale()
    {
        // Clears earlier particles first so a new tap starts with fresh ones.
        HideFollowObj();
        foreach (ClickEffect c in clickEffects)
        {
            // The factor is 1 + (d − 3)/10, where d is the distance from the camera to the marker:
            // d 3 gives 1, d 13 gives 2, d 0 gives 0.7. Start size is that factor times c.size,
            // and stopped effects are restarted.
            c.effect.startSize = (1f + (Vector3.Distance(RayCamera.transform.position, FollowMoveToPointObj.transform.position) - 3.0f) / 10.0f) * c.size;
            if (c.effect.isStopped)
                c.effect.Play();
        }
        // The same factor times FollowMoveObjSize sets the marker scale, which undoes the zero
        // scale set by HideFollowObj.
        FollowMoveToPointObj.transform.localScale = (1f + (Vector3.Distance(RayCamera.transform.position, FollowMoveToPointObj.transform.position)-3.0f) / 10.0f) * Vector3.one * FollowMoveObjSize;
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
		// Places the point 4 units from the world origin along the camera's horizontal facing; yaw
		// 0 gives (0, y, 4).
		float tempf1 = 4f*(float)System.Math.Cos(tempfAngle/180f*System.Math.PI);
		float tempf2 = 4f*(float)System.Math.Sin(tempfAngle/180f*System.Math.PI);
		Vector3 temp33331 = new Vector3(tempf2,ChoosenObj.transform.position.y,tempf1);
		MoveToPoint = temp33331;
		ChoosenObj.transform.position = MoveToPoint;
	}

	//2014.12.11 update
	public void StopMove()
	{
		// The end message and marker hiding run first, then the object snaps in front of the
		// camera, with its yaw set to the camera's yaw plus 90.
		MoveToEnd();
		FixChoosenObjPosition();
		Hastouched = false;
		ChoosenObj.transform.eulerAngles = new Vector3(0,RayCamera.transform.eulerAngles.y+90,0);
        HideFollowObj();
        isshowingFollowMoveToPointObj = false;
    }


}
