/*
 * Fades a pair of arrow images at the ends of a scroll list so that an arrow shows only toward the
 * side where more content lies. Every fifth frame, Update sorts the scroll position into one of
 * three zones. On a zone change it sets target alphas and starts a fade that then runs every
 * frame. When disabled, the component hands its mirrored scroll position to its partner, whose
 * SetScrollValue applies it and snaps the arrows without fading.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用于腐蚀版列表页面的，两端的箭头
/// </summary>
public class JianTouCtrl : MonoBehaviour
{
    public ScrollRect m_ScrollRect;
    public Image pre_Image;
    public Image next_Image;
    public JianTouCtrl other_JianTou;
    private Color pre_Value;
    private Color next_Value;
    private bool isFading;
    /// <summary>
    /// 渐变时间
    /// </summary>
    private float lerpTime;

    private enum ValueState
    {
        left,
        center,
        right,
        hide
    }

    /// <summary>
    /// The last zone seen; a fade starts only when the zone differs from it. For vertical
    /// scrolling, left means the bottom and right means the top.
    /// </summary>
    ValueState valueState = ValueState.hide;

    /// <summary>
    /// Both arrows are hidden whenever this object has no more children than this number.
    /// </summary>
    public int showCount;

    void Update()
    {
        // Zone checks run only on every fifth frame, while the fade below runs on every frame.
        if (Time.frameCount % 5 == 0)
        {
            // Counts the children of this object itself, not of the scroll content.
            if (transform.childCount <= showCount)
            {
                pre_Image.enabled = false;
                next_Image.enabled = false;
                return;
            }
            else
            {
                pre_Image.enabled = true;
                next_Image.enabled = true;
            }

            // Horizontal: below 0.1 is the left end, so the pre arrow fades out and the next arrow
            // fades in. Above 0.9 the reverse happens, and in between both arrows show.
            if (m_ScrollRect.horizontal)
            {
                if (m_ScrollRect.horizontalNormalizedPosition < 0.1f)
                {
                    if (valueState != ValueState.left)
                    {
                        isFading = true;
                        lerpTime = 0;
                        pre_Value = new Color(1, 1, 1, 0);
                        next_Value = new Color(1, 1, 1, 1);

                        valueState = ValueState.left;
                    }
                }
                else if (m_ScrollRect.horizontalNormalizedPosition > 0.9f)
                {
                    if (valueState != ValueState.right)
                    {
                        isFading = true;
                        lerpTime = 0;
                        pre_Value = new Color(1, 1, 1, 1);
                        next_Value =  new Color(1, 1, 1, 0);
                        valueState = ValueState.right;
                    }
                }
                else
                {
                    if (valueState != ValueState.center)
                    {
                        isFading = true;
                        lerpTime = 0;

                       pre_Value = new Color(1, 1, 1, 1);
                       next_Value = new Color(1, 1, 1, 1);

                        valueState = ValueState.center;
                    }
                }
            }
            else if (m_ScrollRect.vertical)
            {
                // Vertical positions run from 0 at the bottom to 1 at the top, so the alphas are
                // swapped: near 0 the pre arrow shows and the next arrow hides.
                if (m_ScrollRect.verticalNormalizedPosition < 0.1f)
                {
                    if (valueState != ValueState.left)
                    {
                        isFading = true;
                        lerpTime = 0;
                        pre_Value = new Color(1, 1, 1, 1);
                        next_Value = new Color(1, 1, 1, 0);

                        valueState = ValueState.left;
                    }
                }
                else if (m_ScrollRect.verticalNormalizedPosition > 0.9f)
                {
                    if (valueState != ValueState.right)
                    {
                        isFading = true;
                        lerpTime = 0;
                        pre_Value = new Color(1, 1, 1, 0);
                        next_Value = new Color(1, 1, 1, 1);

                        valueState = ValueState.right;
                    }
                }
                else
                {
                    if (valueState != ValueState.center)
                    {
                        isFading = true;
                        lerpTime = 0;
                        
                        pre_Value = new Color(1, 1, 1, 1);
                        next_Value = new Color(1, 1, 1, 1);

                        valueState = ValueState.center;
                    }
                }
            }
        }

        if (isFading)
        {
            // lerpTime serves as the lerp factor from the current color, so each step covers a
            // growing share of the remaining gap. The fade ends after about one second, when the
            // factor reaches 1; at 60 frames per second the first step moves about 1.7 percent.
            lerpTime += Time.deltaTime;
            pre_Image.color = Color.Lerp(pre_Image.color, pre_Value, lerpTime);
            next_Image.color = Color.Lerp(next_Image.color, next_Value, lerpTime);

            if (lerpTime >= 1)
            {
                isFading = false;
            }
        }

    }

    void OnDisable()
    {
        // Passes the mirrored position to the partner, so 0.2 here becomes 0.8 there.
        if (m_ScrollRect.horizontal)
        {
            other_JianTou.SetScrollValue(1 - m_ScrollRect.horizontalNormalizedPosition);
        }
        else if (m_ScrollRect.vertical)
        {
            other_JianTou.SetScrollValue(1 - m_ScrollRect.verticalNormalizedPosition);
        }
    }

    /// <summary>
    /// Sets the scroll position and snaps both arrows to that zone's alphas at once, using the same
    /// mappings as Update. valueState is not changed, so if it names another zone, the next check
    /// starts a fade toward the colors already set.
    /// </summary>
    public void SetScrollValue(float value)
    {
        if (m_ScrollRect.horizontal)
        {
            m_ScrollRect.horizontalNormalizedPosition = value;

            if (m_ScrollRect.horizontalNormalizedPosition < 0.1f)
            {
                pre_Image.color = new Color(1, 1, 1, 0);
                next_Image.color = new Color(1, 1, 1, 1);
            }
            else if (m_ScrollRect.horizontalNormalizedPosition > 0.9f)
            {
                pre_Image.color = new Color(1, 1, 1, 1);
                next_Image.color = new Color(1, 1, 1, 0);
            }
            else
            {
                pre_Image.color = new Color(1, 1, 1, 1);
                next_Image.color = new Color(1, 1, 1, 1);
            }
        }
        else if (m_ScrollRect.vertical)
        {
            m_ScrollRect.verticalNormalizedPosition = value;

            if (m_ScrollRect.verticalNormalizedPosition < 0.1f)
            {
                pre_Image.color = new Color(1, 1, 1, 1);
                next_Image.color = new Color(1, 1, 1, 0);
            }
            else if (m_ScrollRect.verticalNormalizedPosition > 0.9f)
            {
                pre_Image.color = new Color(1, 1, 1, 0);
                next_Image.color = new Color(1, 1, 1, 1);
            }
            else
            {
                pre_Image.color = new Color(1, 1, 1, 1);
                next_Image.color = new Color(1, 1, 1, 1);
            }
        }
    }
}
