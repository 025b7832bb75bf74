/*
 * Crossfades material textures on this object's renderer over durationTime seconds. Each TSObject
 * selects one material slot or all of them and cycles through its texture list, setting
 * mainTexture to the current texture and _Tex to the next one. The StartChange coroutine then
 * ramps _Progress from 0 to 1 on every selected material and resets progress to 0 when it
 * finishes. NextTexture does nothing while a ramp is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TextureSelect : MonoBehaviour {

    public float durationTime;
	public TSObject[] allTs;
	private float progress;
    private float valuePreFrame;

	// Use this for initialization
	void Start () {

		foreach(TSObject ts in allTs)
		{
			ts.SetMat(GetComponent<Renderer>());
		}
        // Progress gained per second: durationTime 2 gives 0.5, so the ramp ends after about 2
        // seconds. A durationTime of 0 gives infinity, and the ramp completes in its first frame.
        valuePreFrame = 1 / durationTime;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.A))
		{
			NextTexture();
		}	
	}

	public void NextTexture()
	{
		// progress is above zero only while StartChange is running, so this blocks overlapping
		// transitions.
		if(progress > 0){
			return;
		}
		foreach(TSObject ts in allTs)
		{
			ts.NextTexture();
		}
        StartCoroutine("StartChange");
	}

    public void Init() {
        foreach (TSObject ts in allTs) {
            ts.Init();
        }
        StartCoroutine("StartChange");
    }

    IEnumerator StartChange() {
        while (progress < 1) {
            progress += Time.deltaTime * valuePreFrame;
            progress = Mathf.Clamp01(progress);

            foreach (TSObject ts in allTs) {
                ts.SetProgress(progress);
            }
            yield return 1;
        }
        progress = 0;
    }
}

[System.Serializable]
public class TSObject{

	public TSMaterialIndex tsIndex;
    public Texture[] texs;

    private Material[] mats;
    private int index;

	public void SetMat(Renderer render)
	{
        if (tsIndex == TSMaterialIndex.All) {
            mats = render.materials;
        } else {            
            // The integer value of tsIndex selects the material slot; render.materials returns
            // per-renderer instances, so the texture changes affect only this renderer.
            mats = new Material[] {render.materials[(int)tsIndex]};
        }
	}

	public void NextTexture()
	{   
        int currentIndex = 0;

        foreach (Material mat in mats) {
            // Example with 3 textures and index 2: mainTexture becomes texs[2], _Tex becomes
            // texs[0], and index becomes 0 for the next call.
            mat.mainTexture = texs[index];

            currentIndex = index + 1;

            if (currentIndex >= texs.Length) {
                currentIndex = 0;
            }

            mat.SetTexture("_Tex", texs[currentIndex]);
        }

        index = currentIndex;
	}

    public void Init() {
        int currentIndex = 0;

        foreach (Material mat in mats) {
            // Shows texs[index] as the main texture and texs[0] as _Tex, then sets index to 0.
            mat.mainTexture = texs[index];

            currentIndex = 0;           

            mat.SetTexture("_Tex", texs[currentIndex]);
        }

        index = currentIndex;
    }

	public void SetProgress(float progress)
	{
        foreach (Material mat in mats) {
            mat.SetFloat ("_Progress", progress);
        }
	}
}
