using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Test22 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		string str = "/storage/sdcard0/DreamBook/4173E97DA49C4A8E82F42CC435F24D3C/P14/Sample_user/";
		// Drop the trailing slash so LastIndexOf finds the separator before the last segment.
		str = str.Substring (0, str.Length-1);

		// "…/P14/Sample_user" becomes "…/P14.zip", dropping the last segment.
		str = str.Substring (0, str.LastIndexOf('/')) + ".zip";
		Debug.Log ("====str====" + str);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
