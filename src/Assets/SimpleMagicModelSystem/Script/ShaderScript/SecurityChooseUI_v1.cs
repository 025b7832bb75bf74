/*
 * Handles a UI choice. ChooseEvent tests each flag in turn: wrong, correct, final, replay and
 * exit. For every flag that is set, it drives SecuritySystem_v1, so several actions can run in one
 * call.
 */
using UnityEngine;

public class SecurityChooseUI_v1 : MonoBehaviour {
    public SecuritySystem_v1 SecuritySystem_v1;
    
    public bool IsPlayWrongUI;
    public bool IsPlayCorrectUI;
    public bool IsPlayFinalUI;
    public bool IsReplayUI;
    public bool IsExitUI;

    private ChangeFinalAudio changeFinalAudio;
    private Transform parent;

    // Use this for initialization
    void Start () {
         // Optional component read once here; if it is absent, or ChooseEvent runs before Start,
         // the audio swap is skipped.
         changeFinalAudio= GetComponent<ChangeFinalAudio>();
    }
	
    public void ChooseEvent()
    {
        if (IsPlayWrongUI)
        {
            SecuritySystem_v1.SecurityStep = SecurityStep.ShowWrongUI;
            SecuritySystem_v1.ChooseWrongUI();
        }
        if (IsPlayCorrectUI)
        {
            SecuritySystem_v1.SecurityStep = SecurityStep.ShowCorrectUI;
            SecuritySystem_v1.EventStart();
        }
        if (IsPlayFinalUI)
        {
            if (changeFinalAudio != null) {
                changeFinalAudio.ChangeAudio();
                // The final UI's ChangeTextureTime becomes the final clip's length in seconds, so
                // a 4.5 s clip gives 4.5.
                SecuritySystem_v1.FinalUI.ChangeTextureTime = changeFinalAudio.playAudioTime();
            }
            SecuritySystem_v1.SecurityStep = SecurityStep.ShowFinalUI;
            SecuritySystem_v1.EventStart();
        }
        if (IsReplayUI)
        {
            SecuritySystem_v1.Restart();
        }
        if ( IsExitUI)
        {
            // Both objects are looked up by these exact names on every exit choice.
            GameObject.Find("PanoramaBook").GetComponent<PanoramaBookControl>().testModelVisibility();
            GameObject.Find("Main Camera").GetComponent<MagicGlassRayDetection>().AllUIReset();
        }

    }
}
