/*
 * Whenever this object is disabled, also disables the shared GameGlobal.m_drawline component, if
 * one is assigned.
 */
using UnityEngine;

/// <summary>
/// 课件模型消失时关掉模型与标签之间的画线
/// </summary>
public class ResetDrawLine : MonoBehaviour {

	void OnDisable(){
		if(GameGlobal.m_drawline != null)
			GameGlobal.m_drawline.enabled = false;
	}
}
