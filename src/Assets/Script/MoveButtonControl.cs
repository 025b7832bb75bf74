/*
 * Lets finger 0 drag an object tagged "AddButton" around the screen. A drag start raycasts through
 * camera2d to pick the object, and each drag move places it under the finger in centre-origin
 * screen units. Any drag end releases it. The gesture handlers are hooked up only while the
 * component is enabled.
 */
using UnityEngine;

public class MoveButtonControl : MonoBehaviour
{
	public Camera camera2d;
	private GameObject selection ; // Currently selected Object
	private bool isDrag;
	// Use this for initialization
	void Start () {
		// Unity runs OnEnable before Start, so this unsubscribes the gesture handlers straight
		// away; dragging works only after other code enables the component again.
		this.enabled=false;
	}

	// Update is called once per frame
	void Update () {

	}

   #region Events Management

   // Here we subscribe to all needed events of the gesture recognizers
	void OnEnable()
	{
		FingerGestures.OnFingerDragBegin += OnFingerDragBegin;
		FingerGestures.OnFingerDragMove += OnFingerDragMove;
		FingerGestures.OnFingerDragEnd += OnFingerDragEnd;
		FingerGestures.OnFingerLongPress += OnFingerLongPress;
	}

	void OnDisable()
	{
		FingerGestures.OnFingerDragBegin -= OnFingerDragBegin;
		FingerGestures.OnFingerDragMove -= OnFingerDragMove;
		FingerGestures.OnFingerDragEnd -= OnFingerDragEnd;
		FingerGestures.OnFingerLongPress -= OnFingerLongPress;
	}
	public GameObject PickObject( Vector2 screenPos )
	{
		Ray ray = camera2d.ScreenPointToRay( screenPos );

		RaycastHit hit;
		// Gives the nearest collider along the ray, or null when no collider is under the point.
		if (Physics.Raycast(ray, out hit)) {
			return hit.collider.gameObject;
		}

		return null;
	}
	void OnFingerDragBegin( int fingerIndex, Vector2 fingerPos, Vector2 startPos )
	{
		if(fingerIndex==0)
		{
			 selection = PickObject( fingerPos );

			if(selection!=null&&selection.tag=="AddButton"){
				isDrag=true;

			}
		}
	}

	void OnFingerDragMove( int fingerIndex, Vector2 fingerPos, Vector2 delta )
	{
		if(isDrag){
		// Shifts the origin to the screen centre, e.g. on 1080x1920 a finger at (540, 960) puts
		// the object at (0, 0); Screen.width/2 is integer division.
		Vector3  ss=new Vector3(fingerPos.x-Screen.width/2,fingerPos.y-Screen.height/2,0);
			ss.x=Mathf.Clamp(ss.x,-Screen.width/2,Screen.width/2);
			ss.y=Mathf.Clamp(ss.y,-Screen.height/2,Screen.height/2);
			selection.transform.localPosition=new Vector3(ss.x,ss.y,0);
		}

	}
	void OnFingerDragEnd( int fingerIndex, Vector2 fingerPos )
	{
		isDrag=false;

	}

	void OnFingerLongPress( int fingerIndex, Vector2 fingerPos )
	{
	}

	#endregion
}
