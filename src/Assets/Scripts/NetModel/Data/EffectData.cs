/*
 * Serializable holder for one effect data asset, the unit stored in each clip's effect list.
 */
namespace NetModel.Data
{
    /// <summary>
    /// 特效素材数据类 封装Data_Nml中的特效素材
    /// </summary>
    [System.Serializable]
    public class EffectData
    {
        [UnityEngine.SerializeField]
        public BaseEffData m_EffData;

        public EffectData() { }

        public EffectData(BaseEffData mEffData)
        {
            m_EffData = mEffData;
        }

        /// <summary>
        /// 判断特效素材是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsResNull()
        {
            // Casting to UnityEngine.Object applies Unity's bool conversion, so unassigned and
            // destroyed assets both count as null.
            return !(UnityEngine.Object)m_EffData;
        }
    }
}
