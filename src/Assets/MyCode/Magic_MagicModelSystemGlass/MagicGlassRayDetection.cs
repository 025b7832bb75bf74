/*
 * Each frame casts a ray from the centre of RayCamera's view, and when it lands on a new
 * non-trigger collider it starts a one-second dwell coroutine. If the state is still IsChoosening
 * when that second ends, the choice is made: in VR4D mode the code notifies the controllers on the
 * nearest marked ancestor, and in other modes it loads panorama point info. Update, timeWait and
 * timeLose share MyChoosenState, lastCollider and SecurityUITweenScale. When the ray hits nothing,
 * the sight UI and the hover tween are reset. LateUpdate separately rotates three arrow UIs toward
 * FollowGM, while TiYanBanStep filters hits by parent name and moves a guided sequence of voice
 * prompts forward.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

public class MagicGlassRayDetection : MonoBehaviour {
	public VRUIControl VRUIControl;
	/// <summary>
	/// This is the shared gate for the gaze flow: CanNotChoosen stops raycasting, LoseChoosen or
	/// CanChoosen allow a new dwell, IsChoosening marks a dwell in progress and Choosened marks a
	/// completed choice.
	/// </summary>
	public ChoosenState MyChoosenState;
	public Camera RayCamera;
	/// <summary>
	/// This is the screen position of the viewport centre, computed once in Start and reused by
	/// every raycast.
	/// </summary>
	Vector3 RayPoint;
	public bool IsTiYanBan = false;
	/// <summary>
	/// In guided mode, 0 rejects every new hit; StartTeachStep sets it to 1, and each completed
	/// VR4D choice advances it up to 5.
	/// </summary>
	public int TiYanBanStep = 0;
	public Transform FollowGM;
	public Transform[] FollowUI = new Transform[0];
	/// <summary>
	/// Comparing each hit against this stops the dwell from restarting every frame while the gaze
	/// stays on the same object.
	/// </summary>
	Transform lastCollider;
	/// <summary>
	/// timeWait plays this tween forward on the hovered collider and timeLose reverses it; clearing
	/// it afterwards means it is reversed only once.
	/// </summary>
	TweenScale SecurityUITweenScale;
	Ray ray = new Ray();
	RaycastHit hit = new RaycastHit();
	public ModelType modelType = ModelType.VR4D;
	void Start(){
		RayPoint = RayCamera.ViewportToScreenPoint(new Vector3(0.5F,0.5F, RayCamera.nearClipPlane));
	}
	Vector3 FollowGMPosition = Vector3.zero;
	/// <summary>
	/// FollowUI must hold at least three transforms, each with a child, whenever this runs,
	/// including when FollowGM is null.
	/// </summary>
	void LateUpdate(){
		if (FollowGM != null) {
			FollowGMPosition = RayCamera.WorldToViewportPoint(FollowGM.position);
			// This is the target's offset from the view centre with the signs flipped: a target at
			// viewport (0.8, 0.5) gives (-0.3, 0), so a negative x means the target is to the
			// right.
			FollowGMPosition = new Vector3(0.5f - FollowGMPosition.x,0.5f - FollowGMPosition.y,0);
			// Within 0.1 of the centre on both axes, the arrows' children are hidden because the
			// target is already near the middle of the view.
			if (Mathf.Abs(FollowGMPosition.x) < 0.1f && Mathf.Abs(FollowGMPosition.y) < 0.1f) {
				FollowUI[0].GetChild(0).gameObject.SetActive(false);
				FollowUI[1].GetChild(0).gameObject.SetActive(false);
				FollowUI[2].GetChild(0).gameObject.SetActive(false);
			} else {
				FollowUI[0].GetChild(0).gameObject.SetActive(true);
				FollowUI[1].GetChild(0).gameObject.SetActive(true);
				FollowUI[2].GetChild(0).gameObject.SetActive(true);
			}
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			Vector3 toOther = FollowGM.position - transform.position;
			// A positive dot product means the target lies in front of this transform, and only
			// then is one of eight angles chosen; for a target behind it, only a left or right
			// angle is set.
			if (Vector3.Dot (fwd, toOther.normalized) > 0) {
				// An axis wins when its value is more than twice the other's: for (-0.3, 0.1), 0.3
				// > 0.2, so the angle is 180. For (-0.2, 0.15) neither axis wins, and the diagonal
				// case gives 135. Only (0, 0) matches no branch, which leaves the previous angle
				// in place.
				if (FollowGMPosition.x < 0 && Mathf.Abs(FollowGMPosition.x) > Mathf.Abs(FollowGMPosition.y) * 2) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,180f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,180f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,180f);
				} else if (FollowGMPosition.x > 0 && Mathf.Abs(FollowGMPosition.x) > Mathf.Abs(FollowGMPosition.y) * 2) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,0f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,0f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,0f);
				} else if (FollowGMPosition.y > 0 && Mathf.Abs(FollowGMPosition.x) * 2 < Mathf.Abs(FollowGMPosition.y)) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,90f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,90f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,90f);
				} else if (FollowGMPosition.y < 0 && Mathf.Abs(FollowGMPosition.x) * 2 < Mathf.Abs(FollowGMPosition.y)) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,-90f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,-90f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,-90f);
				} else if (FollowGMPosition.x < 0 && FollowGMPosition.y > 0) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,135f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,135f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,135f);
				} else if (FollowGMPosition.x < 0 && FollowGMPosition.y < 0) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,-135f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,-135f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,-135f);
				} else if (FollowGMPosition.x > 0 && FollowGMPosition.y > 0) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,45f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,45f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,45f);
				} else if (FollowGMPosition.x > 0 && FollowGMPosition.y < 0) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,-45f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,-45f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,-45f);
				}
			} else {
				// Behind the view, only the sign of x decides, and the mapping is the reverse of
				// the front case: x > 0 gives 180.
				if (FollowGMPosition.x > 0) {
					FollowUI[0].localEulerAngles = new Vector3(0,0,180f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,180f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,180f);
				} else {
					FollowUI[0].localEulerAngles = new Vector3(0,0,0f);
					FollowUI[1].localEulerAngles = new Vector3(0,0,0f);
					FollowUI[2].localEulerAngles = new Vector3(0,0,0f);
				}
			}
		} else {
			// Only FollowUI[0]'s child is checked, so the hide calls run once rather than every
			// frame.
			if (FollowUI[0].GetChild(0).gameObject.activeSelf) {
				FollowUI[0].GetChild(0).gameObject.SetActive(false);
				FollowUI[1].GetChild(0).gameObject.SetActive(false);
				FollowUI[2].GetChild(0).gameObject.SetActive(false);
			}
		}
	}
	void Update(){
		if (IsTiYanBan) {
			if(MyChoosenState.Equals(ChoosenState.CanNotChoosen)){
				return;
			}
			ray = RayCamera.ScreenPointToRay(RayPoint);
			if (Physics.Raycast(ray, out hit))
			{
				// A trigger hit counts as neither a new hit nor a miss, so the current dwell and
				// state stay untouched.
				if(hit.collider.isTrigger){
					return;
				}
				if (lastCollider != hit.transform){
					// Only new hits are filtered: steps 1 and 2 accept a collider whose parent is
					// named CarA, step 3 accepts only CarC, and steps above 3 accept anything.
					switch (TiYanBanStep) {
					case 0:
						return;
					case 1:
						if(!hit.transform.parent.name.Equals("CarA")){
							return;
						}
						break;
					case 2:
						if(!hit.transform.parent.name.Equals("CarA")){
							return;
						}
						break;
					case 3:
						if(!hit.transform.parent.name.Equals("CarC")){
							return;
						}
						break;
					}
					// The order matters here. The state is set to LoseChoosen so the new timeWait
					// can move it to IsChoosening, even from Choosened. The running dwell is then
					// stopped before lastCollider changes, and only after that does a fresh dwell
					// start.
					MyChoosenState = ChoosenState.LoseChoosen;
					DoStoptimeWaitCoroutines();
					lastCollider=hit.transform;
					WhenInHit(hit.collider);
				}
			}
			else{
				// A miss stops any pending dwell and forgets the last hit, so the same object
				// triggers again when looked at. timeLose runs on every missed frame but acts only
				// while a tween or an active state remains.
				if(lastCollider!=null){
					DoStoptimeWaitCoroutines();
				}
				lastCollider=null;
				timeLose();
			}
		} else {
			if(MyChoosenState.Equals(ChoosenState.CanNotChoosen)){
				return;
			}
			ray = RayCamera.ScreenPointToRay(RayPoint);
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.collider.isTrigger){
					return;
				}
				if (lastCollider != hit.transform){
					MyChoosenState = ChoosenState.LoseChoosen;
					DoStoptimeWaitCoroutines();
					lastCollider=hit.transform;
					WhenInHit(hit.collider);
				}
			}
			else{
				if(lastCollider!=null){
					DoStoptimeWaitCoroutines();
				}
				lastCollider=null;
				timeLose();
			}
		}
	}
	/// <summary>
	/// StopCoroutine with a name stops only coroutines started with that same string, which is why
	/// WhenInHit starts timeWait by name.
	/// </summary>
	void DoStoptimeWaitCoroutines(){
		StopCoroutine("timeWait");
	} 
	public void WhenInHit(Collider collider){
		//假设当我们鼠标移动到指定区域时，应该执行的事件。
		StartCoroutine("timeWait", collider);
	}
	public void WhenOutOfHit(Collider collider){
		timeLose();
	}
	Transform ChoosenGM;
	public UnityEngine.AudioSource PlaySecurityUIScanningAudioObj;
	public UnityEngine.AudioSource PlaySecurityUIScannedAudioObj;
	/// <summary>
	/// The dwell shows scanning feedback at once, waits one second, and then acts only if the state
	/// is still IsChoosening, so a timeLose or ChangeDoNotRay during the wait cancels the choice.
	/// </summary>
	public System.Collections.IEnumerator timeWait(Collider collider)
	{
		if(modelType.Equals(ModelType.normalBook)){
			PlaySecurityUIScanningAudio();
		}
		if(((Transform)collider.transform).GetComponent<TweenScale>()){
			SecurityUITweenScale = ((Transform)collider.transform).GetComponent<TweenScale>();
			SecurityUITweenScale.PlayForward();
		}
		// The sight UI starts only from LoseChoosen or CanChoosen; from any other state the check
		// after the wait fails and nothing is chosen.
		if(MyChoosenState.Equals(ChoosenState.LoseChoosen) || MyChoosenState.Equals(ChoosenState.CanChoosen)){
			MyChoosenState = ChoosenState.IsChoosening;
			VRUIControl.StartSightUI();
		}
		yield return new WaitForSeconds(1f);
		if(MyChoosenState.Equals(ChoosenState.IsChoosening)){
			MyChoosenState = ChoosenState.Choosened;
			if (modelType.Equals (ModelType.VR4D)) {
				// If SearchParent finds no marked ancestor, ChoosenGM is null, every controller
				// call is skipped, and the sight UI still ends. Several controllers can fire for
				// one choice.
				SearchParent(collider.transform);
				if(ChoosenGM != null && ChoosenGM.GetComponentInChildren<AniPlayCtrl>()){
					ChoosenGM.GetComponentInChildren<AniPlayCtrl>().SetPlayAnimation();
				}
				if(ChoosenGM != null && ChoosenGM.transform.parent.GetComponent<MagicModelSystemControl>()){
					ChoosenGM.transform.parent.GetComponent<MagicModelSystemControl>().ColliderEventControl(ChoosenGM.gameObject);
				}
				if(ChoosenGM != null && ChoosenGM.transform.parent.GetComponent<CarCtrl>()){
					ChoosenGM.transform.parent.GetComponent<CarCtrl>().PauseLastCarAnim();
					ChoosenGM.transform.parent.GetComponent<CarCtrl>().SetModelSystem(ChoosenGM.gameObject);
				}
				// MagicModelSystemControl_v1 is looked for on the parent first and, failing that,
				// on the scene object named AnimalList.
				if(ChoosenGM != null && ChoosenGM.transform.parent.GetComponent<MagicModelSystemControl_v1>()){
					ChoosenGM.transform.parent.GetComponent<MagicModelSystemControl_v1>().ColliderEventControl(ChoosenGM.gameObject);
				} else if(ChoosenGM != null && GameObject.Find("AnimalList") != null && GameObject.Find("AnimalList") != null && GameObject.Find("AnimalList").GetComponent<MagicModelSystemControl_v1>()){
					GameObject.Find("AnimalList").GetComponent<MagicModelSystemControl_v1>().ColliderEventControl(ChoosenGM.gameObject);
				}
				if(ChoosenGM != null && ChoosenGM.GetComponent<SecurityChooseUI_v1>()){
					ChoosenGM.GetComponent<SecurityChooseUI_v1>().ChooseEvent();
				}
				VRUIControl.EndSightUI();
				if(modelType.Equals(ModelType.normalBook)){
					PlaySecurityUIScannedAudio();
				}
				VRUIControl.StopAllTiYanBanAudio();
				// Each completed choice moves the guided step on by one, swaps the looping voice
				// prompt, and keeps, retargets or clears FollowGM; at step 5 or above nothing more
				// happens.
				if(TiYanBanStep.Equals(1)){
					VRUIControl.StopplayputyourphoneintomagicglassAudio();
					TiYanBanStep = 2;
					StartCoroutine("playfireagainAudio");
					// After 5.6 seconds the last hit is forgotten, so the CarA collider still
					// under the gaze can be chosen again for step 2; a new hit during the wait
					// stops this coroutine and skips the reset.
					yield return new WaitForSeconds(5.6f);
					lastCollider = null;
					timeLose();
				} else if(TiYanBanStep.Equals(2)){
					TiYanBanStep = 3;
					StopCoroutine("playfireagainAudio");
					StartCoroutine("playfireanimalwitharrowAudio");
					FollowGM = GameObject.Find("AnimalList").transform.FindChild("CarC").FindChild("Collider0");
				} else if(TiYanBanStep.Equals(3)){
					TiYanBanStep = 4;
					StopCoroutine("playfireanimalwitharrowAudio");
					GameObject.Find("IsTiYanBan").transform.FindChild("animalyoulike").GetComponent<AudioSource>().Play();
					FollowGM = null;
					FollowUI[0].GetChild(0).gameObject.SetActive(false);
					FollowUI[1].GetChild(0).gameObject.SetActive(false);
					FollowUI[2].GetChild(0).gameObject.SetActive(false);
				} else if(TiYanBanStep.Equals(4)){
					GameObject.Find("IsTiYanBan").transform.FindChild("itsgoodonbegin").GetComponent<AudioSource>().Play();
					TiYanBanStep = 5;
				}
			} else {
				VRUIControl.EndSightUI();
				if(modelType.Equals(ModelType.normalBook)){
					PlaySecurityUIScannedAudio();
				}
				// Yielding a plain number only waits until the next frame.
				yield return 2;
				// In modes other than VR4D, the panorama controller receives the hit collider
				// itself, and SearchParent's result is checked only for SecurityChooseUI_v1.
				StartCoroutine(GameGlobal.m_panoramaControl.LoadPointInfo(collider.transform));
				SearchParent(collider.transform);
				if(ChoosenGM != null && ChoosenGM.GetComponent<SecurityChooseUI_v1>()){
					ChoosenGM.GetComponent<SecurityChooseUI_v1>().ChooseEvent();
				}
			}
		}
	}

	void PlaySecurityUIScanningAudio(){
		PlaySecurityUIScanningAudioObj.Play();
	}

	void PlaySecurityUIScannedAudio(){
		PlaySecurityUIScannedAudioObj.Play();
	}

	/// <summary>
	/// The loop repeats every 20 seconds by starting a fresh copy of itself by name, so
	/// StopCoroutine with the same name ends it; the clip plays only when
	/// VRUIControl.TestCanPlayAudio allows it.
	/// </summary>
	System.Collections.IEnumerator playfireagainAudio()
	{
		if(VRUIControl.TestCanPlayAudio()){
			GameObject.Find("IsTiYanBan").transform.FindChild("fireagain").GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds(20f);
		StartCoroutine("playfireagainAudio");
	}
	
	System.Collections.IEnumerator playfireanimalwitharrowAudio()
	{
		if(VRUIControl.TestCanPlayAudio()){
			GameObject.Find("IsTiYanBan").transform.FindChild("fireanimalwitharrow").GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds(20f);
		StartCoroutine("playfireanimalwitharrowAudio");
	}

	/// <summary>
	/// Only VR4D mode starts the guided sequence: step 1 accepts CarA and points the arrows at its
	/// Collider0 child.
	/// </summary>
	public void StartTeachStep(){
		if (modelType == ModelType.VR4D) {
			TiYanBanStep = 1;
			FollowGM = GameObject.Find("AnimalList").transform.FindChild("CarA").FindChild("Collider0");
		}
	}

	/// <summary>
	/// This walks up from the hit transform, which is tested first, to the first transform that has
	/// MagicModelSystem, MagicModelSystem_v1 or SecurityChooseUI_v1. The root is tested too, and if
	/// the root does not match, ChoosenGM is set to null.
	/// </summary>
	void SearchParent(Transform SearchGM){
		if(SearchGM.GetComponent<MagicModelSystem>() ||  SearchGM.GetComponent<MagicModelSystem_v1>()  || SearchGM.GetComponent<SecurityChooseUI_v1>()){
			ChoosenGM = SearchGM;
		} else {
			if(SearchGM.Equals(SearchGM.root.transform)){
				ChoosenGM = null;
				return;
			}
			SearchParent(SearchGM.parent);
		}
	}
	public void ChangeCanRay(){
		MyChoosenState = ChoosenState.CanChoosen;
	}
	public void ChangeDoNotRay(){
		MyChoosenState = ChoosenState.CanNotChoosen;
	}
	/// <summary>
	/// This re-enables the behaviour but blocks raycasting, so no new dwell starts until
	/// ChangeCanRay is called.
	/// </summary>
	public void SetModelType(ModelType mt){
		modelType = mt;
		enabled = true;
		ChangeDoNotRay();
	}
	/// <summary>
	/// The hover tween is reversed once. The sight UI is reset only when a choice was pending, made
	/// or allowed; LoseChoosen and CanNotChoosen are left as they are.
	/// </summary>
	public void timeLose(){
		if(SecurityUITweenScale != null){
			SecurityUITweenScale.PlayReverse();
			SecurityUITweenScale = null;
		}
		if (MyChoosenState.Equals (ChoosenState.Choosened) || MyChoosenState.Equals (ChoosenState.IsChoosening) || MyChoosenState.Equals (ChoosenState.CanChoosen)) {
			VRUIControl.RestSightUI ();
			VRUIControl.RestSightUIName ();
			MyChoosenState = ChoosenState.LoseChoosen;
		}
	}
	/// <summary>
	/// Disabling stops the dwell and both voice-prompt loops, and enabling again does not restart
	/// the prompts.
	/// </summary>
	void OnDisable(){
		StopAllCoroutines();
	}
	public void AllUIAlphaDown(){
		VRUIControl.AllUIAlphaDown();
	}
	public void AllUIAlphaUp(){
		VRUIControl.AllUIAlphaUp();
	}
	public void AllUIReset(){
		VRUIControl.AllUIReset();
	}
}
