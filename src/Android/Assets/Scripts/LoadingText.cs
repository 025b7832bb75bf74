using UnityEngine;

public class LoadingText : MonoBehaviour {

	// Calculation Thread keeps track of Loading NFT Data
	// Show loading on Graphics Thread
	void Update () 
	{
		// Polled every frame, so the text shows only while the flag is set.
		if(milpc.MILThread_GetNFTLoadingFlag())
		{
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
		}
	}
}
