/*
 * Fits a video plane to the device orientation using frame and texture sizes from VideoCam. On
 * each orientation change, the scale is restored, mirrored and stretched, and the mesh UVs are
 * rewritten so only the frame's part of the texture shows.
 */
using UnityEngine;

//Provides smart VideoPlane object control method used in conjunction with VideoCamera script. 
public class VideoPlane : MonoBehaviour{
	
	public Transform VideoPlaneTransform;
	public Mesh VideoPlaneMesh;
	
	private bool NeedUpdate;
	private ScreenOrientation PrevOr;
	private Vector3 OrigScale;

	void Start(){
		NeedUpdate = true;
		PrevOr = Screen.orientation;
		OrigScale = VideoPlaneTransform.localScale;
	}
	
	void Update(){
		if(PrevOr!=Screen.orientation) {
			NeedUpdate = true;
			PrevOr = Screen.orientation;
			// Restoring the scale captured at Start keeps the multiplications below from
			// compounding across rotations.
			VideoPlaneTransform.localScale = OrigScale;
		}

		if (NeedUpdate) { 
		
			Vector3 s = VideoPlaneTransform.localScale;
		
			switch (Screen.orientation) {
			case ScreenOrientation.Portrait:
			  s.x = -VideoPlaneTransform.localScale.x;
			  // For example, a 640x480 frame in portrait multiplies z by 4/3 × 4/3 ≈ 1.78; the
			  // negative factors in other cases mirror the plane.
			  s.z *= (float)4/3*((float)VideoCam.Width/(float)VideoCam.Height);
			  break;
			case ScreenOrientation.PortraitUpsideDown:
			  s.z *= (float)-4/3*((float)VideoCam.Width/(float)VideoCam.Height);
			  break;
			case ScreenOrientation.LandscapeRight:
			  s.x = -VideoPlaneTransform.localScale.x;
			  s.z *= (float)-4/3*((float)VideoCam.Height/(float)VideoCam.Width);
			  break;
			case ScreenOrientation.LandscapeLeft:
			  s.z *= (float)4/3*((float)VideoCam.Height/(float)VideoCam.Width);
			  break;
			}
			
			VideoPlaneTransform.localScale = s;
			Vector2[] v_uv = VideoPlaneMesh.uv;
			// The mesh needs at least 121 UVs in an 11x11 grid. Coordinates run from 0 to the
			// frame's share of the texture, e.g. 640/1024 gives 0 to 0.625 in steps of 0.0625, and
			// landscape swaps which index drives x and y.
			float scale_x = (float)VideoCam.Width/(float)VideoCam.TexWidth;
			float scale_y = (float)VideoCam.Height/(float)VideoCam.TexHeight;
			switch (Screen.orientation) {
			case ScreenOrientation.Portrait:
			case ScreenOrientation.PortraitUpsideDown:
				for (int u=0; u<11; u++) {
					for (int v=0; v<11; v++) {
						v_uv[v+11*u] = new Vector2((float)u*scale_x/10, (float)v*scale_y/10);
					}
				}
				break;
			case ScreenOrientation.LandscapeLeft:
			case ScreenOrientation.LandscapeRight:
				for (int u=0; u<11; u++) {
					for (int v=0; v<11; v++) {
						v_uv[v+11*u] = new Vector2((float)v*scale_x/10, (float)u*scale_y/10);
					}
				}
				break;
			}
			VideoPlaneMesh.uv = v_uv;
			NeedUpdate = false;
		}
}
}
