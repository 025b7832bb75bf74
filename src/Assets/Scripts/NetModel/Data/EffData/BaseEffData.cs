using RensaVex.Effect;

namespace NetModel.Data
{
    /// <summary>
    /// 特效数据基类
    /// </summary>
    public class BaseEffData : UnityEngine.ScriptableObject
    {
        /// <summary>
        /// 是否自动关闭
        /// </summary>
        public bool m_AutoClose;

        /// <summary>
        /// 运行时 引用对象
        /// </summary>
        [UnityEngine.HideInInspector]
        public RensaVex.Effect.BaseEffect m_Eff;

        /// <summary>
        /// Subclasses call base.Init first, add their effect component in Init and store it in
        /// m_Eff. This base version does nothing.
        /// </summary>
        public BaseEffData() { }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="actorTrans"></param>
        public virtual void Init(UnityEngine.Transform actorTrans) { }
    }
}
