/*
 * Added to each trigger spawned by MovementManager.InstantTriggerObject. When a collider named
 * OperatingObject enters it, it passes its animation name to the manager and switches it to
 * Animation_B. It then optionally turns the character toward itself, removes its line point and
 * destroys itself after m_DestroySelfTime.
 */
using UnityEngine;

namespace JoystickTemplet
{
	public class TriggerObjectControl : MonoBehaviour
	{
		private const string Name_OperatingObject = "OperatingObject";
		private CapsuleCollider m_BoxCollider;
		public float m_DestroySelfTime;

		void Start()
		{
			if (m_BoxCollider == null)
			{
				Debug.Log("===m_BoxCollider==init=");
				// The prefab must have a CapsuleCollider, because OnTriggerEnter disables it
				// without a null check.
				m_BoxCollider = GetComponent<CapsuleCollider>();

				Debug.Log("==m_BoxCollider.isTrigger=="+m_BoxCollider.isTrigger);
				Debug.Log("==m_BoxCollider.radius=="+m_BoxCollider.radius);
			}

		}
		void Update()
		{

		}
		[HideInInspector]public Vector3 m_LineEndPoint;
		public string associatedAnimName;
		public bool isNeedLookAtTriggerObject = true;
		public void LookAtOperation(bool bl)
		{
			if (bl)
			{
				Vector3 temp = MovementManager._Instance.gameObject.transform.eulerAngles;
				MovementManager._Instance.gameObject.transform.LookAt(gameObject.transform);
				// Only the yaw from LookAt is kept; the earlier pitch and roll are restored.
				MovementManager._Instance.transform.eulerAngles = new Vector3(temp.x,MovementManager._Instance.transform.eulerAngles.y, temp.z);
			}

		}
		private void OnTriggerEnter(Collider collider)
		{
			Debug.Log("==OnTriggerEnter==");
			if (collider.name.Equals(Name_OperatingObject))
			{
				if (GameManager._Instance.m_JoyStickData.b_Type.Equals(B_Type.Auto))
				{
					MovementManager._Instance.isTrackingTriggerObject = false;//停在触发点不再跟随箭头
				}

				// Must come before the mode switch, which plays tempAssociatAnimName.
				MovementManager._Instance.tempAssociatAnimName = associatedAnimName;
				MovementManager._Instance.setCurrentBehaviorMode(MovementManager.BehaviorMode.Animation_B);
				LookAtOperation(isNeedLookAtTriggerObject);//用于在动画过程中让模型看向触发物
				// Disabled so later contacts cannot start the animation again.
				m_BoxCollider.enabled = false;
			    MovementManager._Instance.removeEndPos(m_LineEndPoint);
			    MovementManager._Instance.PlayBState();
				// With the default delay of 0 the object is destroyed at the end of this frame.
				Destroy(gameObject, m_DestroySelfTime);
				Debug.Log("==B0 Start==");
			}

		}

	}
}
