using UnityEngine;

namespace KeJian
{
    /// <summary>
    /// 模型按钮触发的行为基类
    /// </summary>
    public abstract class BaseAct : MonoBehaviour
    {
        /// <summary>
        /// 执行行为
        /// </summary>
        public abstract void OnAct();

        /// <summary>
        /// 恢复到行为执行前
        /// </summary>
        public abstract void Reset(BaseActor actor);
    }
}
