/*
 * Plays a MagicModelSystem_v1 sequence when a collider or rigidbody contact reaches this object.
 * Only the callback named by entry 0's EventCondition acts. That callback resolves the touching
 * transform to its nearest ancestor carrying MagicModelSystem_v1, stored in ChoosenGM. When that
 * object equals an entry's EventObj, TriggerPlayIE is called with the entry's
 * TimeDelayEventSystemNo.
 */
using UnityEngine;

public class MagicModelTrigger_v1 : MonoBehaviour
{
		MagicModelSystem_v1 MagicModelSystem_v1;
		Transform ChoosenGM;
		/// <summary>
		/// Start reads entry 0, so it needs at least one element with EventObj set. Most callbacks
		/// consult only that entry.
		/// </summary>
		public TriggerEventSystem_v1[] TriggerEventSystem_v1 = new TriggerEventSystem_v1[1];
	
		void Start ()
		{
				MagicModelSystem_v1 = TriggerEventSystem_v1 [0].EventObj.GetComponent<MagicModelSystem_v1> ();
		
		}

		void OnTriggerEnter (Collider other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnTriggerEnter)) {
						CheckRootParentIsChoosen (other.transform);
						// All matching entries fire in order, each with its own number, on the
						// component fetched from entry 0 during Start.
						for (int i=0; i<TriggerEventSystem_v1.Length; i++) {
								if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [i].EventObj)) {
										MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [i].TimeDelayEventSystemNo);
								}
						}
				}
		}
	
		/// <summary>
		/// Unity calls Stay callbacks on each physics step while contact lasts, so TriggerPlayIE
		/// can be called many times during one contact.
		/// </summary>
		void OnTriggerStay (Collider other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnTriggerStay)) {
						CheckRootParentIsChoosen (other.transform);
						if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [0].EventObj)) {
								MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [0].TimeDelayEventSystemNo);
						}
				}
		}
	
		void OnTriggerExit (Collider other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnTriggerExit)) {
						CheckRootParentIsChoosen (other.transform);
						if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [0].EventObj)) {
								MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [0].TimeDelayEventSystemNo);
						}
				}
		}
	
		void OnCollisionEnter (Collision other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnCollisionEnter)) {
						CheckRootParentIsChoosen (other.transform);
						if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [0].EventObj)) {
								MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [0].TimeDelayEventSystemNo);
						}
				}
		}
	
		void OnCollisionStay (Collision other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnCollisionStay)) {
						CheckRootParentIsChoosen (other.transform);
						if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [0].EventObj)) {
								MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [0].TimeDelayEventSystemNo);
						}
				}
		}
	
		void OnCollisionExit (Collision other)
		{
				if (TriggerEventSystem_v1 [0].EventCondition.Equals (TriggerEventCondition_v1.OnCollisionExit)) {
						CheckRootParentIsChoosen (other.transform);
						if (ChoosenGM != null && ChoosenGM.gameObject.Equals (TriggerEventSystem_v1 [0].EventObj)) {
								MagicModelSystem_v1.TriggerPlayIE (TriggerEventSystem_v1 [0].TimeDelayEventSystemNo);
						}
				}
		}

		/// <summary>
		/// Checks the given transform first, then recurses to its parent. Reaching the root without
		/// a match clears ChoosenGM. Example: a hit on Arm, under Body, which carries the
		/// component, sets ChoosenGM to Body. A hit on an unrelated root object sets it to null.
		/// </summary>
		void CheckRootParentIsChoosen (Transform SearchGM)
		{
				if (SearchGM.GetComponent<MagicModelSystem_v1> ()) {
						ChoosenGM = SearchGM;
				} else {
						if (SearchGM.Equals (SearchGM.root.transform)) {
								ChoosenGM = null;
								return;
						}
						CheckRootParentIsChoosen (SearchGM.parent);
				}
		}
}
