/*
 * Serializable holder for a single AudioClip used as one sound entry.
 */
namespace NetModel.Data
{
    /// <summary>
    /// 音效素材数据类 封装Data_Nml中的音效素材
    /// </summary>
    [System.Serializable]
    public class AudioClipData
    {
        [UnityEngine.SerializeField]
        public UnityEngine.AudioClip m_Clip;

        public AudioClipData()
        {

        }

        public AudioClipData(UnityEngine.AudioClip clip)
        {
            this.m_Clip = clip;
        }

        /// <summary>
        /// 判断音效素材是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsResNull()
        {
            // Uses UnityEngine.Object's bool conversion, so a clip that was never assigned and one
            // already destroyed both count as null.
            return !m_Clip;
        }
    }
}
