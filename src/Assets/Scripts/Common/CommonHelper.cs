/*
 * Static helpers that hold no state and do not call one another: a null-or-empty array test,
 * whole-texture sprite creation, a WWW error check that logs and reports failure, a
 * character-width count, and an in-place XOR pass over the leading bytes of a buffer.
 */
using System;
using System.IO;

using UnityEngine;
using Object = UnityEngine.Object;

namespace Common
{
    /// <summary>
    /// 通用类，实现了一些常用的方法
    /// </summary>
    public static class CommonHelper
    {
        //判断数组是否为空
        public static bool IsArrayEmpty<T>(T[] array, bool InCludeLengthIs0 = true)
        {
            // A null array counts as empty whatever the flag; a zero-length array counts only
            // while InCludeLengthIs0 is true.
            if (array == null)
                return true;

            if (InCludeLengthIs0 && (array.Length == 0))
                return true;

            return false;
        }

        //实现 Texture2D TO Sprite的转化
        public static Sprite TexToSprite(Texture2D tex)
        {
            // The rect spans the whole texture, and the Vector2.zero pivot sits at the sprite's
            // bottom-left corner.
            Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);

            return sp;
        }

        //判断WWW是否加载出错
        public static bool IsWWWCorrect(WWW www, string errorInfo = "Error")
        {
            // Any non-empty error text counts as failure; errorInfo is prefixed to it directly,
            // with no separator.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(errorInfo + www.error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 获取文本字节数（中文2，其它则1）
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int GetStringLength(string text)
        {
            int l = 0;

            for (int i = 0; i < text.Length; i++)
            {
                // Code units above 128 add two and all others add one, e.g. "a中" gives 1 + 2 = 3.
                if (text[i] > 128)
                    l++;

                l++;
            }

            return l;
        }

        //异或加解密
        public static void DeEnCodeAssetBD(ref byte[] bytes)
        {
            string defult = "ASSET_XOR_KEY";

            // Only the first key-length bytes change, or fewer when the array is shorter; running
            // it twice on one buffer restores the input.
            for (int i = 0; i < defult.Length; i++)
            {
                if (i < bytes.Length)
                {
                    bytes[i] ^= (byte)defult[i];
                }
            }
        }
    }
}
