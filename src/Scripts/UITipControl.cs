/*
 * Shows and retires gesture hint sprites in uiTips by switching their renderers on and off, driven
 * by FingerGestures events and device sensors. ShowUITip or ShowUITip2 turns hints on and
 * subscribes handlers, and each handler hides its hint and unsubscribes itself on the first
 * matching pinch, drag or collider tap. Coroutines started by name poll each frame for the device
 * being held upright or turned. HideAllUITip stops them and hides slots 0–5, so uiTips needs at
 * least six entries.
 */
using UnityEngine;
using System.Collections;

public class UITipControl : MonoBehaviour {
	
	public GameObject[] uiTips;

	/// <summary>
	/// Book the hints were last shown for; ShowUITip does nothing while the same GUID is passed
	/// again, until setBookGUID changes it.
	/// </summary>
	private string bookGUID = string.Empty;
	
	bool isListenCameraRot;
	float cameraRotY;

	GyroGameUpdate m_gyrogameupdate;
	
	public string setBookGUID{

		set{bookGUID = value;}
	}
	
	void Awake(){
		
		m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
	}
	
	void Start () {
		
		
	}
	
	GameObject PickObject(Vector2 screenPos)
	{
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hitInfo;
		GameObject obj = null;
		
		if(Physics.Raycast(ray, out hitInfo))
		{
			obj = hitInfo.collider.gameObject;
		}
		
		return obj;
	}
	
	void FingerGestures_OnFingerUp (int fingerIndex, Vector2 fingerPos, float timeHeldDown)
	{
		// Only the first finger lifted within 0.4 s counts as a tap; a hold of 0.5 s is ignored.
		if(fingerIndex == 0 && timeHeldDown < 0.4f)
		{

			TouchUpEvent(fingerPos);
		}
	}
	
	void FingerGestures_OnPinchBegin(Vector2 fingerPos1, Vector2 fingerPos2)
	{

		// Unsubscribing first makes the scale hint in slot 0 go away on the first pinch only.
		FingerGestures.OnPinchBegin -= FingerGestures_OnPinchBegin;
		uiTips[0].GetComponent<Renderer>().enabled = false;
		ModelUIControl.Instance.hideUITip();
	}
	
	void FingerGestures_OnFingerDragBegin (int fingerIndex, Vector2 fingerPos, Vector2 startPos)
	{
		FingerGestures.OnFingerDragBegin -= FingerGestures_OnFingerDragBegin;
		uiTips[2].GetComponent<Renderer>().enabled = false;
		ModelUIControl.Instance.hideUITip();
	}
	
	void TouchUpEvent(Vector2 fingerPos)
	{
		
		GameObject go = PickObject (fingerPos);
		if(go){
			
			// A tap counts only when the hit object's name contains this text; then the tap hint
			// in slot 1 gives way to the rotate-device hint in slot 3 if the gyro is on, and the
			// current yaw is stored for CheckIfUserRotateDevice.
			if(go.name.Contains("ollider")){
				
				FingerGestures.OnFingerUp -= FingerGestures_OnFingerUp;
				
				if(uiTips[1].GetComponent<Renderer>().enabled){
					
					uiTips[1].GetComponent<Renderer>().enabled = false;
					
					if(m_gyrogameupdate.gyroBool){
						uiTips[3].GetComponent<Renderer>().enabled = true;
					}
				}
				
				cameraRotY = Camera.main.transform.eulerAngles.y;
				
				StartCoroutine("CheckIfUserRotateDevice");
			}
		}
	}
	
	IEnumerator CheckIfUserRotateDevice()
	{
		// Yielding a plain number resumes on the next frame, so the yaw is checked once per frame.
		yield return 10;
		
		
		
		// Raw euler yaw lies in 0–360, so turning from 359 to 1 gives 358 and counts as turned;
		// under 6 degrees a fresh copy of this coroutine is started.
		if(Mathf.Abs(Camera.main.transform.eulerAngles.y - cameraRotY) > 6)
		{
			uiTips[3].GetComponent<Renderer>().enabled = false;
            Debug.Log("===GameGlobal.m_gamecontrol.dreamBookMode==="+ GameGlobal.m_gamecontrol.dreamBookMode);
        }else{
			StartCoroutine("CheckIfUserRotateDevice");
		}
	}
	
