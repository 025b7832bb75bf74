/*
 * Repeats the settings holders of the first version under _v1 names, so both sets can exist in the
 * same assembly, and extends them. The delayed-event holder gains flags tied to the start and end
 * of moving back, a parent name, a list of objects that track the main camera, a look-at target
 * and a clipping value. A new holder describes a move-to motion: its style, a timed or a
 * fast-then-slow speed profile, distance thresholds for hiding objects or stopping camera
 * following, and the options used while moving back.
 */
using UnityEngine;

[System.Serializable]
public class AnimalSystem_v1{
	public bool IsFirstCamera;
	public bool IsCar;
}

[System.Serializable]
public class PathSystem_v1{
	[SerializeField]
	public CameraPathBezierAnimator Path;
	public CameraPathBezierAnimator[] RandomPath;
	public GameObject CameraTrackObj;
	public bool IsCanMove;
	public bool IsCanPause;
	public bool IsAlwaysRun;
	public float ChangeRunSpeed;
}

[System.Serializable]
public class AnimationSystem_v1{
	public Animation Model;
	public string IdelAniName;
	public AudioSource IdelAudio;
	public string EventAniName;
	public AudioSource EventAudio;
	public AudioSource TeachAudio;
	public string PauseAniName;
	public GameObject[] IdleOpenObj;
	public GameObject[] IdleCloseObj;
	public GameObject[] EventOpenObj;
	public GameObject[] EventCloseObj;
	public GameObject[] LastIdleOpenObj;
	public GameObject[] LastIdleCloseObj;
	public GameObject[] LastEventOpenObj;
	public GameObject[] LastEventCloseObj;
}

[System.Serializable]
public class RotateAroundSystem_v1{
	public float MoveSpeed = 1;
	public float Radius = 3;
	public float RotateAroundTime = 10;
	public float RotateAroundCirle;
	public float GlassRadius;
	public float GlassRotateAroundTime;
	public float GlassRotateAroundCirle;
}

[System.Serializable]
public class TimeDelayEventSystem_v1{
	public bool IsTriggerOnStart;
	public bool IsTriggerOnCollider;
	public bool IsTriggerOnlyOnce;
	public bool IsTriggerOnEventEnd;
	public bool IsTriggerOnMoveEnd;
	/// <summary>
	/// The two move-back flags add trigger points that the first version's event holder does not
	/// have.
	/// </summary>
	public bool IsTriggerOnMoveBackEnd;
	public bool IsTriggerOnMoveBackStart;
	public float DelayTime;
	/// <summary>
	/// The field has the same name as its type, which C# allows.
	/// </summary>
	public TimeDelayEventSystemName_v1 TimeDelayEventSystemName_v1;
	public int ChoosenIE;
	public float ChangeSpeed;
	public GameObject[] OpenObj;
	public GameObject[] CloseObj;
	public AudioSource[] PlayAudio;
	public AudioSource[] StopAudio;
	public GameObject AnimationObj;
	public string AniEventString;
	public ParticleSystem ParticleSystemObj;
	public Transform ChangeObj;
	public Vector3 ChangePosition;
	public Vector3 ChangeEulerAngles;
	public Vector3 ChangeScale;
	public Transform ChangeObjParent;
	public string ChangeObjParentName;
	public Color RenderSettingsfogColor;
	public float RenderSettingsfogDensity;
	public float RenderSettingsfogStartDistance;
	public float RenderSettingsfogEndDistance;

	public bool IsOpenGameObjectTrackMainCamera;
	/// <summary>
	/// This starts as an empty array rather than null, so a fresh instance can be looped over
	/// without a null check.
	/// </summary>
	public GameObject[] GameObjectTrackMainCamera= new GameObject[0];
	public GameObject LookAtObj;

	public int FarClippingPlanes;

	public GameObject ChangeFeiChuanRotationObj;

	public int[] OnFinishEvent;
}

[System.Serializable]
public class TriggerEventSystem_v1{
	public GameObject EventObj;
	public TriggerEventCondition_v1 EventCondition;
	public int TimeDelayEventSystemNo;
}

/// <summary>
/// The field initializers below set Inspector defaults only for new instances; saved scene or
/// prefab values take precedence.
/// </summary>
[System.Serializable]
public class MoveToSystem_v1{
	public bool IsUseing;
	public bool IsMoveBackUsing;
	public float MoveBackWaitTime;
	/// <summary>
	/// The field has the same name as its type, which C# allows.
	/// </summary>
	public MoveToStyle_v1 MoveToStyle_v1;
	public float MoveToByTime_time = 3;
	public float MoveToByTime_speed;
	/// <summary>
	/// The three HighSpeedThenSlowly values belong together: a high speed, a distance to the end at
	/// which slowing applies, and the slow speed.
	/// </summary>
	public float HighSpeedThenSlowly_highSpeed = 120;
	public float HighSpeedThenSlowly_slowDistanceToEnd = 800;
	public float HighSpeedThenSlowly_slowSpeed = 2;
	public float HighSpeedToLowThenSlowly_slowToSpeed_speed = 4;
	public float HighSpeedToLowThenSlowly_tempSpeed = -1;
	public SlowlySpeedState_v1 SlowlySpeedState_v1;
	public bool IsMoveBackUniform;
	public bool IsDistanceCloseObj;
	/// <summary>
	/// This starts empty rather than null, and it pairs with IsDistanceCloseObj and CloseDistance
	/// just below.
	/// </summary>
	public GameObject[] DistanceCloseObj = new GameObject[0];
	public float CloseDistance = 800;
	public bool IsMoveBackDistanceCloseObj;
	public float MoveBackDistanceCloseWaitSeconds;
	public bool IsStopFollowMainCam;
	/// <summary>
	/// This pairs with IsStopFollowMainCam and StopFollowDistance in the same way that
	/// DistanceCloseObj pairs with its own flag and distance.
	/// </summary>
	public GameObject[] DistanceStopFollowObj = new GameObject[0];
	public float StopFollowDistance = 800;
	public bool IsMoveBackStopFollowMainCam;
	public bool IsMoveBackContinueFollowMainCam;
	public float MoveBackContinueFollowMainCamTime;
	public bool IsMoveBackByFeiChuan;
	public GameObject LookAtCameraGameObject;
	public GameObject ChangeRotateObj;
	public GameObject DiQiuObj;
	public bool IsMoveBackNewMoveingBack;
	public float NewMoveingBackSpeed = 1;
}
