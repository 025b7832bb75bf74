/*
 * Stores the pop-up button setups for a model and converts them to and from text. Buttons are
 * separated by \r\n. Each button is three lines separated by \n: the position and scale as (x, y,
 * z);(x, y, z), then the multi flag, then backslash-separated entries of the form
 * TypeName:payload. ActBtnData.Convert passes each entry to the Convert method of the subclass its
 * type name matches; SoundModelBtnData writes its own full type name so that it matches that
 * switch.
 */
using UnityEngine;
using System.Collections.Generic;
using KeJian.Effect;
using System;
using System.Globalization;

namespace KeJian.Data
{
    public class ModelBtnDatas : ScriptableObject
    {
        public ActBtnData[] m_ActBtnDatas;

        public ModelBtnDatas() { }
        public ModelBtnDatas(ActBtnData[] actBtnDatas)
        {
            m_ActBtnDatas = actBtnDatas;
        }

        public override string ToString()
        {
            string value = string.Empty;

            // Each button is written by ActBtnData.ToString and joined with \r\n, with no
            // separator after the last one.
            for (int i = 0; i < m_ActBtnDatas.Length; i++)
            {
                value += m_ActBtnDatas[i].ToString();
                if (i != m_ActBtnDatas.Length - 1)
                {
                    // The button separator is \r\n rather than \n, so splitting the buttons apart
                    // leaves the \n breaks inside each button intact.
                    value += "\r\n";
                }
            }
            return value;
        }

        public static ModelBtnDatas Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                return new ModelBtnDatas(new ActBtnData[] { });
            }
            // A blank segment between separators becomes a null element, because
            // ActBtnData.Convert returns null for empty text.
            string[] actDatas = stringValue.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
            ActBtnData[] actBtnDatas = new ActBtnData[actDatas.Length];

            for (int i = 0; i < actDatas.Length; i++)
            {
                actBtnDatas[i] = ActBtnData.Convert(actDatas[i]);
            }

            return new ModelBtnDatas(actBtnDatas);
        }

        [System.Serializable]
        public class ActBtnData
        {
            public Vector3 m_BtnLocalPos;
            public Vector3 m_BtnLocalScale;
            public bool m_IsMuti;
            public BaseModelBtnData[] m_Datas;

            public ActBtnData() { }
            public ActBtnData(Vector3 btnLocalPos, Vector3 btnLocalScale, bool isMuti, BaseModelBtnData[] datas)
            {
                m_BtnLocalPos = btnLocalPos;
                m_BtnLocalScale = btnLocalScale;
                m_IsMuti = isMuti;
                m_Datas = datas;
            }

            public override string ToString()
            {
                string value = string.Empty;
                // f4 writes four decimals, for example (1.5000, 0.0000, 2.2500); Convert strips
                // the brackets and parses each part.
                string btnPos = m_BtnLocalPos.ToString("f4");
                string btnScale = m_BtnLocalScale.ToString("f4");
                string data0 = btnPos + ";" + btnScale; // 暂时存储俩个坐标
                string data1 = m_IsMuti.ToString();
                string data2 = string.Empty;
                for (int i = 0; i < m_Datas.Length; i++)
                {
                    data2 += m_Datas[i].ToString();
                    if (i != m_Datas.Length - 1)
                    {
                        data2 += '\\';
                    }
                }
                value = data0 + "\n" + data1 + "\n" + data2;
                return value;
            }

            public static ActBtnData Convert(string stringValue)
            {
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }
                string[] strs = stringValue.Split('\n');
                // 获取坐标 
                /* str:(x,y,z);(x,y,z)*/
                string str0 = strs[0];
                // The text must have at least three lines, because strs[1] and strs[2] are read
                // directly.
                string str1 = strs[1];
                string str2 = strs[2];

                string[] posDatas = str0.Split(';');
                string posData = posDatas[0];
                // Drops the opening and closing bracket; the pieces left by the comma split keep a
                // leading space, which float.Parse accepts.
                posData = posData.Remove(0, 1);
                posData = posData.Remove(posData.Length - 1, 1);
                string[] posDataArr = posData.Split(',');
                // 弹出按钮位置
                Vector3 btnLocalPos = new Vector3(float.Parse(posDataArr[0], CultureInfo.InvariantCulture), float.Parse(posDataArr[1], CultureInfo.InvariantCulture), float.Parse(posDataArr[2], CultureInfo.InvariantCulture));
                // Text that holds only a position, with no ;(x, y, z) part, falls back to a scale
                // of 0.3 on each axis.
                Vector3 btnLocalScale = Vector3.one * 0.3f;
                
                if (posDatas.Length == 2)
                {
                    string btnScaleData = posDatas[1];
                    btnScaleData = btnScaleData.Remove(0, 1);
                    btnScaleData = btnScaleData.Remove(btnScaleData.Length - 1, 1);
                    string[] btnScaleDataArr = btnScaleData.Split(',');

                    btnLocalScale = new Vector3(float.Parse(btnScaleDataArr[0], CultureInfo.InvariantCulture), float.Parse(btnScaleDataArr[1], CultureInfo.InvariantCulture), float.Parse(btnScaleDataArr[2], CultureInfo.InvariantCulture));
                }

                // 判断是否单项按钮
                bool isMuti = bool.Parse(str1);
                // 获取数据
                string[] datas = str2.Split('\\');
                // The array has one slot for each backslash-separated entry, so the entries keep
                // their order.
                BaseModelBtnData[] btnDatas = new BaseModelBtnData[datas.Length];
                for (int i = 0; i < datas.Length; i++)
                {
                    // The text before the first colon picks the subclass, and the text after it,
                    // up to any further colon, is the payload; for example,
                    // KeJian.Data.SoundModelBtnData:2 yields a SoundModelBtnData with index 2.
                    string[] typeData = datas[i].Split(':');
                    string typeName = typeData[0];

                    BaseModelBtnData btnData = null;
                    switch (typeName)
                    {
                        case "KeJian.Data.AnimModelBtnData":
                            btnData = AnimModelBtnData.Convert(typeData[1]);
                            break;
                        case "KeJian.Data.SoundModelBtnData":
                            btnData = SoundModelBtnData.Convert(typeData[1]);
                            break;
                        case "KeJian.Data.EffectModelBtnData":
                            btnData = EffectModelBtnData.Convert(typeData[1]);
                            break;
                        case "KeJian.Data.AudioModelBtnData":
                            btnData = AudioModelBtnData.Convert(typeData[1]);
                            break;
                        // An unrecognised type name leaves a null in that slot; so does an empty
                        // data line, which splits into one empty entry.
                        default:
                            break;
                    }
                    btnDatas[i] = btnData;
                }
                return new ActBtnData(btnLocalPos, btnLocalScale, isMuti, btnDatas);
            }
        }
    }

    public class SoundModelBtnData : BaseModelBtnData
    {
        public int m_SoundIndex;

        public SoundModelBtnData() { }

        public SoundModelBtnData(int soundIndex)
        {
            m_SoundIndex = soundIndex;
        }

        public override void Init(GameObject actor)
        {
            base.Init(actor);
        }

        public override string ToString()
        {
            // typeof(...).ToString() gives the namespace-qualified name
            // KeJian.Data.SoundModelBtnData, the exact string that ActBtnData.Convert switches on.
            string data = typeof(SoundModelBtnData).ToString();
            return data + ":" + m_SoundIndex;
        }

        public static SoundModelBtnData Convert(string value)
        {
            return new SoundModelBtnData(int.Parse(value));
        }
    }
}
