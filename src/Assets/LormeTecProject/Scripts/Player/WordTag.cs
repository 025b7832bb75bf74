/*
 * A screen label tied to a point on the model, with a line drawn from m_UIPosition_Point to the
 * label. Both UI positions are set from outside. Init fills the text and width, hides the label
 * and wires a double-click that works only while the label is visible enough. UpdatePosition eases
 * toward the target and redraws the line, while TweenColor sets transparency from distances and
 * camera depth and so decides m_isShowing. While m_InPause is set, visibility cannot change.
 */
using DG.Tweening;
using RensaVex.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RensaVex.Player
{
	public class WordTag_New : MonoBehaviour
	{
        public Transform m_PoinTrans;
        public Transform m_WordTrans;

        public Vector2 m_UIPosition_Point;
        public Vector2 m_UIPosition_Word;

        private Vector2 m_LineScale = new Vector2(8, 8);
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

        private static readonly float s_TweenBGSpeed = 3.0f;
        private static readonly float m_Offset_Alpha = 0.8f;
        public bool m_isShowing = false;

        /// <summary>
        /// Width is fontSize × (length + 2): with font size 20 and "ab" plus one Chinese character,
        /// length is 0.5 + 0.5 + 1 = 2, so width is 80.
        /// </summary>
        public void Init(Transform pointTrans, Transform wordTrans, Data.WordTag wordTagData, UnityAction<Data.WordTag> clickAction)
        {
            string text = wordTagData.textString.Trim();
            m_PoinTrans = pointTrans;
            m_WordTrans = wordTrans;

            m_Text.text = text;
            // In landscape mode the background is turned by -90 degrees.
            if (GameGlobal.m_gamecontrol.isHeng)
            {
                m_Image_BG.transform.localEulerAngles = new Vector3(0, 0, -90);
            }
            RectTransform rectTran = GetComponent<RectTransform>();

            m_TagWidth = m_Text.fontSize * (GetStringLength(text) + 2);

            Vector2 sizeData = rectTran.sizeDelta;
            sizeData.x = m_TagWidth;
            rectTran.sizeDelta = sizeData;
     
            ToggleVisible(false);

            var dbclickbtn = GetComponent<lormetec.DoubleClicBtn>();
            dbclickbtn.onClick.RemoveAllListeners();
            // Listeners are cleared first so repeat Init calls don't stack; clicks are ignored
            // while m_isShowing is false.
            dbclickbtn.onClick.AddListener(() =>
            {
                if (m_isShowing)
                {
                    clickAction(wordTagData);
                }
            });
        }
			
		public bool m_InPause;
		private void OnEnable()
		{
            // Snaps straight to the target on enable, so the first UpdatePosition doesn't slide in
            // from an old position.
            transform.localPosition = m_UIPosition_Word;
        }
		public void UpdatePosition (float delta)
		{
            // Moves a delta × 10 fraction of the way each frame, about 1/6 per frame at 60 fps.
            transform.localPosition = Vector2.Lerp(transform.localPosition, m_UIPosition_Word, delta * 10f);
            DrawLine();
		}

		protected void DrawLine
		()
		{
            // The line's up axis points from the anchor point to the label, and its height is
            // their distance; its width stays 8.
            Vector2 vec2 = (Vector2)transform.localPosition - m_UIPosition_Point;
            m_LineScale.y = vec2.magnitude;
            vec2.Normalize();
            m_Line.up = vec2;
            m_Line.sizeDelta = m_LineScale;
		}
			
		public void TweenColor(float dis_Word, float dis_Point)
		{
			Vector3 posWord = this.m_WordTrans.position;
            Vector3 wordPos = Camera.main.transform.InverseTransformPoint(posWord);
            float wordZ = wordPos.z;
            posWord.y = 0;

            Vector3 posPoint = this.m_PoinTrans.position;

            Vector3 pointPos = Camera.main.transform.InverseTransformPoint(posWord);
            float pointZ = pointPos.z;

            posPoint.y = 0;

            this.m_Dis_Org = Vector3.Distance(posWord, posPoint);

			// Alpha is (dis_Point − dis_Word) / m_Dis_Org + 0.8, e.g. (5 − 4) / 2 + 0.8 = 1.3,
			// clamped to 1. It becomes 0 unless one of the camera-space depths is beyond 1.
			float toAlpha = dis_Point - dis_Word;

			if (this.m_Dis_Org != 0)
			{
				toAlpha /= this.m_Dis_Org;
			}

			toAlpha += m_Offset_Alpha;
            toAlpha = wordZ >1 || pointZ >1 ? toAlpha : 0;
            toAlpha = Mathf.Clamp01(toAlpha);

            // At or below 0.08 the label counts as hidden, so double-clicks are ignored.
            if(toAlpha <= 0.08f)
            {
                m_isShowing = false;
            }
            else
            {
                m_isShowing = true;
            }

			Color color = m_Image_BG.color;
			// While red is above 0 it drops by 3 per second; green copies it but is held between
			// 0.41 and 1. ToggleVisible(false) restores white.
			if(color.r > 0)
			{
			    color.g = color.r = color.r - s_TweenBGSpeed * Time.deltaTime;
                color.g = Mathf.Clamp(color.g, 0.41f, 1.0f);
            }
			color.a = toAlpha;
			this.m_Image_BG.color = color;
			Color fontColor = m_Text.color;
			fontColor.a = toAlpha;
			m_Text.color = fontColor;
			Color outLine = m_OutLine_BG.color;
			outLine.a = toAlpha;
			this.m_OutLine_BG.color = outLine;
			Color lineColor = m_Image_Line.color;
			lineColor.a = toAlpha;
			m_Image_Line.color = lineColor;
		}

		public void ToggleVisible(bool able)
		{
			// While paused, calls change nothing; hiding also disables this component and its
			// GameObject.
			if(!m_InPause)
			{
                this.m_Image_BG.enabled = able;
                this.m_Text.enabled = able;
                this.m_OutLine_BG.enabled = able;
                this.m_Image_Line.enabled = able;
                if (!able)
                {
                    m_Image_BG.color = Color.white;
                }
                enabled = able;
                gameObject.SetActive(able);
            }
		}

		/// <summary>
		/// Hides first and then sets the pause flag; UnPauseTag clears the flag first so its show
		/// call takes effect.
		/// </summary>
		public void PauseTag ()
		{
            ToggleVisible(false);
			this.m_InPause = true;
		}

		public void UnPauseTag ()
		{
			this.m_InPause = false;
            ToggleVisible(true);

        }

        /// <summary>
        /// Characters above code 128 count as 1, all others as 0.5.
        /// </summary>
        private static float GetStringLength(string text)
		{
            float textLength = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] > 128)
                {
                    textLength += 1;
                }
                else
                {
                    textLength += 0.5f;
                }
            }

            return textLength;
        }
    }
}
