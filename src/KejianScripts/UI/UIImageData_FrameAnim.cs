/*
 * Holds frame-animation image lists for UI elements as a ScriptableObject and converts them to and
 * from plain text. Each UIImage becomes one line: the link transform name, the position type as an
 * integer, then any number of image names, all separated by tabs. The whole asset is these lines
 * joined by newlines, with no trailing newline, and Convert reverses ToString line by line. Only
 * the names and the position type survive the round trip; the Sprite array and the resolved
 * Transform are not written to the text.
 */
using UnityEngine;
using System;

namespace KeJian.Data
{
    //帧动画UI图片数据文件
    public class UIImageData_FrameAnim : ScriptableObject
    {
        [Serializable]
        public class UIImage
        {
            public string[] m_ImageNames;
            public Sprite[] m_Images;              //图片
            public string m_LinkTransName;
            [HideInInspector]
            public Transform m_LinkTrans;

            public UIImageData.ImgPosType m_PosType = UIImageData.ImgPosType.Default;

            public UIImage()
            {

            }
            public UIImage(string[] imgNames, string linkTransName, string posType)
            {
                m_ImageNames = imgNames;
                m_LinkTransName = linkTransName;

                // posType must be an integer string, since int.Parse throws FormatException on
                // anything else. The parsed number is cast to ImgPosType without a range check.
                m_PosType = (UIImageData.ImgPosType)(int.Parse(posType));
            }

            public override string ToString()
            {
                string toStr = string.Empty;
                // Example: link "Btn", position type 2 and images "a" and "b" give "Btn\t2\ta\tb".
                toStr = m_LinkTransName + "\t" + ((int)m_PosType).ToString();
                for (int i = 0; i < m_ImageNames.Length; i++)
                {
                    toStr += "\t" + m_ImageNames[i];
                }
                return toStr;
            }

            public static UIImage Convert(string stringValue)
            {
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }
                // A line needs at least two tab-separated fields; with only one, reading
                // stringArray[1] throws IndexOutOfRangeException.
                string[] stringArray = stringValue.Split(new char[] { '\t' });
                string linkTransName = stringArray[0];
                string posType = stringArray[1];
                // Example: "Btn\t2\ta\tb" splits into 4 parts, giving 2 image names. A line with
                // exactly two fields gives an empty name array.
                string[] imgNames = new string[stringArray.Length - 2];
                for (int i = 2; i < stringArray.Length; i++)
                {
                    imgNames[i - 2] = stringArray[i];
                }
                return new UIImage(imgNames, linkTransName, posType);
            }
        }

        public UIImage[] m_UIImages;

        public UIImageData_FrameAnim()
        {
            m_UIImages = new UIImage[0];
        }
        public UIImageData_FrameAnim(UIImage[] uiimages)
        {
            m_UIImages = uiimages;
        }

        public override string ToString()
        {
            string toStr = string.Empty;
            for (int i = 0; i < m_UIImages.Length; i++)
            {
                toStr += m_UIImages[i].ToString();
                // The separator is added only between entries, so the text has no trailing newline
                // that Convert would read back as an extra null entry.
                if (i != m_UIImages.Length - 1)
                {
                    toStr += "\n"; 
                }
            }

            return toStr;
        }

        public static UIImageData_FrameAnim Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                return null;
            }
            // Empty lines, as from "\n\n", become null entries because UIImage.Convert returns
            // null for an empty string.
            string[] stringArray = stringValue.Split(new char[] { '\n' });
            UIImage[] _uiimages = new UIImage[stringArray.Length];
            for (int i = 0; i < _uiimages.Length; i++)
            {
                _uiimages[i] = UIImage.Convert(stringArray[i]);
            }
            return new UIImageData_FrameAnim(_uiimages);
        }
    }
}
