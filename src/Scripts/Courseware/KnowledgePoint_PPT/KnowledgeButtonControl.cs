/*
 * Drives the on-screen controls of the knowledge-point page. Init_button wires each button array
 * to a handler, and most handlers call GameManager._Instance only when
 * GameGlobal.m_NewCourseWareControl.courseWareMode is NewFourDCourseWare; in other modes they just
 * update the UI. Load_ModelView builds one view button for each extra camera view and stores the
 * first view as the default that Reset_KnowPage returns to. The play-control panel is shown and
 * hidden through flags that Update reads every frame: a CanvasGroup alpha fade toward targetValue,
 * and an auto-hide after three seconds of idle real time. When an action ends,
 * WhenActionEndShowPlayControl keeps the panel open through isActionOverShow until the play button
 * replays the action or the page is reset.
 */
using System.Collections;
using DG.Tweening;
using KeJian.Data;
using KeJian.Manager;
using UnityEngine;
using UnityEngine.UI;

public class KnowledgeButtonControl : MonoBehaviour
{
    public Button[] home_Btns;
    public Button[] itemBank_Btns;
    public Button[] seePoint_Btns;
    /// <summary>
    /// Panels that list the view buttons. Their scale is toggled between zero and one rather than
    /// their active state, and each one's own Button also runs Screen_Select, so clicking the open
    /// panel closes it.
    /// </summary>
    public Transform[] seePointSelects;
    /// <summary>
    /// Two x positions for the item-bank buttons: one for when the view buttons are visible and one
    /// for when they are hidden.
    /// </summary>
    public itemBankPosx tikuPosx;

    public Button[] voice_Btns;
    public Sprite m_Sprite_muteVoice;
    public Sprite m_Sprite_soundVoice;
    public Button[] BGM_Btns;
    public Sprite m_Sprite_muteBGM;
    public Sprite m_Sprite_soundBGM;

    public Button[] play_Btns;
    public Sprite play_Spr;
    public Sprite pause_Spr;
    public Button[] fast_Btns;
    public Button[] slow_Btns;
    public Button[] next_Btns;
    public Button[] previous_Btns;
    /// <summary>
    /// Speed-label holders; child 0 of each must carry a Text, which shows the speed such as "1x"
    /// or a temporary tip.
    /// </summary>
    public Transform[] rateShows;

    public Button[] trigger_Btn;
    /// <summary>
    /// True while the play-control panel is shown or fading in; PlayCtrl_Trigger reads it to choose
    /// between showing and hiding.
    /// </summary>
    private bool isTriggerPlayControl;
    /// <summary>
    /// Seconds of real time the panel has been open without interaction; Update starts the fade-out
    /// at 3, and the play/pause and speed handlers reset it to zero.
    /// </summary>
    private float waitTime;
    private float m_LastTime;

    /// <summary>
    /// Panels that Update fades through their CanvasGroup alpha, so each entry needs a CanvasGroup
    /// component.
    /// </summary>
    public Transform[] play_Ctrls;
    private Transform playSelect;

    [System.Serializable]
    public class itemBankPosx
    {
        public float PosxHaveSeePoint;
        public float PosxNoSeePoint;
    }
    /// <summary>
    /// True means the next Screen_Select call opens the view panels; false means it closes them.
    /// </summary>
    private bool isCanOpenSeePointPage = true;
    private bool isCanChangeTrans = true;

    /// <summary>
    /// Index of the current action, set from outside through setNowActionIndex and replayed by
    /// PlayPause_Ctrl after an action has ended.
    /// </summary>
    private int NowActionIndex;

    [System.Serializable]
    public class ModelViewData
    {
        /// <summary>
        /// Container whose children Load_ModelView destroys and refills with one button for each
        /// view after the first.
        /// </summary>
        public Transform btnParent;
        public int btnHeight;
        public GameObject btnPrefab;
    }

    public ModelViewData[] m_BtnDatas;

    Sprite sps;

    /// <summary>
    /// First entry of the array given to Load_ModelView. Reset_KnowPage moves the model back to it,
    /// so Load_ModelView must run before a reset in NewFourDCourseWare mode.
    /// </summary>
    ViewPointData defaultViewData;

