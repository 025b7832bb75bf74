using UnityEngine;

public class Fps : MonoBehaviour 
{
	Rect LabelLoc = new Rect(0,0,0,0);
	
	// The update rate of the FPS counter (how many seconds between calculations)
	const double UpdateInterval = 0.5f;

	//The time that the last FPS calculation was performed
	double LastInterval;
	int Frames;
	
	// Labeling information
	double FPS = 0;
	
	void Start()
	{
		//Set the time that the last calc was performed
		LastInterval = Time.realtimeSinceStartup;
		
		// Set the frames this second to zero
		Frames = 0;
		
		// Top-right corner, 1/8 of the width and 1/24 of the height; set only once, so later
		// resizes are not followed.
		LabelLoc.Set(Screen.width-Screen.width/8, 0, Screen.width/8, Screen.height/24);
	}
	
	void OnGUI()
	{
		// Print the FPS value
		GUI.Label(LabelLoc, "FPS: "+FPS.ToString("F2"));
	}
	
	void Update()
	{
		// Increase the frame count
		Frames++;
		
		// Get the current time
		double Now = Time.realtimeSinceStartup;
		
		// Is it time for a FPS calculation?
		if(Now > LastInterval + UpdateInterval)
		{
			// Calculate FPS
			FPS = Frames / (Now-LastInterval);
			
			// Set the frame count to 0
			Frames = 0;
			
			// Record the time of our last FPS calculation
			LastInterval = Now;
		}
	}
}