	public void ShowUITip(string bookGUIDTemp, bool isContainTouchCollider, bool isShowRotateUI, bool isShowScaleUI)
	{

		if(!bookGUID.Equals(bookGUIDTemp)){
			
			bookGUID = bookGUIDTemp;

			if(isContainTouchCollider){
				
				FingerGestures.OnFingerUp += FingerGestures_OnFingerUp;
				uiTips[1].GetComponent<Renderer>().enabled = true;
			}
			
			if(isShowRotateUI){
				
				FingerGestures.OnFingerDragBegin += FingerGestures_OnFingerDragBegin;
				uiTips[2].GetComponent<Renderer>().enabled = true;
			}
			
			if(isShowScaleUI){
				
				FingerGestures.OnPinchBegin += FingerGestures_OnPinchBegin;
				uiTips[0].GetComponent<Renderer>().enabled = true;
			}
		}
	}
	
	public void ShowUITip2(string bookGUIDTemp, bool isShowRotateUI, bool isShowScaleUI)
	{
		
		bookGUID = bookGUIDTemp;
		
		bool isVertical = false;
		float z = Input.acceleration.z;
		
		// With z between -0.3 and 0.1, gravity lies almost in the screen plane, so the device
		// counts as upright; otherwise slot 4 stays shown until it is.
		if(z > -0.3f && z < 0.1f){
			isVertical = true;
		}
		
		if(!isVertical)
		{
			
			uiTips[4].GetComponent<Renderer>().enabled = true;
			StartCoroutine("UpdateModelTransformPos");

		}
		
		if(isShowRotateUI){
			
			FingerGestures.OnFingerDragBegin += FingerGestures_OnFingerDragBegin;
			uiTips[2].GetComponent<Renderer>().enabled = true;
		}
		
		if(isShowScaleUI){
			
			FingerGestures.OnPinchBegin += FingerGestures_OnPinchBegin;
			uiTips[0].GetComponent<Renderer>().enabled = true;
		}
		
		// Slot 5 and slots 0–2 are hidden five seconds later by YieldToHideAllFingerTip.
		uiTips[5].GetComponent<Renderer>().enabled = true;
		StartCoroutine("YieldToHideAllFingerTip");
		
	}
	
	IEnumerator UpdateModelTransformPos()
	{
		float userAcceleration = Input.acceleration.z;
		
		if(userAcceleration > -0.3f && userAcceleration < 0.1f){
			
			uiTips[4].GetComponent<Renderer>().enabled = false;
			StopCoroutine("UpdateModelTransformPos");

			if(m_gyrogameupdate.gyroBool){
				uiTips[3].GetComponent<Renderer>().enabled = true;
			}
			
			cameraRotY = Camera.main.transform.eulerAngles.y;

			StartCoroutine("CheckIfUserRotateDevice");

		}else{
			yield return 10;
			StartCoroutine("UpdateModelTransformPos");
		}
	}
	
	public void HideUITip()
	{
		// Slots 3 and 4 stay as they are; only HideAllUITip clears them.
		for(int i= 0; i < 3; i++)
		{
			uiTips[i].GetComponent<Renderer>().enabled = false;
		}
		
		uiTips[5].GetComponent<Renderer>().enabled = false;
	}

	public void stopAllThread(){
		
		StopCoroutine("LoadUThreeDModel");
	}
	
	public void HideAllUITip()
	{
		
		StopCoroutine("UpdateModelTransformPos");
		StopCoroutine("CheckIfUserRotateDevice");
		
		
		stopAllThread();
		
		for(int i= 0; i < 6; i++)
		{
			uiTips[i].GetComponent<Renderer>().enabled = false;
		}
	}
	
	//wait 5s and then close tip
	IEnumerator YieldToHideAllFingerTip()
	{
		
		yield return new WaitForSeconds(5.0f);
		HideUITip();
	}
}
