/*
 * Drives one model along its path and, when the model is touched, flies the shared main camera
 * toward it, circles it, and later flies the camera back to the model it came from. FixedUpdate
 * reads MyRotateState and eases the camera toward MovetoPosition, and its arrival checks advance
 * the chain TouchEvent → MoveToAnimal or MoveToAnimalWithMoveToSystem → RotateAround → EventStart
 * → GoBack → MoveingBackToCar on the previous model → DidMoveBackCar. LateUpdate watches path
 * playback and the teaching audio to end events and keep the idle clip running. Configured
 * TimeDelayEventSystem_v1 entries run as coroutines started by name, and they may chain further
 * entries when they finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs an object named "Main Camera" that carries MagicGlassRayDetection and a "SonCamera" child,
/// a "UI Root" whose first child has VRUIControl, and a hierarchy root that holds CameraObjParent
/// with CameraTrackObjParent and CameraTempObjParent under it. MoveToObj must carry a
/// MagicModelSystem_v1, because its methods are called to pause it and to send the camera back.
/// </summary>
public class MagicModelSystem_v1 : MonoBehaviour
{
	//VRUI
	private VRUIControl                  VRUIControl;
	//目前UI的狀態
	private MoveingState_v1              MyMoveingState;
	//目前事件觸發的狀態
	private EventState_v1                MyEventState;
	//目前相機的狀態
	private RotateState_v1               MyRotateState;
	//相機目標物的父物件
	private Transform                    CameraTrackObjParent;
	//相機暫存的父物件
	private Transform                    CameraTempObjParent;
	//主相機
	public Transform                     mainCam;
	//相機目標
	private TrackObj                     TrackObj;
	//最後移動的相機目標
	private GameObject                   MoveToObj;
	//AR專用
	private Vector2                      TempAnimalPosV2;
	//AR專用
	private float                        TempCameraAnimalDistance;
	//開關動物觸發的參數
	public AnimalSystem_v1               AnimalSystem_v1 = new AnimalSystem_v1();
	//動物移動的參數
	public PathSystem_v1                 PathSystem_v1 = new PathSystem_v1();
	//動物動畫的參數
	public AnimationSystem_v1            AnimationSystem_v1 = new AnimationSystem_v1();
	//動物環繞到主相機的參數
	public RotateAroundSystem_v1         RotateAroundSystem_v1 = new RotateAroundSystem_v1();
	//動物移動到主相機的參數
	public MoveToSystem_v1               MoveToSystem_v1 = new MoveToSystem_v1();
	//主相機要移動到的位置
	private Vector3                      MovetoPosition;
	//動物移動回原本路徑的位置
	private Vector3                      MoveFromPosition;
	//自訂事件參數陣列
	public TimeDelayEventSystem_v1[]     TimeDelayEventSystem_v1 = new TimeDelayEventSystem_v1[]{};
	//動物移動完的位置
	private Vector3                      PathStartPosition = new Vector3();
	//動物閒置時的速度
	private float                        IdleSpeed;
	//直升機是否自己暫停移動
	private bool                         IsSlefPause;
	//線性跑動時，判定動物是否已跑到最後一點
	public bool                          TestIsPlayFinal = true;

	/// <summary>
	/// Start runs after Init has found the camera and its parents, so entries fired here can use
	/// them; IsTriggerOnlyOnce is not consulted here because Start runs once per component.
	/// </summary>
	void Start ()
	{
		//系統初始化
		Init();

		//判定開始執行自訂事件
		for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
		{
			//觸發創建動物遊戲物件
			if(TimeDelayEventSystem_v1[i].IsTriggerOnStart == true)
			{
				// The coroutine name is "IE" followed by the entry's enum value name, so each enum
				// value must match one of the IE methods below; a value named StartMove would
				// start IEStartMove, since Unity's string StartCoroutine looks the method up on
				// this component at run time.
				string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

				// Starting by name passes the entry as the single argument that each IE method
				// takes, and it lets IEStopChoosenIE later stop the coroutine with StopCoroutine
				// of the same name.
				StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);
			}
		}
	}

	//開始時的系統初始化
	void Init()
	{
		//獲取相機及其父物件
		mainCam = GameObject.Find("Main Camera").transform;
		
		// FindChild with a plain name searches only direct children, so the root must hold
		// CameraObjParent and that must hold CameraTrackObjParent; a missing level returns null
		// and the chained call throws.
		CameraTrackObjParent = transform.root.FindChild("CameraObjParent").FindChild("CameraTrackObjParent").transform;
		
		// Same lookup for the temporary parent that holds the camera while it travels between
		// models.
		CameraTempObjParent = transform.root.FindChild("CameraObjParent").FindChild("CameraTempObjParent").transform;
		
		//獲取目標物件
		TrackObj = CameraTrackObjParent.GetComponent<TrackObj>();
		
		//獲取VRUIControl腳本
		VRUIControl = GameObject.Find("UI Root").transform.GetChild(0).GetComponent<VRUIControl>();
		
		//獲取目前動物的初始位置
		PathStartPosition = transform.localPosition;
		
		//如果我們建立場景中的原物件時，動物預設為idle動作
		PlayIdleAni();

		//讓相機為最初目標物件
		if(AnimalSystem_v1.IsFirstCamera == true)
		{
			// With IsFirstCamera the scene opens attached to this model: the camera joins the
			// track parent, keeping its world pose under Unity's parent setter, and is then zeroed
			// onto the parent's origin.
			mainCam.transform.parent = CameraTrackObjParent;

			mainCam.transform.localPosition = Vector3.zero;

			// Pointing TrackObj at this model's CameraTrackObj makes a later TouchEvent on this
			// model go straight to EventStart instead of flying the camera.
			TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;
		}

		//是否使用隨機路線
		if(PathSystem_v1.RandomPath.Length > 0)
		{
			//隨機取值
			int tempNo = Random.Range(0,PathSystem_v1.RandomPath.Length);
			
			//設定隨機路線的目的地
			PathSystem_v1.Path = PathSystem_v1.RandomPath[tempNo];
			
			//設定到隨機路線的初始點
			transform.position = PathSystem_v1.Path.transform.GetChild(0).position;
		}
	}

	//靜態變化系統
	void FixedUpdate ()
	{
		//如果動物不是使用進階版移動到主相機
		if(MoveToSystem_v1.IsUseing == false)
		{
			//如果狀態為移動到
			if(MyRotateState.Equals(RotateState_v1.MoveingTo))
			{
				//如果主相機位置等於指定位置
				if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
				mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
				mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
				{
					//轉換狀態為旋轉
					RotateAround();
				}
				
				//使主相機逐漸移動到畫面中央
				mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * RotateAroundSystem_v1.MoveSpeed * 20);
			}
		}
		//如果動物使用進階版移動到主相機
		else
		{
			//如果狀態為移動到
			if(MyRotateState.Equals(RotateState_v1.MoveingTo))
			{
				//如果進階版移動到設定為一般時間移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.MoveToByTime))
				{
					//如果主相機位置等於指定位置
					if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
					mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
					mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
					{
						//轉換狀態為旋轉
						RotateAround();
					}
					
					//使主相機逐漸移動到畫面中央
					mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.MoveToByTime_speed * 20);
				}

				//如果進階版移動到設定為緩慢移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedThenSlowly))
				{
					//如果目前動物相機狀態為高速移動
					if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.HighSpeedMoving))
					{
						// Only X and Z count toward this distance to the model's CameraTrackObj,
						// so height differences never trigger the speed change.
						TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
						// At or under HighSpeedThenSlowly_slowDistanceToEnd the style switches to
						// SlowlySpeedMoving for later steps. The camera stops Radius short of the
						// model, so the switch only happens before arrival when the threshold
						// exceeds that gap.
						TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
					
						//如果目前距離小於設定距離開始緩慢移動

						if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
						{
							//轉換至緩慢移動
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
						}
		
						//如果主相機位置等於指定位置
						if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
						mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
						mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
						{
							//轉換狀態為旋轉
							RotateAround();
						}
						
						//使主相機逐漸高速移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_highSpeed * 20);
					
					}
					//如果目前動物相機狀態不為高速移動違為緩慢移動狀態
					else
					{
						//如果主相機位置等於指定位置
						if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
						mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
						mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
						{
							//轉換狀態為旋轉
							RotateAround();
						}
						
						//使主相機逐漸緩慢移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed * 20);
					}
				}

				//如果進階版移動到設定為逐漸緩慢移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedToLowThenSlowly))
				{
					//如果主相機位置等於指定位置
					if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
					mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
					mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
					{
						//轉換狀態為旋轉
						RotateAround();
					}
					
					//如果目前動物相機狀態為高速移動
					if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.HighSpeedMoving))
					{
						// Same XZ distance test as the two-speed style, but crossing the threshold
						// enters the SpeedIsSlowing ramp instead of jumping straight to slow
						// speed.
						TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
						TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);

						//如果目前距離小於設定距離開始逐漸緩慢移動
						if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
						{
							//轉換至逐漸緩慢移動
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SpeedIsSlowing;

							// The ramp is seeded with the high speed so the deceleration starts
							// from the speed the camera is moving at now.
							MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed = MoveToSystem_v1.HighSpeedThenSlowly_highSpeed;
						}

						//使主相機逐漸高速移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_highSpeed * 20);
					}
					//如果目前動物相機狀態不為高速移動也不為緩慢移動狀態
					else if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.SpeedIsSlowing))
					{
						//影響逐漸緩慢移動速度
						MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed -= MoveToSystem_v1.HighSpeedToLowThenSlowly_slowToSpeed_speed;
						
						//小於緩慢移動速度
						if(MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed > MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed)
						{
							//使主相機逐漸緩慢移動到畫面中央
							mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed * 20);
						}
						//大於等於緩慢移動速度
						else
						{
							// The ramp subtracts a fixed amount per physics step, not per second.
							// For example, high speed 5, step 0.5 and slow speed 2 give moves at
							// 4.5, 4.0, 3.5, 3.0 and 2.5; at 2.0 the state flips here, and the
							// camera does not move on that step.
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
						}
					}
					//如果目前動物相機狀態為緩慢移動
					else
					{
						//使主相機緩慢移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed * 20);
					}
				}

				//判定如果觸發過關閉指定遊戲物件
				if(MoveToSystem_v1.IsDistanceCloseObj == true && MoveToSystem_v1.DistanceCloseObj.Length > 0)
				{
					// The distance is recomputed because the MoveToByTime branch above never fills
					// these fields.
					TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
					TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
					
					// A new IEDistanceCloseObj coroutine starts on each physics step the camera
					// stays within CloseDistance, so several waits can overlap; each one
					// deactivates the whole DistanceCloseObj list when it ends.
					if(TempCameraAnimalDistance < MoveToSystem_v1.CloseDistance)
					{
						//關閉指定遊戲物件
						DistanceCloseObj();
					}
				}

				//判定如果觸發過停止遊戲物件追蹤主相機
				if(MoveToSystem_v1.IsStopFollowMainCam == true && MoveToSystem_v1.DistanceStopFollowObj.Length > 0)
				{
					TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
					TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
					
					if(TempCameraAnimalDistance < MoveToSystem_v1.StopFollowDistance)
					{
						//停止遊戲物件追蹤主相機
						for(int i = 0 ; i < MoveToSystem_v1.DistanceStopFollowObj.Length ; i++)
						{
							// Every listed object must have GameObjectTrackMainCamera, or
							// GetComponent returns null and this throws; on the way in nothing
							// re-enables tracking, unlike the move-back branch.
							MoveToSystem_v1.DistanceStopFollowObj[i].GetComponent<GameObjectTrackMainCamera>().enabled = false;
						}
					}
				}
			}
		}

		//如果動物不是使用進階版從主相機返回
		if(MoveToSystem_v1.IsMoveBackUsing == false)
		{
			//如果狀態為返回
			if(MyRotateState.Equals(RotateState_v1.MoveingBack))
			{
				//如果主相機位置等於指定位置
				if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
				mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
				mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
				{
					//設定相機父物件回到原本相機父物件
					mainCam.transform.parent = CameraTrackObjParent;
					
					// Arrival counts when every axis of the camera and MovetoPosition prints the
					// same with "F1"; for example 2.96 and 3.04 both print "3.0". The camera then
					// rejoins the track parent and is zeroed onto its origin.
					mainCam.transform.localPosition = Vector3.zero;
					
					//轉換狀態為不旋轉
					DidMoveBackCar();

					//讓相機週遭碰撞為可行
					mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
				}

				// Inside FixedUpdate Time.deltaTime is the fixed step, so with 0.02 s and
				// MoveSpeed 1 the camera moves 0.02 × 1 × 20 = 0.4 units per step; MoveTowards
				// never overshoots MovetoPosition.
				mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * RotateAroundSystem_v1.MoveSpeed * 20);
			}
		}
		//如果動物使用進階版從主相機返回
		else
		{
			//如果狀態為返回
			if(MyRotateState.Equals(RotateState_v1.MoveingBack))
			{
				//如果進階版移動到設定為一般時間移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.MoveToByTime))
				{
					//如果主相機位置等於指定位置
					if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
					mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
					mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
					{
						//設定相機父物件回到原本相機父物件
						mainCam.transform.parent = CameraTrackObjParent;
						
						// DidMoveBackCar sets MyRotateState to NotRotate, which keeps this branch
						// from running on later steps.
						mainCam.transform.localPosition = Vector3.zero;
						
						//轉換狀態為不旋轉
						DidMoveBackCar();

						//讓相機週遭碰撞為可行
						mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
					}
					
					//使主相機逐漸移動到畫面中央
					mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.MoveToByTime_speed * 20);
				}

				//如果進階版移動到設定為緩慢移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedThenSlowly))
				{
					//如果目前動物相機狀態為高速移動
					if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.HighSpeedMoving))
					{
						// On the way back MovetoPosition is the model's CameraTrackObj itself,
						// with no Radius offset, but the slow-down still measures this XZ distance
						// to it.
						TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
						
						TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
						
						//如果目前距離小於設定距離開始緩慢移動
						if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
						{
							//轉換至緩慢移動
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
						}

						//如果主相機位置等於指定位置
						if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
						mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
						mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
						{
							//設定相機父物件回到原本相機父物件
							mainCam.transform.parent = CameraTrackObjParent;
							
							// The arrival test runs before the move step, so arrival is noticed on
							// the step after the camera enters the rounding window.
							mainCam.transform.localPosition = Vector3.zero;
							
							//轉換狀態為不旋轉
							DidMoveBackCar();

							//讓相機週遭碰撞為可行
							mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
						}
						
						//使主相機逐漸高速移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_highSpeed * 20);
					}
					//如果目前動物相機狀態不為高速移動違為緩慢移動狀態
					else
					{
						//如果主相機位置等於指定位置
						if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
						mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
						mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
						{
							//設定相機父物件回到原本相機父物件
							mainCam.transform.parent = CameraTrackObjParent;
							
							// The slow phase of the return keeps HighSpeedThenSlowly_slowSpeed
							// until the same arrival test passes.
							mainCam.transform.localPosition = Vector3.zero;
							
							//轉換狀態為不旋轉
							DidMoveBackCar();

							//讓相機週遭碰撞為可行
							mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
						}
					
						//使主相機逐漸緩慢移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed * 20);
					}
				}

				//如果進階版移動到設定為逐漸緩慢移動
				if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedToLowThenSlowly))
				{
					//如果主相機位置等於指定位置
					if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
					mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
					mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
					{
						//設定相機父物件回到原本相機父物件
						mainCam.transform.parent = CameraTrackObjParent;
						
						// In the decelerating style arrival is tested before the phase logic, so
						// the return can finish in any of the three phases.
						mainCam.transform.localPosition = Vector3.zero;
						
						//轉換狀態為不旋轉
						DidMoveBackCar();

						//讓相機週遭碰撞為可行
						mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
					}
					
					//如果目前動物相機狀態為高速移動
					if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.HighSpeedMoving))
					{
						TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
						
						// This is the same distance threshold as the outward trip, measured to the
						// model the camera is returning to.
						TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);

						//如果目前距離小於設定距離開始逐漸緩慢移動
						if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
						{
							//轉換至逐漸緩慢移動
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SpeedIsSlowing;
							
							// Seeding with the high speed makes the return decelerate from the
							// fast phase, just as on the outward trip.
							MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed = MoveToSystem_v1.HighSpeedThenSlowly_highSpeed;
						}
					
						//使主相機逐漸高速移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_highSpeed * 20);
					}
					//如果目前動物相機狀態不為高速移動也不為緩慢移動狀態
					else if(MoveToSystem_v1.SlowlySpeedState_v1.Equals(SlowlySpeedState_v1.SpeedIsSlowing))
					{
						//影響逐漸緩慢移動速度
						MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed -= MoveToSystem_v1.HighSpeedToLowThenSlowly_slowToSpeed_speed;
						
						//小於緩慢移動速度
						if(MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed > MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed)
						{
							//使主相機逐漸緩慢移動到畫面中央
							mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedToLowThenSlowly_tempSpeed * 20);
						}
						//大於等於緩慢移動速度
						else
						{
							// Reaching slow speed ends the ramp; the camera does not move on the
							// step that makes the switch.
							MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
						}
					}
					//如果目前動物相機狀態為緩慢移動
					else
					{
						//使主相機逐漸緩慢移動到畫面中央
						mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.HighSpeedThenSlowly_slowSpeed * 20);
					}
				}

				//判定如果觸發過關閉指定遊戲物件
				if(MoveToSystem_v1.IsMoveBackDistanceCloseObj == true && MoveToSystem_v1.DistanceCloseObj.Length > 0)
				{
					TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
					TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
					
					// The return uses the same DistanceCloseObj list, CloseDistance and delay as
					// the outward trip, but is gated by IsMoveBackDistanceCloseObj instead of
					// IsDistanceCloseObj.
					if(TempCameraAnimalDistance < MoveToSystem_v1.CloseDistance)
					{
						//關閉指定遊戲物件
						DistanceCloseObj();
					}
				}
				
				//判定如果觸發過停止遊戲物件追蹤主相機
				if(MoveToSystem_v1.IsMoveBackStopFollowMainCam == true && MoveToSystem_v1.DistanceStopFollowObj.Length > 0)
				{
					TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
					
					TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
					
					// Tracking is turned off on each step the camera stays within
					// StopFollowDistance of the model.
					if(TempCameraAnimalDistance < MoveToSystem_v1.StopFollowDistance)
					{
						//停止遊戲物件追蹤主相機
						for(int i = 0 ; i < MoveToSystem_v1.DistanceStopFollowObj.Length ; i++)
						{
							MoveToSystem_v1.DistanceStopFollowObj[i].GetComponent<GameObjectTrackMainCamera>().enabled = false;
						}

						//延遲後讓遊戲物件再度追蹤主相機
						if(MoveToSystem_v1.IsMoveBackContinueFollowMainCam == true)
						{
							// This runs on each step in range, so one delayed re-enable starts per
							// step; each turns tracking back on after
							// MoveBackContinueFollowMainCamTime, and the next step in range turns
							// it off again until the return ends.
							MoveBackContinueFollowMainCam();
						}
					}
				}
			}
		}

		//如果狀態為舊版返回
		if(MyRotateState.Equals(RotateState_v1.OldMoveingBack))
		{
			//如果主相機位置等於指定位置
			if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
			mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
			mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
			{
				//設定相機父物件回到原本相機父物件
				mainCam.transform.parent = CameraTrackObjParent;
				
				// OldMoveingBack is reached from MoveingBackToCar(false,false,0) and uses
				// RotateAroundSystem_v1.MoveSpeed with the same arrival handling.
				mainCam.transform.localPosition = Vector3.zero;
				
				//轉換狀態為不旋轉
				DidMoveBackCar();

				//讓相機週遭碰撞為可行
				mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
			}
			
			mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * RotateAroundSystem_v1.MoveSpeed * 20);
		}

		//如果狀態為新版返回
		if(MyRotateState.Equals(RotateState_v1.NewMoveingBack))
		{
			//如果主相機位置等於指定位置
			if(mainCam.transform.position.x.ToString("F1") == MovetoPosition.x.ToString("F1") &&
			mainCam.transform.position.y.ToString("F1") == MovetoPosition.y.ToString("F1") &&
			mainCam.transform.position.z.ToString("F1") == MovetoPosition.z.ToString("F1"))
			{
				//設定相機父物件回到原本相機父物件
				mainCam.transform.parent = CameraTrackObjParent;
				
				// NewMoveingBack arrival is handled the same way as the other returns.
				mainCam.transform.localPosition = Vector3.zero;
				
				//轉換狀態為不旋轉
				DidMoveBackCar();

				//讓相機週遭碰撞為可行
				mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
			}
			
			// MoveingBackToCar copied NewMoveingBackSpeed from the model the camera was circling,
			// so the return speed is that model's setting, not this one's.
			mainCam.transform.position = Vector3.MoveTowards(mainCam.transform.position, MovetoPosition, Time.deltaTime * MoveToSystem_v1.NewMoveingBackSpeed * 20);
		}
	}

	//動態變化系統
	void LateUpdate()
	{
		//判定如果動物能移動且移動中的路線已跑完
		if(PathSystem_v1.IsCanMove == true && MyMoveingState.Equals(MoveingState_v1.Moveing) && PathSystem_v1.Path.isPlaying == false)
		{
			// A path that ended on its own while marked Moveing is reset here. StopMove sets
			// NotStart, so the next DoMove goes through ReStartMove and starts from the beginning.
			StopMove();

			//如果動物為車時
			if(AnimalSystem_v1.IsCar == true)
			{
				// Cars end their event when their path runs out, because the teaching-audio check
				// below covers only non-cars.
				EventEnd();
			}
		}

		//如果動物不是車且不是正在播放動畫中
		if(AnimalSystem_v1.IsCar == false && AnimationSystem_v1.Model.isPlaying == false)
		{
			//播放閒置動作
			PlayIdleAni();
		}
		
		//如果動物不是車且狀態為事件中且教學音檔已播完
		if(AnimalSystem_v1.IsCar == false && MyEventState.Equals(EventState_v1.EventState_v1) && (AnimationSystem_v1.TeachAudio == null || AnimationSystem_v1.TeachAudio.isPlaying == false))
		{
			// Ends the event once TeachAudio is missing or has stopped. With no TeachAudio, a
			// non-car's event ends at the first LateUpdate after EventStart, and EventEnd's
			// IdleState keeps this from firing again.
			EventEnd();
		}

		//判定如果動物的路線不能被暫停
		if(PathSystem_v1.IsCanPause == false)
		{
			//依移動狀態記錄動物是否已跑到最後一點
			if(MyMoveingState.Equals(MoveingState_v1.Moveing))
			{
				// Tracked only for paths that cannot pause: Moveing reads as not finished,
				// Pauseing and NotStart as finished, and any other state keeps the last value.
				TestIsPlayFinal = false;
			}

			if(MyMoveingState.Equals(MoveingState_v1.Pauseing))
			{
				TestIsPlayFinal = true;
			}
			
			if(MyMoveingState.Equals(MoveingState_v1.NotStart))
			{
				TestIsPlayFinal = true;
			}
		}
	}

	//動物被觸發後的系統
	public void TouchEvent(GameObject TempMoveToObj)
	{
		//取得目前動物的相機物件
		MoveToObj = TempMoveToObj;
		
		//如果觸發時的目標值物件為主相機腳本中的動物物件
		if(TrackObj.TrackingObj.Equals(PathSystem_v1.CameraTrackObj.transform))
		{
			//開始事件
			EventStart();
		}
		//如果觸發時的目標值物件不為主相機腳本中的動物物件
		else
		{
			//如果不是用動物移動到主相機進階版
			if(MoveToSystem_v1.IsUseing == false)
			{
				//移動動物至相機
				MoveToAnimal();
			}
			//如果是動物移動到主相機進階版
			else
			{
				//移動動物至相機
				MoveToAnimalWithMoveToSystem();
			}
		}
	}
	
	//開始事件
	public void EventStart()
	{
		//如果物件不為車就設定狀態為事件
		if(AnimalSystem_v1.IsCar == false)
		{
			// Entering EventState_v1 arms the LateUpdate check that ends the event when TeachAudio
			// stops; cars never enter this state and end through their path instead.
			MyEventState = EventState_v1.EventState_v1;
		}
		else
		{
			// Cars call ChangeCanRay when the event starts, while non-cars get that call from
			// FixedUpdate when the camera returns.
			mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
		}

		//如果物件不為車，或為車且主相機正在拿著
		if(AnimalSystem_v1.IsCar == false)
		{
			//關閉車的所有閒置物件
			for(int i = 0 ; i < AnimationSystem_v1.EventCloseObj.Length ; i++)
			{
				// Non-cars swap their event objects on each event; cars swap them only when
				// TrackObj already follows this model's CameraTrackObj.
				AnimationSystem_v1.EventCloseObj[i].SetActive(false);
			}
			
			//開啟車的所有事件物件
			for(int i = 0 ; i < AnimationSystem_v1.EventOpenObj.Length ; i++)
			{
				AnimationSystem_v1.EventOpenObj[i].SetActive(true);
			}
		}
		else if(TrackObj.TrackingObj.Equals(PathSystem_v1.CameraTrackObj.transform))
		{
			//關閉車的所有閒置物件
			for(int i = 0 ; i < AnimationSystem_v1.EventCloseObj.Length ; i++)
			{
				AnimationSystem_v1.EventCloseObj[i].SetActive(false);
			}
			
			//開啟車的所有事件物件
			for(int i = 0 ; i < AnimationSystem_v1.EventOpenObj.Length ; i++)
			{
				AnimationSystem_v1.EventOpenObj[i].SetActive(true);
			}
		}
		
		//關閉車的所有閒置物件
		for(int i = 0 ; i < AnimationSystem_v1.LastEventCloseObj.Length ; i++)
		{
			// The Last lists apply to every model type and run after the lists above, so they
			// decide the final state of any object that appears in both.
			AnimationSystem_v1.LastEventCloseObj[i].SetActive(false);
		}
		
		//開啟車的所有事件物件
		for(int i = 0 ; i < AnimationSystem_v1.LastEventOpenObj.Length ; i++)
		{
			AnimationSystem_v1.LastEventOpenObj[i].SetActive(true);
		}
		
		//播放事件動畫
		PlayEventAni();

		//動物開始移動
		if(PathSystem_v1.IsCanMove == true)
		{
			// DoMove works as a toggle keyed on MyMoveingState, so an event on a model that is
			// already moving pauses it (if pausable) or stops it rather than restarting it.
			DoMove();
		}

		//是飛機時能讓主相機旋轉
		if(PathSystem_v1.IsCanPause == true)
		{
			// Pausable paths call ChangeCanRay here whatever the car flag is.
			mainCam.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
		}

		//判定開始執行自訂事件
		for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
		{
			//觸發創建動物遊戲物件
			if(TimeDelayEventSystem_v1[i].IsTriggerOnCollider == true)
			{
				string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

				StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);

				//設定僅觸發設定
				if(TimeDelayEventSystem_v1[i].IsTriggerOnlyOnce == true)
				{
					// Clearing IsTriggerOnCollider stops a once-only entry from firing on later
					// events; the coroutine just started still runs.
					TimeDelayEventSystem_v1[i].IsTriggerOnCollider = false;
				}
			}
		}

		//如果動物自動循環
		if(PathSystem_v1.IsAlwaysRun == true)
		{
			// Always-running paths return from DoMove before its toggle, so they are replayed
			// here. A Pauseing state becomes Moveing, while NotStart is left unchanged.
			PathSystem_v1.Path.Play();
			if(MyMoveingState.Equals(MoveingState_v1.Pauseing))
			{
				MyMoveingState = MoveingState_v1.Moveing;
			}
		}
		
		//非車物件時開始返回
		if(AnimalSystem_v1.IsCar == false)
		{
			// Non-cars schedule their own camera return; GoBack waits for the orbit time before
			// handing the camera back.
			StartCoroutine("GoBack");
		}
	}

	//結束事件
	public void EventEnd()
	{
		//如果物件不為車，或為車且主相機正在拿著
		if(AnimalSystem_v1.IsCar == false)
		{
			//關閉車的所有閒置物件
			for(int i = 0 ; i < AnimationSystem_v1.IdleCloseObj.Length ; i++)
			{
				// Mirrors EventStart with the idle lists: non-cars always swap, and cars swap only
				// while TrackObj follows this model's CameraTrackObj.
				AnimationSystem_v1.IdleCloseObj[i].SetActive(false);
			}
			
			//開啟車的所有事件物件
			for(int i = 0 ; i < AnimationSystem_v1.IdleOpenObj.Length ; i++)
			{
				AnimationSystem_v1.IdleOpenObj[i].SetActive(true);
			}
		}
		else if(TrackObj.TrackingObj.Equals(PathSystem_v1.CameraTrackObj.transform))
		{
			//關閉車的所有閒置物件
			for(int i = 0 ; i < AnimationSystem_v1.IdleCloseObj.Length ; i++)
			{
				AnimationSystem_v1.IdleCloseObj[i].SetActive(false);
			}
			
			//開啟車的所有事件物件
			for(int i = 0 ; i < AnimationSystem_v1.IdleOpenObj.Length ; i++)
			{
				AnimationSystem_v1.IdleOpenObj[i].SetActive(true);
			}
		}
		
		//關閉車的所有閒置物件
		for(int i = 0 ; i < AnimationSystem_v1.LastIdleCloseObj.Length ; i++)
		{
			// The Last idle lists run last and decide the final state of objects that appear in
			// both sets.
			AnimationSystem_v1.LastIdleCloseObj[i].SetActive(false);
		}
		
		//開啟車的所有事件物件
		for(int i = 0 ; i < AnimationSystem_v1.LastIdleOpenObj.Length ; i++)
		{
			AnimationSystem_v1.LastIdleOpenObj[i].SetActive(true);
		}
		
		//如果物件不為車就設定狀態為閒置
		if(AnimalSystem_v1.IsCar == false)
		{
			// Going back to IdleState stops LateUpdate from calling EventEnd again for this event.
			MyEventState = EventState_v1.IdleState;
		}

		//如果動物自動循環且動物速度有變化值
		if(PathSystem_v1.IsAlwaysRun == true && PathSystem_v1.ChangeRunSpeed != 0)
		{
			// DoMove saved IdleSpeed before switching to ChangeRunSpeed, so this restores the
			// always-running path's speed from before the event; IdleSpeed keeps its default 0
			// until DoMove has stored a speed.
			PathSystem_v1.Path.pathSpeed = IdleSpeed;

			PlayIdleAni();
		}

		//判定開始執行自訂事件
		for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
		{
			//觸發創建動物遊戲物件
			if(TimeDelayEventSystem_v1[i].IsTriggerOnEventEnd == true)
			{
				string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

				StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);

				//設定僅觸發設定
				if(TimeDelayEventSystem_v1[i].IsTriggerOnlyOnce == true)
				{
					// Once-only end entries are disarmed after their first launch.
					TimeDelayEventSystem_v1[i].IsTriggerOnEventEnd = false;
				}
			}
		}
	}

	//回到軌道
	public IEnumerator GoBack()
	{
		//取得返回所用的所需時間
		float TempRotateAroundTime = RotateAroundSystem_v1.RotateAroundTime;

		//判定當VR模式為關的時候
		if(GameObject.Find("Main Camera").transform.FindChild("SonCamera").GetComponent<Camera>().enabled == false && RotateAroundSystem_v1.GlassRotateAroundTime != 0)
		{
			//重設時間為所設定的複查模式時間
			TempRotateAroundTime = RotateAroundSystem_v1.GlassRotateAroundTime;
		}

		// The wait is RotateAroundTime, or GlassRotateAroundTime when the SonCamera camera is
		// disabled and that time is nonzero; for example, 8 and 12 give a 12 s wait with SonCamera
		// off.
		yield return new WaitForSeconds(TempRotateAroundTime);

		//終止相機旋轉物件
		CameraTrackObjParent.GetComponent<TweenRotation>().enabled = false;

		// After the wait the orbit tween is already switched off, and this model goes idle before
		// the camera is handed back.
		PlayIdleAni();

		//如果是使用直升機返回車子
		if(MoveToSystem_v1.IsMoveBackByFeiChuan == true)
		{
			// The temp parent moves onto the camera and takes its yaw, so moving the camera under
			// it leaves the camera's world position unchanged.
			CameraTempObjParent.transform.position = mainCam.transform.position;
			CameraTempObjParent.transform.eulerAngles = new Vector3(CameraTempObjParent.transform.eulerAngles.x, mainCam.transform.eulerAngles.y, CameraTempObjParent.transform.eulerAngles.z);
			// Unity's parent setter keeps the world pose; the next step zeroes the local yaw so
			// that the parent carries the heading.
			mainCam.transform.parent = CameraTempObjParent;
			mainCam.transform.localEulerAngles = new Vector3(mainCam.transform.localEulerAngles.x, 0,mainCam.transform.localEulerAngles.z);
			// ChangeRotateObj is aimed at DiQiuObj and its local Y angle is copied onto the temp
			// parent, which turns the camera's heading while keeping the parent's X and Z angles.
			MoveToSystem_v1.ChangeRotateObj.transform.LookAt(MoveToSystem_v1.DiQiuObj.transform.position);
			CameraTempObjParent.transform.localEulerAngles = new Vector3(CameraTempObjParent.transform.localEulerAngles.x, MoveToSystem_v1.ChangeRotateObj.transform.localEulerAngles.y,CameraTempObjParent.transform.localEulerAngles.z);

			//判定開始執行自訂事件
			for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
			{
				//觸發創建動物遊戲物件
				if(TimeDelayEventSystem_v1[i].IsTriggerOnMoveBackStart == true)
				{
					string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

					// Move-back-start entries fire only on this IsMoveBackByFeiChuan path.
					StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);

					//設定僅觸發設定
					if(TimeDelayEventSystem_v1[i].IsTriggerOnlyOnce == true)
					{
						TimeDelayEventSystem_v1[i].IsTriggerOnMoveBackStart = false;
					}
				}
			}
		}

		//如果系統為新版本返回進階模式版
		if(MoveToSystem_v1.IsMoveBackNewMoveingBack == true)
		{
			// The camera goes back to the MoveToObj passed to TouchEvent, and that object's own
			// component drives the flight; the new style passes this model's NewMoveingBackSpeed.
			MoveToObj.GetComponent<MagicModelSystem_v1>().MoveingBackToCar(false,true,MoveToSystem_v1.NewMoveingBackSpeed);
		}
		//如果系統為旋轉等待時間版
		else if(MoveToSystem_v1.IsMoveBackUniform == true)
		{
			// With both flags false the receiver ends in OldMoveingBack and moves at its own
			// RotateAroundSystem_v1.MoveSpeed.
			MoveToObj.GetComponent<MagicModelSystem_v1>().MoveingBackToCar(false,false,0);
		}
		//如果系統為舊版本返回
		else
		{
			// With the first flag true the receiver runs its advanced return coroutine if its
			// IsMoveBackUsing is set, and otherwise enters MoveingBack.
			MoveToObj.GetComponent<MagicModelSystem_v1>().MoveingBackToCar(true,false,0);
		}
	}

	//動物回到車子走畢後
	public void DidMoveBackCar()
	{
		//如果沒有進入自我暫停狀態就繼續動物行進
		if(IsSlefPause == false)
		{
			//動物繼續開始移動
			ContinueMove();
		}

		//改回狀態為不旋轉
		MyRotateState = RotateState_v1.NotRotate;

		//判定開始執行自訂事件
		for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
		{
			//觸發創建動物遊戲物件
			if(TimeDelayEventSystem_v1[i].IsTriggerOnMoveBackEnd == true)
			{
				// By now ContinueMove has resumed the path unless IsSlefPause is set, which DoMove
				// sets when the user paused a pausable path, and NotRotate has stopped FixedUpdate
				// from driving the camera; move-back-end entries then fire.
				string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

				StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);

				//設定僅觸發設定
				if(TimeDelayEventSystem_v1[i].IsTriggerOnlyOnce == true)
				{
					// Once-only move-back-end entries are disarmed after their first launch.
					TimeDelayEventSystem_v1[i].IsTriggerOnMoveBackEnd = false;
				}
			}
		}
	}

	//流程1:移動動物至相機
	public void MoveToAnimal()
	{
		//取得動物移動的半徑
		float TempRadius = RotateAroundSystem_v1.Radius;

		//判定當VR模式為關的時候
		if(GameObject.Find("Main Camera").transform.FindChild("SonCamera").GetComponent<Camera>().enabled == false && RotateAroundSystem_v1.GlassRadius != 0)
		{
			//重設半徑為所設定的複查模式半徑
			TempRadius = RotateAroundSystem_v1.GlassRadius;
		}

		// Only X and Z enter the distance, so height does not change where the camera stops.
		Vector2 AnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
		
		float CameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),AnimalPosV2);

		//判定如果有半徑時，移動時要有半徑，否則動物會突然跳到主相機正前方
		if(TempRadius != 0)
		{
			//計算半徑差後的目的地
			float MyTempPosX = mainCam.transform.position.x + ((1 - TempRadius / CameraAnimalDistance) * (PathSystem_v1.CameraTrackObj.transform.position.x - mainCam.transform.position.x));

			// The stop point lies on the XZ line from camera to model, Radius short of the model:
			// camera + (1 − r/d)·(model − camera). For example, camera x 0, model x 10 and r 2
			// give d 10, factor 0.8 and x 8.
			float MyTempPosZ = mainCam.transform.position.z + ((1 - TempRadius / CameraAnimalDistance) * (PathSystem_v1.CameraTrackObj.transform.position.z - mainCam.transform.position.z));

			// Height comes from the model, so the camera rises or drops to the model's track
			// height while closing in.
			float MyTempPosY = PathSystem_v1.CameraTrackObj.transform.position.y;

			MovetoPosition = new Vector3(MyTempPosX,MyTempPosY,MyTempPosZ);
		}
		else
		{
			// With a radius of 0 the camera flies onto the model's CameraTrackObj itself.
			MovetoPosition = PathSystem_v1.CameraTrackObj.transform.position;
		}

		//設定相機暫存物件的位置為目前所面對的方向
		CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
		// The temp parent copies the track parent's local position and world angles. The camera,
		// moved under it next with its world pose kept, then travels apart from the track parent
		// until RotateAround reattaches it.
		CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;

		//設定主相機為相機暫存物件的切換
		mainCam.transform.parent = CameraTempObjParent;

		//設定目前目標物件為動物
		TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;

		//讓暫存相機進入移動階段
		MyRotateState = RotateState_v1.MoveingTo;

		//暫停上一個目標的移動
		MoveToObj.GetComponent<MagicModelSystem_v1>().PauseMove();

		//讓相機週遭碰撞為禁行
		mainCam.GetComponent<MagicGlassRayDetection>().ChangeDoNotRay();

		//當動物為閒置狀態時，動物觸發設定為停止動物移動動畫
		if(PathSystem_v1.IsAlwaysRun == true && GetCurrentPlayingAnimationClip(AnimationSystem_v1.Model.gameObject) == AnimationSystem_v1.EventAniName)
		{
			// For always-running paths the clip playing now decides the pause: the event clip is
			// replaced through PlayIdleAni, and the idle clip by a clip named literally "Idle";
			// both pause the path first.
			PathSystem_v1.Path.Pause();
			// Only a Moveing state is marked Pauseing, so a NotStart path keeps NotStart.
			if(MyMoveingState.Equals(MoveingState_v1.Moveing))
			{
				MyMoveingState = MoveingState_v1.Pauseing;
			}

			PlayIdleAni();
		}

		//當動物為事件狀態時，動物觸發設定為停止動物移動動畫
		if(PathSystem_v1.IsAlwaysRun == true && GetCurrentPlayingAnimationClip(AnimationSystem_v1.Model.gameObject) == AnimationSystem_v1.IdelAniName)
		{
			PathSystem_v1.Path.Pause();
			if(MyMoveingState.Equals(MoveingState_v1.Moveing))
			{
				MyMoveingState = MoveingState_v1.Pauseing;
			}
			
			// This uses a clip named "Idle" on the model's Animation, not IdelAniName.
			AnimationSystem_v1.Model.CrossFade("Idle");
		}

		//若沒有觸發過動物飛機的動作，動物的停止移動
		if(AnimalSystem_v1.IsCar == true && MyMoveingState.Equals(MoveingState_v1.Moveing))
		{
			// A car that is still moving is paused through PauseMove, which also checks that the
			// path is playing and plays the pause animation.
			PauseMove();
		}
	}

	//流程1:進階版移動動物至相機
	public void MoveToAnimalWithMoveToSystem()
	{
		//取得動物移動的半徑
		float TempRadius = RotateAroundSystem_v1.Radius;

		//判定當VR模式為關的時候
		if(GameObject.Find("Main Camera").transform.FindChild("SonCamera").GetComponent<Camera>().enabled == false && RotateAroundSystem_v1.GlassRadius != 0)
		{
			//重設半徑為所設定的複查模式半徑
			TempRadius = RotateAroundSystem_v1.GlassRadius;
		}
		
		Vector2 AnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
		
		// This distance also sets MoveToByTime_speed below as distance / (time × 20), so each step
		// moves deltaTime × distance / time. For example, 10 units in 2 s gives 0.25, and 0.02 ×
		// 0.25 × 20 = 0.1 per step, about 100 fixed steps.
		float CameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),AnimalPosV2);
		
		//判定如果有半徑時，移動時要有半徑，否則動物會突然跳到主相機正前方
		if(TempRadius != 0)
		{
			//計算半徑差後的目的地
			float MyTempPosX = mainCam.transform.position.x + ((1 - TempRadius / CameraAnimalDistance) * (PathSystem_v1.CameraTrackObj.transform.position.x - mainCam.transform.position.x));
			
			// Same radius-offset stop point as MoveToAnimal.
			float MyTempPosZ = mainCam.transform.position.z + ((1 - TempRadius / CameraAnimalDistance) * (PathSystem_v1.CameraTrackObj.transform.position.z - mainCam.transform.position.z));
			
			float MyTempPosY = PathSystem_v1.CameraTrackObj.transform.position.y;
			
			MovetoPosition = new Vector3(MyTempPosX,MyTempPosY,MyTempPosZ);
		}
		else
		{
			MovetoPosition = PathSystem_v1.CameraTrackObj.transform.position;
		}
		
		//設定相機暫存物件的位置為目前所面對的方向
		CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
		// The speed phase is reset to HighSpeedMoving just below, so a phase left over from an
		// earlier trip does not carry on.
		CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;
		
		//設定主相機為相機暫存物件的切換
		mainCam.transform.parent = CameraTempObjParent;
		
		//設定目前目標物件為動物
		TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;
		
		//設定目前動物相機狀態為高速移動
		MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.HighSpeedMoving;

		//如果進階版移動到設定為一般時間移動
		if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.MoveToByTime))
		{
			//計算移動速度
			MoveToSystem_v1.MoveToByTime_speed = CameraAnimalDistance / (MoveToSystem_v1.MoveToByTime_time * 20);
		}

		//如果進階版移動到設定為逐漸緩慢移動
		if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedToLowThenSlowly))
		{
			// In the decelerating style a model already within
			// HighSpeedThenSlowly_slowDistanceToEnd skips the ramp and starts at slow speed; the
			// two-speed style makes its switch on the first FixedUpdate instead.
			TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
			
			TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
			
			//如果目前距離小於設定距離開始逐漸緩慢移動
			if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
			{
				//轉換至逐漸緩慢移動
				MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
			}
		}
		
		//讓暫存相機進入移動階段
		MyRotateState = RotateState_v1.MoveingTo;
		
		//暫停上一個目標的移動
		MoveToObj.GetComponent<MagicModelSystem_v1>().PauseMove();
		
		//讓相機週遭碰撞為禁行
		mainCam.GetComponent<MagicGlassRayDetection>().ChangeDoNotRay();
		
		//當動物為閒置狀態時，動物觸發設定為停止動物移動動畫
		if(PathSystem_v1.IsAlwaysRun == true && GetCurrentPlayingAnimationClip(AnimationSystem_v1.Model.gameObject) == AnimationSystem_v1.EventAniName)
		{
			// Same always-running pause handling as MoveToAnimal.
			PathSystem_v1.Path.Pause();
			if(MyMoveingState.Equals(MoveingState_v1.Moveing))
			{
				MyMoveingState = MoveingState_v1.Pauseing;
			}
			
			PlayIdleAni();
		}
		
		//當動物為事件狀態時，動物觸發設定為停止動物移動動畫
		if(PathSystem_v1.IsAlwaysRun == true && GetCurrentPlayingAnimationClip(AnimationSystem_v1.Model.gameObject) == AnimationSystem_v1.IdelAniName)
		{
			PathSystem_v1.Path.Pause();
			if(MyMoveingState.Equals(MoveingState_v1.Moveing))
			{
				MyMoveingState = MoveingState_v1.Pauseing;
			}
			
			AnimationSystem_v1.Model.CrossFade("Idle");
		}
		
		//若沒有觸發過動物飛機的動作，動物的停止移動
		if(AnimalSystem_v1.IsCar == true && MyMoveingState.Equals(MoveingState_v1.Moveing))
		{
			PauseMove();
		}
	}

	//流程2:旋轉物件使其置中
	private void RotateAround()
	{
		//轉為旋轉物件的狀態
		MyRotateState = RotateState_v1.Rotateing;

		//設定暫存父物件為主相機
		mainCam.transform.parent = CameraTrackObjParent;


		//如果動物不是飛機
		if(AnimalSystem_v1.IsCar == false)
		{
			//如果設定半徑的相機位移不為0
			if(RotateAroundSystem_v1.Radius != 0)
			{
				//旋轉一圈以上
				if(RotateAroundSystem_v1.RotateAroundCirle != 0)
				{
					// The camera has just been moved under the track parent, so TweenRotation on
					// that parent swings it around the parent's origin; the tween runs only when
					// Radius is nonzero, and a RotateAroundCirle of 0 falls back to a duration of
					// 30.
					CameraTrackObjParent.GetComponent<TweenRotation>().duration = RotateAroundSystem_v1.RotateAroundCirle;
				}
				else
				{
					CameraTrackObjParent.GetComponent<TweenRotation>().duration = 30;
				}

				//判定當VR模式為關的時候
				if(GameObject.Find("Main Camera").transform.FindChild("SonCamera").GetComponent<Camera>().enabled == false && RotateAroundSystem_v1.GlassRadius != 0)
				{
					//複查旋轉時間
					if(RotateAroundSystem_v1.GlassRotateAroundCirle != 0)
					{
						// Glass mode overrides the duration with GlassRotateAroundCirle (60 when
						// that is 0) only while SonCamera is disabled and GlassRadius is nonzero;
						// GoBack switches the tween off later.
						CameraTrackObjParent.GetComponent<TweenRotation>().duration = RotateAroundSystem_v1.GlassRotateAroundCirle;
					}
					else
					{
						CameraTrackObjParent.GetComponent<TweenRotation>().duration = 60;
					}
				}

				//旋轉動畫開始
				CameraTrackObjParent.GetComponent<TweenRotation>().enabled = true;
			}
			
			//關閉VRUI
			VRUIControl.CloseSightUI();
		}

		//如果動物不是飛機且設定半徑的相機位移不為0
		if(AnimalSystem_v1.IsCar == false && RotateAroundSystem_v1.Radius != 0)
		{
			//旋轉動畫開始
			CameraTrackObjParent.GetComponent<TweenRotation>().enabled = true;
		}

		//事件開始
		EventStart();
	}

	//流程3:讓目標值回到動物
	private void MoveingBackToCar(bool IsTestMoveToSystem_v1,bool IsNewMoveingBack,float NewMoveingBackSpeed)
	{
		//判定狀態是否為動物正在行進
		if(MyMoveingState.Equals(MoveingState_v1.Moveing))
		{
			//改成動物停止移動的狀態
			MyMoveingState = MoveingState_v1.Pauseing;
			// The receiving model stands still while the camera returns; DidMoveBackCar resumes it
			// unless IsSlefPause is set.
			PathSystem_v1.Path.Pause();
			
			PlayIdleAni();
		}

		//如果使用進階版本返回模式
		if(IsTestMoveToSystem_v1 && MoveToSystem_v1.IsMoveBackUsing)
		{
			//進入進階版公式
			StartCoroutine(DoMoveBackAnimalWithMoveToSystem());

			// The advanced return sets the target and state one frame later in
			// DoMoveBackAnimalWithMoveToSystem, and the camera is not moved to another parent on
			// this path.
			return;
		}

		//計算相機和車子動物距離
		Vector2 AnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
		
		float CameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),AnimalPosV2);
		
		//計算要回到的目的地
		MovetoPosition = PathSystem_v1.CameraTrackObj.transform.position;

		//設定暫存相機物件的位置為目前所面對的方向
		CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
		CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;
		
		//設定主相機為相機暫存物件的切換
		mainCam.transform.parent = CameraTempObjParent;

		//轉回狀態為返回車子狀態
		if(IsNewMoveingBack == true)
		{
			// The state picks the FixedUpdate branch that flies the camera: NewMoveingBack uses
			// the passed speed, MoveingBack uses the basic or advanced settings chosen by
			// IsMoveBackUsing, and OldMoveingBack uses RotateAroundSystem_v1.MoveSpeed.
			MyRotateState = RotateState_v1.NewMoveingBack;

			// The speed is stored on this model so that FixedUpdate can read it on each step.
			MoveToSystem_v1.NewMoveingBackSpeed = NewMoveingBackSpeed;
		}
		else if(IsTestMoveToSystem_v1)
		{
			MyRotateState = RotateState_v1.MoveingBack;
		}
		else
		{
			MyRotateState = RotateState_v1.OldMoveingBack;
		}

		//讓VRUI呈現
		VRUIControl.OpenSightUI();

		//設定目前目標物件為主相機
		TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;
	}

	//進階版本返回模式
	public IEnumerator DoMoveBackAnimalWithMoveToSystem()
	{
		//取得動物移動時的速度
		Vector2 AnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
		
		// This distance is taken before the frame wait and sets MoveToByTime_speed, so a timed
		// return lasts MoveToByTime_time seconds from here; the paused model keeps MovetoPosition
		// valid.
		float CameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),AnimalPosV2);

		//重新計算要回到的目的地
		MovetoPosition = PathSystem_v1.CameraTrackObj.transform.position;

		//如果目前動物相機狀態為高速移動
		MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.HighSpeedMoving;

		//暫停一楨數量，等相機位置重置後在進行後續動作
		yield return 1;

		//判定動物系統和主相機系統的變化
		if(GameObject.Find("RotateObj") != null)
		{
			Transform RotateObj = GameObject.Find("RotateObj").transform;

			// If an object named RotateObj exists, the temp parent's local angles shift by the
			// per-axis gap between the camera's and RotateObj's world angles; for example, camera
			// yaw 30 and RotateObj yaw 10 lower the parent's local yaw by 20.
			CameraTempObjParent.localEulerAngles = CameraTempObjParent.localEulerAngles - (mainCam.eulerAngles - RotateObj.eulerAngles);
		}

		//如果進階版移動到設定為一般時間移動
		if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.MoveToByTime))
		{
			//計算移動速度
			MoveToSystem_v1.MoveToByTime_speed = CameraAnimalDistance / (MoveToSystem_v1.MoveToByTime_time * 20);
		}
		
		//如果進階版移動到設定為逐漸緩慢移動
		if(MoveToSystem_v1.MoveToStyle_v1.Equals(MoveToStyle_v1.HighSpeedToLowThenSlowly))
		{
			TempAnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
			
			TempCameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),TempAnimalPosV2);
			
			//如果目前距離小於設定距離開始逐漸緩慢移動
			if(TempCameraAnimalDistance <= MoveToSystem_v1.HighSpeedThenSlowly_slowDistanceToEnd)
			{
				//轉換至逐漸緩慢移動
				MoveToSystem_v1.SlowlySpeedState_v1 = SlowlySpeedState_v1.SlowlySpeedMoving;
			}
		}

		//改回狀態為返回車子狀態
		MyRotateState = RotateState_v1.MoveingBack;

		//讓VRUI呈現
		VRUIControl.OpenSightUI();
		
		//設定目前目標物件為主相機
		TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;
	}

	//延遲後讓遊戲物件再度追蹤主相機
	public void MoveBackContinueFollowMainCam()
	{
		//判定相機回到最後所停住的位置追蹤腳本反應時間
		StartCoroutine(IEMoveBackContinueFollowMainCam());
	}

	//延遲後讓遊戲物件再度追蹤主相機
	private IEnumerator IEMoveBackContinueFollowMainCam()
	{
		// One wait runs per call, and every DistanceStopFollowObj entry must carry
		// GameObjectTrackMainCamera.
		yield return new WaitForSeconds(MoveToSystem_v1.MoveBackContinueFollowMainCamTime);
		
		//讓追蹤系統再度啟動
		for(int i = 0 ; i < MoveToSystem_v1.DistanceStopFollowObj.Length ; i++)
		{
			MoveToSystem_v1.DistanceStopFollowObj[i].GetComponent<GameObjectTrackMainCamera>().enabled = true;
		}
	}

	//舊版PathInfo系統返回系統
	public void MoveBackAnimalWithOldGameObjectSystem()
	{
		//判定狀態是否為動物正在行進
		if(MyMoveingState.Equals(MoveingState_v1.Moveing))
		{
			//改成動物停止移動的狀態
			MyMoveingState = MoveingState_v1.Pauseing;
			// Works like the basic MoveingBackToCar return but always ends in MoveingBack, so
			// FixedUpdate picks the basic or advanced branch by IsMoveBackUsing.
			PathSystem_v1.Path.Pause();
			
			PlayIdleAni();
		}
		
		//計算相機和車子動物距離
		Vector2 AnimalPosV2 = new Vector2(PathSystem_v1.CameraTrackObj.transform.position.x,PathSystem_v1.CameraTrackObj.transform.position.z);
		
		float CameraAnimalDistance = Vector2.Distance(new Vector2(mainCam.transform.position.x,mainCam.transform.position.z),AnimalPosV2);
		
		//計算要回到的目的地
		MovetoPosition = PathSystem_v1.CameraTrackObj.transform.position;

		//設定暫存相機物件的位置為目前所面對的方向
		CameraTempObjParent.transform.localPosition = CameraTrackObjParent.transform.localPosition;
		CameraTempObjParent.transform.eulerAngles = CameraTrackObjParent.transform.eulerAngles;
		
		//設定主相機為相機暫存物件的切換
		mainCam.transform.parent = CameraTempObjParent;
		
		//轉回狀態為返回車子狀態
		MyRotateState = RotateState_v1.MoveingBack;
		
		//讓VRUI呈現
		VRUIControl.OpenSightUI();
		
		//設定目前目標物件為主相機
		TrackObj.TrackingObj = PathSystem_v1.CameraTrackObj.transform;
	}

	//停止旋轉動作
	public void StopRotateAround()
	{
		// Only the state changes: the camera keeps its parent and a running TweenRotation is not
		// stopped.
		MyRotateState = RotateState_v1.NotRotate;
	}

	//路徑系統
	public void DoMove()
	{
		//如果動物的路線為一直跑動則不執行
		if(PathSystem_v1.IsAlwaysRun == true)
		{
			//如果動物的路線有變化跑動速度
			if(PathSystem_v1.ChangeRunSpeed != 0)
			{
				//取出目前動物跑動速度並轉換速度
				IdleSpeed = PathSystem_v1.Path.pathSpeed;
				
				// The old speed goes into IdleSpeed so that EventEnd can restore it; a second
				// DoMove during the same event would store ChangeRunSpeed instead.
				PathSystem_v1.Path.pathSpeed = PathSystem_v1.ChangeRunSpeed;
			}
			
			// Always-running paths never reach the toggle below, because EventStart replays them
			// itself.
			return;
		}
		
		// Each call toggles by state: NotStart restarts from the beginning, Moveing pauses or
		// stops, and Pauseing resumes.
		switch(MyMoveingState)
		{
		//按下後改狀態為開始移動
		case MoveingState_v1.NotStart:
			ReStartMove();
			break;
			//按下後改狀態為暫停移動
		case MoveingState_v1.Moveing:
			if(PathSystem_v1.IsCanPause == true)
			{
				// IsSlefPause marks a pause the user asked for, so DidMoveBackCar does not resume
				// it after a camera return; ContinueMove clears the flag.
				PauseMove();

				//使動物進入自我暫停狀態
				IsSlefPause = true;
			}
			else
			{
				// Paths that cannot pause go to NotStart, so the next toggle restarts them through
				// ReStartMove.
				StopMove();
			}
			break;
			//按下後改狀態為繼續移動
		case MoveingState_v1.Pauseing:
			ContinueMove();
			break;
			
		default:
			break;
		}
	}

	//路徑系統:開始移動
	public void StartMove()
	{
		//設定狀態為移動中
		MyMoveingState = MoveingState_v1.Moveing;
		
		//如果動物不是飛機
		if(PathSystem_v1.IsCanMove == true)
		{
			// Unlike ReStartMove, this plays from wherever the path was left and also plays the
			// event animation.
			PathSystem_v1.Path.Play();
		}
		
		//播放動畫
		PlayEventAni();
	}
	
	//路徑系統:停止移動:回到起始點位
	public void StopMove()
	{
		//設定狀態為尚未開始
		MyMoveingState = MoveingState_v1.NotStart;
		
		//如果動物不是飛機
		if(PathSystem_v1.IsCanMove == true)
		{
			// NotStart sends the next DoMove through ReStartMove, which seeks to 0.
			PathSystem_v1.Path.Stop();
		}
		
		//播放動畫
		PlayIdleAni();
	}

	//動物移動到物品位置後的事件
	public void StartMoveToObj()
	{
		//判定開始執行自訂事件
		for(int i = 0 ; i < TimeDelayEventSystem_v1.Length ; i++)
		{
			//觸發創建動物遊戲物件
			if(TimeDelayEventSystem_v1[i].IsTriggerOnMoveEnd == true)
			{
				// Fires the entries flagged IsTriggerOnMoveEnd and disarms once-only ones, the
				// same way as the other trigger points.
				string EventName = "IE" + TimeDelayEventSystem_v1[i].TimeDelayEventSystemName_v1.ToString();

				StartCoroutine(EventName,TimeDelayEventSystem_v1[i]);

				//設定僅觸發設定
				if(TimeDelayEventSystem_v1[i].IsTriggerOnlyOnce == true)
				{
					TimeDelayEventSystem_v1[i].IsTriggerOnMoveEnd = false;
				}
			}
		}
	}
	
	//路徑系統:暫停移動
	public void PauseMove()
	{
		//如果動物目前為開始移動
		if(PathSystem_v1.Path.isPlaying == true)
		{
			//設定狀態為暫停中
			MyMoveingState = MoveingState_v1.Pauseing;
			
			//如果動物不是飛機
			if(PathSystem_v1.IsCanMove == true)
			{
				// Reached only while the path is playing; otherwise the call leaves the state and
				// animation unchanged.
				PathSystem_v1.Path.Pause();
			}
			
			//播放動畫
			PlayPauseAni();
		}
	}
	
	//路徑系統:繼續移動
	public void ContinueMove()
	{
		//如果狀態為暫停中
		if(MyMoveingState.Equals(MoveingState_v1.Pauseing))
		{
			//設定狀態為移動中
			MyMoveingState = MoveingState_v1.Moveing;
			
			//如果動物不是飛機
			if(PathSystem_v1.IsCanMove == true)
			{
				// Only a Pauseing model resumes, and IsSlefPause is cleared only when a resume
				// actually happens.
				PathSystem_v1.Path.Play();
			}
			
			//播放動畫
			PlayContinueAni();

			//使動物脫離自我暫停狀態
			IsSlefPause = false;
		}
	}
	
	//路徑系統:重新開始
	public void ReStartMove()
	{
		//設定狀態為移動中
		MyMoveingState = MoveingState_v1.Moveing;
		
		//如果動物不是飛機
		if(PathSystem_v1.IsCanMove == true)
		{
			//從起點重新播放
			PathSystem_v1.Path.Seek(0);
			
			// Seek(0) before Play rewinds the path, and unlike StartMove no animation changes
			// here.
			PathSystem_v1.Path.Play();
		}
	}

	//動畫系統:播放閒置動畫及音檔
	public void PlayIdleAni()
	{
		//播放閒置動畫並循環
		if(AnimationSystem_v1.IdelAniName.Equals(string.Empty) == false && AnimationSystem_v1.IdelAniName != AnimationSystem_v1.EventAniName)
		{
			// The idle crossfade is skipped when the idle name is empty or equals the event name,
			// so a model that shares one clip keeps playing it.
			AnimationSystem_v1.Model.CrossFade(AnimationSystem_v1.IdelAniName);
		}
		
		//播放閒置音檔
		if(AnimationSystem_v1.IdelAudio != null)
		{
			// Audio swaps to idle: the idle sound plays and the event sound stops, and each is
			// optional.
			AnimationSystem_v1.IdelAudio.Play();
		}
		
		//停止事件音檔
		if(AnimationSystem_v1.EventAudio != null)
		{
			AnimationSystem_v1.EventAudio.Stop();
		}
	}

	//動畫系統:播放暫停動畫及音檔
	public void PlayPauseAni()
	{
		//判定目前物件狀態為非播放閒置動畫狀態
		if(AnimationSystem_v1.Model.isPlaying == false)
		{
			// A model with nothing playing is left untouched, so pause visuals apply only while
			// some clip is running.
			return;
		}

		//判定如果設定有暫停動畫事件
		if(AnimationSystem_v1.PauseAniName.Equals(string.Empty) == false)
		{
			//播放暫停動畫並循環
			AnimationSystem_v1.Model.CrossFade(AnimationSystem_v1.PauseAniName);
			
			//停止閒置音檔
			if(AnimationSystem_v1.IdelAudio != null)
			{
				// With a pause clip set, the event sound plays during the pause; without one, the
				// else branch falls back to the idle clip and idle sound.
				AnimationSystem_v1.IdelAudio.Stop();
			}
			
			//播放事件音檔
			if(AnimationSystem_v1.EventAudio != null)
			{
				AnimationSystem_v1.EventAudio.Play();
			}
		}
		else
		{
			//播放閒置動畫並循環
			AnimationSystem_v1.Model.CrossFade(AnimationSystem_v1.IdelAniName);
			
			//播放閒置音檔
			if(AnimationSystem_v1.IdelAudio != null)
			{
				AnimationSystem_v1.IdelAudio.Play();
			}
			
			//停止事件音檔
			if(AnimationSystem_v1.EventAudio != null)
			{
				AnimationSystem_v1.EventAudio.Stop();
			}
		}
	}
	
	//動畫系統:播放繼續動畫及音檔
	public void PlayContinueAni()
	{
		//判定目前物件狀態為非播放閒置動畫狀態
		if(AnimationSystem_v1.Model.isPlaying == false)
		{
			// Same guard as PlayPauseAni: nothing changes while no clip is playing.
			return;
		}

		//判定如果事件目標不為尚未設定
		if(AnimationSystem_v1.IdelAniName.Equals(string.Empty) == false && AnimationSystem_v1.IdelAniName != AnimationSystem_v1.EventAniName)
		{
			//播放事件動畫並循環
			AnimationSystem_v1.Model.CrossFade(AnimationSystem_v1.EventAniName);
		}
		
		//停止閒置音檔
		if(AnimationSystem_v1.IdelAudio != null)
		{
			// The event clip is chosen only when the idle name is set and differs from the event
			// name, the same test as PlayIdleAni.
			AnimationSystem_v1.IdelAudio.Stop();
		}
		
		//播放事件音檔
		if(AnimationSystem_v1.EventAudio != null)
		{
			AnimationSystem_v1.EventAudio.Play();
		}
	}

	//取得目前播放中動畫名稱
	private string GetCurrentPlayingAnimationClip(GameObject go)
	{
		// Returns empty for a null object, a missing Animation or nothing playing, so a caller
		// comparing it against a clip name gets no match.
		if (go == null || go.GetComponent<Animation>() == null || go.GetComponent<Animation>().isPlaying == false)
			return string.Empty;
		
		// Enumerating an Animation yields its AnimationStates in the component's order; during a
		// crossfade two may be playing, and the first one listed is returned.
		foreach (AnimationState anim in go.GetComponent<Animation>())
		{
			if (go.GetComponent<Animation>().IsPlaying(anim.name))
				return anim.name;
		}
		
		return string.Empty;
	}

	//動畫系統:播放事件動畫及音檔
	public void PlayEventAni()
	{
		//播放事件動畫並循環
		if(AnimationSystem_v1.IdelAniName.Equals(string.Empty) == false)
		{
			// The event clip plays only when IdelAniName is set; EventAniName itself is not
			// checked.
			AnimationSystem_v1.Model.CrossFade(AnimationSystem_v1.EventAniName);
		}
		
		//停止閒置音檔
		if(AnimationSystem_v1.IdelAudio != null)
		{
			AnimationSystem_v1.IdelAudio.Stop();
		}
		
		//播放事件音檔
		if(AnimationSystem_v1.EventAudio != null)
		{
			AnimationSystem_v1.EventAudio.Play();
		}
		
		//播放教學音檔
		if(AnimationSystem_v1.TeachAudio != null)
		{
			// TeachAudio also times the event, because LateUpdate calls EventEnd once it stops.
			AnimationSystem_v1.TeachAudio.Play();
		}
	}

	//停止所有IE
	public void StopAllIE()
	{
		//停止所有IE
		StopAllCoroutines();
	}

	//關閉指定遊戲物件
	public void DistanceCloseObj()
	{
		//判定相機回到最後所停住的位置關閉模型反應時間
		StartCoroutine(IEDistanceCloseObj());
	}
	
	//關閉指定遊戲物件
	public IEnumerator IEDistanceCloseObj()
	{
		// The same MoveBackDistanceCloseWaitSeconds delay applies on the way to the model and on
		// the way back.
		yield return new WaitForSeconds(MoveToSystem_v1.MoveBackDistanceCloseWaitSeconds);
		
		//關閉指定遊戲物件
		for(int i = 0 ; i < MoveToSystem_v1.DistanceCloseObj.Length ; i++)
		{
			MoveToSystem_v1.DistanceCloseObj[i].gameObject.SetActive(false);
		}
	}

	//手動觸發IE序列號
	public void TriggerPlayIE(int TimeDelayEventSystemNo)
	{
		//判定開始執行自訂事件
		string EventName = "IE" + TimeDelayEventSystem_v1[TimeDelayEventSystemNo].TimeDelayEventSystemName_v1.ToString();
		
		// The index must lie within TimeDelayEventSystem_v1 or the array access throws; once-only
		// flags are ignored here, so the entry can be fired again and again.
		StartCoroutine(EventName,TimeDelayEventSystem_v1[TimeDelayEventSystemNo]);
	}
	
	//停止所有IE
	public IEnumerator IEStopAllIE(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		//停止所有IE
		StopAllCoroutines();

		// Stops every coroutine on this component, including GoBack and pending delays, and never
		// calls OnFinishEvent, so nothing chains from this entry.
		yield return 0;
	}

	//停止指定IE
	public IEnumerator IEStopChoosenIE(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);

		// ChoosenIE is an index into TimeDelayEventSystem_v1, and only that entry's event type
		// forms the name; StopCoroutine by name stops every coroutine started here under that
		// name, not just one.
		string EventName = "IE" + TimeDelayEventSystem_v1[TempTimeDelayEventSystem.ChoosenIE].TimeDelayEventSystemName_v1.ToString();

		//停止所選的IE
		StopCoroutine(EventName);

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//改變追蹤速度
	public IEnumerator IEChangeMoveSpeed(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// The speed is written straight to the path and IdleSpeed is not updated, so an
		// always-running model's EventEnd may later restore its saved speed.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);

		//改變追蹤速度
		PathSystem_v1.Path.pathSpeed = TempTimeDelayEventSystem.ChangeSpeed;

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//動物開始移動
	public IEnumerator IEStartMove(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Unlike StartMove this leaves the animation alone, and the state becomes Moveing even
		// when IsCanMove is false and the path does not play.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改成動物正在移動的狀態
		MyMoveingState = MoveingState_v1.Moveing;
		
		if(PathSystem_v1.IsCanMove == true)
		{
			PathSystem_v1.Path.Play();
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//動物停止移動
	public IEnumerator IEStopMove(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Leaves the animation as it is; NotStart means the next DoMove restarts through
		// ReStartMove.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改成動物停止移動的狀態
		MyMoveingState = MoveingState_v1.NotStart;
		
		if(PathSystem_v1.IsCanMove == true)
		{
			PathSystem_v1.Path.Stop();
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//動物暫停移動
	public IEnumerator IEPauseMove(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Same checks as PauseMove, but IsSlefPause is left alone, so a later DidMoveBackCar can
		// resume the model.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//如果判定動物目前為移動中狀態
		if(PathSystem_v1.Path.isPlaying == true)
		{
			//改成動物暫停移動的狀態
			MyMoveingState = MoveingState_v1.Pauseing;
			
			if(PathSystem_v1.IsCanMove == true)
			{
				PathSystem_v1.Path.Pause();
			}

			PlayPauseAni();
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//動物繼續移動
	public IEnumerator IEContinueMove(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Resumes only from Pauseing and, unlike ContinueMove, leaves IsSlefPause unchanged.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//如果執行動物暫停移動的狀態後的繼續
		if(MyMoveingState.Equals(MoveingState_v1.Pauseing))
		{
			//改成動物正在移動的狀態
			MyMoveingState = MoveingState_v1.Moveing;
			
			if(PathSystem_v1.IsCanMove == true)
			{
				PathSystem_v1.Path.Play();
			}

			PlayContinueAni();
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//動物重新開始移動
	public IEnumerator IEReStartMove(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Rewinds with Seek(0) before playing; the state becomes Moveing even without IsCanMove.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改成動物正在移動的狀態
		MyMoveingState = MoveingState_v1.Moveing;
		
		if(PathSystem_v1.IsCanMove == true)
		{
			PathSystem_v1.Path.Seek(0);
			
			PathSystem_v1.Path.Play();
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//開啟物件
	public IEnumerator IEOpenObj(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//開啟所有指定的物件
		for(int i = 0 ; i < TempTimeDelayEventSystem.OpenObj.Length ; i++)
		{
			// Null entries are skipped, so the list may contain gaps.
			if(TempTimeDelayEventSystem.OpenObj[i] != null)
			{
				TempTimeDelayEventSystem.OpenObj[i].SetActive(true);
			}
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//關閉物件
	public IEnumerator IECloseObj(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//關閉所有指定的物件
		for(int i = 0 ; i < TempTimeDelayEventSystem.CloseObj.Length ; i++)
		{
			if(TempTimeDelayEventSystem.CloseObj[i] != null)
			{
				TempTimeDelayEventSystem.CloseObj[i].SetActive(false);
			}
		}

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//播放動物動畫
	public IEnumerator IEPlayAni(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// AnimationObj needs an Animation component that holds a clip named AniEventString.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//播放動畫
		TempTimeDelayEventSystem.AnimationObj.GetComponent<Animation>().CrossFade(TempTimeDelayEventSystem.AniEventString);

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//播放音檔
	public IEnumerator IEPlayAudio(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		// There is no null check here, so every PlayAudio entry must be assigned; StopAudio below
		// works the same way.
		for(int i = 0 ; i < TempTimeDelayEventSystem.PlayAudio.Length ; i++)
		{
			TempTimeDelayEventSystem.PlayAudio[i].Play();
		}
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//暫停音檔
	public IEnumerator IEStopAudio(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		for(int i = 0 ; i < TempTimeDelayEventSystem.StopAudio.Length ; i++)
		{
			TempTimeDelayEventSystem.StopAudio[i].Stop();
		}
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//播放生成器
	public IEnumerator IEPlayParticleSystem(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		TempTimeDelayEventSystem.ParticleSystemObj.Play();
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//暫停生成器
	public IEnumerator IEStopParticleSystem(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		TempTimeDelayEventSystem.ParticleSystemObj.Stop();
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//改變位置
	public IEnumerator IEChangePosition(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// Local values are used, so the result depends on ChangeObj's current parent; the angle
		// and scale events work the same way.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改變物件位置
		TempTimeDelayEventSystem.ChangeObj.transform.localPosition = TempTimeDelayEventSystem.ChangePosition;
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//改變座標
	public IEnumerator IEChangeEulerAngles(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改變物件角度
		TempTimeDelayEventSystem.ChangeObj.transform.localEulerAngles = TempTimeDelayEventSystem.ChangeEulerAngles;
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//改變比例
	public IEnumerator IEChangeScale(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//改變物件比例
		TempTimeDelayEventSystem.ChangeObj.transform.localScale = TempTimeDelayEventSystem.ChangeScale;
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//改變父物件
	public IEnumerator IEChangeParent(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// A direct ChangeObjParent reference wins. Otherwise the name is looked up, and
		// GameObject.Find sees only active objects; if neither is set or the name finds nothing,
		// the parent stays the same and OnFinishEvent still runs.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//判定直接設定物件
		if(TempTimeDelayEventSystem.ChangeObjParent != null)
		{
			//改變物件父物件
			TempTimeDelayEventSystem.ChangeObj.transform.parent = TempTimeDelayEventSystem.ChangeObjParent;
		}
		//判定輸入名稱等目標
		else if(TempTimeDelayEventSystem.ChangeObjParentName != string.Empty)
		{
			//判定是否為null值 否則以下派得到null的報錯
			if(GameObject.Find(TempTimeDelayEventSystem.ChangeObjParentName))
			{
				//改變物件父物件
				TempTimeDelayEventSystem.ChangeObj.transform.parent = GameObject.Find(TempTimeDelayEventSystem.ChangeObjParentName).transform;
			}
		}
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}
	
	//改變霧效
	public IEnumerator IEChangeFogSet(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// RenderSettings applies to the whole scene; density matters in the exponential fog modes
		// and start/end distances in linear fog.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//設定霧顏色
		RenderSettings.fogColor = TempTimeDelayEventSystem.RenderSettingsfogColor;
		
		//霧濃度
		RenderSettings.fogDensity = TempTimeDelayEventSystem.RenderSettingsfogDensity;
		
		//霧最近距離
		RenderSettings.fogStartDistance = TempTimeDelayEventSystem.RenderSettingsfogStartDistance;
		
		//霧最遠距離
		RenderSettings.fogEndDistance = TempTimeDelayEventSystem.RenderSettingsfogEndDistance;
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//設定追蹤關閉或開啟
	public IEnumerator IESetGameObjectTrackMainCamera(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//取得模型的AR腳本
		for(int i = 0 ; i < TempTimeDelayEventSystem.GameObjectTrackMainCamera.Length ; i++)
		{
			// All listed objects are enabled or disabled together from the single
			// IsOpenGameObjectTrackMainCamera flag.
			TempTimeDelayEventSystem.GameObjectTrackMainCamera[i].gameObject.GetComponent<GameObjectTrackMainCamera>().enabled = TempTimeDelayEventSystem.IsOpenGameObjectTrackMainCamera;
		}
		
		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//改變朝向
	public IEnumerator IELookAtObj(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		//延遲時間
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);

		// LookAt turns ChangeObj once and does not keep following LookAtObj.
		TempTimeDelayEventSystem.ChangeObj.transform.LookAt(TempTimeDelayEventSystem.LookAtObj.transform);

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//改變相機遠近
	public IEnumerator IEChangeCameraFarClippingPlanes(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		// The three cameras are found by fixed child paths under the main camera, and all of them
		// must exist.
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);

		//改變遠近值的相機
		mainCam.transform.FindChild("SonCamera").GetComponent<Camera>().farClipPlane = TempTimeDelayEventSystem.FarClippingPlanes;
		mainCam.transform.FindChild("VR").FindChild("GlassCameraLeft").GetComponent<Camera>().farClipPlane = TempTimeDelayEventSystem.FarClippingPlanes;
		mainCam.transform.FindChild("VR").FindChild("GlassCameraRight").GetComponent<Camera>().farClipPlane = TempTimeDelayEventSystem.FarClippingPlanes;

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//飛船專用.換飛船上昇及潛降的方向
	public IEnumerator IEChangeFeiChuanRotation(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		yield return new WaitForSeconds(TempTimeDelayEventSystem.DelayTime);
		
		//觸發開啟動作
		TempTimeDelayEventSystem.ChangeFeiChuanRotationObj.GetComponent<ChangeRotateToTransform>().enabled = true;

		// ChangeRotateToTransform stays on for one second of scaled time and is switched off
		// before the chain continues.
		yield return new WaitForSeconds(1f);

		TempTimeDelayEventSystem.ChangeFeiChuanRotationObj.GetComponent<ChangeRotateToTransform>().enabled = false;

		//執行事件完成後開啟事件
		OnEventFinish(TempTimeDelayEventSystem);
	}

	//觸發事件後判定是否有下一個事件
	private void OnEventFinish(TimeDelayEventSystem_v1 TempTimeDelayEventSystem)
	{
		//判定開始執行自訂事件
		if(TempTimeDelayEventSystem.OnFinishEvent.Length != 0)
		{
			// OnFinishEvent holds indices into TimeDelayEventSystem_v1, and each is started by
			// name with its own entry; entries that list each other, such as 0 → 1 and 1 → 0, keep
			// alternating after their delays until stopped.
			for(int i = 0 ; i < TempTimeDelayEventSystem.OnFinishEvent.Length ; i++)
			{
				//開啟下一個事件
				string EventName = "IE" + TimeDelayEventSystem_v1[TempTimeDelayEventSystem.OnFinishEvent[i]].TimeDelayEventSystemName_v1.ToString();
				
				StartCoroutine(EventName,TimeDelayEventSystem_v1[TempTimeDelayEventSystem.OnFinishEvent[i]]);
			}
		}
	}
	
	//在場景結束的時候關掉所有IE
	void OnDisable ()
	{
		// Disabling only the component does not stop its coroutines in Unity, so they are stopped
		// here explicitly, including GoBack and any pending delayed entries.
		StopAllCoroutines();
	}
}
