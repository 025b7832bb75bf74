/*
 * Spins this object about the negative world forward axis while rotation is enabled, and swaps its
 * renderer's texture from a preset array. Pressing O starts the spin. ResetAimAtUI stops it,
 * restores the starting angle, hides the renderer and puts back the first texture.
 */
using UnityEngine;

public class AimAtUIControl : MonoBehaviour 
{
	public bool setEnableRotate
	{
		set 
		{
			enableRotate = value;
		}

	}
    //动态切换tex
    public Texture2D[] aimAtUITex;
	private bool enableRotate;
	void Start () 
	{
		
	}
	

	void Update () 
	{
		if(enableRotate)
		{
			// Scaling by frame time makes this 500 degrees per second, whatever the frame rate.
			transform.Rotate(-Vector3.forward * Time.deltaTime * 500.0f, Space.World);
		}
		if(Input.GetKeyDown(KeyCode.O))
		{
			setEnableRotate = true;
		}
	}
	//动态切换mainTexture
	public void AimAtUISwitch(int index)
	{
		GetComponent<Renderer>().enabled = true;
		GetComponent<Renderer>().material.mainTexture = aimAtUITex[index];
	}
	public void ResetAimAtUI()
	{
		enableRotate = false;
		transform.localEulerAngles = new Vector3(0,180,0);
		GetComponent<Renderer>().enabled = false;
		GetComponent<Renderer>().material.mainTexture = aimAtUITex[0];
	}
}
