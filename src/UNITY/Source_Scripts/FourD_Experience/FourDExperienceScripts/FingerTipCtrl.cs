/*
 * At start, if LanguageController reports that English is needed, each fingertip object gets the
 * texture at the same index, and four of them move to fixed local positions.
 */
using UnityEngine;

public class FingerTipCtrl : MonoBehaviour {
	public Texture[] FingerTipsTextures;
	public GameObject[] FingerTipsGameObject;

	// Use this for initialization
	void Start () {
		if (LanguageController.Instant().isNeedChangeEnglish()) {
			// FingerTipsTextures needs at least as many entries as this array, and this array
			// needs at least five for the moves below.
			for (int i = 0; i < FingerTipsGameObject.Length; i++) {
				FingerTipsGameObject[i].GetComponent<MeshRenderer> ().material.mainTexture = FingerTipsTextures [i];
			}
			FingerTipsGameObject[4].transform.localPosition = new Vector3(-155,0,0);
			FingerTipsGameObject[2].transform.localPosition = new Vector3(155,0,0);
			FingerTipsGameObject[0].transform.localPosition = new Vector3(0,250,0);
			FingerTipsGameObject[1].transform.localPosition = new Vector3(0,-270,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
