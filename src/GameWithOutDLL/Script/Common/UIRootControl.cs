/*
 * Keeps this object at a uniform scale of 2 divided by a reference height, so that many units fill
 * two world units. The height is fixed at Start and the scale is checked every frame.
 */
using UnityEngine;
//GameObject(UIRootControl+Camera)Script
public class UIRootControl : MonoBehaviour
{
    private Transform mTrans;

    //统一摄像机分辨率设置
    public bool automatic = true;
    public int manualHeight = Screen.height;
    public int manualWidth = Screen.width;

    void Start()
    {
        mTrans = transform;
        // When automatic is on, the live screen size replaces the Inspector values. Mathf.Max
        // keeps the height at 2 or more, so the division below never divides by zero.
        manualHeight = Mathf.Max(2, automatic ? Screen.height : manualHeight);
        manualWidth = Mathf.Max(2, automatic ? Screen.width : manualWidth);
    }

    void Update()
    {
        CalculateScale();
    }

    private void CalculateScale()
    {
        // Example: a height of 1080 gives about 0.00185, so 1080 units span 2 world units.
        float screenScale = 2f / manualHeight;
        Vector3 curScale = mTrans.localScale;
        if (!Mathf.Approximately(curScale.x, screenScale) ||
            !Mathf.Approximately(curScale.y, screenScale) ||
            !Mathf.Approximately(curScale.z, screenScale))
        {
            mTrans.localScale = new Vector3(screenScale, screenScale, screenScale);
        }
    }
}
