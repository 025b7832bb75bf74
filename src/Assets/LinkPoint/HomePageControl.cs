/*
 * Drives the main desktop. A coroutine builds one knowledge button per entry of the supplied
 * button data. It does this twice: once into a parent sized along its width and once into a parent
 * sized along its height. Each button is bound to a model point on the actor, and then the loading
 * mask is hidden. Clicking a knowledge button swaps the home page for the knowledge page and hides
 * the link models, and Back_Home reverses this; isNowHomePage records which page is shown. Switch
 * buttons move the UI to another screen and re-point homePage and knowledgePage at that screen's
 * children, so the page methods act on whichever screen was opened last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using KeJian.Manager;
using UnityEngine.EventSystems;
using DG.Tweening;
using System;
using System.Collections.Generic;
using KeJian.Data;

/// <summary>
/// 主桌面上按钮的事件控制（除涅槃版外）
/// </summary>
public class HomePageControl : MonoBehaviour
{
    /// <summary>
    /// Covers the desktop from Awake until Init_HomePage has finished building the buttons.
    /// </summary>
    public GameObject m_MaskObj;
    public GameObject m_LinkPointPrefab;
    public KnowButtonData[] knowBtnDatas;
    public Button[] Exit_Btns;

    private int btnIndex;
    public ScreenSwitchData[] switchDatas;
    public switchbtnposx swicthBtnPosxs;
    public Text[] Bookname;

    [HideInInspector]
    public GameObject[] knowledgeBtns;
    /// <summary>
    /// True while the home page is shown; it is sent with HasDoSwitch when the screen is switched.
    /// </summary>
    private bool isNowHomePage = true;
    public Transform homePage;
    public Transform knowledgePage;

    [SerializeField]
    private RectTransform[] changeRotatePanels;
    [SerializeField]
    private RectTransform hengPlay;
    /// <summary>
    /// Seconds between the end of Init_HomePage and the closeWordRec call.
    /// </summary>
    private float m_CloseScanTime = 3f;

    /// <summary>
    /// Toggled between 1 and 4 by Button_Switch and passed to GameManager to reset the model
    /// transform; the toggle leaves any other value unchanged.
    /// </summary>
    public int ScreenState = 1;
    void Awake()
    {
        m_MaskObj.SetActive(true);
    }

    /// <summary>
    /// Coroutine that must finish before the knowledge buttons exist. uiBtnDatas gives one button
    /// per entry, and knowBtnDatas needs at least two entries because both index 0 and index 1 are
    /// read.
    /// </summary>
    public System.Collections.IEnumerator Init_HomePage(UIButtonData.Data[] uiBtnDatas)
    {
        foreach (var btn in Exit_Btns)
        {
            btn.onClick.AddListener(ExitToShucheng);
        }

        if (switchDatas != null)
        {
            foreach (var switchData in switchDatas)
            {
                foreach (var switchbtn in switchData.switchBtns)
                {
                    // The assignment replaces any handler already set on this listener's onClick.
                    EventTriggerListener.Get(switchbtn).onClick = Button_Switch;
                }
            }
        }

        #region  生成按钮
        int buttonCount = uiBtnDatas.Length;
        // Holds the m_Rate of each first-pass button so the second-pass button at the same index
        // can take the same value.
        Vector3[] m_rate = new Vector3[uiBtnDatas.Length];

        knowledgeBtns = new GameObject[buttonCount];
        if (knowBtnDatas != null)
        {
            Transform actorTrans = GameManager._Instance.Actor.transform;
            int count = 0;
            for (int j = 0; j < 2; j++)
            {
                // Pass 0 lays the buttons out across the width. With buttonHeight 100 and 5
                // buttons, the parent becomes 500 wide and is shifted right by 250, half its new
                // width.
                if (j == 0)
                {
                    knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().sizeDelta = new Vector2(knowBtnDatas[j].buttonHeight * buttonCount, knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().sizeDelta.y);
                    knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().anchoredPosition += new Vector2(knowBtnDatas[j].buttonHeight * buttonCount / 2f, 0);
                }
                else if (j == 1)
                {
                    // Pass 1 does the same along the height, shifting the parent down by half of
                    // buttonHeight times the count.
                    knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().sizeDelta = new Vector2(knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().sizeDelta.x, knowBtnDatas[j].buttonHeight * buttonCount);
                    knowBtnDatas[j].buttonParent.GetComponent<RectTransform>().anchoredPosition -= new Vector2(0, knowBtnDatas[j].buttonHeight * buttonCount / 2f);
                }

                for (int i = 0; i < buttonCount; i++)
                {
                    GameObject knowBtn = GameObject.Instantiate(knowBtnDatas[j].buttonPrefab) as GameObject;
              // Yielding the new object makes the coroutine resume on the next frame, so the
              // buttons are created one per frame.
              yield   return knowBtn;
                    // The name is the index into uiBtnDatas; KnowBtn_Click parses it back with
                    // int.Parse, so it must stay numeric.
                    knowBtn.name = i.ToString();

                    knowBtn.transform.FindChild("Image").GetComponent<Image>().sprite = uiBtnDatas[i].m_BtnImage;
                    knowBtn.transform.SetParent(knowBtnDatas[j].buttonParent);
                    knowBtn.transform.localEulerAngles = Vector3.zero;
                    knowBtn.transform.localScale = Vector3.one;
                    knowBtn.AddComponent<KnowledgePointBtn>();

                    Transform modelTrans = null;
                    // With no point name, modelTrans stays null and that null is passed to Init.
                    if (!string.IsNullOrEmpty(uiBtnDatas[i].m_PonitName))
                    {
                        modelTrans = actorTrans.FindChild(uiBtnDatas[i].m_PonitName);
                    }
                    KnowledgePointBtn btn = knowBtn.GetComponent<KnowledgePointBtn>();
                    btn.Init(modelTrans, m_LinkPointPrefab, i, count,actorTrans);
                    // count is the pass number: the first pass records each button's rate and the
                    // second copies it over, so both layouts match.
                    if (count == 0)
                    {
                        m_rate[i] = btn.m_Rate;
                    }
                    else if (count == 1)
                    {
                        btn.m_Rate = m_rate[i];
                    }

                    knowledgeBtns[i] = knowBtn;
                }
                count++;
            }
        }
        #endregion
        // In the heng orientation every listed panel is turned by 180 degrees, and hengPlay is
        // shrunk, turned and anchored at the middle of the right edge. Its x becomes minus twice
        // the old value, so 50 becomes -100, and its y becomes 0.
        if (GameGlobal.m_gamecontrol.isHeng)
        {
            for (int i = 0; i < changeRotatePanels.Length; i++)
            {
                RectTransform img = changeRotatePanels[i];
                img.localEulerAngles += new Vector3(0, 0, 180);
            }
            hengPlay.GetChild(0).localScale = Vector3.one * 0.6f;
            hengPlay.localEulerAngles += new Vector3(0, 0, 180);
            hengPlay.anchorMin = new Vector2(1, 0.5f);
            hengPlay.anchorMax = new Vector2(1, 0.5f);
            hengPlay.anchoredPosition = new Vector2(-hengPlay.anchoredPosition.x * 2f, 0);
        }
        yield return new WaitForSeconds(0.01f);
        GameInteraction.MsgRemoveGameLoadingView();
        GameInteraction.MsgRemoveCWModelLoadingView();
        // In every mode except BaiKeBookMode, recognition is switched off m_CloseScanTime seconds
        // later.
        if (!GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
        {
            // Invoke finds the method by its string name, so renaming closeWordRec breaks this
            // call.
            Invoke("closeWordRec", m_CloseScanTime);
        }
        // Yielding an int waits one more frame before the mask is hidden.
        yield return 1;

        m_MaskObj.SetActive(false);
    }


    /// <summary>
    /// Stops the tracker's recognition and, only in WordRecognitionModeForBtnList, brings back the
    /// reset button.
    /// </summary>
    public void closeWordRec()
    {
        Debug.Log("===RunRecognition===" + false);
        Globals.TrackMgr.RunRecognition = false;
        if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.WordRecognitionModeForBtnList))
        {
            GameInteraction.MsgActiveResetButton();
        }
    }


    /// <summary>
    /// 切换桌面方向
    /// </summary>
    void Button_Switch(GameObject button)
    {
        // Finds the entry whose button list holds the clicked button, opens its screen and closes
        // the other. It then re-points homePage and knowledgePage at the opened screen's children,
        // keeping whichever of the two pages was visible. The break only leaves the inner loop;
        // the outer loop goes on through the remaining entries.
        foreach (var switchData in switchDatas)
        {
            foreach (var switchbtn in switchData.switchBtns)
            {
                if (button.Equals(switchbtn))
                {
                    bool active = homePage.gameObject.activeSelf;
                    switchData.openScreen.gameObject.SetActive(true);
                    switchData.closeScreen.gameObject.SetActive(false);
                    homePage = switchData.openScreen.FindChild("HomePage");
                    homePage.gameObject.SetActive(active);
                    knowledgePage = switchData.openScreen.FindChild("KnowledgePage");
                    knowledgePage.gameObject.SetActive(!active);
                    break;
                }
            }
        }

        //鸟瞰为true,仰视为false
        SendMessage("HasDoSwitch", isNowHomePage);

        // ChangeScreen runs before ScreenState flips. The new state reaches GameManager only for
        // NewFourDCourseWare; other modes leave the model where it is.
        FindObjectOfType<UIImageManager>().ChangeScreen();
        if (ScreenState == 1)
        {
            ScreenState = 4;
        }
        else if (ScreenState == 4)
        {
            ScreenState = 1;
        }

        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.ResetHomePageModeTrans(ScreenState);
                StartCoroutine(GameManager._Instance.SetModelTransformPos());
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 知识体系按钮事件
    /// </summary>
    public void KnowBtn_Click(GameObject button)
    {
        GameGlobal.m_NewCourseWareControl.OpenOrClosemaoboli(false);

        // The index comes from the button's name, set to its index in Init_HomePage; a non-numeric
        // name makes int.Parse throw a FormatException here.
        btnIndex = int.Parse(button.name);
        // Uses the current page references, which Button_Switch may have moved to another screen.
        this.homePage.gameObject.SetActive(false);
        this.knowledgePage.gameObject.SetActive(true);

        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.PlayAction(int.Parse(button.name));
                FindObjectOfType<KeJian.BaseActor>().isMainMenu = false;
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            default:
                break;
        }


        FindObjectOfType<KnowledgeButtonControl>().setNowActionIndex(int.Parse(button.name));
        // Hides the link model of every button kept in knowledgeBtns while a knowledge page is
        // open.
        foreach (var btn in knowledgeBtns)
        {
            btn.GetComponent<KnowledgePointBtn>().ShowOrHideLinkModel(false);
        }
        isNowHomePage = false;

        GameInteraction.MsgSetHeadFooterVisibility(true);
        GameInteraction.MsgShowOperatinView(true);


        GameGlobal.m_NewCourseWareControl.SetModelRotateState();
    }
    /// <summary>
    /// 返回主菜单
    /// </summary>
    public void Back_Home()
    {
        // Reverses KnowBtn_Click: the pages, link models, isNowHomePage, header, footer and
        // operation view are all put back to the home state.
        GameGlobal.m_NewCourseWareControl.SetModelRotateState();
        GameGlobal.m_NewCourseWareControl.OpenOrClosemaoboli(true);

        this.homePage.gameObject.SetActive(true);
        this.knowledgePage.gameObject.SetActive(false);

        foreach (var btn in knowledgeBtns)
        {
            btn.GetComponent<KnowledgePointBtn>().ShowOrHideLinkModel(true);
            // This switch sits inside the button loop, so isMainMenu is set once per button and
            // never set when knowledgeBtns is empty.
            switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
            {
                case NewCourseWareModes.NewFourDCourseWare:
                    FindObjectOfType<KeJian.BaseActor>().isMainMenu = true;
                    break;
                case NewCourseWareModes.KeJian_PML:
                    break;
                default:
                    break;
            }

        }
        isNowHomePage = true;

        GameInteraction.MsgSetHeadFooterVisibility(false);
        GameInteraction.MsgShowOperatinView(false);

    }

    /// <summary>
    /// Writes the same name into every Text in Bookname.
    /// </summary>
    public void SetBookName(string name)
    {
        foreach (Text text in Bookname)
        {
            text.text = name;
        }
    }
    public void KnowBtn_LongPress(GameObject button)
    {
    }
    /// <summary>
    /// Called by every exit button wired in Init_HomePage. It shows the header and footer, resets
    /// the game control's parameters and hides the model.
    /// </summary>
    public void ExitToShucheng()
    {
        GameInteraction.MsgSetHeadFooterVisibility(true);
        GameGlobal.m_gamecontrol.ResetParameterWhenBack();
        GameGlobal.m_gamecontrol.SetIsShowModel = false;
        GameInteraction.MsgIsShowModel(false);
    }
    [System.Serializable]
    public class KnowButtonData
    {
        public Transform buttonParent;//按钮父物体
        /// <summary>
        /// The size each button takes along the parent's width in pass 0 and along its height in
        /// pass 1.
        /// </summary>
        public int buttonHeight;
        public GameObject buttonPrefab;//按钮的预制体
    }
    [System.Serializable]
    public class ScreenSwitchData
    {
        /// <summary>
        /// Any of these buttons switches the UI to openScreen; ChangeSwitchBtnPos moves only the
        /// first one.
        /// </summary>
        public GameObject[] switchBtns;
        public Transform openScreen;
        public Transform closeScreen;
    }
    [System.Serializable]
    public class switchbtnposx
    {
        /// <summary>
        /// x positions for the first switch button, used by ChangeSwitchBtnPos when it is passed
        /// true and false respectively.
        /// </summary>
        public float PosxHaveSeePoint;
        public float PosxNoSeePoint;
    }

    /// <summary>
    /// Sets the x of the first switch button of each entry, using PosxHaveSeePoint when ShowOrHide
    /// is true and PosxNoSeePoint when it is false. The button's y is kept.
    /// </summary>
    public void ChangeSwitchBtnPos(bool ShowOrHide)
    {
        if (!ShowOrHide)
        {
            foreach (var data in switchDatas)
            {
                data.switchBtns[0].gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(swicthBtnPosxs.PosxNoSeePoint, data.switchBtns[0].gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            }
        }

        if (ShowOrHide)
        {
            foreach (var data in switchDatas)
            {
                data.switchBtns[0].gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(swicthBtnPosxs.PosxHaveSeePoint, data.switchBtns[0].gameObject.GetComponent<RectTransform>().anchoredPosition.y);
            }
        }
    }

}
