using UnityEngine;

/// <summary>
/// Both methods have empty bodies, so this component changes nothing.
/// </summary>
public class DebugLog : MonoBehaviour {
	
	// Use this for initialization
	void Awake () 
	{
	}
	
	private void LogCallBack(string text)
	{

	}
}
