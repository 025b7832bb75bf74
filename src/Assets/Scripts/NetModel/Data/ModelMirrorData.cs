/*
 * ScriptableObject holding the names of a model's mirror objects, starting as an empty array.
 */
using Common;
using UnityEngine;

namespace NetModel.Data
{
    /// <summary>
    /// 模型镜子标记
    /// </summary>
    public class ModelMirrorData : ScriptableObject
    {
        public string[] m_ModelMirrorObjs;

        public ModelMirrorData()
        {
            m_ModelMirrorObjs = new string[0];
        }
    }
}
