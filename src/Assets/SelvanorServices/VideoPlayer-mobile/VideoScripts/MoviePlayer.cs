/*
 * Steps a cyclic index through Movies and forwards playback commands to the native player through
 * milpc, which Awake initialises.
 */
using UnityEngine;

//Plays the movies of a marker through the tracker's native movie player.
public class MoviePlayer : MonoBehaviour{
	
	public enum Movie_Type { STREAMING };
	
	[System.Serializable]
	public class Movie{
		public string MovieFile;
		public Movie_Type Type;
	}
	
	public Movie[] Movies;
	
	private int Index = 0;
	
	void Awake(){
		milpc.MIL_MoviePlayerInit();
	}
	
	public int GetIndex(){
		return Index;
	}
	
	public void IncrementIndex(){
		// Wraps after the last movie: with three movies the index runs 0, 1, 2, 0.
		if(Movies != null && Movies.Length > 0)
			Index = (Index + 1) % Movies.Length;
	}
	
	//Starts the current movie from its beginning
	public void PlayMovie(){
		// Guards against a missing array, an index past a replaced shorter array, and an empty
		// entry.
		if(Movies == null || Index >= Movies.Length || Movies[Index] == null)
			return;
		milpc.MIL_MoviePlayerPlayFile(Movies[Index].MovieFile);
	}
	
	public void Play(){
		milpc.MIL_MoviePlayerPlay();
	}
	
	public void Pause(){
		milpc.MIL_MoviePlayerPause();
	}
	
	public void Stop(){
		milpc.MIL_MoviePlayerStop();
	}
	
	public void TogglePlay(){
		VideoStatus Status = milpc.MIL_MoviePlayerGetStatus();
		// With no file loaded, the current movie is opened from its file. Any other non-playing
		// status resumes with Play.
		if(Status == VideoStatus.VID_STATUS_PLAYING)
			Pause();
		else if(Status == VideoStatus.VID_STATUS_NO_FILE)
			PlayMovie();
		else
			Play();
	}
	
	public void ToggleLoop(){
		milpc.MIL_MoviePlayerSetLoop(!milpc.MIL_MoviePlayerGetLoop());
	}
}
