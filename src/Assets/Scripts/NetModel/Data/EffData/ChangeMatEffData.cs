/*
 * Effect data that, on Init, adds a material-swap effect to an actor child found by path, hands it
 * the target material and auto-close flag, and keeps it in m_Eff.
 */
namespace NetModel.Data
{
    /// <summary>
    /// 材质球替换 数据
    /// </summary>
    public class ChangeMatEffData : BaseEffData
    {
        /// <summary>
        /// 替换的 材质球 mat
        /// </summary>
        public UnityEngine.Material m_TargetMat;

        /// <summary>
        /// 替换的物体
        /// </summary>
        public string m_ChangeMatObjPAth;

        public ChangeMatEffData() { }


        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            // Each call adds a new component, and settings are assigned before Init so they are in
            // place when it runs.
            RensaVex.Effect.ChangeMatEffect changeMat = actorTrans.FindChild(m_ChangeMatObjPAth).gameObject.AddComponent<RensaVex.Effect.ChangeMatEffect>();
            changeMat.m_AutoClose = m_AutoClose;
            changeMat.m_TargetMat = m_TargetMat;
            changeMat.Init();
            m_Eff = changeMat;
        }
    }
}
