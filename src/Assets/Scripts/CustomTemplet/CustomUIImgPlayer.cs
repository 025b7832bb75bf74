/*
 * Passes pop-up images to the UIImageManager given in Init, anchored to this object's transform; a
 * null sprite is ignored. Init must be called before Play or Clear.
 */
using UnityEngine;

namespace CustomTemplet
{
    /// <summary>
    /// 交互图片：在模型旁边弹出，用线连到模型
    /// </summary>
    public class CustomUIImgPlayer : MonoBehaviour
    {
        UIImageManager m_UiImageManager;

        public void Init(UIImageManager uiImageManager)
        {
            m_UiImageManager = uiImageManager;
        }

        public void Play(Sprite sprite)
        {
            if (sprite == null)
            {
                return;
            }

            m_UiImageManager.ShowImage(sprite, transform);
        }

        public void Clear()
        {
            m_UiImageManager.ClearAll();
        }
    }
}
