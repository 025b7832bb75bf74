/*
 * Describes UI buttons, each as an image name and a point name, stored as one line per button with
 * the two names separated by a tab. Convert builds the entries from text. Init later fills each
 * entry's sprite from textures given in the same order.
 */
using System;
using UnityEngine;

namespace KeJian.Data
{
    public class UIButtonData : ScriptableObject
    {
        public Data[] m_BtnDatas;
        public UIButtonData() { }
        public UIButtonData(Data[] btnDatas)
        {
            m_BtnDatas = btnDatas;
        }

        public void Init(Texture2D[] imgs)
        {
            for (int i = 0; i < imgs.Length; i++)
            {
                // Textures are matched to entries by index, so imgs must not be longer than
                // m_BtnDatas.
                m_BtnDatas[i].m_BtnImage = CommonHelper.TexToSprite(imgs[i]);
            }
        }

        public override string ToString()
        {
            string value = string.Empty;

            for (int i = 0; i < m_BtnDatas.Length; i++)
            {
                value += m_BtnDatas[i].ToString();
                if (i != m_BtnDatas.Length - 1)
                {
                    value += '\n';
                }
            }
            return value;
        }

        public static UIButtonData Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                // Empty or null text yields null rather than an empty container, so callers must
                // check the result.
                return null;
            }
            string[] strs = stringValue.Split('\n');
            Data[] btnDatas = new Data[strs.Length];
            for (int i = 0; i < btnDatas.Length; i++)
            {
                // An empty line becomes a null entry, because Data.Convert returns null for it.
                btnDatas[i] = Data.Convert(strs[i]);
            }
            return new UIButtonData(btnDatas);
        }

        [Serializable]
        public class Data
        {
            public string m_BtnImgName;
            /// <summary>
            /// The sprite is not part of the text form; UIButtonData.Init is the only code here
            /// that sets it.
            /// </summary>
            [HideInInspector]
            public Sprite m_BtnImage;
            public string m_PonitName;

            public Data()
            {
            }

            public Data(string btnImgName, string pointName)
            {
                m_BtnImgName = btnImgName;
                m_PonitName = pointName;
            }

            public override string ToString()
            {
                string value = string.Empty;
                value = m_BtnImgName + '\t' + m_PonitName;
                return value;
            }

            public static Data Convert(string stringValue)
            {
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }
                string[] strs = stringValue.Split('\t');
                // Fields after a second tab are ignored.
                return new Data(strs[0], strs[1]);
            }
        }
    }
}
