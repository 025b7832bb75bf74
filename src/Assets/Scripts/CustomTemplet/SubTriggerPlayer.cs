/*
 * Shows action buttons, each tied to a connector line, next to a followed 3D object. The
 * parameterless Init detaches the canvas root, registers this object globally and caches the
 * children named "Line{i}" and "Button_Action{i}". The three-argument Init works as a toggle: it
 * closes if given the object already followed, otherwise it shows one button and line per
 * interaction and binds the click callback. LateUpdate moves the node panel to the object's screen
 * position, aims each active line at its button, and fades everything as the object turns away
 * from its start rotation. The parameterless Init must run first, since the rest use its cached
 * arrays.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CustomTemplet
{
    public class SubTriggerPlayer : MonoBehaviour
    {
        [SerializeField]
        Transform m_FollowObj;
        [SerializeField]
        Transform m_NodePanel;
        [SerializeField]
        Transform m_ButtonPanel;
        [SerializeField]
        RectTransform m_Panel_Rect;

        RectTransform[] m_NodeRectTransforms;
        Image[] m_NodeImages;
        Button[] m_Buttons;
        Image[] m_BGImages;
        Image[] m_OutLineImages;
        Text[] m_Texts;

        Quaternion m_StartQuaternion;
        public void Init()
        {
            // Moves the parent, which holds the CanvasScaler, to the scene root so it stops
            // following its former parent.
            transform.parent.SetParent(null);
            GameGlobal.m_NewCourseWareControl.triggerObj = this.gameObject;  
            CanvasScaler scaler = transform.parent.GetComponent<CanvasScaler>();
            // The reference resolution becomes the canvas rect's current size.
            scaler.referenceResolution = scaler.GetComponent<RectTransform>().sizeDelta ;
            m_NodeRectTransforms = new RectTransform[m_NodePanel.childCount];
            m_NodeImages = new Image[m_NodePanel.childCount];
            for (int i = 0; i < m_NodePanel.childCount; i++)
            {
                // Children must be named Line0 to Line{n-1}; a missing name leaves FindChild
                // returning null and the GetComponent call fails.
                m_NodeRectTransforms[i] = m_NodePanel.FindChild(string.Format("Line{0}", i)).GetComponent<RectTransform>();
                m_NodeImages[i] = m_NodeRectTransforms[i].GetComponent<Image>();
            }
            m_Buttons = new Button[m_ButtonPanel.childCount];
            m_BGImages = new Image[m_ButtonPanel.childCount];
            m_OutLineImages = new Image[m_ButtonPanel.childCount];
            m_Texts = new Text[m_ButtonPanel.childCount];
            // Line i and button i are paired: UpdateLine aims line i at button i, and TweenColor
            // walks the button arrays using the line count. The button panel needs at least as
            // many children as the node panel.
            for (int i = 0;i < m_ButtonPanel.childCount;i++)
            {
                m_Buttons[i] = m_ButtonPanel.FindChild(string.Format("Button_Action{0}", i)).GetComponent<Button>();
                m_BGImages[i] = m_Buttons[i].gameObject.GetComponent<Image>();
                m_OutLineImages[i] = m_Buttons[i].transform.FindChild("OutLine").GetComponent<Image>();
                m_Texts[i] = m_Buttons[i].transform.FindChild("Text").GetComponent<Text>();
            }
        }






        /// <summary>
        /// 初始化目标、打开面板，返回打开状态或关闭状态
        /// </summary>
        /// <param name="followObj"></param>
        /// <returns></returns>
        public bool Init(Transform followObj, AnimInteraction animInteraction, UnityEngine.Events.UnityAction<BaseInteractionData> action_Click)
        {
            // Calling again with the followed object closes and returns false. Passing null while
            // nothing is followed also matches and closes.
            if (followObj == m_FollowObj)
            {
                ClosePanel();
                return false;
            }
            // Closing first hides entries left over from a previous object that had more
            // interactions.
            ClosePanel();
            m_FollowObj = followObj;
            // The start rotation is the reference that TweenColor measures the fade against.
            m_StartQuaternion = m_FollowObj.rotation;
            // The interaction count must not exceed the cached buttons and lines, or the indexing
            // fails.
            for(int i = 0;i < animInteraction.interactionDatas.Count;i++)
            {
                BaseInteractionData data = animInteraction.interactionDatas[i];
                m_Texts[i].text = data.showName;
                Button btn = m_Buttons[i];
                btn.gameObject.SetActive(true);
                BindButton(btn, data, action_Click);
                var lineRect = m_NodeRectTransforms[i];
                lineRect.gameObject.SetActive(true);
            }
            
            return true;
        }
        void BindButton(Button btn, BaseInteractionData interactionData, UnityEngine.Events.UnityAction<BaseInteractionData> action_Click)
        {
            // Buttons are reused between objects, so old callbacks are removed before the new one
            // is bound.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                // With a null callback a click does nothing and the panel stays open.
                if (action_Click != null)
                {
                    action_Click(interactionData);
                    ClosePanel();
                }

            });
        }

        public void ClosePanel()
        {
            // A null follow target stops LateUpdate from moving, aiming and fading the panel.
            m_FollowObj = null;
            //关闭所有选线
            for (int i = 0; i < m_NodeRectTransforms.Length; i++)
            {
                m_NodeRectTransforms[i].gameObject.SetActive(false);
            };
            //关闭所有按键
            for (int i = 0; i < m_Buttons.Length; i++)
            {
                m_Buttons[i].gameObject.SetActive(false);
            }
        }

        private void LateUpdate()
        {
            if (m_FollowObj && m_Panel_Rect)
            {
                var pos = m_FollowObj.transform.position;
                if (pos.z == 0)
                {
                    pos.z = 0.01f;
                }
                var screenPos = Camera.main.WorldToScreenPoint(pos);
                Vector2 newLocalPos;
                // A null camera suits a screen-space overlay canvas, where screen points map
                // straight into m_Panel_Rect.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(m_Panel_Rect, screenPos, null, out newLocalPos);

                m_NodePanel.localPosition = newLocalPos;

                UpdateLine();
                TweenColor();
            }
        }

        void UpdateLine()
        {
            for (int i = 0; i < m_NodeRectTransforms.Length; i++)
            {

                var lineRect = m_NodeRectTransforms[i];
                if (lineRect.gameObject.activeSelf)
                {
                    var targetRect = m_Buttons[i].transform;
                    var vecToTarget = targetRect.position - lineRect.position;
                    vecToTarget.z = 0;
                    // Dividing by lossy scale turns the world distance into the line's local
                    // height units.
                    var newHeight = vecToTarget.magnitude / transform.lossyScale.x;
                    vecToTarget.Normalize();
                    lineRect.up = vecToTarget;

                    var newSizeDelta = lineRect.sizeDelta;
                    newSizeDelta.y = newHeight;
                    lineRect.sizeDelta = newSizeDelta;
                }
            }
        }

        void TweenColor()
        {
            // Alpha is 1.8 − angle/90, clamped to 0..1. Up to 72° it stays 1, it fades linearly
            // until 162°, and from there it is 0.
            float angle = Mathf.Abs(Quaternion.Angle(m_FollowObj.rotation, m_StartQuaternion));
            float tempAlpha = 1.8f - angle / 90;

            tempAlpha = Mathf.Clamp01(tempAlpha);

            // The RGB comes from the first line and the first background, so every element takes
            // those colours and only alpha is computed.
            Color tempColor1 = m_NodeImages[0].color;
            tempColor1.a = tempAlpha;
            Color tempColor2 = m_BGImages[0].color;
            tempColor2.a = tempAlpha;
            for (int i = 0; i < m_NodeRectTransforms.Length; i++)
            {
                m_NodeImages[i].color = tempColor1;
                m_BGImages[i].color = tempColor2;
                m_OutLineImages[i].color = tempColor1;
                m_Texts[i].color = tempColor1;

                // Buttons stop taking clicks only once fully transparent.
                m_Buttons[i].interactable = tempColor1.a == 0 ? false : true;
            }
        }
    }
}
