/*
 * Fades a full-screen RawImage between clear and black each frame, following the isBlack flag that
 * BackGroundControl sets. Start sizes the image to the screen and makes it clear; Update lerps
 * toward the target colour and snaps to it once close.
 */
using UnityEngine;
using UnityEngine.UI;


public class FadeInOut : MonoBehaviour {

    // 当前状态
    [HideInInspector]
    public bool isBlack;
    // RawImage
    public RawImage rawImage;
    // RawImage的Rect
    public RectTransform rectTransform;
    // 过渡时间
    [HideInInspector]
    public float fadeSpeed = 1;  
    private void Start() {
        rectTransform.sizeDelta = new Vector2(Screen.width, Screen.height);
        rawImage.color = Color.clear;
   }
    /// <summary>
   /// 每帧 调用
   /// </summary>
   private void Update() {
       if (!isBlack) {
           // Fading to clear uses half the rate of fading to black. Once alpha drops below 0.1 the
           // colour snaps to fully clear, so the lerp does not keep approaching it indefinitely.
           rawImage.color = Color.Lerp(rawImage.color, Color.clear, (Time.deltaTime * fadeSpeed)* 0.5f);
           if (rawImage.color.a < 0.1f) {
               rawImage.color = Color.clear;
           }
       } else if (isBlack) {
           rawImage.color = Color.Lerp(rawImage.color, Color.black, Time.deltaTime * fadeSpeed);
           // Snaps to full black once alpha passes 0.9.
           if (rawImage.color.a > 0.9f) {
               rawImage.color = Color.black;
           }
       }
   }

    /// <summary>
    /// 控制背景是否黑色的状态
    /// </summary>
    /// <param name="b">If set to <c>true</c>, the background fades to black.</param>
    public void BackGroundControl(bool b) {
        if(b){
            isBlack = true;
        }else{
            isBlack = false;
        }
    }
    
}
