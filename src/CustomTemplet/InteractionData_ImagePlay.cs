/*
 * Holds an image interaction's name and its sprite. The sprite is either passed in directly or
 * built from a Texture2D, and it stays null until one of these is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CustomTemplet
{
    //======================                  图片播放交互数据类                 =============================

    /// <summary>
    /// 图片播放交互数据类
    /// </summary>
    public class InteractionData_ImagePlay : BaseInteractionData
    {
        public string imageName = null;                 //图片名字

        private Sprite sprite = null;                   //加载的图片

        //设置图片
        public void SetImage(Sprite sprite)
        {
            this.sprite = sprite;
        }

        //设置图片
        public void SetImage(Texture2D texture)
        {
            // The sprite covers the whole texture, e.g. 256×128 gives Rect(0,0,256,128), with its
            // pivot at the bottom-left corner.
            sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
        }

        //返回图片
        public Sprite GetImage()
        {
            return sprite;
        }
    }

}
