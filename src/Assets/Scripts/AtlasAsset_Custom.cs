/*
 * Builds a Spine Atlas from atlas text stored in m_AtlasString instead of an imported asset, and
 * caches it in atlas for later calls. When the text or materials are missing, it logs an error and
 * returns null without caching, so a later call can retry once they are set.
 */
using Spine;
using Spine.Unity;
using System.IO;
using UnityEngine;

namespace QuaneLor
{
    /// <summary>
    /// 运行时创建的Atlas资源：图集信息来自读取的.atlas.txt文本，而不是TextAsset
    /// </summary>
    public class AtlasAsset_Custom : AtlasAsset
    {
        /// <summary>
        /// 图集文本（.atlas.txt解码后的内容）
        /// </summary>
        public string m_AtlasString;

        public override Atlas GetAtlas()
        {
            if (atlas != null)
            {
                return atlas;
            }
            if (string.IsNullOrEmpty(m_AtlasString))
            {
                Debug.LogError("Atlas string not set for atlas asset: " + name);
                return null;
            }
            if (materials == null || materials.Length == 0)
            {
                Debug.LogError("Materials not set for atlas asset: " + name);
                return null;
            }
            using (StringReader reader = new StringReader(m_AtlasString))
            {
                atlas = new Atlas(reader);
            }
            return atlas;
        }
    }
}
