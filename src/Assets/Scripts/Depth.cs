/*
 * At start, builds a 256 by 256 Alpha8 texture filled with one colour and assigns it as this
 * object's material main texture.
 */
using UnityEngine;

public class Depth : MonoBehaviour {
	private Texture2D PlaneTex;

	// Use this for initialization
	void Start () 
	{
		PlaneTex = new Texture2D(256,256,TextureFormat.Alpha8,false);
		
		Color PixelColor = new Color(1.0f,0.0f,0.0f,1.0f);
		
		for(int y = 0;y<256; y++)
		{
			for(int x = 0; x<256; x++)
			{
				PlaneTex.SetPixel(x, y, PixelColor);
			}
		}
		
		PlaneTex.Apply();
		
		GetComponent<Renderer>().material.mainTexture = PlaneTex;
	}
}
