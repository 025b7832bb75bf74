/*
 * Hides or shows this object as the effect: Disable deactivates it on play and reactivates it on
 * stop, and Enable does the reverse.
 */
using UnityEngine;

namespace KeJian.Effect
{
    /// <summary>
    /// 开关物体的特效 
    /// </summary>
    [AddComponentMenu("4D课件脚本/特效脚本/开关物体特效")]
    public class ToggleDisAbleEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "物体开关特效";
            }
        }

        public AbleType m_AbleType = AbleType.Disable;

        public enum AbleType
        {
            /// <summary>
            /// These numbers are what gets serialized for the m_AbleType field.
            /// </summary>
            Enable = 0, Disable = 1
        }

        public override void Init()
        {
            base.Init();
        }

        public override void PlayEff()
        {
            if (m_AbleType == AbleType.Disable)
            {
                // An inactive object gets no Update, so a duration given to OnPlayEff cannot count
                // down while the object is deactivated.
                gameObject.SetActive(false);
            }
            else if (m_AbleType == AbleType.Enable)
            {
                gameObject.SetActive(true);
            }
        }

        public override void StopEff()
        {
            if (m_AbleType == AbleType.Disable)
            {
                gameObject.SetActive(true);
            }
            else if (m_AbleType == AbleType.Enable)
            {
                gameObject.SetActive(false);
            }
            base.StopEff();
        }
    }
}
