/*
 * Sizes a capture frame to the screen and lets a two-finger pinch resize it, keeping the frame's
 * pixel rectangle current for callers such as MarkerCreater. Start picks a texture and base scale
 * from the screen height and computes the rectangle. Pinch events change idealScaleValue only
 * between begin and end. Each Update then eases scaleValue toward it, rescales the object and
 * recomputes the rectangle. The rectangle is always 3:4 and centred on the screen.
 */
using UnityEngine;

public class ShotBackgroundControl : MonoBehaviour {

	//要切换的屏幕大小的黑框图片
	public Texture2D shotBackgroundImage5;
	public Texture2D shotBackgroundImage4;

	private float resolutionX;
	private float resolutionY;
	private float resolutionWidth = 360;
	private float resolutionHeight = 480;

	/// <summary>
	/// The base scale is 4 times the reference size. Multiplied by the starting scaleValue of 0.75,
	/// it equals the 3 times set in Start, so zooming starts without a jump.
	/// </summary>
	private Vector3 initialScaleValue;
	
	public float zoomSensitivity = 0.005f;
	public float zoomSpeed = 8.0f;
	
	/// <summary>
	/// scaleValue is the eased current value; idealScaleValue is the pinch target it moves toward.
	/// </summary>
	private float scaleValue = 0.75f;
	
	private float idealScaleValue = 0.75f;
	
	//此范围是相当于原始图片的放大范围
	public float minScaleValue = 0.25f;
	public float maxScaleValue = 1.0f;
	
	private bool isClampScale = true;
	
	private bool isZoom = false;

	//分辨率比率
	private float resolutionRatio;

	void Start () {
		if(Screen.height == 1136)
		{
			GetComponent<Renderer>().material.mainTexture = shotBackgroundImage5;
			transform.localScale = new Vector3(640f, 1136f, 1f) * 3;
			initialScaleValue = new Vector3(640f, 1136f, 1f) * 4;
		}		
		else if(Screen.height == 960)
		{
			GetComponent<Renderer>().material.mainTexture = shotBackgroundImage4;
			transform.localScale = new Vector3(640f, 960f, 1f) * 3;
			initialScaleValue = new Vector3(640f, 960f, 1f) * 4;
		}
		else
		{
			GetComponent<Renderer>().material.mainTexture = shotBackgroundImage4;
			// Fits the 640x960 reference inside the screen. For 1080x1920 it is min(1.6875, 2) =
			// 1.6875.
			resolutionRatio = Mathf.Min(Screen.width / 640f, Screen.height / 960f);
			transform.localScale = new Vector3(640f, 960f, 1f) * 3 * resolutionRatio;
			initialScaleValue = new Vector3(640f, 960f, 1f) * 4 * resolutionRatio;
		}
		CaculateXYWidthAndHeight();
	}
	
	//2014-11-19添加双手指放大黑框
	//注册监听同时监听手势事件
	void OnEnable(){
		this.GetComponent<Renderer>().enabled = false;
		FingerGestures.OnPinchMove += OnPinchMove;
		FingerGestures.OnPinchBegin += OnPinchBegin;
		FingerGestures.OnPinchEnd += OnPinchEnd;	
	}
	
	//取消监听
	void OnDisable(){
		FingerGestures.OnPinchMove -= OnPinchMove;
		FingerGestures.OnPinchBegin -= OnPinchBegin;
		FingerGestures.OnPinchEnd -= OnPinchEnd;
		this.GetComponent<Renderer>().enabled = false;
	}
	
	//每帧更新时判断是否已经放大过
	void Update(){
		Apply();
	}
	
	//手指移动开始时处理缩放值并赋值
	void OnPinchBegin(Vector2 fingerPos1, Vector2 fingerPos2)
	{
		if(isZoom == false)
		{
			isZoom = true;
		}
	}
	//缩放时通过改变缩放值，缩放值可以通过不同的比例范围的图片
	void OnPinchMove (Vector2 fingerPos1, Vector2 fingerPos2, float delta)
	{
		if(isZoom == true)
		{
			// The pinch delta is scaled by zoomSensitivity, so a delta of 40 adds 0.2. Abs keeps
			// the value positive, and clamping holds it between 0.25 and 1.
			idealScaleValue += delta * zoomSensitivity ;
			idealScaleValue = Mathf.Abs(idealScaleValue);
			//缩放的范围矩框范围之内。
			if( isClampScale == true)
			{
				idealScaleValue = Mathf.Clamp(idealScaleValue, minScaleValue, maxScaleValue);
			}				
		}
	}
	//移动结束
	void OnPinchEnd (Vector2 fingerPos1, Vector2 fingerPos2)
	{
		if(isZoom == true)
		{
			isZoom = false;
		}
	}
	
	
	//获取屏幕截图范围的宽高
	public Vector2 GetScreenShotResolutionWidthAndHeight()
	{
		
		return new Vector2(Mathf.FloorToInt(resolutionWidth), Mathf.FloorToInt(resolutionHeight));
	}
	//获取整个范围的x，y
	public Vector2 GetScreenShotResolutionXAndY()
	{
		return new Vector2(Mathf.FloorToInt(resolutionX), Mathf.FloorToInt(resolutionY));
	}
	
	//计算x，y， width，height值
	private void CaculateXYWidthAndHeight()
	{
		//注意获取屏幕的分辨率使用的是Screen.width and Screen.height.在代码中CaculateXYWidthAndHeight每次计算屏幕截图的宽高，
		//其中默认使用截图的宽度Width作为单位换算，使用Screen.Width的目的是适配，16:9分辨率的设备，使用Width单位更加稳定
		if(Screen.height == 960)
		{
			resolutionWidth = 720 * scaleValue;
		}
		//当屏幕大小为5时
		else if(Screen.height == 1136)
		{
			resolutionWidth = 852 * scaleValue;
		}
		else
		{
			resolutionWidth = 720 * scaleValue * resolutionRatio;
		}
		// Keeps the 3:4 rectangle centred on the screen. At height 1136 and scale 0.75 the width
		// is 639, the height 852, x 0.5 and y 142; the getters floor these to 0 and 142.
		resolutionHeight = resolutionWidth * 4 / 3f;
		resolutionX = (Screen.width - resolutionWidth) / 2f;
		resolutionY = (Screen.height - resolutionHeight) / 2f;
	}
	
	//在黑框完成放缩时根据最新的缩放值，重新计算范围
	private void Apply()
	{
		if(isZoom == true)
		{
			//缩放一定程度
			scaleValue = Mathf.Lerp(scaleValue, idealScaleValue, Time.deltaTime * zoomSpeed);
			//缩放黑框，但是缩放值不能大于，图片中设置的缩放上线。
			transform.localScale = initialScaleValue * scaleValue;
			CaculateXYWidthAndHeight();
		}
	}
}
