/*
 * Captures local position, rotation and scale in Awake and reapplies them on every enable. Changes
 * made while the tag is shown are therefore undone the next time it appears.
 */
using UnityEngine;

/// <summary>
/// 知识点标签：记下挂到 ModelTag 下时的位置，每次显示时复位到该位置
/// </summary>
public class ResetModelTagPos : MonoBehaviour {

	private Vector3 tagLocalPosition;
	private Vector3 tagLocalEulerAngles;
	private Vector3 tagLocalScale;

	void Awake(){
		tagLocalPosition = transform.localPosition;
		tagLocalEulerAngles = transform.localEulerAngles;
		tagLocalScale = transform.localScale;
	}

	void OnEnable(){
		transform.localPosition = tagLocalPosition;
		transform.localEulerAngles = tagLocalEulerAngles;
		transform.localScale = tagLocalScale;
	}
}
