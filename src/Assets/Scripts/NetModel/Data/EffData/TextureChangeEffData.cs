/*
 * Effect data for swapping textures on an actor child: Init adds a TextureChangerEffect at
 * m_TexChangeObjPath, copies the duration, loop flag, progress limit, texture array and default
 * index onto it, initializes it and stores it in m_Eff. By default the array holds two empty slots
 * and m_MaxProgress is 1.
 */
namespace NetModel.Data
{
    /// <summary>
    /// 贴图切换
    /// </summary>
    public class TextureChangeEffData : BaseEffData
    {
        /// <summary>
        /// 持续时间
        /// </summary>
        public float m_Duration;

        /// <summary>
        /// 是否循环
        /// </summary>
        public bool m_IsLoop;

        /// <summary>
        /// 步长控制
        /// </summary>
        public float m_MaxProgress = 1;

        /// <summary>
        /// 2张贴图
        /// </summary>
        public UnityEngine.Texture[] m_Textures = new UnityEngine.Texture[2];

        /// <summary>
        /// 默认贴图
        /// </summary>
        public int m_DefultTexIndex;

        /// <summary>
        /// 目标 UITexture
        /// </summary>
        public string m_TexChangeObjPath;

        public TextureChangeEffData() : base() { }

        public override void Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            // Every call adds a new component; a path with no matching child makes .gameObject
            // throw.
            RensaVex.Effect.TextureChangerEffect texChanger = actorTrans.FindChild(m_TexChangeObjPath).gameObject.AddComponent<RensaVex.Effect.TextureChangerEffect>();
            texChanger.m_AutoClose = m_AutoClose;
            texChanger.m_DefultTexIndex = m_DefultTexIndex;
            texChanger.m_Duration = m_Duration;
            texChanger.m_MaxProgress = m_MaxProgress;
            texChanger.m_Textures = m_Textures;
            texChanger.m_IsLoop = m_IsLoop;
            // Settings are copied first so Init sees the configured textures and timing.
            texChanger.Init();

            m_Eff = texChanger;
        }
    }
}
