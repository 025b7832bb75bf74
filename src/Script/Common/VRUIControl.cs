/*
 * Drives the overlay for the phone and glasses modes: the sight reticle, a countdown before a mode
 * takes effect, the auto-hiding top-right panel, and repeating voice prompts when IsTiYanBan is
 * set. IsOpenVRGlassUI, set by VRGlassesControl, picks between the single SightUI and the
 * SightLeftUI/SightRightUI pair in most sight methods. DoShowCountdownUI clears the overlay and
 * runs ShowCountdownUI, which opens cameras through VRGlassesControl, then enables the ray on the
 * MagicGlassRayDetection under SonCamera's parent and shows the sight. Start must run first, since
 * it finds the sight and countdown children by name.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

//VRUI控制
public class VRUIControl : MonoBehaviour {
    public GameObject VRUI;
    public GameObject VRGlassUI;
    public GameObject TopRightUI;

    public Camera SonCamera;
    public Transform Ruler;
    public VRGlassesControl VRGlassesControl;

    public AudioClip count_sound;
    public AudioClip focus_sound;

    /// <summary>
    /// Each sprite here is reset by CloseAllUI to a sprite named like its own GameObject, and faded
    /// by the AllUIAlpha methods through its TweenAlpha.
    /// </summary>
    public UISprite[] AllUIList;

    /// <summary>
    /// While false, the next mouse release in Update is swallowed and only sets this back to true.
    /// DoShowCountdownUI and the IsTiYanBan path of InitVRGlassUI clear it.
    /// </summary>
    private bool CanCloseUI=true;
    public bool IsTiYanBan;
    public bool IsMoJing;
    public bool IsOpenVRGlassUI;
    public UIAtlas atlas;
    public GameObject TopLeftUI;
    GameObject CountdownUI;
    GameObject GlassCountdownUI;
    GameObject SightUI;
    GameObject SightLeftUI;
    GameObject SightRightUI;
    public bool IsShowSightUI;
    public GameObject SwitchTip;
    /// <summary>
    /// Cleared by CloseSightUI. While false, a finishing countdown neither enables the ray nor
    /// shows the sight.
    /// </summary>
    public bool CanOpenRay = true;

    void Start() {
        //面板初始化
        SightUI = VRUI.transform.FindChild("Sight").gameObject;
        SightLeftUI = VRGlassUI.transform.FindChild("SightLeft").gameObject;
        SightRightUI = VRGlassUI.transform.FindChild("SightRight").gameObject;

        CountdownUI = VRUI.transform.FindChild("Countdown").gameObject;
        GlassCountdownUI = VRUI.transform.FindChild("GlassCountdown").gameObject;

        // In English, the English countdown backing is shown in place of the default one.
        if(LanguageController.Instant().isNeedChangeEnglish()){
            Debug.Log("==SetActive==");
            GlassCountdownUI.transform.FindChild("CountdownBack_En").gameObject.SetActive(true);
            GlassCountdownUI.transform.FindChild("CountdownBack").gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Only in IsMoJing mode, and only while the switch tip is hidden, does a tap toggle the
        // top-right panel.
        if (IsMoJing && !SwitchTip.activeSelf)
        {
            if (Input.GetMouseButtonUp(0))
            {
                if (CanCloseUI)
                {
                    TopRightUI.gameObject.SetActive(!TopRightUI.activeSelf);
                }
                else
                {
                    CanCloseUI = true;
                    return;
                }

                // Each tap that leaves the panel visible restarts a 5-second auto-hide, so the
                // panel hides 5 s after the last tap. Hiding it cancels any pending close.
                if (TopRightUI.activeSelf)
                {
                    CancelInvoke("ColseTopRightUI");
                    Invoke("ColseTopRightUI", 5);
                }
                else
                {
                    CancelInvoke("ColseTopRightUI");
                }
            }
        }
    }

    void ColseTopRightUI() {
        TopRightUI.gameObject.SetActive(false);
    }

    public void InitVRGlassUI() {
        // Enables the Ruler's UIAnchor, then reads the Ruler's local x. Children whose names end
        // in Left go to minus half of it, and those ending in Right go to plus half. Example:
        // Ruler x = 200 puts them at -100 and 100.
        Ruler.GetComponent<UIAnchor>().enabled = true;
        //状态切换时，SightLeft和SightRight的偏移
        for (int i = 0; i < VRGlassUI.transform.childCount; i++) {
            if (VRGlassUI.transform.GetChild(i).name.EndsWith("Left")) {
                VRGlassUI.transform.GetChild(i).localPosition = new Vector3(-1 * Ruler.localPosition.x * 0.5f, 0, 0);
            }
            if (VRGlassUI.transform.GetChild(i).name.EndsWith("Right")) {
                VRGlassUI.transform.GetChild(i).localPosition = new Vector3(Ruler.localPosition.x * 0.5f, 0, 0);
            }
        }
        // With IsTiYanBan, the switch tip stays up and the next tap is swallowed. Otherwise the
        // top-right panel hides after 5 s.
        if (IsTiYanBan) {
            OpenSwitchTip();
            CanCloseUI=false;
        }
        else {
            Invoke("ColseTopRightUI", 5);
        }
    }

    void OnEnable() {
        CanOpenRay = true;
    }

    void OnDisable()
    {
        // Stopping all coroutines also ends the 20-second prompt loop and any countdown in
        // progress.
        CloseAllUI();
        StopAllCoroutines();
        CanOpenRay = true;
    }

    //切换手机视野
    public void ChangeShouJiUI() {
        TopRightUI.transform.FindChild("MagicTopRightUI").FindChild("MoJing").GetComponent<UISprite>().spriteName = "eye_btu_press";
        TopRightUI.transform.FindChild("MagicTopRightUI").FindChild("ShouJi").GetComponent<UISprite>().spriteName = "phone_btu";
    }

    public void ChangeGlassUI() {
        TopRightUI.transform.FindChild("MagicTopRightUI").FindChild("MoJing").GetComponent<UISprite>().spriteName = "eye_btu";
        TopRightUI.transform.FindChild("MagicTopRightUI").FindChild("ShouJi").GetComponent<UISprite>().spriteName = "phone_btu_press";
    }

    //4D眼镜左上角背景按钮
    public void Change4DGlassBackUI() {
        if (TopLeftUI.transform.FindChild("Back").GetComponent<UISprite>().spriteName.Equals("4DGlassBackpress")) {
            TopLeftUI.transform.FindChild("Back").GetComponent<UISprite>().spriteName = "4DGlassBack";
        } else {
            TopLeftUI.transform.FindChild("Back").GetComponent<UISprite>().spriteName = "4DGlassBackpress";
        }
    }

    public void CloseAllUI() {
        // Unity's overloaded null check is false once this component is destroyed, so the
        // AudioSource is only touched while it still exists.
        if (this != null) {
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().clip = null;
        }
        
        // The five references are filled in Start; before that, only the audio is cleared.
        if (SightUI != null&&SightLeftUI!=null&&SightRightUI!=null&&CountdownUI!=null&&GlassCountdownUI!=null) {
            SightUI.gameObject.SetActive(false);
            SightLeftUI.gameObject.SetActive(false);
            SightRightUI.gameObject.SetActive(false);
            CountdownUI.gameObject.SetActive(false);
            GlassCountdownUI.gameObject.SetActive(false);
            // Stopped by name, matching the string-based StartCoroutine in DoShowCountdownUI.
            StopCoroutine("ShowCountdownUI");
            for (int i = 0; i < AllUIList.Length; i++) {
                if (AllUIList[i] != null) {
                    AllUIList[i].spriteName = AllUIList[i].name;
                }
            }
        }
    }

    public void DoShowCountdownUI() {
        // CloseAllUI runs before the start, so a countdown already running is stopped and only one
        // runs.
        CanCloseUI=false;
        this.CloseAllUI();
        StartCoroutine("ShowCountdownUI");
    }

    IEnumerator ShowCountdownUI() {
        if (IsTiYanBan) {
            StopAllTiYanBanAudio();
        }
        // Phone mode opens the son camera and waits one frame (yielding a non-null value resumes
        // next frame).
        if (!this.IsOpenVRGlassUI) {
            this.VRGlassesControl.OpenSonCamera();
            yield return 1;
        }
        else {
            // Glass mode plays count_sound, opens the glass cameras and restarts the countdown
            // animation. It then waits 5 s, hides it and waits one more frame.
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().clip = count_sound;
            GetComponent<AudioSource>().Play();
            this.VRGlassesControl.OpenGlassCamera();
            GlassCountdownUI.SetActive(true);
            GlassCountdownUI.transform.FindChild("CountdownNum").GetComponent<UISpriteAnimation>().ResetToBeginning();
            GlassCountdownUI.transform.FindChild("CountdownNum").GetComponent<UISpriteAnimation>().Play();
            yield return  new WaitForSeconds(5);
            GlassCountdownUI.SetActive(false);
            yield return 1;
            // At TiYanBanStep 0, TeachChangeToGlassMode closes the switch tip. Because
            // IsOpenVRGlassUI is already true here, the mode change inside it is skipped by its
            // guard.
            if (SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().TiYanBanStep.Equals(0)) {
                TeachChangeToGlassMode();
            }
        }
        if (CanOpenRay){
            // Outside IsTiYanBan, taps are re-armed once the countdown ends.
            if (!IsTiYanBan && !CanCloseUI) {
                CanCloseUI = true;
            }
            // The ray is only switched on while the switch tip is hidden; CloseSwitchTip switches
            // it on later otherwise.
            if (!SwitchTip.activeSelf)
            {
            SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
            }
            ShowSightUI();
            
        }
        // At step 1 with the tip hidden, any running prompt loop is stopped by name before a new
        // one starts, so only one loop plays.
        if (IsTiYanBan && !SwitchTip.activeSelf && SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().TiYanBanStep.Equals(1)) {
            StopplayputyourphoneintomagicglassAudio();
            StartCoroutine("playputyourphoneintomagicglassAudio");
        }
    }

    public void StopplayputyourphoneintomagicglassAudio() {
        StopCoroutine("playputyourphoneintomagicglassAudio");
    }

    IEnumerator playputyourphoneintomagicglassAudio() {
        // Reads TiYanBanStep from the MagicGlassRayDetection on the object named Main Camera.
        if (!GameObject.Find("Main Camera").GetComponent<MagicGlassRayDetection>().TiYanBanStep.Equals(1)) {
            StopplayputyourphoneintomagicglassAudio();
        }

        // A prompt plays only if no clip under the IsTiYanBan object is playing. The
        // rotateyourphone clip is used in phone mode and putyourphoneintomagicglass in glass mode.
        if (TestCanPlayAudio()) {
            if (!IsOpenVRGlassUI) {
                GameObject.Find("IsTiYanBan").transform.FindChild("rotateyourphone").GetComponent<AudioSource>().Play();
            }
            else {
                GameObject.Find("IsTiYanBan").transform.FindChild("putyourphoneintomagicglass").GetComponent<AudioSource>().Play();
            }
        }
        // After 20 s a new instance is started by name, so the prompt repeats every 20 s until
        // stopped by name or by StopAllCoroutines.
        yield return new WaitForSeconds(20);
        StartCoroutine("playputyourphoneintomagicglassAudio");
    }

    public void StopAllTiYanBanAudio() {
        // Does nothing when there is no IsTiYanBan object; otherwise stops every direct child's
        // AudioSource.
        if (GameObject.Find("IsTiYanBan") == null) {
            return;
        }
        Transform p = GameObject.Find("IsTiYanBan").transform;
        for (int i = 0; i < p.childCount; i++) {
            if (p.GetChild(i).GetComponent<AudioSource>() != null) {

                p.GetChild(i).GetComponent<AudioSource >().Stop();
            }
        }
    }

    /// <summary>
    /// Returns false when the IsTiYanBan object is missing or any direct child's source is playing;
    /// with no children it returns true.
    /// </summary>
    public bool TestCanPlayAudio() {
        if (GameObject.Find("IsTiYanBan") == null) {
            return false;
        }
        Transform p = GameObject.Find("IsTiYanBan").transform;
        for (int i = 0; i < p.childCount; i++) {
            if (p.GetChild(i).GetComponent<AudioSource>() != null&&p.GetChild(i).GetComponent<AudioSource>().isPlaying) {

                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Shows the reticle for the current mode, hides the other one, and clears any leftover
    /// rotation through RestSightUI.
    /// </summary>
    public void ShowSightUI() {
        if (!IsOpenVRGlassUI) {
            this.SightUI.SetActive(true);
            this.SightLeftUI.SetActive(false);
            this.SightRightUI.SetActive(false);
            RestSightUI();
        }
        else {
            this.SightLeftUI.SetActive(true);
            this.SightRightUI.SetActive(true);
            this.SightUI.SetActive(false);
            RestSightUI();
        }

    }

    public void StartSightUI() {
        if (!IsOpenVRGlassUI) {
            // The rotation tween on the first child restarts from its start each call.
            SightUI.transform.GetChild(0).GetComponent<TweenRotation>().ResetToBeginning();
            SightUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = true;
        }
        else {
            int child_count = SightLeftUI.transform.childCount;
                SightLeftUI.transform.GetChild(0).GetComponent<TweenRotation>().ResetToBeginning();
                SightLeftUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = true;
                SightRightUI.transform.GetChild(0).GetComponent<TweenRotation>().ResetToBeginning();
                SightRightUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = true;

        }

    }

    /// <summary>
    /// Plays focus_sound, and then the first child's sprite takes its name plus _pre: a child named
    /// X shows sprite X_pre.
    /// </summary>
    public void EndSightUI() {
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().clip = focus_sound;
        GetComponent<AudioSource>().Play();
        if (!IsOpenVRGlassUI) {
            SightUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightUI.transform.GetChild(0).name + "_pre";
            RestSightUI();
        }
        else {
            SightLeftUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightLeftUI.transform.GetChild(0).name + "_pre";
            SightRightUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightLeftUI.transform.GetChild(0).name + "_pre";
            RestSightUI();
        }
    }

    /// <summary>
    /// Stops the rotation tween and zeroes the rotation it left behind, so the next StartSightUI
    /// begins from rest.
    /// </summary>
    public void RestSightUI() {
        if (!IsOpenVRGlassUI) {
            SightUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = false;
            SightUI.transform.localEulerAngles = Vector3.zero;
        }
        else {
            SightLeftUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = false;
            SightLeftUI.transform.GetChild(0).localEulerAngles = Vector3.zero;
            SightRightUI.transform.GetChild(0).GetComponent<TweenRotation>().enabled = false;
            SightRightUI.transform.GetChild(0).localEulerAngles = Vector3.zero;
        }
    }

    /// <summary>
    /// Undoes EndSightUI by setting each sprite name back to its child's own name.
    /// </summary>
    public void RestSightUIName() {
        if (!IsOpenVRGlassUI) {
            SightUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightUI.transform.GetChild(0).name;
        }
        else {
            SightLeftUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightLeftUI.transform.GetChild(0).name;
            SightRightUI.transform.GetChild(0).GetComponent<UISprite>().spriteName = SightRightUI.transform.GetChild(0).name;
        }
    }

    public void CloseSightUI() {
        // Blocks the ray and sight from being reopened by a countdown until OpenSightUI.
        CanOpenRay = false;
        if (!IsOpenVRGlassUI) {
            SightUI.transform.gameObject.SetActive(false);
        }
        else {
            SightLeftUI.transform.gameObject.SetActive(false);
            SightRightUI.transform.gameObject.SetActive(false);
        }
    }

    public void OpenSightUI() {
        // Sprite names are restored before showing, so a reticle left in its _pre state appears
        // normal.
        CanOpenRay = true;
        RestSightUIName();
        if (!IsOpenVRGlassUI) {
            SightUI.transform.gameObject.SetActive(true);
        }
        else {
            SightLeftUI.transform.gameObject.SetActive(true);
            SightRightUI.transform.gameObject.SetActive(true);
        }
    }

    public void OpenSwitchTip() {
        SwitchTip.SetActive(true);
    }

    public void CloseSwitchTip() {
         SwitchTip.SetActive(false);
        // Starts the 20-second prompt loop and enables the ray, then hides the top-right panel
        // after 5 s; in IsTiYanBan it also begins the teaching step.
        StartCoroutine("playputyourphoneintomagicglassAudio");
        if (IsTiYanBan) {
            SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().StartTeachStep();
        }
        SonCamera.transform.parent.GetComponent<MagicGlassRayDetection>().ChangeCanRay();
        Invoke("ColseTopRightUI", 5);

    }
	

    public void TeachChangeToGlassMode() {
        CloseSwitchTip();
        VRGlassesControl.MsgChangeToGlassMode();
    }

    /// <summary>
    /// Every entry must carry a TweenAlpha. PlayForward and PlayReverse fade along that tween, and
    /// AllUIReset rewinds it and forces alpha back to 1.
    /// </summary>
    public void AllUIAlphaDown() {
        for (int i = 0; i < AllUIList.Length; i++) {
            AllUIList[i].GetComponent<TweenAlpha>().PlayForward();
        }
    }

    public void AllUIAlphaUp() {
        for (int i = 0; i < AllUIList.Length; i++) {
            AllUIList[i].GetComponent<TweenAlpha>().PlayReverse();
        }
    }
    public void AllUIReset() {
        for (int i = 0; i < AllUIList.Length; i++) {
            AllUIList[i].GetComponent<TweenAlpha>().ResetToBeginning();
            AllUIList[i].alpha=1;
        }
    }
}
