/*
 * Effect data that, on Init, adds a ToggleDisAbleEffect with the chosen AbleType to the actor
 * child at m_ToggleObjPath and keeps it in m_Eff.
 */
namespace NetModel.Data
{
    public class ToggleAbleEffData : BaseEffData
    {
        /// <summary>
        /// 要设置为哪种状态
        /// </summary>
        public RensaVex.Effect.ToggleDisAbleEffect.AbleType m_AbleType;

        /// <summary>
        /// 要修改的物体
        /// </summary>
        public string m_ToggleObjPath;

        public ToggleAbleEffData() : base() { }

        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            RensaVex.Effect.ToggleDisAbleEffect toggleDisable = actorTrans.FindChild(m_ToggleObjPath).gameObject.AddComponent<RensaVex.Effect.ToggleDisAbleEffect>();
            // Auto-close is always off for this effect; the inherited m_AutoClose field is not
            // read here.
            toggleDisable.m_AutoClose = false;
            toggleDisable.m_AbleType = m_AbleType;
            toggleDisable.Init();

            m_Eff = toggleDisable;
        }
    }
}
