/*
 * Animates a UISprite by changing its sprite name on a repeating timer while the component is
 * enabled. Disabling cancels the timer, resets the frame counter and hides the sprite.
 */
using UnityEngine;

public class ArrowAnimationControl : MonoBehaviour {
	
	public float animationOnceTime = 0.2f;// 帧播间隔时间
	//动画贴图帧切换
	private int animationFrame = 4; //帧总数
	private int animationFrameIndex = 1;//动画帧索引
	

	public void ResetAnimation()
	{
		animationFrameIndex = 0;
		GetComponent<UISprite>().spriteName = "newArrow" + 1;
		GetComponent<UISprite>().enabled = false;
	}
	void OnEnable(){
		GetComponent<UISprite>().enabled = true;
		InvokeRepeating("PlayUIAnimation", 0 ,animationOnceTime);
	}

	void OnDisable()
	{
		CancelInvoke("PlayUIAnimation");
		ResetAnimation();
	}

	void PlayUIAnimation()
	{
		
		// The index wraps to 1 on reaching 4. After a reset to 0 the names shown are newArrow1,
		// newArrow2, newArrow3, and then the cycle repeats.
		if(animationFrameIndex < animationFrame)
		{
			animationFrameIndex++;
			if(animationFrameIndex == animationFrame)
			{
				animationFrameIndex = 1;
			}
		}
		GetComponent<UISprite>().spriteName = "newArrow" + animationFrameIndex;		
		
		
	}
}
