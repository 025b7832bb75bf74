/*
 * A UI word label tied to a 3D point, joined by a connector line to a point position in the same
 * local UI space. Init trims the text, sizes the label by character widths and hides it.
 * UpdatePosition, driven by a caller, eases the label toward m_UIPosition_Word and redraws the
 * connector. TweenColor sets one alpha for the label, outline, text and line from two caller
 * distances and camera depth. It also fades the background's red and green channels down from
 * white. JudgeTagContent marks edited text that differs from the stored content red, and
 * ResetTagContent restores it. PauseTag and UnPauseTag lock visibility while paused.
 */
using System;
using CustomTemplet;
using UnityEngine;
using UnityEngine.UI;

namespace NetModel.Player
{
    public class WordTag_New : MonoBehaviour
    {
        public Transform m_PoinTrans;
        public Transform m_WordTrans;
        public Vector2 m_UIPosition_Point;
        public Vector2 m_UIPosition_Word;
        [SerializeField]
        private RectTransform m_Line;
        private float m_Dis_Org;
        [SerializeField]
        private Image m_Image_BG;
        [SerializeField]
        private Image m_OutLine_BG;
        [SerializeField]
        private Text m_Text;
        [SerializeField]
        private Image m_Image_Line;
        public float m_TagWidth;

        [NonSerialized]
        public string content;
        [NonSerialized]
        public bool isWrong;

        public bool m_isShowing;
        public bool m_InPause;

        /// <summary>
        /// x is the connector's thickness; DrawLine overwrites y with its length each call.
        /// </summary>
        private Vector2 m_LineScale = new Vector2(8, 8);

        /// <summary>
        /// Units per second by which the background's red channel drops in TweenColor.
        /// </summary>
        private static readonly float s_TweenBGSpeed = 3f;
        private static readonly float m_Offset_Alpha = 0.8f;

        public Text GetTagText()
        {
            return m_Text;
        }

        public void Init(Transform pointTrans, Transform wordTrans, string wordStr)
        {

            content = wordStr.Trim();
            m_PoinTrans = pointTrans;
            m_WordTrans = wordTrans;

            m_Text.text = content;
            var rectTransform = GetComponent<RectTransform>();
            // Width is fontSize × (weighted length + 2). Example: fontSize 20 and "cat" give 20 ×
            // (1.5 + 2) = 70.
            m_TagWidth = m_Text.fontSize * (GetStringLength(content) + 2);
            var newSizeDelta = rectTransform.sizeDelta;
            newSizeDelta.x = m_TagWidth;
            rectTransform.sizeDelta = newSizeDelta;

            // Init leaves the tag hidden.
            ToggleVisible(false);
        }

        public void ResetTagContent()
        {
            m_Text.text = content;
            m_Image_BG.color = Color.white;
            isWrong = false;
        }

