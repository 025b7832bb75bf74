/*
 * Describes UI images, each with an image name, the name of a transform to link to and a corner
 * position. They are stored as one line per image, with the three fields separated by tabs and the
 * corner written as its number. Init later fills each image's sprite from textures given in the
 * same order.
 */
using System;
using UnityEngine;

namespace KeJian.Data
{
    public class UIImageData : ScriptableObject
    {
        public UIImage[] m_UIImages;
        public enum ImgPosType
        {
            /// <summary>
            /// Default is -1, so an image with no corner set is written as -1 and read back as
            /// Default.
            /// </summary>
            Default = -1,
            TopRight = 0, TopLeft = 1,
            BtmLeft = 2, BtmRight = 3
        }

        public UIImageData()
        {
            // The default array has one slot, which holds null until it is assigned.
            m_UIImages = new UIImage[1];
        }

        public UIImageData(UIImage[] uiImages)
        {
            m_UIImages = uiImages;
        }

        public void Init(Texture2D[] imgs)
        {
            for (int i = 0; i < imgs.Length; i++)
            {
                // Textures are matched by index, so imgs must not be longer than m_UIImages, and
                // no slot it reaches may be null.
                m_UIImages[i].m_Image = CommonHelper.TexToSprite(imgs[i]);
            }
        }
        public override string ToString()
        {
            string value = string.Empty;

            for (int i = 0; i < m_UIImages.Length; i++)
            {
                value += m_UIImages[i].ToString();
                if (i != m_UIImages.Length - 1)
                {
                    value += "\n";
                }
            }
            return value;
        }

        public static UIImageData Convert(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                // Empty or null text yields null, not an empty container.
                return null;
            }
            string[] strs = stringValue.Split('\n');
            UIImage[] uiImages = new UIImage[strs.Length];
            for (int i = 0; i < uiImages.Length; i++)
            {
                uiImages[i] = UIImage.Convert(strs[i]);
            }
            return new UIImageData(uiImages);
        }

        [Serializable]
        public class UIImage
        {
            public string m_ImgName;
            [HideInInspector]
            public Sprite m_Image;
            public string m_LinkTransName;
            /// <summary>
            /// Like m_Image, this reference is not part of the text form.
            /// </summary>
            [HideInInspector]
            public Transform m_LinkTrans;
            public ImgPosType m_PosType = ImgPosType.Default;

            public UIImage() { }
            public UIImage(string imgName, string linkTransName, string posType)
            {
                m_ImgName = imgName;
                m_LinkTransName = linkTransName;
                // The string is parsed as an integer and cast: 0 gives TopRight and -1 gives
                // Default, and the cast keeps a number outside the listed members as it is.
                m_PosType = (ImgPosType)int.Parse(posType);
            }

            public UIImage(string imgName, string linkTransName, int posType)
            {
                m_ImgName = imgName;
                m_LinkTransName = linkTransName;
                m_PosType = (ImgPosType)posType;
            }

            public UIImage(string imgName, string linkTransName, ImgPosType posType)
            {
                m_ImgName = imgName;
                m_LinkTransName = linkTransName;
                m_PosType = posType;
            }

            public override string ToString()
            {
                string value = string.Empty;
                // The corner is written as its integer so that Convert can pass it back through
                // the string constructor.
                value = m_ImgName + '\t' + m_LinkTransName + '\t' + (int)m_PosType;
                return value;
            }

            public static UIImage Convert(string stringValue)
            {
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }
                string[] strs = stringValue.Split('\t');
                return new UIImage(strs[0], strs[1], strs[2]);
            }
        }
    }
}
