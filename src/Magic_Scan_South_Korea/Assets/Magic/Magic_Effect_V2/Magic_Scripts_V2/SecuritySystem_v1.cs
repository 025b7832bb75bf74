/*
 * Drives a staged sequence of fading plane UIs, cycling textures, model animations, particles and
 * audio, keyed by the SecurityStep value. FixedUpdate does the per-step work while IsCanUpdate is
 * true. EventStart and EventEnd fire whatever the inspector arrays configure for the current step,
 * and they schedule the next step through DoChangeStep coroutines. A step ends in one of three
 * ways: a fade with ReturnEvent reaches its target, a model's EndTime elapses, or a watched
 * animation stops playing. During PlayWrongAni, DoSlowAni can slow and freeze the model and swing
 * the camera around it, keeping particles and audio in step with the animation speed until
 * ChangeisDoAccelerateAni resumes it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every array below is matched against the current SecurityStep. Entries for other steps are
/// ignored, so one component holds settings for all steps.
/// </summary>
public class SecuritySystem_v1 : MonoBehaviour {

	public SecurityWaitSystem[] SecurityWaitSystem = new SecurityWaitSystem[0];
	public SecurityModel[] SecurityModel = new SecurityModel[0];
	public SecurityPartical[] SecurityPartical = new SecurityPartical[0];
	public SecurityAudio[] SecurityAudio = new SecurityAudio[0];
	public SecurityEvent[] SecurityEvent = new SecurityEvent[0];

	/// <summary>
	/// Current stage. FixedUpdate, EventStart, EventEnd and ChangeStep all branch on it.
	/// </summary>
	public SecurityStep SecurityStep;

	public SecurityModelUI BlackUI;
	public SecurityModelUI WrongUI;
	public SecurityModelUI CorrectUI;
	public SecurityModelUI FinalUI;
	public SecurityModelUI ReplayUI;
	public SecurityModelUI ExitUI;
	public SecurityModelUI ChooseBackUI;

	public Transform CameraTempObjParent;
	public Transform CameraTrackObjParent;
	public Transform SecurityTrackObj;
	public Transform SecurityMoveToObj;

	private int ChoosenRandomMagicModelSystem_v1;

	private Transform SecurityUI;
	private Transform MainCamera;
	private Animation TempAnimation;
	/// <summary>
	/// Captured by EventStart when a model has a positive StopTime. DoSlowAni, StopAni and
	/// ChangeisDoAccelerateAni read its Ani, AniName, StopTime and ModelRotatePlan.
	/// </summary>
	private SecurityModel tempSecurityModel;
	/// <summary>
	/// DoChangeTexture state. ChangeSpeedNum counts fixed steps since the last swap,
	/// tempChangeTextureNum is the shown index, and IsDoChangeTexture makes the advance timer start
	/// once. EventStart resets all three.
	/// </summary>
	private int tempChangeTextureNum;
	private int ChangeSpeedNum;
	private bool IsDoChangeTexture;
	/// <summary>
	/// Gate for FixedUpdate. EventEnd clears it so the finished step's per-frame work stops, and
	/// EventStart sets it again.
	/// </summary>
	private bool IsCanUpdate = true;

	/// <summary>
	/// Angular spacing unit for fanning ChooseUIs in Start. Neighbouring items end up 2 * d_Value
	/// degrees apart.
	/// </summary>
	public int d_Value = 8;

	public SecurityModelUI[] ChooseUIs;
	/// <summary>
	/// Lets DoGradientDownPlaneChooseUI call AllUIAlphaDown once per fade-out. EventStart re-arms
	/// it on entering ShowChooseUI.
	/// </summary>
	private bool isCanHideSightUI = true;
	/// <summary>
	/// UIs with a pending collider-enable coroutine. Removing a UI during a fade-out cancels its
	/// pending enable.
	/// </summary>
	private HashSet<SecurityModelUI> openingColliderUIs = new HashSet<SecurityModelUI> ();

	void Start () {
		// Both objects are looked up by exact name, so the scene must contain them.
		MainCamera = GameObject.Find ("Main Camera").transform;
		SecurityUI = GameObject.Find ("SecurityUI").transform;

		if (ChooseUIs != null) {
			int a = 0;
			int tmepCount = ChooseUIs.Length;
			// Centres the fan on each item's current yaw. With d_Value 8 and three items,
			// tempValue is 16*1 - 0 = 16, giving offsets -16, 0, +16. With four items it is 32 - 8
			// = 24, giving -24, -8, +8, +24.
			float tempValue = d_Value * 2 * (tmepCount / 2) - ((tmepCount + 1) % 2) * d_Value;
			foreach (var item in ChooseUIs) {

				item.SecurityUIObj.transform.localEulerAngles = 
					new Vector3 (0, item.SecurityUIObj.transform.localEulerAngles.y - tempValue + a * d_Value * 2, 0);
				a++;
			}
		}
	}
		
	/// <summary>
	/// Only sets the step and fires nothing, so the choose UIs fade in through FixedUpdate as long
	/// as IsCanUpdate is true.
	/// </summary>
	public void InitChooseUI(){
		SecurityStep = SecurityStep.ShowChooseUI;
	}

	/// <summary>
	/// Clears the audio played flags so those entries can fire again, then re-runs EventStart for
	/// the current step.
	/// </summary>
	public void ChooseWrongUI(){

		foreach (var item in SecurityAudio) {
			item.IsDoPlay = false;
		}

		EventStart ();
	}

	/// <summary>
	/// Returns to HideChooseUI with the slow-motion and camera flags cleared and every particle and
	/// audio entry marked unplayed. FixedUpdate then fades the choose, back, replay and black UIs
	/// out.
	/// </summary>
	public void Restart(){
		IsCanUpdate = true;
		SecurityStep = SecurityStep.HideChooseUI;
		isDoSlowAni = false;
		isWaitStop = false;
		isDoAccelerateAni = false;
		isRotateAroundMoveToAnimal = false;
		isRotateAroundMoveBack = false;

		foreach (var item in SecurityAudio) {
			item.IsDoPlay = false;
		}

		foreach (var item in SecurityPartical) {
			item.IsDoPlay = false;
		}

		MainCamera.GetComponent<MagicGlassRayDetection> ().AllUIAlphaDown ();
	}

	/// <summary>
	/// Parents the UI under SecurityUI at zero local offset and rotation, so it moves with that
	/// object.
	/// </summary>
	void FollowCamera (Transform tempTransform)
	{		
		tempTransform.transform.parent = SecurityUI;
		tempTransform.transform.localPosition = Vector3.zero;
		tempTransform.transform.localEulerAngles = Vector3.zero;
	}

	/// <summary>
	/// Runs on the fixed timestep, so every alpha speed and texture counter below counts per fixed
	/// step, not per second.
	/// </summary>
	void FixedUpdate () {
		if (!IsCanUpdate) {
			return;
		}

		switch (SecurityStep) {
		case SecurityStep.ShowWrongUI:
			foreach (var item in ChooseUIs) {
				DoGradientDownPlaneChooseUI (item);
			}
			DoGradientUpPlaneUI (WrongUI);
			break;

		case SecurityStep.RunWrongUI:
			DoChangeTexture (WrongUI);
			break;

		case SecurityStep.HideWrongUI:
			DoGradientDownPlaneUI (BlackUI);
			DoGradientDownPlaneUI (WrongUI);
			break;

		// DoSlowAni handles slowing and freezing while the animation plays. Once it stops playing,
		// EventEnd(true) routes the next change to ShowChooseUI. Clearing TempAnimation makes that
		// end fire only once.
		case SecurityStep.PlayWrongAni:
			if (TempAnimation != null) {
				if (!ListeningAniEnd ()) {
					EventEnd (true);
					TempAnimation = null;
				}
				DoSlowAni ();
			}
			break;

		case SecurityStep.ShowCorrectUI:
			foreach (var item in ChooseUIs) {
				DoGradientDownPlaneChooseUI (item);
			}			
			DoGradientUpPlaneUI (CorrectUI);
			break;

		case SecurityStep.RunCorrectUI:
			DoChangeTexture (CorrectUI);
			break;

		case SecurityStep.HideCorrectUI:
			DoGradientDownPlaneUI (BlackUI);
			DoGradientDownPlaneUI (CorrectUI);
			break;

		// Same end detection as PlayWrongAni, without slow-motion handling.
		case SecurityStep.PlayCorrectAni:
			if (TempAnimation != null) {								
				if (!ListeningAniEnd ()) {
					EventEnd (true);
					TempAnimation = null;
				}
			}
			break;

		case SecurityStep.ShowFinalUI:
			foreach (var item in ChooseUIs) {
				DoGradientDownPlaneChooseUI (item);
			}			
			DoGradientUpPlaneUI (FinalUI);
			break;

		case SecurityStep.RunFinalUI:
			DoChangeTexture (FinalUI);
			break;

		case SecurityStep.HideFinalUI:
			DoGradientDownPlaneUI (BlackUI);
			DoGradientDownPlaneUI (FinalUI);
			break;

		// Fades the choose UIs and the black backdrop in. Any of them with ReturnEvent ends the
		// step on reaching HighestAlpha.
		case SecurityStep.ShowChooseUI:
			foreach (var item in ChooseUIs) {
				DoGradientUpPlaneUI (item);
			}
			DoGradientUpPlaneUI (BlackUI);
			break;

		case SecurityStep.ShowCountdownUI:

			break;

		case SecurityStep.HideChooseUI:
			foreach (var item in ChooseUIs) {
				DoGradientDownPlaneUI (item);
			}
			DoGradientDownPlaneUI (ChooseBackUI);
			DoGradientDownPlaneUI (ReplayUI);
			DoGradientDownPlaneUI (BlackUI);

			// Clearing IsChange lets the next fade-in reparent these UIs again in
			// DoGradientUpPlaneUI.
			ExitUI.IsChange = false;
			ReplayUI.IsChange = false;
			ChooseBackUI.IsChange = false;
			break;

		default:
			break;
		}
	}

	/// <summary>
	/// Reports whether TempAnimation is still playing. Callers check TempAnimation for null before
	/// calling.
	/// </summary>
	private bool ListeningAniEnd ()
	{
		if (TempAnimation.isPlaying) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// After temptime seconds, either jumps to ShowChooseUI or advances one step. Several can be
	/// pending at once, because each matching wait entry starts its own.
	/// </summary>
	IEnumerator DoChangeStep (float temptime, bool isShowUI)
	{
		yield return new WaitForSeconds (temptime);
		if (isShowUI) {
			ShowChooseUI ();
		} else {
			ChangeStep ();
		}
	}

	private void ShowChooseUI ()
	{
		SecurityStep = SecurityStep.ShowChooseUI;
		EventStart ();
	}

	/// <summary>
	/// Advances to the next enum value, so the SecurityStep declaration order defines the sequence.
	/// HideChooseUI is special-cased to jump to ShowWrongUI.
	/// </summary>
	private void ChangeStep ()
	{
		if (SecurityStep.Equals (SecurityStep.HideChooseUI)) {
			SecurityStep = SecurityStep.ShowWrongUI;
		} else {
			SecurityStep++;
		}
		EventStart ();
	}

	/// <summary>
	/// Fires everything set for the current step's start: timed step advances, MagicModelSystem
	/// events, model animation and audio, and delayed particles and audio.
	/// </summary>
	public void EventStart ()
	{		
		IsCanUpdate = true;
		for (int a = 0; a < SecurityWaitSystem.Length; a++) {
			if (SecurityWaitSystem [a].SecurityStep.Equals (SecurityStep)) {
				if (SecurityWaitSystem [a].IsEventStartChangeStep) {
					StartCoroutine (DoChangeStep (SecurityWaitSystem [a].EventStartWaitTime, false));
				}
			}
		}

		for (int j = 0; j < SecurityEvent.Length; j++) {
			if (SecurityEvent [j].SecurityStep.Equals (SecurityStep)) {
				if (SecurityEvent [j].OnEventStart) {
					SecurityEvent [j].MagicModelSystem_v1.TriggerPlayIE (SecurityEvent [j].EventIndex);
				}
			}
		}

		for (int a = 0; a < SecurityModel.Length; a++) {
			if (SecurityStep.Equals (SecurityModel [a].SecurityStep)) {
				if (SecurityModel [a].OnEventStart) {
					if (SecurityModel [a].Ani != null) {
						SecurityModel [a].Ani.Play (SecurityModel [a].AniName);
						// The last matching model with an animation becomes TempAnimation, which
						// the PlayWrongAni and PlayCorrectAni cases watch for its end.
						TempAnimation = SecurityModel [a].Ani;
					}

					if (SecurityModel [a].Audio != null) {
						SecurityModel [a].Audio.Play ();
					}

					if (SecurityModel [a].IsEndWithTime) {
						StartCoroutine (DoOnEventEnd (SecurityModel [a].EndTime));
					}							


					// Slow motion begins SlowTime seconds before StopTime. For StopTime 4 and
					// SlowTime 1, isDoSlowAni is set 3 seconds after this call. Only the last such
					// model is kept in tempSecurityModel.
					if (SecurityModel [a].StopTime > 0) {
						tempSecurityModel = SecurityModel [a];
						StartCoroutine (StartSlowAni (SecurityModel [a].StopTime - SecurityModel [a].SlowTime));
					}

				}
			}
		}

		for (int a = 0; a < SecurityPartical.Length; a++) {
			if (SecurityStep.Equals (SecurityPartical [a].SecurityStep)) {
				if (SecurityPartical [a].OnEventStart) {					
					// Entries with IsUseWaitTime play PlayTime real seconds after this call.
					// DoSlowAni separately compares PlayTime against the animation clock.
					if (SecurityPartical [a].IsUseWaitTime) {
						StartCoroutine (PlaySecurityPartical (SecurityPartical [a]));
					}
				}
			}
		}

		for (int a = 0; a < SecurityAudio.Length; a++) {
			if (SecurityStep.Equals (SecurityAudio [a].SecurityStep)) {
				if (SecurityAudio [a].OnEventStart) {					
					if (SecurityAudio [a].IsUseWaitTime) {
						StartCoroutine (PlaySecurityAudio (SecurityAudio [a]));
					}
				}
			}
		}						

		// Resets texture cycling so each Run step starts at index 0 and schedules its own advance.
		ChangeSpeedNum = 0;
		tempChangeTextureNum = 0;
		IsDoChangeTexture = false;


		// Entering ShowChooseUI re-arms the one-time AllUIAlphaDown call and raises the
		// MagicGlassRayDetection UI alpha.
		if (SecurityStep.Equals (SecurityStep.ShowChooseUI)) {
			isCanHideSightUI = true;
			MainCamera.GetComponent<MagicGlassRayDetection> ().AllUIAlphaUp ();
		}
	}

	IEnumerator PlaySecurityAudio (SecurityAudio SecurityAudio)
	{
		yield return new WaitForSeconds (SecurityAudio.PlayTime);
		SecurityAudio.AudioSource.Play ();
	}

	IEnumerator PlaySecurityPartical (SecurityPartical SecurityPartical)
	{
		yield return new WaitForSeconds (SecurityPartical.PlayTime);
		SecurityPartical.ParticleSystem.Play ();
	}

	IEnumerator DoOnEventEnd (float temptime)
	{
		yield return new WaitForSeconds (temptime);
		EventEnd (false);
	}

	/// <summary>
	/// Counterpart of EventStart for the step's end. It stops FixedUpdate work, schedules the
	/// end-of-step change (to ShowChooseUI when isShowUI is true), and fires OnEventEnd events and
	/// model animations.
	/// </summary>
	private void EventEnd (bool isShowUI)
	{
		IsCanUpdate = false;
		for (int a = 0; a < SecurityWaitSystem.Length; a++) {
			if (SecurityWaitSystem [a].SecurityStep.Equals (SecurityStep)) {
				if (SecurityWaitSystem [a].IsEventEndChangeStep) {
					StartCoroutine (DoChangeStep (SecurityWaitSystem [a].EventEndWaitTime, isShowUI));
				}
			}
		}

		for (int a = 0; a < SecurityEvent.Length; a++) {
			if (SecurityEvent [a].SecurityStep.Equals (SecurityStep)) {
				if (SecurityEvent [a].OnEventEnd) {
					SecurityEvent [a].MagicModelSystem_v1.TriggerPlayIE (SecurityEvent [a].EventIndex);
				}
			}
		}

		for (int a = 0; a < SecurityModel.Length; a++) {
			if (SecurityStep.Equals (SecurityModel [a].SecurityStep)) {
				if (SecurityModel [a].OnEventEnd) {

					if (SecurityModel [a].Ani != null) {
						SecurityModel [a].Ani.Play (SecurityModel [a].AniName);
						TempAnimation = SecurityModel [a].Ani;
					}

					if (SecurityModel [a].Audio != null) {
						SecurityModel [a].Audio.Play ();
					}
				}
			}
		}

		// HideChooseUI moves straight on to ShowWrongUI and keeps FixedUpdate running, without
		// calling EventStart for the new step.
		if (SecurityStep.Equals (SecurityStep.HideChooseUI)) {
			SecurityStep = SecurityStep.ShowWrongUI;
			IsCanUpdate = true;
		}
	}

	/// <summary>
	/// Fades a UI in by one step. IsChange makes the reparenting happen only on the first call of a
	/// fade-in, not on every fixed step.
	/// </summary>
	public void DoGradientUpPlaneUI(SecurityModelUI tempSecurityModelUI){
		if (!tempSecurityModelUI.IsChange && tempSecurityModelUI.IsAlwaysFollowCamera) {
			FollowCamera (tempSecurityModelUI.SecurityUIObj.transform);
			tempSecurityModelUI.IsChange = true;
		}

		if (!tempSecurityModelUI.IsChange && tempSecurityModelUI.IsFollowCameraThenBack) {
			// Parents the UI under this component's transform. Unity's parent setter keeps the
			// current world pose.
			tempSecurityModelUI.SecurityUIObj.transform.parent = transform;
			tempSecurityModelUI.IsChange = true;
		}
			
		// A non-trigger collider is enabled only after OpenColliderTime. HashSet.Add returns false
		// while one is pending, so one coroutine starts per fade-in.
		if (tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>()) {
			if (!tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>().isTrigger && openingColliderUIs.Add (tempSecurityModelUI)) {
				StartCoroutine (setMeshCollider (tempSecurityModelUI));
			}
		}

		GradientPlaneUI (tempSecurityModelUI.MeshRenderer, 
			1, 
			tempSecurityModelUI.HighestAlpha, 
			tempSecurityModelUI.ToHighestAlphaSpeed, 
			tempSecurityModelUI.ReturnEvent);
	}

	/// <summary>
	/// Enables the collider only if no fade-out removed the UI from openingColliderUIs during the
	/// wait.
	/// </summary>
	IEnumerator setMeshCollider (SecurityModelUI tempSecurityModelUI)
	{		
		yield return new WaitForSeconds (tempSecurityModelUI.OpenColliderTime);
		if (openingColliderUIs.Contains (tempSecurityModelUI)) {
			tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider> ().enabled = true;
		}
	}

	/// <summary>
	/// Fades a UI out by one step and disables a non-trigger collider at once, cancelling any
	/// pending enable.
	/// </summary>
	public void DoGradientDownPlaneUI(SecurityModelUI tempSecurityModelUI){
		openingColliderUIs.Remove (tempSecurityModelUI);
		if (tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>()) {
			if (!tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>().isTrigger) {
				tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>().enabled = false;
			}
		}

		GradientPlaneUI (tempSecurityModelUI.MeshRenderer, 
			-1, 
			tempSecurityModelUI.LowestAlpha, 
			tempSecurityModelUI.ToLowestAlphaSpeed, 
			tempSecurityModelUI.ReturnEvent);
	}

	/// <summary>
	/// Like DoGradientDownPlaneUI, but it fades through GradientChooseUI, which never ends the
	/// step. It also lowers the MagicGlassRayDetection UIs once per ShowChooseUI entry.
	/// </summary>
	public void DoGradientDownPlaneChooseUI(SecurityModelUI tempSecurityModelUI){
		if (isCanHideSightUI) {
			isCanHideSightUI = false;
			MainCamera.GetComponent<MagicGlassRayDetection> ().AllUIAlphaDown ();
		}

		openingColliderUIs.Remove (tempSecurityModelUI);
		if (tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>()) {
			if (!tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>().isTrigger) {
				tempSecurityModelUI.MeshRenderer.transform.GetComponent<MeshCollider>().enabled = false;
			}
		}

		GradientChooseUI (tempSecurityModelUI.MeshRenderer, 
			-1, 
			tempSecurityModelUI.LowestAlpha, 
			tempSecurityModelUI.ToLowestAlphaSpeed, 
			tempSecurityModelUI.ReturnEvent);
	}

	/// <summary>
	/// Steps alpha by ChangeSpeed toward ChangeTo in the direction of IsAdd (1 up, -1 down) and
	/// stops changing once past it. Unlike GradientPlaneUI, it never calls EventEnd.
	/// </summary>
	void GradientChooseUI (MeshRenderer tempMeshRenderer, int IsAdd, float ChangeTo, float ChangeSpeed, bool IsDoEventEnd)
	{
		string colorProperty = "_Color";
		Color color = tempMeshRenderer.materials [0].GetColor (colorProperty);

		if (IsAdd > 0) {
			if (color.a < ChangeTo) {
				color = new Color (color.r, color.g, color.b, color.a + IsAdd * ChangeSpeed);
				tempMeshRenderer.material.SetColor (colorProperty, color);
			}
		} else {
			if (color.a > ChangeTo) {
				color = new Color (color.r, color.g, color.b, color.a + IsAdd * ChangeSpeed);
				tempMeshRenderer.material.SetColor (colorProperty, color);
			}
		}
	}

	/// <summary>
	/// Each call moves alpha by ChangeSpeed without clamping, so it can overshoot. Example:
	/// ChangeTo 1 and speed 0.3 from 0 go 0.3, 0.6, 0.9, 1.2. The next call sees 1.2 &gt;= 1 and,
	/// with IsDoEventEnd, ends the step.
	/// </summary>
	public void GradientPlaneUI (MeshRenderer tempMeshRenderer, 
		int IsAdd, 
		float ChangeTo, 
		float ChangeSpeed, 
		bool IsDoEventEnd)
	{
		string colorProperty = "_Color";
		Color color = tempMeshRenderer.materials [0].GetColor (colorProperty);

		if (IsAdd > 0) {
			// Once at or past the target, every later call lands here. That is why the step end
			// fires from this branch and FixedUpdate is gated off.
			if (color.a >= ChangeTo) {
				if (IsDoEventEnd) {
					IsCanUpdate = false;
					EventEnd (false);
				}
			} else {
				color = new Color (color.r, color.g, color.b, color.a + IsAdd * ChangeSpeed);
				tempMeshRenderer.material.SetColor (colorProperty, color);
			}
		} else {
			if (color.a <= ChangeTo) {
				if (IsDoEventEnd) {
					IsCanUpdate = false;
					EventEnd (false);
				}
			} else {
				color = new Color (color.r, color.g, color.b, color.a + IsAdd * ChangeSpeed);
				tempMeshRenderer.material.SetColor (colorProperty, color);
			}
		}
	}

	/// <summary>
	/// Swaps the UI texture every ChangeTextureSpeed fixed steps, wrapping around the list. With
	/// speed 3 and four textures, calls 3, 6, 9 and 12 show indices 1, 2, 3 and 0. The first call
	/// also schedules ChangeStep after ChangeTextureTime, which ends the Run step.
	/// </summary>
	public void DoChangeTexture(SecurityModelUI tempSecurityModelUI){
		
		ChangeSpeedNum++;
		if (ChangeSpeedNum >= tempSecurityModelUI.ChangeTextureSpeed) {
			tempChangeTextureNum++;
			if (tempChangeTextureNum >= tempSecurityModelUI.ChangeTextureList.Length) {
				tempChangeTextureNum = 0;
			}
			tempSecurityModelUI.MeshRenderer.material.mainTexture = tempSecurityModelUI.ChangeTextureList [tempChangeTextureNum];
			ChangeSpeedNum = 0;

		}

		if (!IsDoChangeTexture) {
			IsDoChangeTexture = true;
			StartCoroutine (DoChangeStep (tempSecurityModelUI.ChangeTextureTime, false));
		}
	}

	#region Z SecurityCameraLook

	/// <summary>
	/// Playback multiplier shared by the model animation, particle playbackSpeed and audio pitch in
	/// DoSlowAni.
	/// </summary>
	float AniSpeed = 1;
	/// <summary>
	/// Started by EventStart. After the delay, DoSlowAni begins the slow-down on the next
	/// PlayWrongAni fixed step.
	/// </summary>
	IEnumerator StartSlowAni (float time)
	{
		yield return new  WaitForSeconds (time);
		isDoSlowAni = true;
	}

	/// <summary>
	/// Phase flags for DoSlowAni: slowing, waiting for StopTime, frozen, speeding up, and the two
	/// camera moves. Restart clears all of them except isAniStop.
	/// </summary>
	bool isDoSlowAni;
	bool isWaitStop;
	bool isAniStop;
	bool isDoAccelerateAni;
	bool isRotateAroundMoveToAnimal;
	bool isRotateAroundMoveBack;

	/// <summary>
	/// Camera return point for the MoveToThenRotateAround plan.
	/// </summary>
	Vector3 ZeroPosition = new Vector3 (0, 25, 0);

	/// <summary>
	/// Called each fixed step during PlayWrongAni while TempAnimation is set. Speed drops to 0.1,
	/// and one call later it switches to waiting. StopAni freezes the animation when its time
	/// reaches StopTime. The later blocks move the camera and return speed to 1.
	/// </summary>
	private void DoSlowAni ()
	{
		if (isDoSlowAni) {

			if (AniSpeed > 0.1f)
			{
				AniSpeed = 0.1f;
				tempSecurityModel.Ani [tempSecurityModel.AniName].speed = AniSpeed;
			}
			else
			{
				AniSpeed = 0.1f;
				tempSecurityModel.Ani [tempSecurityModel.AniName].speed = AniSpeed;
				isDoSlowAni = false;
				isWaitStop = true;
			}
		}

		if (isWaitStop) {
			// The clip runs at 0.1 speed here. With about 1 clip second left, reaching StopTime
			// takes roughly 10 real seconds.
			if (tempSecurityModel.Ani [tempSecurityModel.AniName].time >= tempSecurityModel.StopTime) {
				StopAni ();
				isWaitStop = false;
			}
		}

		if (isDoAccelerateAni) {			
			if (AniSpeed < 1)
			{
				AniSpeed = 1;
				tempSecurityModel.Ani [tempSecurityModel.AniName].speed = AniSpeed;
			}
			else
			{
				AniSpeed = 1;
				tempSecurityModel.Ani [tempSecurityModel.AniName].speed = AniSpeed;
				isDoAccelerateAni = false;
			}
		}

		if (isRotateAroundMoveToAnimal) {
			// Arrival is tested by comparing each coordinate formatted to three decimals.
			// MoveTowards lands exactly on the target, so the strings match once the camera
			// arrives.
			if (MainCamera.position.x.ToString ("F3") == SecurityMoveToObj.position.x.ToString ("F3") &&
				MainCamera.position.y.ToString ("F3") == SecurityMoveToObj.position.y.ToString ("F3") &&
				MainCamera.position.z.ToString ("F3") == SecurityMoveToObj.position.z.ToString ("F3")) {

				isRotateAroundMoveToAnimal = false;
				CameraTrackObjParent.GetComponent<TrackObj> ().enabled = false;


				// The camera leaves CameraTrackObjParent before that object is repositioned and is
				// then put back. This keeps the camera's world pose, so the rotation tween orbits
				// it around SecurityTrackObj's position.
				MainCamera.parent = CameraTempObjParent.transform;
				CameraTrackObjParent.position = SecurityTrackObj.position;

				MainCamera.parent = CameraTrackObjParent.transform;
				CameraTrackObjParent.GetComponent<TweenRotation> ().ResetToBeginning ();
				CameraTrackObjParent.GetComponent<TweenRotation> ().PlayForward ();

			} else {
				// Moves at 20 units per second, scaled by Time.deltaTime.
				MainCamera.position = Vector3.MoveTowards (MainCamera.position, SecurityMoveToObj.position, Time.deltaTime * 20);
			}
		}

		if (isRotateAroundMoveBack) {
			if (MainCamera.position.x.ToString ("F3") == ZeroPosition.x.ToString ("F3") &&
				MainCamera.position.y.ToString ("F3") == ZeroPosition.y.ToString ("F3") &&
				MainCamera.position.z.ToString ("F3") == ZeroPosition.z.ToString ("F3")) {
				
				isRotateAroundMoveBack = false;
				// Back at ZeroPosition, the speed-up resumes the animation.
				isDoAccelerateAni = true;

			} else {
				MainCamera.position = Vector3.MoveTowards (MainCamera.position, ZeroPosition, Time.deltaTime  * 20);
			}
		}

		// Unplayed particles of the current step start once the animation time reaches PlayTime.
		// Every playing particle system follows AniSpeed, or halts at 0 while frozen.
		for (int a = 0; a < SecurityPartical.Length; a++) {
			if (SecurityPartical [a].SecurityStep.Equals (SecurityStep)) {
				if (!SecurityPartical [a].IsDoPlay && tempSecurityModel != null) {
					if (tempSecurityModel.Ani [tempSecurityModel.AniName].time >= SecurityPartical [a].PlayTime) {
						SecurityPartical [a].ParticleSystem.Play ();
						SecurityPartical [a].IsDoPlay = true;
					}
				}
			}

			if (SecurityPartical [a].ParticleSystem.isPlaying) {
				
				if (isAniStop) {
					SecurityPartical [a].ParticleSystem.playbackSpeed = 0;
				} else {
					SecurityPartical [a].ParticleSystem.playbackSpeed = AniSpeed;
				}
			}
		}

		for (int a = 0; a < SecurityAudio.Length; a++) {
			if (SecurityAudio [a].SecurityStep.Equals (SecurityStep)) {
				if (!SecurityAudio [a].IsDoPlay && tempSecurityModel != null) {
					if (tempSecurityModel.Ani [tempSecurityModel.AniName].time >= SecurityAudio [a].PlayTime) {
						if (!SecurityAudio [a].AudioSource.isPlaying) {
							SecurityAudio [a].AudioSource.Play ();
							SecurityAudio [a].IsDoPlay = true;
						}
					}
				}
			}

			if (SecurityAudio [a].AudioSource.isPlaying) {
				if (isAniStop) {
					SecurityAudio [a].AudioSource.pitch = 0;
				} else {
					SecurityAudio [a].AudioSource.pitch = AniSpeed;
				}

				// Audio is muted whenever speed is not exactly 1, so slowed or frozen sound stays
				// silent.
				if (AniSpeed != 1) {
					SecurityAudio [a].AudioSource.volume = 0;
				} else {
					SecurityAudio [a].AudioSource.volume = 1;
				}
			}
		}
	}

	/// <summary>
	/// Freezes the animation and sets up the camera by ModelRotatePlan. RotateAround reparents and
	/// starts the orbit tween at once. MoveToThenRotateAround first flies the camera to
	/// SecurityMoveToObj through DoSlowAni.
	/// </summary>
	private void StopAni ()
	{
		isAniStop = true;

		tempSecurityModel.Ani [tempSecurityModel.AniName].speed = 0;
		isDoSlowAni = false;

		if (tempSecurityModel.ModelRotatePlan.Equals (ModelRotatePlan.RotateAround)) {
			MainCamera.parent = CameraTempObjParent.transform;
			CameraTrackObjParent.GetComponent<TrackObj> ().enabled = false;
			CameraTrackObjParent.position = SecurityTrackObj.position;

			MainCamera.parent = CameraTrackObjParent.transform;
			CameraTrackObjParent.GetComponent<TweenRotation> ().ResetToBeginning ();
			CameraTrackObjParent.GetComponent<TweenRotation> ().PlayForward ();
		}

		if (tempSecurityModel.ModelRotatePlan.Equals (ModelRotatePlan.MoveToThenRotateAround)) {
			isRotateAroundMoveToAnimal = true;
		}
	}

	/// <summary>
	/// Resume point after the freeze, and it needs tempSecurityModel to be set. RotateAround
	/// restores speed directly, while MoveToThenRotateAround first returns the camera to
	/// ZeroPosition.
	/// </summary>
	public void ChangeisDoAccelerateAni ()
	{
		isAniStop = false;
		if (tempSecurityModel.ModelRotatePlan.Equals (ModelRotatePlan.RotateAround)) {
			isDoAccelerateAni = true;
		}

		if (tempSecurityModel.ModelRotatePlan.Equals (ModelRotatePlan.MoveToThenRotateAround)) {
			isRotateAroundMoveBack = true;
		}
	}

	#endregion 
}

/// <summary>
/// Per-step timing rule read by EventStart and EventEnd. Each matching entry with its flag set
/// starts its own delayed step change.
/// </summary>
[System.Serializable]
public class SecurityWaitSystem
{
	public SecurityStep SecurityStep;

	public bool IsEventStartChangeStep;
	public float EventStartWaitTime;

	public bool IsEventEndChangeStep;
	public float EventEndWaitTime;
}

[System.Serializable]
public class SecurityModelUI
{
	public GameObject SecurityUIObj;

	public MeshRenderer MeshRenderer;

	public bool IsAlwaysFollowCamera;

	public bool IsFollowCameraThenBack;

	/// <summary>
	/// Set by the first fade-in reparenting. HideChooseUI clears it for Exit, Replay and
	/// ChooseBack.
	/// </summary>
	public bool IsChange;

	public float ResetAlpha;

	/// <summary>
	/// Fade targets, with the two speeds below as alpha change per fixed step.
	/// </summary>
	public float HighestAlpha = 1;

	public float LowestAlpha;

	public float ToLowestAlphaSpeed;

	public float ToHighestAlphaSpeed;

	public Texture[] ChangeTextureList = new Texture[0];

	/// <summary>
	/// Fixed steps between texture swaps. A value of 1 swaps every step.
	/// </summary>
	public int ChangeTextureSpeed = 1;

	/// <summary>
	/// Seconds after the first DoChangeTexture call before the step advances.
	/// </summary>
	public float ChangeTextureTime = 5;

	/// <summary>
	/// When true, reaching the fade target calls EventEnd and ends the step.
	/// </summary>
	public bool ReturnEvent;

	/// <summary>
	/// Seconds after a fade-in starts before a non-trigger MeshCollider is enabled.
	/// </summary>
	public float OpenColliderTime = 3;
}

/// <summary>
/// Model animation and audio fired at a step's start or end. A positive StopTime also enables the
/// slow-and-freeze sequence.
/// </summary>
[System.Serializable]
public class SecurityModel
{
	public SecurityStep SecurityStep;

	public bool OnEventStart;

	public bool OnEventEnd;

	public Animation Ani;

	public string AniName;

	public AudioSource Audio;

	public bool IsEndWithTime;
	public float EndTime;
	/// <summary>
	/// StopTime is measured on the animation clock. SlowTime sets how much earlier, in real seconds
	/// after EventStart, the slow-down begins.
	/// </summary>
	public float StopTime;
	public float SlowTime;
	public ModelRotatePlan ModelRotatePlan;
}

[System.Serializable]
public class SecurityPartical
{
	public SecurityStep SecurityStep;

	public bool OnEventStart;

	public bool OnEventEnd;

	/// <summary>
	/// Marks the entry as started by DoSlowAni. Restart clears it.
	/// </summary>
	public bool IsDoPlay;

	public ParticleSystem ParticleSystem;

	public bool IsUseWaitTime;
	public float PlayTime;
}

[System.Serializable]
public class SecurityAudio
{
	public SecurityStep SecurityStep;

	public bool OnEventStart;

	public bool OnEventEnd;

	/// <summary>
	/// Set once DoSlowAni starts this source. Restart and ChooseWrongUI clear it.
	/// </summary>
	public bool IsDoPlay;

	public AudioSource AudioSource;

	public bool IsUseWaitTime;
	public float PlayTime;
}

/// <summary>
/// Calls TriggerPlayIE with EventIndex on the referenced MagicModelSystem at the step's start, its
/// end, or both.
/// </summary>
[System.Serializable]
public class SecurityEvent
{
	public SecurityStep SecurityStep;

	public MagicModelSystem MagicModelSystem_v1;

	public bool OnEventStart;

	public bool OnEventEnd;

	public int EventIndex;
}
