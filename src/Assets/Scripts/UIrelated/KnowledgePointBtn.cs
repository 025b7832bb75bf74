/*
 * A button component that shows and hides a linked 3D marker under a model transform. A press held
 * past `delay` fades the marker in and tints it. Leaving the button fades it out. A short click is
 * forwarded to the home-page control, but only in the NewFourDCourseWare mode. `Init` must run
 * before any pointer event, because it binds the marker and its renderer. `FixedUpdate` polls the
 * hold state that the pointer handlers set. `LateUpdate` rescales the marker each frame so its
 * size follows camera distance.
 */
using KeJian.Manager;
using UnityEngine;
using UnityEngine.EventSystems;

public class KnowledgePointBtn : MonoBehaviour,
                                 IPointerUpHandler,
                                 IPointerDownHandler,
                                 IPointerEnterHandler,
                                 IPointerExitHandler,
                                 IPointerClickHandler
{
    /// <summary>
    /// True from pointer down until pointer up or exit; FixedUpdate reads it to time the hold.
    /// </summary>
    private bool isDown;
    /// <summary>
    /// Set once a hold has fired, so one press calls OnShow at most once; pointer up and exit clear
    /// it so the next press can fire again.
    /// </summary>
    private bool ischufa;
    /// <summary>
    /// Hold threshold in real-time seconds.
    /// </summary>
    private float delay           = 0.2f;
    /// <summary>
    /// Set when a hold fires so that the click Unity raises on release is ignored; OnPointerClick
    /// always resets it afterwards.
    /// </summary>
    private bool isclick;

    private float lastIsDownTime;
    private Transform    m_ModelTrans;
    private Transform    m_LinkModelTrans;

    private Renderer     m_LinkModelRen;

    private Transform    actorTran;

    /// <summary>
    /// Base scale for LateUpdate; Init only captures it when it creates the marker (count == 0),
    /// otherwise the serialized value is used.
    /// </summary>
    public Vector3 m_Rate;

    private GameObject   linkModel;
    void FixedUpdate()
    {
        // Uses realtimeSinceStartup, so timing ignores Time.timeScale; a press at 10.0 s fires on
        // the first fixed step after 10.2 s.
        if (isDown && !ischufa)
        {
            if (Time.realtimeSinceStartup - lastIsDownTime > delay)
            {
                ischufa = true;
                isclick = true;
                OnShow(m_ModelTrans);
                lastIsDownTime = Time.realtimeSinceStartup;
            }
        }
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Only NewFourDCourseWare reacts: it passes false here and passes true on exit and after a
        // click.
        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.CLoseOrOpenShouShi(false);
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            case NewCourseWareModes.CustomTemplete_PML:
                break;
            default:
                break;
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
        lastIsDownTime = Time.realtimeSinceStartup;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
        ischufa = false;
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        isDown = false;
        // Starts a one-second fade toward zero; OnHide itself returns early when Init got a null
        // model or the model is inactive.
        OnHide(1);

        switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
        {
            case NewCourseWareModes.NewFourDCourseWare:
                GameManager._Instance.CLoseOrOpenShouShi(true);
                break;
            case NewCourseWareModes.KeJian_PML:
                break;
            case NewCourseWareModes.CustomTemplete_PML:
                break;
            default:
                break;
        }
        ischufa = false;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // isclick is true when this click ends a long press, so the home-page action is skipped.
        if(isclick==false)
        {
            switch (GameGlobal.m_NewCourseWareControl.courseWareMode)
            {
                case NewCourseWareModes.NewFourDCourseWare:
                    GameManager._Instance.HomePageControl.KnowBtn_Click(gameObject);
                    GameManager._Instance.CLoseOrOpenShouShi(true);
                    break;
                case NewCourseWareModes.KeJian_PML:
                    break;
                case NewCourseWareModes.CustomTemplete_PML:
                    break;
                default:
                    break;
            }
        }

        isclick = false;
    }
    /// <summary>
    /// With count 0 the prefab is instantiated under modelTrans and named prefab name plus index;
    /// any other count looks up that same child name, so a count-0 call for this index must have
    /// run first, or the .gameObject access on a missing child fails.
    /// </summary>
    public void Init(Transform modelTrans, GameObject linkPointprefab, int index, int count, Transform Actor)
    {
        m_ModelTrans = modelTrans;
        // Returns before any other field is set; the show, hide and toggle methods check
        // m_ModelTrans for this case.
        if(m_ModelTrans==null)return;

        if (count == 0)
        {
            linkModel = Instantiate(linkPointprefab, Vector3.zero, Quaternion.identity) as GameObject;
            linkModel.name = linkPointprefab.name + index;
            linkModel.transform.localScale = linkPointprefab.transform.localScale;
            linkModel.transform.SetParent(modelTrans);
            linkModel.transform.localPosition = Vector3.zero;
            m_Rate = linkModel.transform.localScale;
        }
        else
        {
            linkModel = modelTrans.FindChild(linkPointprefab.name + index).gameObject;
        }
        m_LinkModelRen = linkModel.GetComponent<Renderer>();
        m_LinkModelTrans = linkModel.transform;
        actorTran = Actor;
    }
    void OnShow(Transform modelTrans)
    {
        if (modelTrans == null) return;
        m_LinkModelTrans.gameObject.SetActive(true);
        // Starts from one minus the current alpha: an alpha of 0.3 tweens 0.7 to 1 over half a
        // second.
        float endvalue = 1 - m_LinkModelRen.material.color.a;
        // Cancels any running show/hide tween on this object so two fades never drive the colour
        // at once.
        iTween.Stop(gameObject);
        iTween.ValueTo(gameObject, iTween.Hash("from", endvalue, "to", 1, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "onupdate", "ApplayLineMat", "onupdatetarget", gameObject, "onstart", "ShowOrHideLinkModel", "onstarttarget",gameObject, "onstartparams", true));
    }
    public void OnHide(float time = 0)
    {
        if (m_ModelTrans == null || !m_ModelTrans.gameObject.activeSelf) return;
        if (m_LinkModelTrans)
        {
            float endvalue = 1 - m_LinkModelRen.material.color.a;
            iTween.Stop(gameObject);
            // Tweens to 0 over `time` seconds (0 by default) and calls ShowOrHideLinkModel(false)
            // on completion.
            iTween.ValueTo(gameObject, iTween.Hash("from", endvalue, "to", 0, "time", time, "easetype", iTween.EaseType.easeInOutQuad, "onupdate", "ApplayLineMat", "onupdatetarget", gameObject, "oncomplete", "ShowOrHideLinkModel", "oncompletetarget", gameObject, "oncompleteparams", false));

            // Deactivates the marker immediately after the tween is started, as well as through
            // the completion callback.
            m_LinkModelTrans.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Maps the tween value to colour: value 0.5 gives blue 0.5, green 0.5, alpha 0.5; red is left
    /// as is, so full value leaves only red at full opacity.
    /// </summary>
    void ApplayLineMat(float value)
    {
        if (m_LinkModelRen != null)
        {
            Color b = m_LinkModelRen.material.color;
            b.b = 1 - value;
            b.g = 1 - value;
            b.a = value;
            m_LinkModelRen.material.color = b;
        }
    }
    public void ShowOrHideLinkModel(bool showorhide)
    {
        if (m_ModelTrans == null) return;
        if (showorhide && linkModel != null)
        {
            linkModel.SetActive(true);
        }
        if (!showorhide && linkModel != null)
        {
            linkModel.SetActive(false);
        }
    }
    /// <summary>
    /// Keeps the marker's apparent size steady: m_Rate (1,1,1), actor x-scale 2 and camera distance
    /// 30 give 1/2*30/15 = 1 per axis; needs a camera tagged MainCamera.
    /// </summary>
    void LateUpdate()
    {
        if (m_LinkModelTrans && actorTran)
        {
            m_LinkModelTrans.localScale = m_Rate/actorTran.localScale.x*Vector3.Distance(Camera.main.transform.position, m_LinkModelTrans.position)/15;
        }
    }
}
