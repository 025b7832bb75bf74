/*
 * Gives scene-wide access to the tracking components and the named face objects, each located on
 * first access and cached in a private static field. Every getter tests its field against null
 * first, so a lookup that found nothing is tried again on the next access, and, through Unity's
 * null comparison, an object destroyed since is looked up again too.
 */
using UnityEngine;

/// <summary>
/// The tracking objects of the scene, found the first time they are asked for.
/// </summary>
public static class Globals
{
	public static TrackerEvents TrackEvents = new TrackerEvents();
	
	private static TrackerManager trackMgr;
	private static TrackerOptions trackOptions;
	private static VideoCamSelection camSelection;
	private static GameObject loadingTextObj;
	private static GameObject rightEye, leftEye, mouth, nose, head, neck, rightEar, leftEar, plane_3D;
	
	public static TrackerManager TrackMgr
	{
		// FindObjectOfType returns the first active TrackerManager it finds; the setter lets
		// callers replace the cached one directly.
		get { if(trackMgr == null) trackMgr = (TrackerManager)Object.FindObjectOfType(typeof(TrackerManager)); return trackMgr; }
		set { trackMgr = value; }
	}
	
	public static TrackerOptions TrackOptions
	{
		get { if(trackOptions == null) trackOptions = (TrackerOptions)Object.FindObjectOfType(typeof(TrackerOptions)); return trackOptions; }
	}
	
	public static VideoCamSelection CamSelection
	{
		get { if(camSelection == null) camSelection = (VideoCamSelection)Object.FindObjectOfType(typeof(VideoCamSelection)); return camSelection; }
	}
	
	// The text shown while NFT data loads
	public static GameObject LoadingTextObj
	{
		get
		{
			if(loadingTextObj == null)
			{
				LoadingText Text = (LoadingText)Object.FindObjectOfType(typeof(LoadingText));
				if(Text != null)
					loadingTextObj = Text.gameObject;
			}
			return loadingTextObj;
		}
	}
	
	// The parts of the 3D face
	public static GameObject RightEye { get { return Find(ref rightEye, "RightEye"); } }
	public static GameObject LeftEye { get { return Find(ref leftEye, "LeftEye"); } }
	public static GameObject Mouth { get { return Find(ref mouth, "Mouth"); } }
	public static GameObject Nose { get { return Find(ref nose, "Nose"); } }
	public static GameObject Head { get { return Find(ref head, "Head"); } }
	public static GameObject Neck { get { return Find(ref neck, "Neck"); } }
	public static GameObject RightEar { get { return Find(ref rightEar, "RightEar"); } }
	public static GameObject LeftEar { get { return Find(ref leftEar, "LeftEar"); } }
	public static GameObject Plane_3D { get { return Find(ref plane_3D, "Plane_3D"); } }
	
	/// <summary>
	/// Fills the caller's own cache field through ref, so each face-part property updates its own
	/// field; GameObject.Find matches by name and finds active objects only.
	/// </summary>
	private static GameObject Find(ref GameObject Obj, string Name)
	{
		if(Obj == null)
			Obj = GameObject.Find(Name);
		return Obj;
	}
}