        /// <summary>
        /// Returns 1 on a mismatch and 0 on a match. A match does not clear an earlier red;
        /// ResetTagContent does.
        /// </summary>
        public int JudgeTagContent()
        {
            if (m_Text.text != content)
            {
                m_Image_BG.color = Color.red;
                isWrong = true;
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 标签生成自动开启线脚本（生成脚本||初始化||重置结束）
        /// </summary>

        void OnEnable()
        {
            // Re-shown tags snap to their word position instead of easing in from where they were
            // hidden.
            transform.localPosition = m_UIPosition_Word;
        }

        /// <summary>
        /// 两点一线脚本（Update持续渲染）
        /// </summary>
        /// <param name="delta"></param>
        /// 
        public void UpdatePosition(float delta)
        {
            // t is delta × 10. At delta 0.016 the label covers 16% of the remaining distance per
            // call, and a delta of 0.1 or more snaps it.
            transform.localPosition = Vector2.Lerp(transform.localPosition, m_UIPosition_Word, delta * 10f);

            DrawLine();
        }

        protected void DrawLine()
        {

            //产生两点一线
            Vector2 lineDir = (Vector2)transform.localPosition - m_UIPosition_Point;
            // The length is the distance from the point to the label; up aims the line from the
            // point toward the label.
            m_LineScale.y = lineDir.magnitude;
            lineDir.Normalize();
            m_Line.up = lineDir;

            m_Line.sizeDelta = m_LineScale;
        }
        public void TweenColor(float dis_Word, float dis_Point)
        {
            //标签透明度和箭头线透明度
            Vector3 wordWorldPos = m_WordTrans.position;
            // Camera-space z above 1 means more than one unit in front of the main camera.
            var viewSpacePos = Camera.main.transform.InverseTransformPoint(wordWorldPos);
            float viewSpace_Point_1 = viewSpacePos.z;
            wordWorldPos.y = 0;
            Vector3 pointWorldPos = m_PoinTrans.position;
            // This second depth uses the word position after its y was set to 0.
            var viewSpacePos1 = Camera.main.transform.InverseTransformPoint(wordWorldPos);
            float viewSpace_Point_0 = viewSpacePos1.z;
            pointWorldPos.y = 0;
            // Horizontal distance between word and point, both at y 0.
            m_Dis_Org = Vector3.Distance(wordWorldPos, pointWorldPos);
            // Example: dis_Point 5, dis_Word 4, m_Dis_Org 2 give 0.5 + 0.8 = 1.3, clamped to 1. A
            // zero m_Dis_Org leaves the raw difference.
            float disTrue = dis_Point - dis_Word;
            if (m_Dis_Org != 0)
            {
                disTrue /= m_Dis_Org;
            }
            disTrue += m_Offset_Alpha;
            // Alpha is forced to 0 unless at least one depth exceeds 1.
            disTrue = ((viewSpace_Point_1 > 1 || viewSpace_Point_0 > 1) ? disTrue : 0f);
            disTrue = Mathf.Clamp01(disTrue);
            // Alpha of 0.08 or less counts as not showing.
            if (disTrue <= 0.08f)
            {
                m_isShowing = false;
            }
            else
            {
                m_isShowing = true;
            }
            // A wrong tag keeps its background colour and alpha untouched.
            if (!isWrong)
            {
                Color tempColor2 = m_Image_BG.color;
                if (tempColor2.r > 0)
                {
                    // Red drops by 3 per second and green copies it, clamped to 0.41..1. From
                    // white, green reaches 0.41 after about 0.2 s.
                    tempColor2.g = tempColor2.r -= s_TweenBGSpeed * Time.deltaTime;
                    tempColor2.g = Mathf.Clamp(tempColor2.g, 0.41f, 1f);
                }
                tempColor2.a = disTrue;
                m_Image_BG.color = tempColor2;
            }
            Color tempColor = m_Text.color;
            tempColor.a = disTrue;
            m_Text.color = tempColor;
            Color tempColor3 = m_OutLine_BG.color;
            tempColor3.a = disTrue;
            m_OutLine_BG.color = tempColor3;
            Color tempColor4 = m_Image_Line.color;
            tempColor4.a = disTrue;
            m_Image_Line.color = tempColor4;

        }

        public void ToggleVisible(bool able)
        {
            if (!m_InPause)
            {
                m_Image_BG.enabled = able;
                // While a game is running, the text's enabled state is left as it is.
                if (!GameManager._Instance.isGaming)
                {
                    m_Text.enabled = able;
                }
                m_OutLine_BG.enabled = able;
                m_Image_Line.enabled = able;
                if (!able)
                {
                    // Hiding resets the background to white, which also discards the red mark.
                    m_Image_BG.color = Color.white;
                }
                // Deactivating the object stops its updates. While m_InPause is set, the whole
                // call is ignored.
                this.enabled = able;
                this.gameObject.SetActive(able);
            }
        }

        public void PauseTag()
        {
            // Hides before setting the flag, because ToggleVisible does nothing once paused.
            ToggleVisible(false);
            m_InPause = true;
        }

        public void UnPauseTag()
        {
            // The flag is cleared first so that ToggleVisible takes effect.
            m_InPause = false;
            ToggleVisible(true);
        }

        private static float GetStringLength(string text)
        {
            float retVal = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                // Characters above code 128 count as 1 and the rest as 0.5; code 128 itself counts
                // as 0.5.
                if (text[i] > 128)
                    retVal += 1;
                else
                    retVal += 0.5f;
            }
            return retVal;
        }
    }
}
