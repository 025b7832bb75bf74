/*
 * Static helpers used from other scripts: one shows or hides every renderer under a transform, one
 * turns a vecUChar byte sequence from the native library into a string, and one applies visibility
 * to the face objects held in Globals.
 */
using UnityEngine;

public class GameUtils : MonoBehaviour {
	
	public static void SetVisible(Transform transform, bool Visible)
	{
		// The array also holds the root transform, so its own renderer is switched too; inactive
		// children are not returned and keep their state.
		Transform[] children = transform.GetComponentsInChildren<Transform>();
		foreach (Transform child in children ) 
		{
			if (child.GetComponent<Renderer>())
			{
				child.GetComponent<Renderer>().enabled = Visible;
			}
		}
	}
	
	public static string VecUChar2String(vecUChar V)
	{
		string rtn = "";
		for(int i = 0; i < V.Count; i++)
		{
			byte A = V[i];
			// Each byte becomes one char with the same code, so multi-byte UTF-8 text arrives as
			// separate characters.
			rtn += (char)A;
		}
		
		return rtn;
	}
	
	public static void SetFace3DObjectsVisible(bool Visible)
	{
		SetVisible(Globals.RightEye.transform, Visible);
		SetVisible(Globals.LeftEye.transform, Visible);
		SetVisible(Globals.Mouth.transform, Visible);
		SetVisible(Globals.Nose.transform, Visible);
		SetVisible(Globals.Head.transform, Visible);
		SetVisible(Globals.Neck.transform, Visible);
		SetVisible(Globals.RightEar.transform, Visible);
		SetVisible(Globals.LeftEar.transform, Visible);
		SetVisible(Globals.Plane_3D.transform, Visible);
	}
}
