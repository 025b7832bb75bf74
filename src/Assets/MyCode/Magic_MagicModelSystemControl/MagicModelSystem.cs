/*
 * Declares plain serializable data holders that Unity can store and show in the Inspector. They
 * cover a camera path with its movement flags, animation clip names with audio and objects to
 * switch on or off, orbit radii and times, delayed-event settings and a link from a trigger object
 * to an event. None of them has methods, so they only group fields that other code reads.
 */
using UnityEngine;

/// <summary>
/// The attribute lets Unity save an instance of this class as a nested field of a component.
/// </summary>
[System.Serializable]
public class AnimalSystem{
	public bool IsFirstCamera;
	public bool IsCar;
}

[System.Serializable]
public class PathSystem{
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
public class AnimationSystem{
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
public class RotateAroundSystem{
	/// <summary>
	/// These initializers apply only to freshly created instances; values already saved in a scene
	/// or prefab override them.
	/// </summary>
	public float MoveSpeed = 1;
	public float Radius = 3;
	public float RotateAroundTime = 10;
	public float RotateAroundCirle;
	public float GlassRadius;
	public float GlassRotateAroundTime;
	public float GlassRotateAroundCirle;
}

[System.Serializable]
public class TimeDelayEventSystem{
	public bool IsTriggerOnStart;
	public bool IsTriggerOnCollider;
	public bool IsTriggerOnlyOnce;
	public bool IsTriggerOnEventEnd;
	public bool IsTriggerOnMoveEnd;
	public float DelayTime;
	/// <summary>
	/// The field has the same name as its type, which C# allows.
	/// </summary>
	public TimeDelayEventSystemName TimeDelayEventSystemName;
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
	public Color RenderSettingsfogColor;
	public float RenderSettingsfogDensity;
	public float RenderSettingsfogStartDistance;
	public float RenderSettingsfogEndDistance;
	/// <summary>
	/// The array can be empty or unassigned in the Inspector, so code reading it cannot assume it
	/// has entries.
	/// </summary>
	public int[] OnFinishEvent;
}

[System.Serializable]
public class TriggerEventSystem{
	public GameObject EventObj;
	public TriggerEventCondition EventCondition;
	public int TimeDelayEventSystemNo;
}
