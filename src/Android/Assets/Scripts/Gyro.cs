/*
 * Drives the attached camera from the device gyroscope and moves it by a displacement that outside
 * code passes to UpdateCameraPos, which also refreshes a GPS reading from the native library.
 * Awake builds the camera hierarchy, enables the gyro and picks an orientation correction, and
 * UpdateCameraPos depends on that state. Update recomputes the debug label and slider rectangles
 * whenever the screen size changes. OnGUI draws rotation, displacement and GPS values, lets the
 * user tune Speed with sliders and offers a button that moves the camera back to the world origin.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Gyro : MonoBehaviour 
{
	/// <summary>
	/// Static, so every instance shares it; UpdateCameraPos does nothing while it is false.
	/// </summary>
	static bool gyroBool;
	Gyroscope gyro;
	milGPSLoc GPS = new milGPSLoc();
	Rect LabelGyroRect = new Rect(0,0,0,0);
	Rect LabelDispRect = new Rect(0,0,0,0);
	Rect LabelCamPosRect = new Rect(0,0,0,0);
	Rect LabelRotWeightsRect = new Rect(0,0,0,0);
	Rect LabelSpeedRect = new Rect(0,0,0,0);
	Rect LabelGPSLatRect = new Rect(0,0,0,0);
	Rect LabelGPSLonRect = new Rect(0,0,0,0);
	Rect LabelGPSHAccRect = new Rect(0,0,0,0);
	Rect LabelGPSTimeRect = new Rect(0,0,0,0);
	Rect LabelGPSStatusRect = new Rect(0,0,0,0);
	Rect HSliderSpeedXRect = new Rect(0,0,0,0);
	Rect HSliderSpeedYRect = new Rect(0,0,0,0);
	Rect HSliderSpeedZRect = new Rect(0,0,0,0);
	Rect ResetPosRect = new Rect(0,0,0,0);
	
	Quaternion quatera;
    Quaternion quaterb;
    Quaternion camera_Rotation;
    Vector3 camera_Disp;
    Vector3 camera_Pos;
	Vector3 RotWeights = new Vector3(0,0,0);
	/// <summary>
	/// Per-axis multipliers on the displacement; x and y start at their slider minimum, z at its
	/// maximum.
	/// </summary>
	Vector3 Speed = new Vector3(0.01f, 0.01f, 50.0f);
	
	int ScreenWidth;
	int ScreenHeight;
	
	Transform currentParent;    
    GameObject camParent;
    GameObject camGrandparent;
	GameObject Displacement;
	
	List<Quaternion> RotHist = new List<Quaternion>();
	
	void Awake () 
	{
		// Builds original parent → camGrandparent → camParent → camera; both new objects sit at
		// the camera position, so its world position does not change.
		currentParent = transform.parent;
        camParent = new GameObject("camParent");
        camParent.transform.position = transform.position;
        transform.parent = camParent.transform;
        camGrandparent = new GameObject("camGrandparent");
        camGrandparent.transform.position = transform.position;
        camParent.transform.parent = camGrandparent.transform;
        camGrandparent.transform.parent = currentParent;
			
		Displacement = new GameObject("Displacement");
		// Being a child of the camera, Displacement translates in Self space along the camera's
		// current axes.
		Displacement.transform.parent = GetComponent<Camera>().transform;
		
		// Gyroscope
        gyroBool = SystemInfo.supportsGyroscope;
        if(gyroBool == true)
        {	
        	gyro = Input.gyro;
			gyro.enabled = true;
			gyro.updateInterval = 0.01f;
           	// Fixed base orientation of camParent; the gyro rotation is then applied as the
           	// camera's local rotation beneath it.
           	camParent.transform.eulerAngles = new Vector3(90, 90, 0);
			quatera = Quaternion.identity;
			
			// Set the location upon the user
			if (Screen.orientation == ScreenOrientation.LandscapeLeft)	
			{
				// Chosen once from the orientation at Awake; any other orientation value leaves
				// the identity set just above, and later rotations of the screen are not picked
				// up.
				quatera = new Quaternion( 0, 0, 1, 1 );
				ADLog.Log("LandscapeLeft");
			}
			else if (Screen.orientation == ScreenOrientation.LandscapeRight)
			{
				quatera = new Quaternion( 0, 0, -1, 1 );
				ADLog.Log("LandscapeRight");
			}
			else if (Screen.orientation == ScreenOrientation.Portrait)
			{
				quatera = new Quaternion( 0, 0, 1, 0 );
				ADLog.Log("Portrait");
			}
			else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown)
			{
				quatera = new Quaternion( 0, 0, 0, 1 );
				ADLog.Log("PortraitUpsideDown");
			}
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
           	quaterb = gyro.attitude;
            
            // Attitude on the left, orientation correction on the right; UpdateCameraPos repeats
            // the same product each call.
            camera_Rotation = quaterb * quatera;
			
			for (int i = 0; i < 30; i++)
			{
				RotHist.Add(camera_Rotation);
			}
			
        }
        else
        {
        	print("NO GYRO");
        }
	}
	
	void Update()
	{
		// ScreenWidth and ScreenHeight start at 0, so the first Update always runs this layout.
		if((ScreenWidth != Screen.width) ||
			(ScreenHeight != Screen.height))
		{
			ScreenWidth = Screen.width;
			ScreenHeight = Screen.height;
			
			LabelGyroRect.Set(10, 30, Screen.width/2, 20);
			LabelDispRect.Set(10, 30+20, Screen.width/2, 20);
			LabelCamPosRect.Set(10, 30+40, Screen.width/2, 20);
			LabelRotWeightsRect.Set(10, 30+60, Screen.width/2, 20);
			LabelSpeedRect.Set(10, 30+80, Screen.width/2, 20);
			
			LabelGPSLatRect.Set(10, 150-20, Screen.width/2, 20);
			LabelGPSLonRect.Set(10, 150, Screen.width/2, 20);
			LabelGPSHAccRect.Set(10, 150+20, Screen.width/2, 20);
			LabelGPSTimeRect.Set(10, 150+40, Screen.width/2, 20);
			LabelGPSStatusRect.Set(10, 150+60, Screen.width/2, 20);
			
			HSliderSpeedXRect.Set(Screen.width/2, 30, Screen.width/2, 80);
			HSliderSpeedYRect.Set(Screen.width/2, 110, Screen.width/2, 80);
			HSliderSpeedZRect.Set(Screen.width/2, 190, Screen.width/2, 80);
			
			ResetPosRect.Set(10, 230, Screen.width/4, 40);
		}
	}
	
	void OnGUI()
	{
		string StatusText = "";
		// Any status not listed leaves StatusText empty.
		switch(GPS.Status)
		{
			case GPSStatus.GPS_ERROR_NONE:
				StatusText = "None";
			break;
			
			case GPSStatus.GPS_ERROR_LOCATION_UNKNOWN:
				StatusText = "Location Unknown";
			break;
			
			case GPSStatus.GPS_ERROR_DENIED:
				StatusText = "Denied";
			break;
			
			case GPSStatus.GPS_ERROR_HEADING_FAILURE:
				StatusText = "Heading Failure";
			break;
		}
		
		GUI.Label(LabelGyroRect, "Gyro: "+camera_Rotation);
		GUI.Label(LabelDispRect, "Displacement: "+camera_Disp);
		GUI.Label(LabelCamPosRect, "Camera Pos: "+camera_Pos);
		GUI.Label(LabelRotWeightsRect, "Rot Weights: "+RotWeights.ToString("F4"));
		GUI.Label(LabelSpeedRect, "Speed: "+Speed);
		
		GUI.Label(LabelGPSLatRect, "GPS Lat: "+GPS.Lat.ToString("F6"));
		GUI.Label(LabelGPSLonRect, "GPS Lon: "+GPS.Lon.ToString("F6"));
		GUI.Label(LabelGPSHAccRect, "GPS Horizontal Accuracy: "+GPS.HorizontalAccuracy.ToString("F6"));
		GUI.Label(LabelGPSTimeRect, "GPS Time Stamp: "+GPS.TimeStamp.ToString("F6"));
		GUI.Label(LabelGPSStatusRect, "GPS Status: "+StatusText);
		
		// x and y are bounded to 0.01–0.5 and z to 1–50 each time the GUI runs.
		Speed.x = GUI.HorizontalSlider(HSliderSpeedXRect, Speed.x, 0.01f, 0.5f);
		Speed.y = GUI.HorizontalSlider(HSliderSpeedYRect, Speed.y, 0.01f, 0.5f);
		Speed.z = GUI.HorizontalSlider(HSliderSpeedZRect, Speed.z, 1.0f, 50.0f);
		
		if(GUI.Button(ResetPosRect, "Reset Pos"))
		{
			// Translating by the negative world position puts the camera at the world origin; its
			// rotation is untouched.
			GetComponent<Camera>().transform.Translate(
				-GetComponent<Camera>().transform.position,
				Space.World);
		}
	}

	public void UpdateCameraPos(Vector3 DisplacementPos)
    {
		if(gyroBool == true)
		{
		  	quaterb = gyro.attitude;
			camera_Rotation = quaterb * quatera;
			
	        transform.localRotation = camera_Rotation;
			
			Vector3 rotationRate = gyro.rotationRateUnbiased;
			double pow = 5.0;
			// Each weight is max(0, cos(rate))^5: a rate of 0 gives 1, a rate of 0.5 gives about
			// 0.8776^5 ≈ 0.52, and any rate of π/2 or more gives 0, so fast turns suppress
			// movement on that axis; z is not weighted.
			RotWeights.Set((float)Math.Pow(Math.Max(0.0, Math.Cos(rotationRate.x)), pow), (float)Math.Pow(Math.Max(0.0, Math.Cos(rotationRate.y)), pow), 0.0f);
			
			DisplacementPos.x *= RotWeights.x;
			DisplacementPos.y *= RotWeights.y;
			
			// Moves the probe in camera-aligned space, reads its world position, then moves it
			// back, so DispVec2−DispVec is the world-space vector of the local move and the probe
			// ends where it started.
			Vector3 DispVec = Displacement.transform.position;
			Displacement.transform.Translate(Vector3.Scale(DisplacementPos, Speed), Space.Self);
			Vector3 DispVec2 = Displacement.transform.position;
			Displacement.transform.Translate(Vector3.Scale(DisplacementPos, -Speed), Space.Self);
					
			Vector3 CamTranslate = DispVec2-DispVec;
			// Vertical component dropped so the camera only moves horizontally.
			CamTranslate.y = 0.0f;
			GetComponent<Camera>().transform.Translate(CamTranslate, Space.World);
			
			camera_Disp = DisplacementPos;
			camera_Pos = GetComponent<Camera>().transform.position;
		
		
			// GPS is only refreshed here, so OnGUI shows the last values fetched while the gyro is
			// supported.
			milpc.MIL_GPSGetLoc(GPS);
		}
    }
	
	void OnDisable()
	{
		// gyro stays null when the device has no gyroscope.
		if(gyro != null)
		{
			gyro.enabled = false;
		}
	}
}
