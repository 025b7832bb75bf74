/*
 * Effect data that, on Init, attaches an animation effect driven by the stored animator controller
 * to a child of the actor found by path.
 */
namespace NetModel.Data
{
    /// <summary>
    /// 动画特效数据
    /// </summary>
    public class AnimEffData : BaseEffData
    {
        /// <summary>
        /// 动画播放物体路径
        /// </summary>
        public string m_AnimObjPath;

        /// <summary>
        /// 动画循环对象
        /// </summary>
        public UnityEngine.RuntimeAnimatorController m_AnimatorCtrl;

        public AnimEffData() { }

        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            // If no child matches the path, FindChild returns null and the .gameObject access
            // throws.
            RensaVex.Effect.AnimEffect animEff = actorTrans.FindChild(m_AnimObjPath).gameObject.GetComponent<RensaVex.Effect.AnimEffect>();

            // An AnimEffect already on the child is reused as is: no Animator is added, the
            // controller and m_AutoClose are not applied, and its Init is not called again.
            if (animEff)
            {
                m_Eff = animEff;
                return;
            }

            animEff = actorTrans.FindChild(m_AnimObjPath).gameObject.AddComponent<RensaVex.Effect.AnimEffect>();
            UnityEngine.Animator animator = animEff.gameObject.AddComponent<UnityEngine.Animator>();
            animator.runtimeAnimatorController = m_AnimatorCtrl;
            animEff.m_AutoClose = m_AutoClose;

            animEff.Init();

            m_Eff = animEff;
        }
    }
}
