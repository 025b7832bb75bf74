/*
 * Starts a MagicModelSystem sequence when something touches this object's collider. Entry 0's
 * EventCondition picks which one of the six trigger or collision callbacks reacts, and the other
 * five do nothing. The reacting callback climbs from the touching transform to the nearest
 * ancestor holding a MagicModelSystem and keeps it in ChoosenGM. If that object is an entry's
 * EventObj, it calls TriggerPlayIE with that entry's number.
 */
using UnityEngine;

public class MagicModelTrigger : MonoBehaviour {
	MagicModelSystem MagicModelSystem;
	Transform ChoosenGM;
	/// <summary>
	/// Start reads entry 0, so the array needs at least one element with EventObj assigned.
	/// </summary>
	public TriggerEventSystem[] TriggerEventSystem = new TriggerEventSystem[1];

	void Start () {
		MagicModelSystem = TriggerEventSystem[0].EventObj.GetComponent<MagicModelSystem>();
		
	}
			
	void OnTriggerEnter(Collider other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnTriggerEnter)){
			CheckRootParentIsChoosen(other.transform);
			// Every entry whose EventObj matches fires in array order. Each passes its own number
			// to the single MagicModelSystem taken from entry 0 in Start.
			for(int i = 0 ; i < TriggerEventSystem.Length; i++){
				if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[i].EventObj)){
					MagicModelSystem.TriggerPlayIE(TriggerEventSystem[i].TimeDelayEventSystemNo);
				}
			}
		}
	}
	
	void OnTriggerStay(Collider other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnTriggerStay)){
			CheckRootParentIsChoosen(other.transform);
			if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[0].EventObj)){
				MagicModelSystem.TriggerPlayIE(TriggerEventSystem[0].TimeDelayEventSystemNo);
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnTriggerExit)){
			CheckRootParentIsChoosen(other.transform);
			if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[0].EventObj)){
				MagicModelSystem.TriggerPlayIE(TriggerEventSystem[0].TimeDelayEventSystemNo);
			}
		}
	}
	
	void OnCollisionEnter(Collision other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnCollisionEnter)){
			CheckRootParentIsChoosen(other.transform);
			if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[0].EventObj)){
				MagicModelSystem.TriggerPlayIE(TriggerEventSystem[0].TimeDelayEventSystemNo);
			}
		}
	}
	
	void OnCollisionStay(Collision other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnCollisionStay)){
			CheckRootParentIsChoosen(other.transform);
			if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[0].EventObj)){
				MagicModelSystem.TriggerPlayIE(TriggerEventSystem[0].TimeDelayEventSystemNo);
			}
		}
	}
	
	void OnCollisionExit(Collision other){
		if(TriggerEventSystem[0].EventCondition.Equals(TriggerEventCondition.OnCollisionExit)){
			CheckRootParentIsChoosen(other.transform);
			if(ChoosenGM != null && ChoosenGM.gameObject.Equals(TriggerEventSystem[0].EventObj)){
				MagicModelSystem.TriggerPlayIE(TriggerEventSystem[0].TimeDelayEventSystemNo);
			}
		}
	}
	/// <summary>
	/// The transform itself is checked before its parents, so a MagicModelSystem on the root is
	/// still found. Example: a collider on Hand, under Model, which holds the component, sets
	/// ChoosenGM to Model. If nothing up to the root holds one, ChoosenGM becomes null.
	/// </summary>
	void CheckRootParentIsChoosen(Transform SearchGM){
		if(SearchGM.GetComponent<MagicModelSystem>()){
			ChoosenGM = SearchGM;
		}else{
			if(SearchGM.Equals(SearchGM.root.transform)){
				ChoosenGM = null;
				return;
			}
			CheckRootParentIsChoosen(SearchGM.parent);
		}
	}
}
