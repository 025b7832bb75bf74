using UnityEngine;

public class SetUITextures : MonoBehaviour {

    public Texture2D[] selfTextures;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// selfTextures needs at least two entries: index 1 is the pressed texture and index 0 the
    /// normal one.
    /// </summary>
    public void SetPressTexture()
    {
        transform.GetComponent<Renderer>().material.mainTexture = selfTextures[1];
    }

    public void SetClickTexture()
    {
        transform.GetComponent<Renderer>().material.mainTexture = selfTextures[0];
    }
}