    /// <summary>
    /// Set once an action has finished and the panel is pinned open; while true, Update's auto-hide
    /// and PlayCtrl_Trigger's hide branch both do nothing.
    /// </summary>
    public bool isActionOverShow;

    public string tip;
    public string tip_En;
    /// <summary>
    /// Label text that RevertTip restores after a tip: the latest speed such as "1x", or empty
    /// after an action ends.
    /// </summary>
    private string lastTip;

    /// <summary>
    /// True while a fade is running; Update clears it once lerpTime reaches 2.
    /// </summary>
    private bool isCanShowOrHidePlayCtrl;

    private float lerpTime;
    private float last_LerpTime;
    private float targetValue;

    /// <summary>
    /// ButtonListener clears earlier listeners first, so calling this again replaces the handlers
    /// instead of stacking them.
    /// </summary>
    public void Init_button()
    {
        foreach (var home_Btn in home_Btns)
        {
            ButtonListener(home_Btn, delegate
            {
                Back_home();
            });
        }

        foreach (var item_Btn in itemBank_Btns)
        {
            ButtonListener(item_Btn, delegate
            {
                Access_ItemBank();
            });
        }

        foreach (var see_Btn in seePoint_Btns)
        {
            ButtonListener(see_Btn, delegate
            {
                Screen_Select();
            });
        }

        foreach (var seePointSelect in seePointSelects)
        {
            ButtonListener(seePointSelect.GetComponent<Button>(), delegate
            {
                Screen_Select();
            });
        }

        foreach (var voice_Btn in voice_Btns)
        {
            ButtonListener(voice_Btn, delegate
            {
                Toggle_Voice();
            });
        }

        foreach (var BGM_Btn in BGM_Btns)
        {
            ButtonListener(BGM_Btn, delegate
            {
                Toggle_BGM();
            });
        }

        foreach (var trigger in trigger_Btn)
        {
            var temp = trigger;
            // The 90-degree Z rotation is added to the current angle, so each call made while
            // isHeng is set turns the trigger buttons another 90 degrees.
            if (GameGlobal.m_gamecontrol.isHeng)
            {
                trigger.transform.localEulerAngles += (new Vector3(0, 0, 90));
            }
            ButtonListener(trigger, delegate
            {
                PlayCtrl_Trigger(temp.transform);
            });
        }

        foreach (var play_Btn in play_Btns)
        {
            ButtonListener(play_Btn, delegate
            {
                PlayPause_Ctrl();
            });
        }

        foreach (var next_Btn in next_Btns)
        {
            ButtonListener(next_Btn, delegate
            {
                PlayNextAction();
            });
        }

        foreach (var previous_Btn in previous_Btns)
        {
            ButtonListener(previous_Btn, delegate
            {
                PlayPreviousAction();
            });
        }

        foreach (var fast_Btn in fast_Btns)
        {
            ButtonListener(fast_Btn, delegate
            {
                ChangePlaySpeed(1);
            });
        }

        foreach (var slow_Btn in slow_Btns)
        {
            ButtonListener(slow_Btn, delegate
            {
                ChangePlaySpeed(-1);
            });
        }

        isTriggerPlayControl = false;
        isCanOpenSeePointPage = true;
    }

    public void setNowActionIndex(int nowindex)
    {
        NowActionIndex = nowindex;
    }

