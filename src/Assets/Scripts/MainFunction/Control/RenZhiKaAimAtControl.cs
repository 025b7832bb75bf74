/*
 * Drives the pin-position indicator. SetAimAtUITex picks a texture and sprite by index and spins
 * the 3D indicator only for index 1. In BaiKe book mode it also starts, stops or closes the mix
 * texture and camera through m_baikebookcontrol, and a negative index hides the indicator. A
 * separate frame counter is advanced on a repeating timer. Awake stores the latest instance
 * statically.
 */
using UnityEngine;
using System;

public class RenZhiKaAimAtControl : MonoBehaviour {
	
	//认知卡片图钉方位UI贴图数组;
	//0 - 图钉在图像内部;
	//1 - 图钉在图像上方;
	//2 - 图钉没有出现;
	public Texture2D[] aimAtUITexs;
	
	public Sprite[] aimAtUITexs_Sprite;
	public Texture2D[] animationTextures;
	
	//认知卡片图钉方位UI贴图;
	public GameObject aimAtUI;
	
	//认知卡片图钉方位UI贴图;
	public GameObject m_BaiKeAimUI;
	
	private int animationFrame;
	private int animationFrameIndex = 0;
	//用来重置Texture2D内容;
	public Texture2D resetTexture;
	public static RenZhiKaAimAtControl instance;
	private bool enableRotate;
	public bool setEnableRotate{
		set {enableRotate = value;}
	}
	
	void Awake()
	{
		instance = this;
	}
	
	void Start () {
		// The counter in PlayUIAnimation wraps at this count.
		animationFrame = animationTextures.Length;
	}
	
	void Update()
	{
		if(enableRotate)
		{
			// Spins the indicator at 200 degrees per second about the negative z axis.
			aimAtUI.transform.Rotate(-Vector3.forward * Time.deltaTime * 200);
		}
	}
	
	public void SetAimAtUITex(int index)
	{	
		// Any index other than 2 cancels the repeating animation and resets its frame.
		if(index != 2)
		{
			HideUIAnimationNormal();
		}
		
		//有跟踪到图钉才进入;
		if(index > -1)
		{
			// A non-negative index must be within both aimAtUITexs and aimAtUITexs_Sprite.
			aimAtUI.GetComponent<Renderer>().material.mainTexture = aimAtUITexs[index];
			
			m_BaiKeAimUI.GetComponent<UnityEngine.UI.Image>().sprite = aimAtUITexs_Sprite[index];
			
			//旋转图钉图片;
			if(index == 1)
			{
				enableRotate = true;
			}
			else 
			{
				enableRotate = false;
				// Stops the spin and restores the fixed (0, 180, 0) orientation.
				aimAtUI.transform.localEulerAngles = new Vector3(0, 180, 0);
			}
			
			if(GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
			{
				m_BaiKeAimUI.GetComponent<UnityEngine.UI.Image>().enabled = true;
				
				if(index == 0)
				{
					GameGlobal.m_baikebookcontrol.StopMixTexture();
					GameGlobal.m_baikebookcontrol.OpenMixTexture();
					GameGlobal.m_baikebookcontrol.StartMixTexture();
				}
				else if(index == 1)
				{
					GameGlobal.m_baikebookcontrol.StopMixTexture();
					GameGlobal.m_baikebookcontrol.OpenMixTexture();
				}
				else if(index == 2)
				{
					GameGlobal.m_baikebookcontrol.StopMixTexture();
					GameGlobal.m_baikebookcontrol.CloseBaiKeCamera();
				}
				
			}
			
			aimAtUI.GetComponent<Renderer>().enabled = true;
		}
		else 
		{
			aimAtUI.GetComponent<Renderer>().enabled = false;
			// While hidden, the indicator goes back to texture 0, so the next use starts from the
			// default image.
			aimAtUI.GetComponent<Renderer>().material.mainTexture = aimAtUITexs[0];
			
			
			if(GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.BaiKeBookMode))
			{
				m_BaiKeAimUI.GetComponent<UnityEngine.UI.Image>().sprite = aimAtUITexs_Sprite[0];
				m_BaiKeAimUI.GetComponent<UnityEngine.UI.Image>().enabled = false;
				
				GameGlobal.m_baikebookcontrol.StopMixTexture();
				GameGlobal.m_baikebookcontrol.StartMixTexture();
			}
		}
	}
	
	//动画帧频率;
	public float animationOnceTime = 0.5f;
	/// <summary>
	/// 播放图钉图有声;
	/// </summary>
	/// <param name="index">Index.</param>
	public void PlayAudioAnimation(int index)
	{
		// Both -1 and 0 cancel the timer and reset the frame, 1 starts it, and any other value
		// does nothing.
		if(index == -1)
		{
			HideUIAnimationNormal();
		}
		else if(index == 0)
		{
			StopUIAnimationNormal();
		}
		else if(index == 1)
		{
			PlayUIAnimationNormal();
		}
	}
	
	private void PlayUIAnimation()
	{
		// Example: with 4 textures the index goes 1, 2, 3, then wraps to 0.
		if(animationFrameIndex < animationFrame)
		{
			animationFrameIndex++;
			if(animationFrameIndex == animationFrame){
				animationFrameIndex = 0;
			}
		}
	}
	
	//译制中展示的动画连续播放模式;
	public void PlayUIAnimationNormal()
	{
		//动画;
		InvokeRepeating("PlayUIAnimation", 0.0f , animationOnceTime);
	}
	
	//停止译制中展示的动画连续播放模式;
	public void StopUIAnimationNormal()
	{
		//动画;
		CancelInvoke("PlayUIAnimation");
		
		animationFrameIndex = 0;
	}
	
	/// <summary>
	/// 关闭UI动画;
	/// </summary>
	public void HideUIAnimationNormal()
	{
		//动画;
		CancelInvoke("PlayUIAnimation");
		
		animationFrameIndex = 0;
	}
	
}
