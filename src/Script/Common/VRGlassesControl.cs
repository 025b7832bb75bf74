/*
 * Switches between a single-view phone mode and a left/right glasses mode. The Choose methods set
 * VRUIControl's IsOpenVRGlassUI flag, swap its toggle sprites and start its countdown coroutine.
 * That coroutine then calls back into OpenSonCamera or OpenGlassCamera to enable the cameras. The
 * Msg methods guard on the same flag, so asking for the mode already active does nothing, and they
 * also set static glass-mode flags on two other controls. OnDisable and
 * VRGlassesControlResetParameter turn the glass and son cameras off again.
 */
using UnityEngine;

public class VRGlassesControl : MonoBehaviour {

    public Camera MainCamera;

    public Camera GlassCameraLeft;

    public Camera GlassCameraRight;

    public Camera SonCamera;

    public VRUIControl VRUIControl;

    private float currentMobileSize;

    public RenderTexture vrCamera;

    private float defautMobileSize = 14;
    public GameObject showVR;
    void Start(){
     
    }

    void OnDisable() {
        // Cameras are only switched when all four references are assigned; otherwise disabling
        // changes nothing.
        if (GlassCameraLeft != null
            && GlassCameraRight != null
            && MainCamera != null
            && SonCamera != null) {
            GlassCameraLeft.enabled = false;
            GlassCameraRight.enabled = false;
            MainCamera.enabled = true;
            SonCamera.enabled = false;
        }
    }

    public void ChooseVRCamera() {
        // The flag must be set before DoShowCountdownUI, because the countdown coroutine reads it
        // to choose which cameras to open.
        this.VRUIControl.IsOpenVRGlassUI = false;
        this.VRUIControl.ChangeShouJiUI();
        this.VRUIControl.DoShowCountdownUI();
    }

    public void ChooseGlassCamera() {
        this.VRUIControl.IsOpenVRGlassUI = true;
        this.VRUIControl.ChangeGlassUI();
        this.VRUIControl.DoShowCountdownUI();
    }

    public void OpenGlassCamera() {
        GlassCameraLeft.enabled = true;
        GlassCameraRight.enabled = true;
        SonCamera.GetComponent<Camera>().enabled = false;
    }

    /// <summary>
    /// Opens the son camera.
    /// </summary>
    public void OpenSonCamera() {
        GlassCameraLeft.enabled = false;
        GlassCameraRight.enabled = false;
        // Unlike OpenGlassCamera, this also turns MainCamera off.
        MainCamera.enabled = false;

        SonCamera.enabled = true;
    }

    public void MsgChangeToGlassMode() {
        if (!this.VRUIControl.IsOpenVRGlassUI) {
            ChooseGlassCamera();
			PointControl.isGlassMode=true;
			PanoramaBookControl.isGlassMode=true;
        }
    }

	public void MsgFrontCameraSwitch(){
		milpc.MILThread_SwitchCamera();
		
		// Flips mirroring between 0 and 1; any nonzero value becomes 0.
		TELLALORFunctionS.mirroring = TELLALORFunctionS.mirroring == 0 ? 1 : 0;
	}

    /// <summary>
    /// Msgs the change to normal mode.
    /// </summary>
    public void MsgChangeToNormalMode() {
        if (this.VRUIControl.IsOpenVRGlassUI) {
            ChooseVRCamera();
			PointControl.isGlassMode=false;
			PanoramaBookControl.isGlassMode=false;
        }
    }

    public void FourDGlassBackClick() {
        this.VRUIControl.Change4DGlassBackUI();

        GameGlobal.m_magicMirrorBookControl.MagicMirrorBookBack();
    }

    public void VRGlassesControlResetParameter() {
        this.VRUIControl.CloseAllUI();
        // Acts only if the son camera or the left glass camera is on. It then detaches this object
        // from its parent, enables this object's own camera and shows the renderer of its
        // VideoPlane child.
        if (SonCamera.GetComponent<Camera>().enabled || GlassCameraLeft.enabled) {
            GlassCameraLeft.enabled = false;
            GlassCameraRight.enabled = false;
            SonCamera.enabled = false;
            if (gameObject.transform.parent != null) {
                gameObject.transform.parent = null;
            }
            GetComponent<Camera>().enabled = true;
            transform.FindChild("VideoPlane").GetComponent<MeshRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// Msgs the unity back start back.
    /// </summary>
    public void MsgUnityBackStartBack() {
		// In pano mode or the panorama book mode, audio is paused and the 360 view is quit after
		// the back message is sent; otherwise only the message is sent.
		if (GameGlobal.isPanoMode || GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.PanoramaBookMode)) {
			AudioListener.pause = true;
			
			GameInteraction.MsgUnityBackStartBack();
			GameGlobal.m_panoramaControl.Quit_360Qiu ();


		}else{
			GameInteraction.MsgUnityBackStartBack();
		}
    }
}
