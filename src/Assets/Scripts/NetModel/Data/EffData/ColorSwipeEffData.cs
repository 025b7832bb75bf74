/*
 * Effect data for a color swipe: Init adds a ColorSwiperEffect to the actor child at
 * m_ColorSwipeObjPath, copies both colors, the curve, the UITweener loop style and the duration
 * onto it, then initializes it and stores it in m_Eff.
 */
using UnityEngine;

namespace NetModel.Data
{
    /// <summary>
    /// 颜色切换
    /// </summary>
    public class ColorSwipeEffData : BaseEffData
    {
        /// <summary>
        /// 第一状态颜色
        /// </summary>
        public UnityEngine.Color m_Color0;

        /// <summary>
        /// 第二状态颜色
        /// </summary>
        public UnityEngine.Color m_Color1;

        /// <summary>
        /// 颜色切换对应的曲线
        /// </summary>
        public AnimationCurve m_AC = AnimationCurve.Linear(0, 0, 1, 1);

        /// <summary>
        /// 颜色切换控制样式
        /// </summary>
        public UITweener.Style m_LoopStyle;

        /// <summary>
        /// 颜色切换消耗的步长
        /// </summary>
        public float m_Duration;

        /// <summary>
        /// 切换颜色物体路径
        /// </summary>
        public string m_ColorSwipeObjPath;

        public ColorSwipeEffData() { }

        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            // A path with no matching child makes .gameObject throw; a new component is added on
            // every call.
            RensaVex.Effect.ColorSwiperEffect colorSwiper = actorTrans.FindChild(m_ColorSwipeObjPath).gameObject.AddComponent<RensaVex.Effect.ColorSwiperEffect>();
            colorSwiper.m_AutoClose = m_AutoClose;
            colorSwiper.m_Color0 = m_Color0;
            colorSwiper.m_Color1 = m_Color1;
            colorSwiper.m_AC = m_AC;
            colorSwiper.m_LoopStyle = m_LoopStyle;
            colorSwiper.m_Duration = m_Duration;
            // Init runs only after every setting is copied, so it sees the configured values;
            // unless changed, the curve rises linearly from (0,0) to (1,1).
            colorSwiper.Init();

            m_Eff = colorSwiper;
        }
    }
}
