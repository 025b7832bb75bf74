/*
 * Moves a singleton character from joystick and A/B button input. Unless the joystick data type is
 * JoyStick, it casts a ray from the screen centre onto a plane to place trigger objects, and draws
 * a line from the character to them. Awake registers the instance and builds the aim marker, the
 * plane and the line, then schedules ResetPos to place the character in front of the main camera.
 * Button B spawns a trigger at the aim marker; in Auto mode the character turns toward it and
 * walks to it until TriggerObjectControl reports contact and switches to Animation_B.
 * setCurrentBehaviorMode plays each mode's animation and sets the flags that Update reads every
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace JoystickTemplet
{
	public class MovementManager : MonoBehaviour
	{
		/// <summary>
		/// Assigned in Awake, so the last instance to wake replaces it; TriggerObjectControl
		/// reaches the manager only through this property.
		/// </summary>
		public static MovementManager _Instance{get;private set;}
		/// <summary>
		/// Cleared when Animation_B starts and set again by OnAnimPlayOver, or by B in Auto mode;
		/// while false, left-stick input is ignored.
		/// </summary>
		private        bool           canUseETCJoystick               = true; //插进有动作模型时才会执行
		private        Vector3        euler_arrow;
		private        bool           isUseingETCJoystick;
		[HideInInspector] public bool isTrackingTriggerObject;                //主要联系动作需要旋转控
		private        Vector3        euler       = Vector3.zero;            //箭头旋转角度
		private        Vector3        move        = Vector3.zero;            //移动值
		/// <summary>
		/// Step per call, not per second: each left-stick call moves moveSpeed * 0.008 units, e.g.
		/// moveSpeed 5 gives 0.04 units per call.
		/// </summary>
		private        float          ratio       = 0.008f;                  //移动速度和旋转速度
		/// <summary>
		/// Height given to the MovePlane and the Y at which ResetPos places the character.
		/// </summary>
		private        float          m_planeHigh = 15f;
		private        GameObject     m_CurrentTriggerObject;
		[System.Serializable]
		public enum BehaviorMode
		{
			Idel        = 0,
			Move        = 1,
			Animation_A = 2,
			Animation_B = 3,
		}
		/// <summary>
		/// Positions of spawned triggers. Update draws to the first entry in Auto mode and to the
		/// last otherwise; entries are removed by exact Vector3 value.
		/// </summary>
		private List<Vector3> m_LinePointPositionList; //线渲染
		private GameObject m_RootScene       ;         //场景
		private GameObject       m_HitPointView;            //瞄准点视图
		private GameObject       goZ;                       //辅助节点
		private GameObject       goT;
		private GameObject      m_LineRendererGameObject; //线渲染游戏对象
		private LineRenderer    m_LineRenderer      ; //线渲染
		/// <summary>
		/// A and B share this cooldown: a press acts only once Time.time passes nextFire, which
		/// then moves fireRate (1 s) ahead, so an A press also blocks B for a second.
		/// </summary>
		private double          nextFire            = 0;
		private double          fireRate            = 1;
		/// <summary>
		/// Next animNames_B entry to spawn in InOrder loop mode; wraps to 0 after the last entry.
		/// </summary>
		private int             prop_CurrentIndex   = 0;
		private int             propCount           = 0;
		private bool            canPutTriggerObejct = false;//可否放置触发物
		private Quaternion      raw_rotation;
		private Quaternion      lookat_rotation;
		public float            per_second_rotate = 360;
		private float           lerp_speed;
		private float           lerp_tm;
		private Vector3         tempVec;
		private Vector3         tempPos;
		private int             animA_CurrentIndex = 0;//用于AB键动画播放 的index的【动作列表】
		public  Texture         canShotTexture;//可拍照状态下的画面
		//控制模型复位
		private bool            canResetModel;//use for resetModel
		public  Transform       originalPoint;//辅助线起始点
		private bool            canDetRaycastPoint = true;//是否检测射线点（触发事件触发时不检测,减少系统性能消耗）
		private bool            canDetLineRenderer = true;//是否检测线绘制（触发事件触发时不检测,减少系统性能消耗）
		private Vector3         m_StartPos = Vector3.zero;//辅助线起始点
		private Vector3         m_EndPos   = Vector3.zero;//辅助线终点
		private float            m_pointSpeed = 1000f;//辅助点移动速度
		/// <summary>
		/// Distance in front of the camera at which ResetPos puts goT.
		/// </summary>
		private float           distanceFromCam  = 15f;
		/// <summary>
		/// Placement needs a horizontal (x/z) distance strictly greater than this between the aim
		/// marker and the character.
		/// </summary>
		private float           mindistance = 5;
		private bool            startDetAniIsFinished;
		private BehaviorMode    m_BehaviorMode; 
		public string           tempAssociatAnimName;
		private CapsuleCollider m_CapsuleCollider;
		/// <summary>
		/// Order matters: InitHitPoint sets m_RootScene, which InitLineRenderer parents the line
		/// under. ResetPos is delayed 0.1 s through Invoke.
		/// </summary>
		private void Awake()
		{
			Init();
			InitHitPoint();
			InitLineRenderer();        
			InitOperationObjectPosition(0.1f);
		}

		void Start()
		{
			setCurrentBehaviorMode(BehaviorMode.Idel);
		}

		private void Init()
		{
			_Instance = this;
		}

		public void InitHitPoint()
		{
			m_RootScene = GameManager._Instance.m_Actor.gameObject;

			// In JoyStick mode no marker, plane or line is created. Update skips them under the
			// same check, and OnClickB cannot reach the marker because only InstantAuxiliaryPoint
			// sets canPutTriggerObejct.
			if (!GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.JoyStick))
			{
				m_HitPointView = Instantiate(Resources.Load("Joystick/hit")) as GameObject;
				m_HitPointView.transform.SetParent(m_RootScene.transform);

				GameObject MovePlane = Instantiate(Resources.Load("Joystick/MovePlane")) as GameObject;
				MovePlane.name = "MovePlane";
				// The plane has no parent yet, so this sets a world position; SetParent then keeps
				// that world position.
				MovePlane.transform.localPosition = new Vector3(0, m_planeHigh, 0);
				MovePlane.transform.SetParent(m_RootScene.transform);
				Debug.Log("m_planeHigh=="+ m_planeHigh);
				// The guide line starts at the character itself.
				originalPoint = this.transform;
				
			}
			// Both helpers are found by name and must exist in the scene, because ResetPos uses
			// them without a null check.
			goZ = GameObject.Find("ResetParentPointForABGame");
			goT = GameObject.Find("ResetPointForABGame");
			m_CapsuleCollider= this.GetComponent<CapsuleCollider>();
		}

		public void InitLineRenderer()
		{
			if (!GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.JoyStick))
			{
				m_LineRendererGameObject = Instantiate(Resources.Load("Joystick/Line")) as GameObject;
				m_LineRendererGameObject.transform.SetParent(m_RootScene.transform);
				

				m_LineRenderer = m_LineRendererGameObject.GetComponent<LineRenderer>();
				// Two vertices: the character and one trigger position.
				m_LineRenderer.SetVertexCount(2);
				m_LinePointPositionList = new List<Vector3>();

			}
		}

		public void initData()
		{

		}

		public void InitOperationObjectPosition(float time)
		{
			Invoke("ResetPos",time);
		}

		/// <summary>
		/// When goT is already a child of goZ (as this method leaves it), flattening goZ's pitch
		/// before detaching goT swings goT level with the camera's heading. The character is then
		/// placed at goT's x/z at plane height and faces the camera by yaw only.
		/// </summary>
		public void ResetPos()
		{
				goT.transform.localPosition = new Vector3(0, 0, distanceFromCam);
				goZ.transform.SetParent(null);
				Debug.Log("====goZ.transform.position==="+goZ.transform.position);
				goZ.transform.eulerAngles = new Vector3(0, goZ.transform.eulerAngles.y, goZ.transform.eulerAngles.z);
				goT.transform.SetParent(null);
				// goT was just unparented, so its localPosition is a world position.
				this.transform.localPosition = new Vector3(goT.transform.localPosition.x, m_planeHigh, goT.transform.localPosition.z);
				this.transform.LookAt(goZ.transform);
				this.transform.localEulerAngles = new Vector3(0, this.transform.localEulerAngles.y, 0);

				// The rig is rebuilt for the next call: goZ follows the camera with no offset, and
				// goT sits distanceFromCam ahead of it.
				goZ.transform.SetParent(Camera.main.transform);
				goZ.transform.localPosition = Vector3.zero;
				goZ.transform.localEulerAngles = Vector3.zero;
				goT.transform.SetParent(goZ.transform);
				goT.transform.localPosition = new Vector3(0, 0, distanceFromCam);
				goZ.transform.localEulerAngles = Vector3.zero;
		}

		public void onStartMoveLeftJoystick()
		{
		}

		public void onMoveLeftJoystick(Vector2 dir)
		{
			// 计算出摇杆的角度
			float dir_angle = Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg;
			if (canUseETCJoystick == true)
			{
				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
				{
					isUseingETCJoystick = true;
					isTrackingTriggerObject = false;//停在触发点不再跟随箭头
				}

				if (m_BehaviorMode != BehaviorMode.Move)
				{
					setCurrentBehaviorMode(BehaviorMode.Move);
				}
				// 转向,+ Camera.main.transform.eulerAngles.y是根据相机的角度来决定模型的方向
				// 这样无论相机怎么旋转，当我们往上推箭头的时候，模型永远面向相机
				// 如果不要这个功能，直接删掉即可

				euler.y = dir_angle + Camera.main.transform.eulerAngles.y;
				// A Lerp factor of deltaTime * 10 eases toward the target heading instead of
				// snapping to it.
				this.transform.localRotation = Quaternion.Lerp(this.transform.localRotation, Quaternion.Euler(euler), Time.deltaTime * 10.0f);

				float dir_abs_x = Mathf.Abs(dir.x);
				float dir_abs_y = Mathf.Abs(dir.y);
				// The character moves along its current, partly turned forward, so the path curves
				// while the turn catches up. The stick's magnitude does not change the speed.
				move = this.transform.forward;

				this.transform.localPosition += move * (float)GameManager._Instance.m_JoyStickData.moveSpeed * ratio;

				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
				{
					// In Auto mode any stick movement removes the pending trigger and its line
					// point.
					DestroyCurrentTriggerObject();//点击方向键销毁当前触发物
				}
			}
		}

		public void onMoveEndLeftJoystick()
		{
			Debug.Log("==yyy=");
			isUseingETCJoystick = false;
			if (canUseETCJoystick == true)
			{
				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
				{
					isTrackingTriggerObject = false;//停在触发点不再跟随箭头
				}
				setCurrentBehaviorMode(BehaviorMode.Idel);
				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
				{
					DestroyCurrentTriggerObject();//点击方向键销毁当前触发物
				}
			}
		}

		//right joystick for moving up and down
		public void onMoveRightJoystick(Vector2 dir)
		{
			// Vertical movement only, scaled by moveSpeed_UpDown * ratio; e.g. dir.y 1 with speed
			// 5 raises the character 0.04 units per call.
			this.transform.localPosition += new Vector3(0,dir.y*(float)GameManager._Instance.m_JoyStickData.moveSpeed_UpDown*ratio, 0);
		}

		public void onMoveEndRightJoystick()
		{
		}

		public void OnClickA()
		{
			if (Time.time > nextFire)
			{
				nextFire = Time.time + fireRate;
			    Debug.Log("==OnClickButtonB==");
				// Ignored while the left stick is held or while Animation_B plays.
				if (isUseingETCJoystick == false && m_BehaviorMode!=BehaviorMode.Animation_B)
				{
					if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
					{
						isTrackingTriggerObject = false;//放开触发点继续跟随箭头
						DestroyCurrentTriggerObject();//点击A键放开触发物		
					}
					setCurrentBehaviorMode(BehaviorMode.Animation_A);
					Debug.Log("count:" + GameManager._Instance.m_JoyStickData.animNames_A.Count);
					// setCurrentBehaviorMode has already played the clip at the current index, so
					// this advances to the next press's clip; with 3 clips, presses play 0, 1, 2,
					// 0.
					if (animA_CurrentIndex == GameManager._Instance.m_JoyStickData.animNames_A.Count-1)
					{
						animA_CurrentIndex =0;
					}
					else
					{
						animA_CurrentIndex++;
					}
				}
			}
		}

		public void OnClickB()
		{
			if (Time.time > nextFire)
			{
				nextFire = Time.time + fireRate;

				// True only while the aim ray hits MovePlane farther than mindistance from the
				// character.
				if (canPutTriggerObejct == true)
				{
					if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
					{
						// Init_Rotate captures the turn before tracking starts, so the first
						// Rotate_Func call in Update uses fresh rotations.
						Init_Rotate();
						isTrackingTriggerObject = true;
						setCurrentBehaviorMode(BehaviorMode.Move);
						m_CapsuleCollider.enabled = true;
						canUseETCJoystick = true;
					}
					//如果顺播则顺序播放。如果反播则倒序播放
					if (GameManager._Instance.m_JoyStickData.BLoopType.Equals(B_LoopType.InOrder))
					{
						Debug.Log("prop_CurrentIndex" + prop_CurrentIndex);
						InstantTriggerObject(prop_CurrentIndex, m_HitPointView.transform.localPosition);
						if (prop_CurrentIndex == GameManager._Instance.m_JoyStickData.animNames_B.Count - 1)
						{
							prop_CurrentIndex = 0;
						}
						else
						{
							prop_CurrentIndex++;
						}
					}
					else
					{
						// The integer Range excludes its upper bound, so the index is 0 to
						// Count-1.
						prop_CurrentIndex = UnityEngine.Random.Range(0, GameManager._Instance.m_JoyStickData.animNames_B.Count);
						InstantTriggerObject(prop_CurrentIndex, m_HitPointView.transform.localPosition);
					}
        }
			}
		}

		/// <summary>
		/// Finds the target rotation by calling LookAt and then restoring the original rotation.
		/// lerp_speed makes the turn last angle / (per_second_rotate * rotateSpeed) seconds; e.g.
		/// 90° with rotateSpeed 1 gives lerp_speed 4, which is 0.25 s.
		/// </summary>
		private void Init_Rotate()//get inital data
		{		
			raw_rotation = transform.rotation;
			// The character's own world Y is used so that only the heading changes.
			tempVec = new Vector3(m_HitPointView.transform.localPosition.x, this.transform.position.y, m_HitPointView.transform.localPosition.z);
			this.transform.LookAt(tempVec);
			lookat_rotation = transform.rotation;
			transform.rotation = raw_rotation;
			float angle = Quaternion.Angle(raw_rotation, lookat_rotation);
			lerp_speed = (float)(per_second_rotate * GameManager._Instance.m_JoyStickData.rotateSpeed / angle);
			lerp_tm = 0;
		}

		/// <summary>
		/// In Auto mode the previous trigger is destroyed first, so at most one is tracked. The new
		/// trigger stores its position so the same value can be removed from the line list later.
		/// </summary>
		public void InstantTriggerObject(int index, Vector3 position)
		{

			if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
			{
				DestroyCurrentTriggerObject();//销毁目标物
			}

			string tempName = GameManager._Instance.m_JoyStickData.animNames_B[index];
			GameObject prefab = GameManager._Instance.m_JoyStickData.GetTriggers()[tempName];
			GameObject obj = Instantiate(prefab);
			obj.transform.SetParent(m_RootScene.transform);

			obj.transform.localPosition = position;
			m_LinePointPositionList.Add(position);//加载线的连接点
		
			obj.AddComponent<TriggerObjectControl>();
			obj.transform.GetComponent<TriggerObjectControl>().m_LineEndPoint = position;
			obj.transform.GetComponent<TriggerObjectControl>().associatedAnimName = tempName;
			if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
			{
				m_CurrentTriggerObject = obj;
			}
		}

		//更新模型稳固点位置，及点的显示和、检测
		void Update()
		{
			
			if (!GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.JoyStick))
			{
				if (canDetRaycastPoint == true)
				{
					InstantAuxiliaryPoint();//更新瞄准点位置
				}

				if (canDetLineRenderer == true)
				{
					// With no trigger listed, both ends sit on the character, so nothing visible
					// is drawn.
					m_LineRenderer.enabled = true; 
					m_StartPos = originalPoint.position;
					m_EndPos = originalPoint.position;
					m_LineRenderer.SetPosition(0, m_StartPos);

					if (m_LinePointPositionList != null&& m_LinePointPositionList.Count != 0)
					{
						if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
						{
							m_EndPos = m_LinePointPositionList[0];
						}
						else
						{
							m_EndPos = m_LinePointPositionList[m_LinePointPositionList.Count - 1];
						}

					}
					m_LineRenderer.SetPosition(1, m_EndPos); 
				}
				else
				{
					m_LineRenderer.enabled = false;
				}

				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto) && isTrackingTriggerObject)
				{
					Rotate_Func();

					if (m_CurrentTriggerObject != null)
					{
						// Steps toward the trigger's position under m_RootScene at moveSpeed *
						// 0.22 units per second, e.g. 1.1 units/s for moveSpeed 5.
						this.transform.position = Vector3.MoveTowards(transform.position, m_CurrentTriggerObject.transform.localPosition, (float)GameManager._Instance.m_JoyStickData.moveSpeed * Time.deltaTime*0.22f);//Lerp
					}
				}

				if (!startDetAniIsFinished)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Quaternion.Lerp clamps its factor to 1, so once lerp_tm passes 1 the rotation stays on
		/// lookat_rotation.
		/// </summary>
		private void Rotate_Func()
		{
			lerp_tm +=   Time.deltaTime * lerp_speed;
			transform.rotation = Quaternion.Lerp(raw_rotation, lookat_rotation, lerp_tm);
			if (lerp_tm >= 1.0f)
			{
				transform.rotation = lookat_rotation;
			}
		}

		public void InstantAuxiliaryPoint()
		{
			Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// The factor 1000 * deltaTime is about 16 at 60 fps and is clamped to 1, so the
				// marker jumps straight to the hit point.
				m_HitPointView.transform.localPosition = Vector3.Lerp(m_HitPointView.transform.localPosition,hit.point, m_pointSpeed*Time.deltaTime);
				if(hit.collider.gameObject.name.Equals("MovePlane"))
				{
					m_HitPointView.SetActive(true);
					float calc_dis = JugeDistance(m_HitPointView, this.gameObject);
					// e.g. marker at (3, _, 4) and character at the origin gives 5, which is not
					// greater than 5, so placement is refused.
					if (calc_dis > mindistance)
					{
						canPutTriggerObejct = true;
						canResetModel = true;
					}
					else
					{
						m_HitPointView.SetActive(false);
						canPutTriggerObejct = false;
						canResetModel = false;
					}
				}
				else
				{
					m_HitPointView.SetActive(false);
					canPutTriggerObejct = false;
					canResetModel = false;
				}
			   
			}
			else
			{
				// On a miss only the marker is hidden; the placement flags keep their previous
				// values.
				m_HitPointView.SetActive(false);
			}
		}

		/// <summary>
		/// Horizontal distance from local x/z only; height is ignored.
		/// </summary>
		public float JugeDistance(GameObject ObjectA, GameObject ObjectB)
		{
			Vector2 tempObjectA = new Vector2(ObjectA.transform.localPosition.x,ObjectA.transform.localPosition.z);
			Vector2 tempObjectB= new Vector2(ObjectB.transform.localPosition.x, ObjectB.transform.localPosition.z);
			float dis = Vector2.Distance(tempObjectA, tempObjectB);
			return dis;
		}
		//用于销毁上个事件触发物
		public void DestroyCurrentTriggerObject()
		{
			// The field is not cleared; Unity's == null becomes true once the destroyed object is
			// gone.
			if (m_CurrentTriggerObject != null)
			{
					removeEndPos(m_CurrentTriggerObject.transform.localPosition);
					Destroy(m_CurrentTriggerObject);	
					Debug.Log("Destroy  m_CurrentTriggerObject");
			}
		}


		public void removeEndPos(Vector3 v3)
		{
			// List.Remove removes only the first entry exactly equal to v3.
			if (m_LinePointPositionList !=null && m_LinePointPositionList.Count!=0)
			  m_LinePointPositionList.Remove(v3);
		}

		//B等动画播放时
		//播放动画B时禁用幻觉
		//播放动画B时禁用箭头
		//禁用辅助点PointHit的更新
		public void PlayBState()
		{
			// Matches the Animation_B case of SwitchBehavior; TriggerObjectControl calls it right
			// after switching to that mode.
			canUseETCJoystick = false;
		    startDetAniIsFinished=true;
			m_CapsuleCollider.enabled = false;
			canResetModel = false;
			canDetLineRenderer = false;

		}
		//A动画状态 电磁波和肥皂泡
		public void PlayAState()
		{
			canResetModel = false;
			canDetLineRenderer = false;
			
			if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
			{
				m_CapsuleCollider.enabled = false;
			}

		}

		public void OnAnimPlayOver()
		{
			    // Acts only in Idel or Animation_B. Animation_A returns to Idle through
			    // WaitForIntroduceAudioPlayOver instead.
			    if(!m_BehaviorMode.Equals(BehaviorMode.Animation_A) && !m_BehaviorMode.Equals(BehaviorMode.Move))
			    {
				    startDetAniIsFinished = false;
				    setCurrentBehaviorMode(BehaviorMode.Idel);
				    canUseETCJoystick = true;
				    m_CapsuleCollider.enabled = true;
			    }
		}

		public void OnClickReset()
		{
			// Outside JoyStick mode, reset works only while the aim marks a valid placement spot.
			if (canPutTriggerObejct || GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.JoyStick))
			{
				Debug.Log("zzzz");
			    ResetPos();
			}
		}
		public void ExitGame()
		{
			GameGlobal.m_gamecontrol.isABBtnGameMode = true;
			Debug.Log("ExitGame movement");
			GameObject actor = GameObject.Find("Actor");
			GameObject Joystick_Template = GameObject.Find("Joystick_Template");
			// Both objects are found by name and destroyed only if both exist.
			if (actor != null && Joystick_Template != null)
			{
				Debug.Log("===ExitGame=== movement");
				Destroy(actor);
				Destroy(Joystick_Template);
			}
			MDLog.Log("===ExitGame===");
			GameGlobal.m_gamecontrol.ResetParameterWhenBack();
		}


		public void setCurrentBehaviorMode(BehaviorMode behaviorMode)
		{
			m_BehaviorMode = behaviorMode;
			SwitchBehavior();
		}

		public void SwitchBehavior()
		{
			switch (m_BehaviorMode)
			{
					case BehaviorMode.Idel:
							GameManager._Instance.PlayAnimByName(true, GloBalScript.PreProcessData.GetPreProcessData().idleAnimName);
					    // StopCoroutine by name stops only coroutines started by name, as this one
					    // is in the Animation_A case.
					    StopCoroutine("WaitForIntroduceAudioPlayOver");
					    GameManager._Instance.StopDubbing();//动画过渡延长了模型可旋转等待时间
							canResetModel = true; 
							canDetLineRenderer = true;
							if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
							{
								m_CapsuleCollider.enabled = true; 
							}

							break;
					case BehaviorMode.Move:
					    StopCoroutine("WaitForIntroduceAudioPlayOver");
					    GameManager._Instance.StopDubbing();//动画过渡延长了模型可旋转等待时间
							GameManager._Instance.PlayAnimByName(true, GameManager._Instance.m_JoyStickData.animName_Move);
						  Debug.Log("GameManager._Instance. m_JoyStickData.animName_Move:" + GameManager._Instance.m_JoyStickData.animName_Move);
							startDetAniIsFinished = false; 
							canResetModel = false;
							canDetLineRenderer = true;
							if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
							{
								m_CapsuleCollider.enabled = true;
							}
							break;
					case BehaviorMode.Animation_A:
							GameManager._Instance.PlayAnimByName(true, GameManager._Instance.m_JoyStickData.animNames_A[animA_CurrentIndex]);
					    GameManager._Instance.PlayDubbingByAnimAIndex(animA_CurrentIndex);
					    StopCoroutine("WaitForIntroduceAudioPlayOver");
					    // Restarting the coroutine means a new A press replaces the pending return
					    // to Idle.
					    StartCoroutine("WaitForIntroduceAudioPlayOver");
							canResetModel = false;
							canDetLineRenderer = false;
							if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
							{
							    m_CapsuleCollider.enabled = false;
							}
							break;
					case BehaviorMode.Animation_B:
				    // tempAssociatAnimName must already be set; TriggerObjectControl sets it just
				    // before switching to this mode.
				    GameManager._Instance.PlayAnimByName(tempAssociatAnimName);
						    canUseETCJoystick = false;
						    startDetAniIsFinished = true;
						    m_CapsuleCollider.enabled = false;
						    canResetModel = false;
						    canDetLineRenderer = false;
						    break;
			}
		}

        IEnumerator WaitForIntroduceAudioPlayOver()
        {
	        // The index is read when the coroutine starts, before OnClickA advances it, so the
	        // wait matches the clip that was played plus 0.1 s.
	        yield return new WaitForSeconds(GameManager._Instance.GetDubbingLengthByAnimAIndex(animA_CurrentIndex) + 0.1f); //动画过渡延长了模型可旋转等待时间
	        setCurrentBehaviorMode(BehaviorMode.Idel);
        }
    }
}
