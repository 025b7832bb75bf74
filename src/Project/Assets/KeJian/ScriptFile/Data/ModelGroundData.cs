/*
 * Asset holding a list of names that round-trips through text as a single tab-separated line.
 */
using System;
using UnityEngine;

namespace KeJian.Data
{
    public class ModelGroundData : ScriptableObject
    {
        public string[] m_ModelGroundObjs;

        public ModelGroundData()
        {
            m_ModelGroundObjs = new string[] { };
        }

        public ModelGroundData(string[] values)
        {
            m_ModelGroundObjs = values;
        }

        public override string ToString()
        {
            string value = string.Empty;

            for (int i = 0; i < m_ModelGroundObjs.Length; i++)
            {
                value += m_ModelGroundObjs[i];
                if (i != m_ModelGroundObjs.Length - 1)
                {
                    value += '\t';
                }
            }
            return value;
        }

        public static ModelGroundData Convert(string stringValue)
        {
            // Any string splits into at least one entry, so an empty string gives one empty name
            // rather than an empty list; names must not contain tabs.
            string[] values = stringValue.Split('\t');
            return new ModelGroundData(values);
        }
    }
}
