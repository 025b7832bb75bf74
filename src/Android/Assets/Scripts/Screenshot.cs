/*
 * Screen capture in two steps: TakeScreenshot only sets static flags, and LateUpdate starts the
 * capture coroutine while the flag is set. The coroutine waits until the frame is rendered, reads
 * the screen into Tex, writes a PNG to the external files directory, optionally passes it to the
 * photo album, and then clears the flag.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class Screenshot : MonoBehaviour 
{
	static bool DoScreenshot = false;
	static bool SaveToPhotoAlbum;
	static Texture2D Tex;
	
	void Start()
	{
		// Static and sized from the screen at Start; RGB24 drops alpha.
		Tex = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
	}

	public static string ScreenShotName(int width, int height) 
	{
		string ExternalFilesDir = GameUtils.VecUChar2String(milpc.MIL_GetExternalFilesDirAndroid());
		// For example 1080 by 1920 gives <dir>/Screen_1080x1920_<timestamp>.png; the timestamp has
		// one-second resolution, so a second shot within the same second overwrites the first.
		return string.Format("{0}/Screen_{1}x{2}_{3}.png", 
			ExternalFilesDir,
			width, height, 
			System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	public static void TakeScreenshot(bool PhotoAlbum) 
	{
		DoScreenshot = true;
		SaveToPhotoAlbum = PhotoAlbum;
	}

	void LateUpdate() 
	{
		if (DoScreenshot) 
		{
			StartCoroutine("CaptureScreenShot");
		}
	}

	IEnumerator CaptureScreenShot()
	{
		// ReadPixels has to run after the frame has finished rendering.
		yield return new WaitForEndOfFrame();
		 
		Tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		Tex.Apply();

		// Encode texture into PNG
		byte[] Bytes = Tex.EncodeToPNG();
			
		string Filename = ScreenShotName(Screen.width, Screen.height);
		System.IO.File.WriteAllBytes(Filename, Bytes);
		ADLog.Log((string.Format("Took Screenshot To: {0}", Filename)));
		
		if (SaveToPhotoAlbum)
		{
			milpc.MIL_WriteScreenShotToAlbumAndroid(Filename);
		}
		
		DoScreenshot = false;
	}
}
