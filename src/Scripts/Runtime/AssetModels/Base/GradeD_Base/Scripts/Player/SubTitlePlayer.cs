/*
 * Shows subtitle text in one of two serialized UI layouts, chosen once in Awake from
 * GameGlobal.m_gamecontrol.isHeng, and turns on the scrollbar only when the text is taller than
 * the visible area. Awake takes index 1 of each serialized array when isHeng is true and index 0
 * otherwise, and activates the matching m_ShowObj entry; the other methods work only with the
 * chosen text, scroll view and scrollbar. The static m_SubTitleAble switch is shared by all
 * instances and decides whether PlaySubTitle makes the text's parent visible.
 */
using RensaVex.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LormeTec
{
    public class SubTitlePlayer : MonoBehaviour
    {
        private Text m_Text_SubTitleText;
        private GameObject m_TextShow;
        private Scrollbar m_Scrollbar;
        [SerializeField]
        private GameObject[] m_ShowObj;
        [SerializeField]
        private Text[] m_Text_SubTitleTexts;
        [SerializeField]
        private GameObject[] m_TextShows;
        [SerializeField]
        private Scrollbar[] m_Scrollbars;

        private bool isHeng;
        /// <summary>
        /// 静态变量，字幕开关
        /// </summary>
        private static bool m_SubTitleAble = true;

        private void Awake()
        {
            isHeng = GameGlobal.m_gamecontrol.isHeng;
            if (isHeng)
            {
                // Both branches index the four serialized arrays directly, so each must hold at
                // least two entries in matching order.
                m_ShowObj[0].SetActive(false);
                m_ShowObj[1].SetActive(true);
                m_Text_SubTitleText = m_Text_SubTitleTexts[1];
                m_TextShow = m_TextShows[1];
                m_Scrollbar = m_Scrollbars[1];
            }
            else
            {
                m_ShowObj[0].SetActive(true);
                m_ShowObj[1].SetActive(false);
                m_Text_SubTitleText = m_Text_SubTitleTexts[0];
                m_TextShow = m_TextShows[0];
                m_Scrollbar = m_Scrollbars[0];
            }
            // The text's parent starts hidden until a subtitle is played.
            m_Text_SubTitleText.gameObject.transform.parent.gameObject.SetActive(false);
        }

        public void PlaySubTitle(string stringText)
        {
            // A null or empty string changes nothing, so the previous subtitle stays as it was.
            if (!string.IsNullOrEmpty(stringText))
            {
                // Visibility follows the shared switch, but the text is updated either way, so
                // turning subtitles back on with ToggleSubTitleAble shows the latest line unless
                // StopSubTitle has cleared it.
                m_Text_SubTitleText.gameObject.transform.parent.gameObject.SetActive(m_SubTitleAble);
                m_Text_SubTitleText.text = stringText;
                HideOrShowScrollBar();
            }
        }
        /*
         * 隐藏或者显示滑动条
         */
        public void HideOrShowScrollBar()
        {
            ScrollRect scroll = m_TextShow.GetComponent<ScrollRect>();
            // The scrollbar's own rect height serves as the visible height: a 200-high bar with a
            // 350-high text turns vertical scrolling on, and 200 with 180 turns it off.
            float TextHeight = m_Scrollbar.gameObject.GetComponent<RectTransform>().rect.height;
            float TextContentHeight = m_Text_SubTitleText.gameObject.GetComponent<RectTransform>().rect.height;
            if (TextHeight >= TextContentHeight)
            {
                m_Scrollbar.gameObject.SetActive(false);
                scroll.vertical = false;

            }
            else
            {
                m_Scrollbar.gameObject.SetActive(true);
                scroll.vertical = true;
            }

        }
        public void StopSubTitle()
        {
            m_Text_SubTitleText.gameObject.transform.parent.gameObject.SetActive(false);
            m_Text_SubTitleText.text = null;
        }

        public void ToggleSubTitleAble(bool able)
        {
            // Static, so the setting applies to every subtitle player, including ones created
            // later.
            m_SubTitleAble = able;
            // The text is null until Awake has run; in that case the stored value still takes
            // effect on later PlaySubTitle calls.
            if (m_Text_SubTitleText != null)
            {
                m_Text_SubTitleText.gameObject.transform.parent.gameObject.SetActive(m_SubTitleAble);
            }
        }
    }
}
