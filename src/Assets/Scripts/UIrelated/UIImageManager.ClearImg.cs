/*
 * Empties the image's sprite and calls Show(false) on the Line component of the same object.
 */
using UnityEngine.UI;

public partial class UIImageManager
{
    /// <summary>
    /// 图片移出屏幕后清空
    /// </summary>
    void ClearImg(Image image)
    {
        image.sprite = null;
        image.gameObject.GetComponent<Line>().Show(false);
    }
}
