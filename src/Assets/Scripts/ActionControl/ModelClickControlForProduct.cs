/*
 * Turns short single-finger taps into actions that depend on the current book mode. OnEnable and
 * OnDisable hook the FingerGestures down and up events. A finger-0 release held under 0.4 s
 * reaches TouchUpEvent, which first applies the panorama and mirror early exits. It then raycasts
 * through uiCamera to find the audio button, and through the main camera to find a scene object.
 * The hit's name or object goes to the GameGlobal controller for dreamBookMode. In baike-book mode
 * it also drives the ModelUIControl tip through isClickModel, isClickScreen and the Update timer.
 * Tagged buttons are split into a five-character type prefix and a tool string for the XML or JSON
 * parser.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// 触屏控制
/// </summary>
public class ModelClickControlForProduct : MonoBehaviour
{
    public bool canTap = false;

    /// <summary>
    /// Mode that TouchUpEvent branches on; the DIY check reads
    /// GameGlobal.m_gamecontrol.dreamBookMode instead of this field.
    /// </summary>
    public DreamBookModes dreamBookMode;

    /// <summary>
    /// Must be assigned before any tap passes TouchUpEvent's early returns, because
    /// PickObjectByUICamera dereferences it.
    /// </summary>
    public Camera uiCamera;

    #region 屏幕触点模型
    /// <summary>
    /// Object hit by the main-camera ray on the latest tap that got past the early returns; null
    /// when nothing was hit.
    /// </summary>
    private GameObject selection = null;
    #endregion

    #region 模型UI提示
    /// <summary>
    /// Seconds counted in Update while both flags below are set; reset by every baike-book tap and
    /// by resetModelUITip.
    /// </summary>
    private float timeDown = 0;
    private bool isClickModel = false;
    private bool isClickScreen = false;
    #endregion

    void Start()
    {
       
    }

    void Update()
    {
        // Only baike-book taps set these flags, one on a collider-named hit and one on any other
        // tap, so counting starts once the user has made both kinds of tap.
        if (isClickModel && isClickScreen)
        {
            timeDown += Time.deltaTime;
            // After 5 seconds without another baike tap (about 300 frames at 60 fps) hideUITip is
            // called on every frame until timeDown is reset.
            if (timeDown > 5)
            {
                ModelUIControl.Instance.hideUITip();
            }
        }
    }

    /// <summary>
    /// Clears the timer, both flags and the selection, so Update stops counting until new
    /// baike-book taps set both flags again.
    /// </summary>
    public void resetModelUITip()
    {
        timeDown = 0;
        isClickModel = false;
        isClickScreen = false;
        selection = null;
    }

    //注册手势函数
    void OnEnable()
    {

        //手势监听函数
        FingerGestures.OnFingerDown += FingerGestures_OnFingerDown;
        // Both handlers are static events, so OnDisable removes the same pair to stop a disabled
        // or destroyed component from being called, and to avoid double registration on re-enable.
        FingerGestures.OnFingerUp += FingerGestures_OnFingerUp;

    }
    //deregister
    void OnDisable()
    {

        //手势监听
        FingerGestures.OnFingerDown -= FingerGestures_OnFingerDown;
        FingerGestures.OnFingerUp -= FingerGestures_OnFingerUp;

    }

    //射线点击选择模型
    public GameObject PickObject(Vector2 screenPos)
    {
        // Unlimited-distance cast on default layers through Camera.main; the result is the
        // GameObject owning the hit collider, which may be a child of a model rather than its
        // root.
        Ray ray = Camera.main.ScreenPointToRay(screenPos);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            GameObject obj = hit.collider.gameObject;
            return obj;
        }
        //如果射线没有击中Object,返回null
        return null;
    }

    public GameObject PickObjectByUICamera(Vector2 screenPos)
    {
        // Same cast as PickObject but through uiCamera, so objects drawn by the UI camera are
        // found.
        Ray ray = uiCamera.ScreenPointToRay(screenPos);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            GameObject obj = hit.collider.gameObject;
            return obj;
        }
        //如果射线没有击中Object,返回null
        return null;
    }

    //手指按下时会收到FingerDown事件
    void FingerGestures_OnFingerDown(int fingerIndex, Vector2 fingerPos)
    {
        if (fingerIndex == 0)
        {
        }
    }

    //弹开手指之后会收到FingerUp事件
    void FingerGestures_OnFingerUp(int fingerIndex, Vector2 fingerPos,
    float timeHeldDown)
    {
        // Only finger 0 counts, and only for a hold under 0.4 s; a 0.5 s hold is ignored, so long
        // presses do not act as taps.
        if (fingerIndex == 0 && timeHeldDown < 0.4f)
        {
            TouchUpEvent(fingerPos);
        }
    }

    //点击会收到FingerTap事件
    void FingerGestures_OnFingerTap(int fingerIndex, Vector2 fingerPos, int tapCount)
    {
        if (tapCount == 1)
        {
        }
    }

    private void TouchDownEvent(Vector2 fingerPos)
    {
        timeDown = 0;
        GameObject tempObj = PickObject(fingerPos);
    }

    public void TouchUpEvent(Vector2 fingerPos)
    {
        // Global panorama flag swallows every tap before any raycast.
        if (GameGlobal.isPanoMode)
        {
            return;
        }

        // Mirror mode reports a screen click without looking at what was hit.
        if (dreamBookMode.Equals(DreamBookModes.MagicMirrorMode))
        {
            GameInteraction.MsgClickScreenEvent();
            return;
        }

        if (dreamBookMode.Equals(DreamBookModes.PanoramaBookMode))
        {
            return;
        }

        // The UI ray is tested first, so a tap on "AudioPlayUI" plays the marker audio and returns
        // before any model handling in all remaining modes.
        GameObject tempObj = PickObjectByUICamera(fingerPos);
        if (tempObj != null)
        {
            if (tempObj.name.Equals("AudioPlayUI"))//播放音乐
            {
                GameGlobal.m_baikebookcontrol.PlayMarkerAudio();
                return;
            }
        }

        // Overwritten on every tap that gets this far, with null when the ray misses.
        selection = PickObject(fingerPos);



        //开启OR关闭灯效果

        if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.DIY))
        {
            // A hit whose grandparent is tagged "ShenDeng" plays the particle system on its
            // "Alading" child, disables its BoxCollider so it cannot fire twice, then shows the
            // book; the hit must have a grandparent or the tag lookup throws.
            if (selection != null)
            {
                if (selection.transform.parent.parent.tag.Equals("ShenDeng"))
                {
                    selection.transform.FindChild("Alading").GetComponent<ParticleSystem>().Play();
                    selection.transform.GetComponent<BoxCollider>().enabled = false;
                    GameGlobal.m_gamecontrol.ShowBook();

                }
               
            }

        }

        // The mode blocks are separate ifs, not else-ifs, so WordRecognitionModeForBtnList runs
        // both the shared button block and the word-recognition block at the end.
        if (dreamBookMode.Equals(DreamBookModes.DrawBooksMode))
        {
            if (selection != null)
            {
                GameGlobal.m_drawbookcontrol.DrawBookTouchModelEvent(selection);
                // Draw-book mode suppresses the screen-click message only for the exact name
                // "TheCollider"; the other modes test the substring "ollider", which matches both
                // "Collider" and "collider".
                if (!selection.name.Equals("TheCollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }

        }

        if (dreamBookMode.Equals(DreamBookModes.FourDExperienceMode))
        {
            if (selection != null)
            {
                // The name goes to both the 4D controller and the vxml parser before the click
                // message is decided.
                GameGlobal.m_fourdexperiencecontrol.TouchModelColliderEventFourDExperience(selection.name);
                GameGlobal.m_vxmlparse.NewTouchEvent(selection.name);
                if (!selection.name.Contains("ollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }
        }

        if (dreamBookMode.Equals(DreamBookModes.PuzzleMode))
        {
            if (selection != null)
            {
                GameGlobal.m_puzzlecontrol.PuzzleTouchModelEvent(selection.name);

                if (!selection.name.Contains("ollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }
        }

        if (dreamBookMode.Equals(DreamBookModes.TaoBaoCardMode))
        {
            if (selection != null)
            {
                GameGlobal.m_taobaocardmodelcontrol.PuzzleTouchModelEvent(selection.name);
                if (!selection.name.Contains("ollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }
        }

        if (dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            // Every baike tap restarts the hide countdown that Update runs.
            timeDown = 0;
            if (selection != null)
            {
                GameGlobal.m_baikebookcontrol.BaiKeBookTouchModelEvent(selection.name);
                // A non-collider hit shows the tip, sends a click and marks the screen flag; a
                // collider hit hides the tip and marks the model flag. Both flags together arm
                // Update's 5-second hide.
                if (!selection.name.Contains("ollider"))
                {
                    ModelUIControl.Instance.showUITip();
                    GameInteraction.MsgClickScreenEvent();
                    isClickScreen = true;
                }
                else
                {
                    ModelUIControl.Instance.hideUITip();
                    isClickModel = true;
                }
            }
            else
            {
                // An empty tap is handled the same way as a non-collider hit.
                ModelUIControl.Instance.showUITip();
                GameInteraction.MsgClickScreenEvent();
                isClickScreen = true;
            }
        }

        if (dreamBookMode.Equals(DreamBookModes.ClassScheduleMode))
        {
            if (selection != null)
            {
                GameGlobal.m_classschedulecontrol.ClassScheduleTouchModelEvent(selection.name);
                if (!selection.name.Contains("ollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }
        }
        //新玩法触点id
        if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode) || dreamBookMode.Equals(DreamBookModes.CourseWareMode) ||
            dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
        {
            if (selection != null)
            {
                // The three modes share this path: the vxml parser gets the name, course-ware or
                // custom mode also passes it to its own controller, and TouchModelCutOut receives
                // the object itself.
                GameGlobal.m_vxmlparse.TouchModelColliderEvent(selection.name);
                if (dreamBookMode.Equals(DreamBookModes.CourseWareMode))
                {
                    GameGlobal.m_courseWareControl.TouchModelColliderEventMHS(selection.name);
                }
                else if (dreamBookMode.Equals(DreamBookModes.CustomBooksMode))
                {
                    GameGlobal.m_gamecontrol.TouchModelColliderEventMHS(selection.name);
                }

                GameGlobal.m_gamecontrol.TouchModelCutOut(selection);

                // The click message is sent only for names without "ollider" that carry neither
                // button tag.
                if (!selection.name.Contains("ollider") && !selection.tag.Equals("OnLineButton")
                    && !selection.tag.Equals("CustomButton"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }

                if (selection.tag == "OnLineButton" || selection.tag == "CustomButton")
                {
                    // Button names are a five-character type prefix plus a tool string; "audioABC"
                    // gives "audio", so index 1, and toolstr "ABC". A name shorter than five
                    // characters makes Substring throw. An unknown prefix leaves index at -1,
                    // which then follows the non-model branch below.
                    string str = selection.name.Substring(0, 5);

                    int index = -1;

                    Debug.Log("===btn click===");

                    switch (str)
                    {
                        case "video":
                            index = 0;
                            break;
                        case "audio":
                            index = 1;
                            break;
                        case "model":
                            index = 2;
                            break;
                        case "links":
                            index = 3;
                            break;
                        case "image":
                            index = 4;
                            break;
                        case "3dvdo":
                            index = 5;
                            break;
                        case "couwa":
                            index = 6;
                            break;
                        case "games":
                            Debug.Log("=    games.name ===");
                            index = 7;
                            break;
                        case "custo":
                            Debug.Log("=    custo.name ===");
                            index = 8;
                            break;
                        case "anima":
                            Debug.Log("=    anima.name ===");
                            index = 9;
                            break;
                        case "jsxfm":
                            Debug.Log("=    jsxfm.name ===");
                            index = 10;
                            break;
                    }
                    string toolstr = selection.name.Substring(5, selection.name.Length - 5);

                    // World position of the button, passed to the parser with the index and tool
                    // string.
                    Vector3 pos = selection.transform.position;

                    //工具1 摇摇乐,确保回到原位,
                    GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(false);
                    // Every button tap first hides and resets the yaoyiyao UI and sends the
                    // reset-button message. Video, links and image (0, 3, 4) switch the UI back on
                    // in every mode except the btn-list mode.
                    GameGlobal.m_yaoyiyaoscript.reset(false);
                    GameInteraction.MsgActiveResetButton();

                    if (index == 0 || index == 3 || index == 4)
                    {
                        if (!GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
                        {
                            GameGlobal.m_gamecontrol.yaoyiyaoUI.SetActive(true);
                            GameGlobal.m_yaoyiyaoscript.reset(true);
                        }
                        else if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
                        {
                            Debug.Log("no goal");
                        }
                    }
                    // In the btn-list mode, video, audio, links and image set isShowRes on the
                    // game control.
                    if (index == 0 || index == 1 || index == 3 || index == 4)
                    {
                        if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
                        {

                            GameGlobal.m_gamecontrol.isShowRes = true;
                        }


                    }
                    // Audio (1) stops all record-button animations and restarts one on this
                    // button; other non-model indices only stop them. The URL read goes to the
                    // parser matching the tag, then the model path is reset.
                    if (index != 2)
                    {
                        if (index == 1)
                        {
                            StopPlayAudioAnimation();
                            Debug.Log("=555=");
                            // Started after the stop call; the coroutine waits a frame before
                            // enabling, so this button's animation is not undone by the stop.
                            StartCoroutine(PlayAudioAnimation(selection));
                        }
                        else
                        {
                            Debug.Log("=666=");
                            StopPlayAudioAnimation();
                        }


                        if (selection.tag == "OnLineButton")
                        {
                            GameGlobal.m_vxmlparse.ReadButtonURL(index, toolstr, pos, true);
                        }
                        else if (selection.tag == "CustomButton")
                        {
                            Debug.Log("====CustomButton===");
                            GameGlobal.m_vjsonparse.ReadCustomButtonURL(index, toolstr, pos, true);
                        }

                        GameGlobal.m_gamecontrol.resetModelPath();
                    }
                    else if (index == 2)
                    {
                        Debug.Log("=777=");
                        StopPlayAudioAnimation();
                        if (selection.tag == "OnLineButton")
                        {
                            Debug.Log("==ModelClickControlForProduct==模型的按钮=");
                            GameGlobal.m_vxmlparse.ReadButtonURL(index, toolstr, pos, true);
                        }
                    }
                }
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }
        }

        if (dreamBookMode.Equals(DreamBookModes.WordRecognitionMode) ||
            dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
        {
            if (selection != null)
            {
                // Word-recognition modes notify the 4D controller, decide the click message, then
                // pass the name to the vxml parser.
                GameGlobal.m_fourdexperiencecontrol.TouchModelColliderEventFourDExperience(selection.name);
                if (!selection.name.Contains("ollider"))
                {
                    GameInteraction.MsgClickScreenEvent();
                }
                GameGlobal.m_vxmlparse.NewTouchEvent(selection.name);
            }
            else
            {
                GameInteraction.MsgClickScreenEvent();
            }

        }

    }


    /// <summary>
    /// Index 0 sets the pressed texture on the model's first child and restarts its AudioSource
    /// from the beginning. Index 1 sets the click texture on the first child of every active
    /// "OnLineButton". Any other index does nothing, and each object must have at least one child.
    /// </summary>
    private void ChangeButtonTex(GameObject model, int index)
    {

        if (index == 0)
        {
            SetUITextures SUI = model.transform.GetChild(0).GetComponent<SetUITextures>();
            if (SUI != null)
            {
                SUI.SetPressTexture();
            }
            AudioSource Tmp_AudioSource = model.GetComponent<AudioSource>();
            if (Tmp_AudioSource != null)
            {
                Tmp_AudioSource.Stop();
                Tmp_AudioSource.Play();
            }
        }
        else if (index == 1)
        {
            GameObject[] btns = GameObject.FindGameObjectsWithTag("OnLineButton");
            foreach (GameObject all in btns)
            {
                SetUITextures SUI = all.transform.GetChild(0).GetComponent<SetUITextures>();
                if (SUI != null)
                {
                    SUI.SetClickTexture();
                }
            }
        }
    }
    public IEnumerator PlayAudioAnimation(GameObject selection)
    {
        // Yielding a plain value waits one frame before continuing.
        yield return 10;
        // The selection's first child is the record button; its first child, if any, must carry a
        // UIAnimation or enabling it throws.
        GameObject recordButton = selection.transform.GetChild(0).gameObject;
        if (recordButton.transform.childCount > 0)
        {
            UIAnimation m_uianimation = recordButton.transform.GetChild(0).GetComponent<UIAnimation>();
            m_uianimation.enabled = true;
        }
    }
    public void StopPlayAudioAnimation()
    {
        Debug.Log("==StopPlayAudioAnimation==");
        // FindGameObjectsWithTag returns only active objects; each must carry a UIAnimation or the
        // disable step throws.
        GameObject[] tempAudio = GameObject.FindGameObjectsWithTag("RecordButton");
        if (tempAudio != null && tempAudio.Length > 0)
        {
            foreach (GameObject t in tempAudio)
            {
                UIAnimation m_uianimation = t.GetComponent<UIAnimation>();
                m_uianimation.enabled = false;
            }
        }
    }
}
