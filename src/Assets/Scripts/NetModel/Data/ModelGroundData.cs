/*
 * ScriptableObject listing the names of the ground objects a model can stand on, with a
 * tab-separated text form that ToString and Convert write and read.
 */
using Common;
using UnityEngine;

namespace NetModel.Data
{
    /// <summary>
    /// 模型脚站标记
    /// </summary>
    public class ModelGroundData : ScriptableObject
    {
        public string[] m_ModelGroundObjs;

        public ModelGroundData()
        {
            m_ModelGroundObjs = new string[0];
        }

        public ModelGroundData(string[] values)
        {
            this.m_ModelGroundObjs = values;
        }

        public override string ToString()
        {
            return string.Join("\t", m_ModelGroundObjs);
        }

        public static ModelGroundData Convert(string stringValue)
        {
            // This reverses ToString, e.g. "Floor<tab>Step" gives ["Floor", "Step"]. An empty
            // string gives one empty entry rather than an empty array, and null input throws.
            string[] _mModelGroundObjs = stringValue.Split('\t');
            return new ModelGroundData(_mModelGroundObjs);
        }
    }
}
