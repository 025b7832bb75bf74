/*
 * Animation-play interaction chosen by its JSON type name. When the JSON leaves fields out,
 * animName stays null and animBackType stays ToIdle.
 */
using LormeTec;

namespace CustomTemplet
{
    //======================                  动画播放交互数据类                 =============================

    /// <summary>
    /// 动画播放交互数据类
    /// </summary>
    public class InteractionData_AnimPlay : BaseInteractionData
    {
        public string animName = null;                                  //动画名字
        public AnimBackType animBackType = AnimBackType.ToIdle;         //播放结束之后的状态
    }

}
