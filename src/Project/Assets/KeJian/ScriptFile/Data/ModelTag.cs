/*
 * Holds label entries, each a text plus two target names, and converts them to and from text with
 * one entry per line and the three fields separated by tabs, for example A\tB\tC.
 */
using System;
using UnityEngine;
using KeJian.Effect;

/// <summary>
/// 模型标签数据
/// </summary>
public class ModelTagData : ScriptableObject
{
    public ModelWordData[] m_ModelTagDatas;

    public ModelTagData()
    {
        // The array starts empty rather than null, so ToString works on a fresh instance.
        m_ModelTagDatas = new ModelWordData[] { };
    }

    public ModelTagData(ModelWordData[] modelTagDatas)
    {
        m_ModelTagDatas = modelTagDatas;
    }

    public override string ToString()
    {
        string value = string.Empty;

        for (int i = 0; i < m_ModelTagDatas.Length; i++)
        {
            value += m_ModelTagDatas[i].ToString();
            if (i != m_ModelTagDatas.Length - 1)
            {
                value += "\n";
            }
        }
        return value;
    }

    public static ModelTagData Convert(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            // Empty or null text gives an empty entry array, not null.
            return new ModelTagData();
        }
        string[] datas = value.Split('\n');
        ModelWordData[] wordDatas = new ModelWordData[datas.Length];

        for (int i = 0; i < datas.Length; i++)
        {
            // An empty line becomes a null entry, because ModelWordData.Convert returns null for
            // it.
            wordDatas[i] = ModelWordData.Convert(datas[i]);
        }
        return new ModelTagData(wordDatas);
    }

    [Serializable]
    public class ModelWordData
    {
        public string m_Text;
        public string m_TextTarget;
        public string m_LineTarget;

        public ModelWordData() { }
        public ModelWordData(string text, string textTarget, string lineTarget)
        {
            m_Text = text;
            m_TextTarget = textTarget;
            m_LineTarget = lineTarget;
        }

        public override string ToString()
        {
            // The order of the fields here must match the indexes that Convert reads.
            return string.Format("{0}\t{1}\t{2}", m_Text, m_TextTarget, m_LineTarget);
        }

        public static ModelWordData Convert(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            string[] datas = value.Split('\t');
            // Reads only the first three tab-separated fields, so the text and the names cannot
            // themselves contain tabs or newlines.
            return new ModelWordData(datas[0], datas[1], datas[2]);
        }
    }
}