    /// <summary>
    /// "0" hides the item-bank buttons, "1" shows them, and any other string leaves them as they
    /// are.
    /// </summary>
    public void ShowOrCloseTiku(string showorclose)
    {
        if (showorclose == "0")
        {
            foreach (var item_Btn in itemBank_Btns)
            {
                item_Btn.gameObject.SetActive(false);
            }
        }
        if (showorclose == "1")
        {
            foreach (var item_Btn in itemBank_Btns)
            {
                item_Btn.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Needs at least one entry in m_actionData, because index 0 is read without a length check; an
    /// empty array throws IndexOutOfRangeException. If either array is null, only isNeedBackHome
    /// changes.
    /// </summary>
    public IEnumerator Load_ModelView(ViewPointData[] m_actionData,Sprite btnimage)
    {
        GameGlobal.m_NewCourseWareControl.isNeedBackHome = true;
        if (m_BtnDatas != null && m_actionData != null)
        {
            int viewButtonCount = m_actionData.Length;
            defaultViewData = m_actionData[0];
            foreach (var m_ModelParent in m_BtnDatas)
            {
                //删除多余的节点
                if (m_ModelParent.btnParent.childCount > 0)
                {
                    // Destroy is deferred until the end of the frame, so the old children are
                    // still attached while the new buttons are added below.
                    foreach (Transform child in m_ModelParent.btnParent)
                    {
                        Destroy(child.gameObject);
                    }
                }
                // Entry 0 is the default view and gets no button, so view buttons only appear when
                // there are at least two entries.
                if (m_actionData.Length > 1)
                {
                    ShowOrCloseView(true);
                    //控制父物体的高度
                    m_ModelParent.btnParent.GetComponent<RectTransform>().sizeDelta = new Vector2(m_ModelParent.btnParent.GetComponent<RectTransform>().sizeDelta.x, m_ModelParent.btnHeight * (viewButtonCount - 1));

                    // Example: with 4 entries and btnHeight 60, the parent is set to height 180
                    // and gets buttons named "1", "2" and "3", labelled 视角1 to 视角3, each holding
                    // its own ViewPointData for ScreenPoint_Select.
                    for (int j = 1; j < viewButtonCount; j++)
                    {
                        //视角的按钮是从1开始
                        var view_Btn = Instantiate(m_ModelParent.btnPrefab);
                        view_Btn.name = j.ToString();
                        view_Btn.transform.SetParent(m_ModelParent.btnParent);
                        view_Btn.transform.localScale = Vector3.one;
                        view_Btn.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        view_Btn.transform.FindChild("Image").GetComponent<Image>().sprite = btnimage;
                        view_Btn.transform.FindChild("Text").GetComponent<Text>().text = "视角" + j;
                        view_Btn.GetComponent<SeeViewData>().ViewPD = m_actionData[j];
                        EventTriggerListener.Get(view_Btn).onClick = ScreenPoint_Select;
                    }
                }
                else
                {
                    ShowOrCloseView(false);
                }

            }


            // Moves the model to the default view once the buttons are built.
            StartCoroutine(GameManager._Instance.SetModelTransformPosAndScale(false, defaultViewData.m_AngleVector, defaultViewData.m_PosVector));

            Debug.Log("==ChangeTransLock==");
        }
        // Yields once, so the coroutine ends on its next step after all the work above has run
        // synchronously.
        yield return 1;

    }

    /// <summary>
    /// The HomePageControl and item-bank repositioning sits inside the loops, so it runs once for
    /// each view button and not at all when seePoint_Btns is empty.
    /// </summary>
    public void ShowOrCloseView(bool showorclose)
    {
        //全部关闭视角点
        if (!showorclose)
        {
            for (var i = 0; i < seePoint_Btns.Length; i++)
            {
                seePoint_Btns[i].gameObject.SetActive(false);
                FindObjectOfType<HomePageControl>().ChangeSwitchBtnPos(false);
                ChangeTikuBtnPos(false);
            }
        }

        if (showorclose)
        {
            for (var i = 0; i < seePoint_Btns.Length; i++)
            {
                seePoint_Btns[i].gameObject.SetActive(true);
                FindObjectOfType<HomePageControl>().ChangeSwitchBtnPos(true);
                ChangeTikuBtnPos(true);
            }
        }
    }

    /// <summary>
    /// Removes every listener first, including any added in the Inspector, so each button has only
    /// the handler given here.
    /// </summary>
    void ButtonListener(Button btn, UnityEngine.Events.UnityAction action)
    {
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(action);
    }

    /// <summary>
    /// Returns the page to its starting state. In NewFourDCourseWare mode the model also goes back
    /// to defaultViewData and the action playback is reset.
    /// </summary>
    public void Reset_KnowPage()
    {
        foreach (var play_Btn in play_Btns)
        {
            play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
        }

        foreach (var playCtrl in trigger_Btn)
        {
            // The panel is found by the name "Play_Ctrl" among the trigger button's siblings and
            // hidden by scaling it to zero, with no fade.
            playSelect = playCtrl.transform.parent.FindChild("Play_Ctrl");
            playSelect.localScale = Vector3.zero;
        }

        isTriggerPlayControl = false;

        foreach (var rate in rateShows)
        {
            rate.localScale = Vector3.one;
        }

        ResetPlaySpeed();
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.Reset();
                StartCoroutine(GameManager._Instance.SetModelTransfromPos(false, defaultViewData.m_AngleVector, defaultViewData.m_PosVector));
                GameManager._Instance.ResetPlayAction();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
        isActionOverShow = false;
        
    }

    /// <summary>
    /// 进入答题页
    /// </summary>
    void Access_ItemBank()
    {
    }

    /// <summary>
    /// 返回首页（同时重置知识点的参数）
    /// </summary>
    public void Back_home()
    {
        GameGlobal.m_NewCourseWareControl.isNeedBackHome = false;
        isCanChangeTrans = true;

        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.Back_Home();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
        ResetPlaySpeed();
        

        isActionOverShow = false;
        
        foreach (var playCtrl in trigger_Btn)
        {
            // The flag is forced true so that PlayCtrl_Trigger takes its hide branch;
            // isActionOverShow was cleared just above, which that branch requires.
            isTriggerPlayControl = true;
            PlayCtrl_Trigger(playCtrl.transform);
        }

        foreach (var play_Btn in play_Btns)
        {
            play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
        }
    }

    /// <summary>
    /// Toggles the panel. When hidden, it shows the "Play_Ctrl" sibling of the pressed button at
    /// full scale, restarts the idle timer and fades alpha up to 1. When shown, it fades alpha down
    /// to 0. When shown after an action has ended, it does nothing.
    /// </summary>
    void PlayCtrl_Trigger(Transform playCtr)
    {
        if (!isTriggerPlayControl)
        {

            playSelect = playCtr.parent.FindChild("Play_Ctrl");
            isTriggerPlayControl = true;
            playSelect.localScale = Vector3.one;
            m_LastTime = Time.realtimeSinceStartup;
            waitTime = 0f;
            isCanShowOrHidePlayCtrl = true;
            last_LerpTime = Time.realtimeSinceStartup;
            targetValue = 1f;
            lerpTime = 0f;
        }
        else if (isTriggerPlayControl && !isActionOverShow)
        {
            isTriggerPlayControl = false;
            isCanShowOrHidePlayCtrl = true;
            last_LerpTime = Time.realtimeSinceStartup;
            targetValue = 0f;
            lerpTime = 0f;
        }
    }

    /// <summary>
    /// Scales every play_Ctrls entry; Update calls it with zero once a fade-out finishes.
    /// </summary>
    void CloseOrOpenPlayCtrl(Vector3 vecScale)
    {
        int count = play_Ctrls.Length;
        for (int i = 0; i < count; i++)
        {
            play_Ctrls[i].localScale = vecScale;
        }
    }


    /// <summary>
    /// Brings the panel UI back to idle before a new action starts: play sprite, fade-out, speed
    /// 1x, labels and speed buttons visible.
    /// </summary>
    public void WhenClickModelBtn()
    {
        foreach (var play_Btn in play_Btns)
        {
            play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
        }

        isCanShowOrHidePlayCtrl = true;
        last_LerpTime = Time.realtimeSinceStartup;
        targetValue = 0f;
        lerpTime = 0f;

        isTriggerPlayControl = false;
        foreach (var rate in rateShows)
        {
            rate.localScale = Vector3.one;
        }
        ResetPlaySpeed();
        foreach (var btn in fast_Btns)
        {
            btn.transform.localScale = Vector3.one;
        }
        foreach (var btn in slow_Btns)
        {
            btn.transform.localScale = Vector3.one;
        }

        isActionOverShow = false;

    }

    /// <summary>
    /// 播放下一个知识点动作
    /// </summary>
    void PlayNextAction()
    {
        isCanChangeTrans = false;

        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                // IsBackshowOrHideBtn is asked with the step direction, +1 here and -1 in
                // PlayPreviousAction; when it returns false, no action plays and a tip appears in
                // the speed labels instead.
                if (GameManager._Instance.IsBackshowOrHideBtn(1))
                {
                    WhenClickModelBtn();
                    GameManager._Instance.PlayNextAction();
                }
                else
                {
                    foreach (var rate in rateShows)
                    {
                        // Once English is needed, tip is overwritten with tip_En and keeps that
                        // value for every later call.
                        if (LanguageController.Instant().isNeedChangeEnglish())
                        {
                            tip = tip_En;
                        }
                        rate.GetChild(0).GetComponent<Text>().text = tip;
                    }
                    // Invoke looks the method up by name, so renaming RevertTip without this
                    // string stops the label from being restored after one second.
                    Invoke("RevertTip",1f);
                }
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Puts lastTip back into every speed label, undoing the tip shown by the step handlers.
    /// </summary>
    void RevertTip()
    {
        foreach (var rate in rateShows)
        {
            rate.GetChild(0).GetComponent<Text>().text = lastTip;
        }
    }

    /// <summary>
    /// 播放上一个知识点动作
    /// </summary>
    void PlayPreviousAction()
    {
        isCanChangeTrans = false;
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
                
            case NewCourseWareModes.NewFourDCourseWare:
                if (GameManager._Instance.IsBackshowOrHideBtn(-1))
                {
                    WhenClickModelBtn();
                    GameManager._Instance.PlayPreviousAction();
                }
                else
                {
                    foreach (var rate in rateShows)
                    {
                        if (LanguageController.Instant().isNeedChangeEnglish())
                        {
                            tip = tip_En;
                        }
                        rate.GetChild(0).GetComponent<Text>().text = tip;
                    }
                    Invoke("RevertTip", 1f);
                }
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 播放/暂停
    /// </summary>
    void PlayPause_Ctrl()
    {
        // Stays false outside NewFourDCourseWare mode, so there the button always shows the play
        // sprite and the labels stay visible.
        bool playOrPause = false;
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                playOrPause = GameManager._Instance.ToggleStop();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }

        // In the normal state the button toggles the pause state; after an action has ended it
        // replays the current action instead.
        if (!isActionOverShow)
        {

            if (playOrPause)
            {
                foreach (var play_Btn in play_Btns)
                {
                    play_Btn.transform.GetComponent<Image>().sprite = pause_Spr;
                }
                foreach (var rate in rateShows)
                {
                    rate.localScale = Vector3.zero;
                }
            }
            else
            {
                foreach (var play_Btn in play_Btns)
                {
                    play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
                }
                foreach (var rate in rateShows)
                {
                    rate.localScale = Vector3.one;
                }
            }
            // Any press resets the idle timer, so the panel stays open for another three seconds.
            waitTime = 0f;
        }
        else
        {
            isActionOverShow = false;
            // This branch calls GameManager whatever the courseware mode is; it returns to idle,
            // then replays NowActionIndex.
            GameManager._Instance.BackToIdle();
            GameManager._Instance.PlayAction(NowActionIndex);

            foreach (var play_Btn in play_Btns)
            {
                play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
            }
            foreach (var playCtrl in trigger_Btn)
            {
                // Hides the panel at once by scale, and also starts an alpha fade to 0 so the next
                // show fades in from a known state.
                playSelect = playCtrl.transform.parent.FindChild("Play_Ctrl");
                playSelect.localScale = Vector3.zero;
            }
            foreach (var rate in rateShows)
            {
                rate.localScale = Vector3.one;
            }
            isCanShowOrHidePlayCtrl = true;
            last_LerpTime = Time.realtimeSinceStartup;
            targetValue = 0f;
            lerpTime = 0f;


            ResetPlaySpeed();
            isTriggerPlayControl = false;
        }

    }

    /// <summary>
    /// 切换播放速率
    /// </summary>
    /// <param name="index">lentSpeedlist中的下标</param>
    void ChangePlaySpeed(int index)
    {
        // Outside NewFourDCourseWare mode the speed is never asked for, so the label always shows
        // "1x".
        float thisSpeed = 1;
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                thisSpeed = GameManager._Instance.ChangePlaySpeed(index);
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
        
        lastTip = thisSpeed.ToString()+"x";

        foreach (var rate in rateShows)
        {
            rate.GetChild(0).GetComponent<Text>().text = thisSpeed.ToString() + "x";
        }
        waitTime = 0f;
    }

    /// <summary>
    /// Sets the labels to "1x", the buttons to the play sprite and the labels to visible, so it
    /// also undoes a paused look from PlayPause_Ctrl.
    /// </summary>
    void ResetPlaySpeed()
    {
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.resetSpeed();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
        
        lastTip = "1x";
        foreach (var rate in rateShows)
        {
            rate.GetChild(0).GetComponent<Text>().text = 1 + "x";
        }
        foreach (var play_Btn in play_Btns)
        {
            play_Btn.transform.GetComponent<Image>().sprite = play_Spr;
        }
        foreach (var rate in rateShows)
        {
            rate.localScale = Vector3.one;
        }
    }

    //---------------------------------------------------------------------音视频
    /// <summary>
    /// 静音按钮
    /// </summary>
    void Toggle_Voice()
    {
        // Stays false outside NewFourDCourseWare mode, so there the buttons always show the sound
        // sprite.
        bool mute = false;
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                mute = GameManager._Instance.ToggleAudioMute();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }

        if (mute)
        {
            ChangeButtonSprite(voice_Btns, m_Sprite_muteVoice);
        }
        else
        {
            ChangeButtonSprite(voice_Btns, m_Sprite_soundVoice);
        }
    }

    void Toggle_BGM()
    {
        // Same pattern as Toggle_Voice, for the background music and its own pair of sprites.
        bool mute = false;
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                mute = GameManager._Instance.ToggleBGMMute();
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }

        if (mute)
        {
            ChangeButtonSprite(BGM_Btns, m_Sprite_muteBGM);
        }
        else
        {
            ChangeButtonSprite(BGM_Btns, m_Sprite_soundBGM);
        }
    }
    //----------------------------------------查看视图

    /// <summary>
    /// 选择显示视角页面
    /// </summary>
    void Screen_Select()
    {
        if (isCanOpenSeePointPage)
        {
            foreach (var seePointSelect in seePointSelects)
            {
                seePointSelect.localScale = Vector3.one;
            }

        }
        else
        {
            foreach (var seePointSelect in seePointSelects)
            {
                seePointSelect.localScale = Vector3.zero;
            }

        }
        // Flips after every call, so successive clicks alternate between opening and closing the
        // panels.
        isCanOpenSeePointPage = !isCanOpenSeePointPage;
    }

    /// <summary>
    /// 点击其中一个选择到视角
    /// </summary>
    /// <param name="button"></param>
    void ScreenPoint_Select(GameObject button)
    {
        // Closing from here resets the flag so that the next Screen_Select opens the panels again.
        isCanOpenSeePointPage = true;
        foreach (var seePointSelect in seePointSelects)
        {
            seePointSelect.localScale = Vector3.zero;
        }
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                // Reads the ViewPointData that Load_ModelView stored on the clicked button.
                var viewData = button.GetComponent<SeeViewData>().ViewPD;
                StartCoroutine(GameManager._Instance.SetModelTransfromPos(false, viewData.m_AngleVector, viewData.m_PosVector));
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
    }


    private void ChangeButtonSprite(Button[] buttons, Sprite sprite_Btn)
    {
        foreach (var btn in buttons)
        {
            btn.GetComponent<Image>().sprite = sprite_Btn;
        }
    }

    void Update()
    {
        // Auto-hide: Time.realtimeSinceStartup ignores Time.timeScale, so the three-second timeout
        // counts real seconds even when playback is slowed or paused.
        if (isTriggerPlayControl && !isActionOverShow)
        {
            float nowTime = Time.realtimeSinceStartup;
            float deltaTime = nowTime - m_LastTime;
            waitTime += deltaTime;
            m_LastTime = Time.realtimeSinceStartup;
            if (waitTime >= 3f)
            {
                isTriggerPlayControl = false;
                isCanShowOrHidePlayCtrl = true;
                last_LerpTime = Time.realtimeSinceStartup;
                targetValue = 0f;
                lerpTime = 0f;

            }
        }

        // Fade step: Mathf.Lerp clamps its factor to 1, so at lerpTime 2 the factor lerpTime * 0.5
        // reaches 1, alpha lands exactly on targetValue, and the fade stops.
        if (isCanShowOrHidePlayCtrl)
        {
            float nowTime = Time.realtimeSinceStartup;
            // last_LerpTime is set only when a fade starts, so this is the time since that start,
            // and it is added to lerpTime on every frame.
            float deltaTime = nowTime - last_LerpTime;
            lerpTime += deltaTime;
            for (int i = 0; i < play_Ctrls.Length; i++)
            {
                play_Ctrls[i].GetComponent<CanvasGroup>().alpha = Mathf.Lerp(play_Ctrls[i].GetComponent<CanvasGroup>().alpha, targetValue, lerpTime * 0.5f);
            }

            if (lerpTime >= 2f)
            {
                isCanShowOrHidePlayCtrl = false;
                // A fade-out ends by scaling the panels to zero and restoring the speed buttons
                // that WhenActionEndShowPlayControl hid.
                if (targetValue <= 0f)
                {
                    CloseOrOpenPlayCtrl(Vector3.zero);
                    foreach (var btn in fast_Btns)
                    {
                        btn.transform.localScale = Vector3.one;
                    }
                    foreach (var btn in slow_Btns)
                    {
                        btn.transform.localScale = Vector3.one;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps each button's y and changes only its x to one of the two tikuPosx values.
    /// </summary>
    public void ChangeTikuBtnPos(bool ShowOrHide)
    {
        if (!ShowOrHide)
        {
            foreach (var btn in itemBank_Btns)
            {
                btn.gameObject.GetComponent<RectTransform>().anchoredPosition =
                new Vector2(tikuPosx.PosxNoSeePoint, btn.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            }

        }

        if (ShowOrHide)
        {
            foreach (var btn in itemBank_Btns)
            {
                btn.gameObject.GetComponent<RectTransform>().anchoredPosition =
                new Vector2(tikuPosx.PosxHaveSeePoint, btn.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            }

        }
    }

    /// <summary>
    /// Runs only once per ended action; HasDoSwitch clears the flag to run it again. Clearing
    /// isTriggerPlayControl first makes PlayCtrl_Trigger take its show branch for each active
    /// trigger.
    /// </summary>
    public void WhenActionEndShowPlayControl()
    {
        if (!isActionOverShow)
        {
            isActionOverShow = true;
            isTriggerPlayControl = false;
            foreach (var playCtrl in trigger_Btn)
            {
                // Triggers that are inactive in the hierarchy are skipped, so only visible panels
                // are opened.
                if (playCtrl.gameObject.gameObject.activeInHierarchy)
                {
                    PlayCtrl_Trigger(playCtrl.transform);    
                }
            }

            foreach (var play_Btn in play_Btns)
            {
                play_Btn.transform.GetComponent<Image>().sprite = pause_Spr;
            }
            // Clearing lastTip keeps a later RevertTip from bringing back a speed label while the
            // speed buttons are hidden.
            lastTip = string.Empty;
            foreach (var rate in rateShows)
            {
                rate.GetChild(0).GetComponent<Text>().text = string.Empty;
            }

            foreach (var btn in fast_Btns)
            {
                btn.transform.localScale = Vector3.zero;
            }
            foreach (var btn in slow_Btns)
            {
                btn.transform.localScale = Vector3.zero;
            }
            // Set again in case no trigger was active, so the panel counts as shown and the next
            // trigger click does nothing while isActionOverShow holds.
            isTriggerPlayControl = true;
        }
    }
    
    /// <summary>
    /// Away from the home page, an ended-action state is rebuilt by clearing the flag and rerunning
    /// WhenActionEndShowPlayControl, whose guard needs the flag to be false. On the home page
    /// nothing happens.
    /// </summary>
    public void HasDoSwitch(bool ishomepage)
    {
        if (ishomepage == false)
        {
            if (isActionOverShow)
            {
                isActionOverShow = false;
                WhenActionEndShowPlayControl();
            }    
        }
        else
        {
            return;
        }
    }
}
