/*
 * Bridges Unity to the Android activity that hosts it: the public static methods forward messages,
 * each naming a Java method and its arguments, to the current activity object fetched through JNI.
 * That activity is held in one static field filled in Start. Until some GameInteraction instance
 * has started, the field is null: void messages are then silently dropped, and queries that use it
 * return a fixed fallback (0, false, an empty string, "Portrait", or 1 for the folder-download
 * check). The string passed to Call is the Java method name, which for a few wrappers differs from
 * the C# name.
 */
using UnityEngine;
using System;

/// <summary>
/// A MonoBehaviour only so that Start can run; the messaging methods are static and need no
/// instance reference.
/// </summary>
public class GameInteraction : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and never cleared in this class, so once set it stays set even after
    /// the component is destroyed.
    /// </summary>
    static AndroidJavaObject sAndroidJavaObject = null;

	void Awake()
	{

	}
	/// <summary>
	/// Anything called before this Start, for example from another script's Awake in the first
	/// frame, finds the field null and gets the fallback. Each instance's Start fetches the
	/// activity again and overwrites the shared field.
	/// </summary>
	void Start () {
		// UnityPlayer is the Java class of Unity's Android player; its static currentActivity
		// field holds the activity running this player.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		sAndroidJavaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

    // 移除webview中的加载中
    public static void MsgRemoveGameLoadingView()
    {
        // The log comes before the null check, so it appears even when nothing is sent.
        Debug.Log("====MsgRemoveGameLoadingView====");
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgRemoveGameLoadingView");
        }
    }
    // 展示加载动画  - 电子课件模式加载动画
    public static void MsgRemoveCWModelLoadingView()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgRemoveCWModelLoadingView");
        }
    }

    // 展示模型加载框 - 模型下载
    public static void MsgShowModelLoadingView()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowModelLoadingView");
        }
    }

    // 移除模型加载框 - 模型下载
    public static void MsgRemoveModelLoadingView()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgRemoveModelLoadingView");
        }
    }

    // 显示扫描界面
    public static void MsgShowScanView()
    {
        if (sAndroidJavaObject != null)
        {
        }
    }

    // 移除扫描界面
    public static void MsgRemoveScanView()
    {
        if (sAndroidJavaObject != null)
        {
        }
    }

    // 设置当前扫描到的marker序号-需设置
    public static void MsgSetCurMarkerIndex(int index)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSetCurMarkerIndex",index);
        }
    }

    //设置SDCard中真正存在资源的marker序号
    public static void MsgSetDownloadMarkerIndex(int index)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSetDownloadMarkerIndex",index);
        }
    }

    //按钮点击后发送的方法
	public static void MsgBtnClick(
        int btnType,
        String btnId,
        String url,
        float posX,
        float posY)
    {
        if (sAndroidJavaObject != null)
        {
            // Unity builds the JNI signature from the C# argument types, here int, string, string,
            // float, float, so the Java method is looked up with exactly that parameter list and
            // order.
            sAndroidJavaObject.Call("MsgBtnClick",btnType,btnId,url,posX,posY);
        }
    }
    //改变进度-重新获取
    public static void MsgChangeReadPercent(String actionID)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgChangeReadPercent",actionID);
        }
    }
    //扫描二维码后-发送给安卓端
    public static void MsgSendQRCode(String QRCode)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSendQRCode",QRCode);
        }
    }

    //扫描条形码后-发送给安卓端
    public static void MsgSendBarcodeCode(String barCode)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSendBarcodeCode", barCode);
        }
    }

    // 停止所有音频播放
    public static void MsgStopAllAudio()
    {
        if (sAndroidJavaObject != null)
        {

            sAndroidJavaObject.Call("MsgStopAllAudio");
        }
    }
    // 模型点击事件 通知UI端
    public static void MsgModelColliderTouchEvent(String colliderId, String colliderName)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgModelColliderTouchEvent", colliderId, colliderName);
        }
    }
    //显示marker训练loading - 加载3/3
    public static void MsgShowTrainMarkerLoading()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowTrainMarkerLoading");
        }
    }

    //移除marker训练loading - 加载3/3
    public static void MsgRemoveTrainMarkerLoading()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgRemoveTrainMarkerLoading");
        }
    }
    //点击屏幕事件-通知安卓，取消变化操作
    public static void MsgClickScreenEvent()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgClickScreenEvent");
        }
    }

    /// <summary>
    /// A result of 0 is ambiguous: it is both the fallback when there is no activity and a value
    /// the activity itself may return.
    /// </summary>
    public static int MsgIfActiveThisBook()
    {
        if (sAndroidJavaObject != null)
        {
           int value= sAndroidJavaObject.Call<int>("MsgIfActiveThisBook");
           return value;
        }
        else{
           return 0;
        }
    }

    public static void MsgGoToActiveView()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgGoToActiveView");
        }
    }

    public static void MsgShowMultiViewButton(int multiViewCount)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowMultiViewButton", multiViewCount);
        }
    }

    // 隐藏游戏指示图标
    public static void MsgHideGuideTip()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgHideGuideTip");
        }
    }

    public static void MsgTellDrawBooksModeMarker(int markerType)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgTellDrawBooksModeMarker", markerType);
        }
    }
        //子弹出页面字词背诵操作方法
    public static void MsgWordRecognitionToOffline(int markerIndex)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgWordRecognitionToOffline", markerIndex);
        }
    }

        //字词背诵中展示Loading
    public static void MsgShowWordRecognitionTip()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowWordRecognitionTip");
        }
    }

    public static void MsgRemoveWordRecognitionTip()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgRemoveWordRecognitionTip");
        }
    }

    public static void MsgClickBackBtnWhenCustomBooksMode()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgClickBackBtnWhenCustomBooksMode");
        }
    }

    public static void MsgFinishRecording()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgFinishRecording");
        }
    }

    public static void MsgShowShareRecUnAvailableTip()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowShareRecUnAvailableTip");
        }
    }


    //////////新课件模式-音频配音
    //音频播放
    public static void MsgPlayBaiKeAudio(int markerIndex)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgPlayBaiKeAudio", markerIndex);
        }
    }

    public static int MsgGetRandomModelPathIndex()
    {
        if (sAndroidJavaObject != null)
        {
           int value= sAndroidJavaObject.Call<int>("MsgGetRandomModelPathIndex");
           return value;
        }
        else{
           return 0;
        }
    }

    //deal ios back msg
    public static void MsgUnityBackStartBack()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgUnityBackStartBack");
        }
    }
    public static void MsgUnityBackOk()
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgUnityBackOk");
        }
    }

    //控制android端底部导航栏的显示和隐藏
    public static void MsgShowNavigationBar()
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgShowNavigationBar");
        }
    }

    public static void MsgDismissNavigationBar()
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgDismissNavigationBar");
        }
    }
    //全景加载界面
    public static void MsgShowPanoLoadingView()
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgShowPanoLoadingView");
        }
    }
     //全景翻页
    public static void MsgChangePage(string markerId)
    {
        if(sAndroidJavaObject!=null)
        {
            // The marker is sent as a string id, whereas the other marker messages in this class
            // send an int index.
            sAndroidJavaObject.Call("MsgChangePage",markerId);
        }
    }

    //iOS 离线指示图标 UI修改
    public static void MsgSetOfflineOritationPortrait(bool isPortrait)
    {
        if(sAndroidJavaObject!=null)
        {
            // The bool is passed directly, so the call is resolved against a boolean parameter;
            // compare MsgIsShowModel, which converts to an int first.
            sAndroidJavaObject.Call("MsgSetOfflineOritationPortrait", isPortrait);
        }

    }

    //need to unnlock book
    public static bool MsgNeedUnLockBook()
    {
        if(sAndroidJavaObject!=null)
        {
            // Without an activity this returns false, the same answer as "no unlock needed".
            bool needToUnLock=sAndroidJavaObject.Call<bool>("MsgNeedUnLockBook");
            return needToUnLock;
        }
        else{
           return false;
        }
    }
    //执行加密图书加锁时 通知安卓端锁相关的btnId
    public static void MsgWirteSecurityBookLockBtnName(string btnId)
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgWirteSecurityBookLockBtnName",btnId);
        }
    }

    public static void MsgShowSecurityTypeBookLoadingView(string loadingArray)
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgShowSecurityTypeBookLoadingView",loadingArray);
        }
    }

    public static void MsgShowPanoSecurityTypeBookLoadingView(string loadingArray)
    {
        if(sAndroidJavaObject!=null)
        {
            sAndroidJavaObject.Call("MsgShowPanoSecurityTypeBookLoadingView",loadingArray);
        }
    }

    //暂定Unity全局
	public static void MsgPauseUnity()
	{
		if(sAndroidJavaObject!=null)
		{
			// Only notifies the activity; this method itself changes no Unity state such as
			// Time.timeScale.
			sAndroidJavaObject.Call("MsgPauseUnity");
		}
	}

	//恢复Unity全局
	public static void MsgResumeUnity()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgResumeUnity");
		}
	}
    // ios隐藏游戏背景图和麦克风
    public static void MsgUnityHideGroudShow()
    {
        if(sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgUnityHideGroudShow");
        }
    }

    // 显示游戏背景图和麦克风
    public static void MsgUnityHideGroudHide()
    {
        if(sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgUnityHideGroudHide");
        }
    }

    //Android 判断是否隐藏顶部和底部
    public static void MsgSetHeadFooterVisibility(bool bl)
    {
        if(sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSetHeadFooterVisibility", bl);
        }
    }

    //操作view是否显示
    public static void MsgShowOperatinView(bool bl)
    {
        if(sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgShowOperatinView",bl);
        }
    }


    //跳转扫一扫按钮
    public static void MsgSetJumpToOffineBtnVisible(bool bl)
    {
        if (sAndroidJavaObject != null)
        {
            sAndroidJavaObject.Call("MsgSetJumpToOffineBtnVisible", bl);
        }
        // Logged whether or not a message was sent.
        Debug.Log("==MsgSetJumpToOffineBtnVisible=="+bl);
    }

    //判断是否需要关闭抗锯齿
    public static bool MsgNeedCloseAntiAliasing()
    {
        if(sAndroidJavaObject!=null)
        {
            bool needClose=sAndroidJavaObject.Call<bool>("MsgNeedCloseAntiAliasing");
            return needClose;
        }
        else{
           return false;
        }
    }

	//新课件模式对相机截图做处理
	public static void MsgIsNewCwScreenShotMode(bool bl)
	{
		if(sAndroidJavaObject!=null)
        {
			sAndroidJavaObject.Call("MsgIsNewCwScreenShotMode",bl);
        }

	}

	//新课件模式重置按钮事件
	public static void MsgIsNewCwResetMode(bool bl)
	{
		if(sAndroidJavaObject!=null)
        {
			sAndroidJavaObject.Call("MsgIsNewCwResetMode",bl);
        }

	}

	//新课件延时截屏
	public static void MsgCanDoScreenShot()
	{
		if(sAndroidJavaObject!=null)
        {
			sAndroidJavaObject.Call("MsgCanDoScreenShot");
        }
	}

	//显示书皮
	public static void MsgShowBookCover()
	{
		if(sAndroidJavaObject!=null)
        {
			sAndroidJavaObject.Call("MsgShowBookCover");
        }
	}

	//关闭Unity
	public static void MsgFinishActivity()
	{
		if(sAndroidJavaObject!=null)
		{
			// Only asks the activity to finish; nothing on the Unity side is torn down here before
			// the call.
			sAndroidJavaObject.Call("MsgFinishActivity");
		}
	}
	//展示视频
	public static void MsgShowVideo(string url)
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowVideo",url);
		}
	}
	//获取当前bookName
	public static string MsgGetCurrentBookName()
	{
		if(sAndroidJavaObject!=null)
		{
			// The Java method called is getBookGuid, whose name differs from this wrapper's; an
			// empty string from this method means there was no activity.
			string bookName= sAndroidJavaObject.Call<string>("getBookGuid");
			return bookName;
		}
		else{
			return string.Empty;
		}
    }
	public static string MsgGetCurrentModelID(){
		if(sAndroidJavaObject!=null)
		{
			// Also calls a Java method with a name of its own, getCurrentModelID.
			string modelID= sAndroidJavaObject.Call<string>("getCurrentModelID");
			return modelID;
		}
		else{
			return string.Empty;
		}
	}
	//判断隐藏彩蛋特效的开关
	public static bool MsgIsSuperColorEggs(){
		if(sAndroidJavaObject!=null)
        {
            bool isColorEggs=sAndroidJavaObject.Call<bool>("MsgIsSuperColorEggs");
            return isColorEggs;
        }
        else{
           return false;
        }
	}

	//调用android变成阿拉丁神灯的方法
	public static void MsgPutMagicLamp()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgPutMagicLamp");
		}

	}

	//激活重置按钮
	//前半区.有大于等于1个内置按钮 或 右侧单透按钮是开启状态,显示重置按钮
	public static void MsgActiveResetButton()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgActiveResetButton");
		}
	}

	//向Android端申请资源存储根路径
	public static string MsgGetCommonPath()
	{
		if(sAndroidJavaObject!=null)
		{
			string bookName= sAndroidJavaObject.Call<string>("MsgGetCommonPath");
			return bookName;
		}
		else{
			return string.Empty;
		}
	}
	//向Android端获取资源存储路径前缀
	public static string MsgGetCommonPathPrefix()
	{
		// Unlike the other wrappers, this does not use the activity field: it opens the Java
		// constants class directly and reads its static COMMON_PATH string. It therefore does not
		// depend on Start having run.
		AndroidJavaClass jc = new AndroidJavaClass("com.tellalor.oldapp.dreambook.constant.TELLALORConstant");
		string value = string.Empty;
		if (jc != null)
		{
			value = jc.GetStatic<string>("COMMON_PATH");
		}
		return value;
	}

	//自测题
	public static void MsgShowAnserView()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowAnserView");
		}
	}

	//解除重置按钮激活
	//如果 内置按钮数量为0 且 右侧单透不是开启状态, 则隐藏重置按钮
	public static void MsgDisActiveResetButton()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgDisActiveResetButton");
		}
	}
	//获取高清高速相机分辨率的比例系数
	public static float MsgGetMarkerSizeRatio()
	{
		if(sAndroidJavaObject!=null)
		{
			// Logged on every successful call; the fallback without an activity is 0.
			float ratio=sAndroidJavaObject.Call<float>("MsgGetMarkerSizeRatio");
            Debug.Log("ratio========="+ratio);
			return ratio;
		}
		else{
			return 0;
		}
	}

    //通知Android端会进入scan模式
	public static void MsgIsScanMode()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgIsScanMode");
		}
	}
	//隐藏小手指示
	public static void MsgIsNoData()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgIsNoData");
		}
	}
	//显示小手指示
	public static void MsgIsData()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgIsData");
		}
	}
	//查询Marker没有对应资源则直接返回
	public static bool MsgIsMarkerNotExist(int index)
	{
		if(sAndroidJavaObject!=null)
		{
			// Both the activity's answer and the logged value come from this one call.
			bool estimatedStatus=sAndroidJavaObject.Call<bool>("MsgIsMarkerNotExist",index);
            Debug.Log("==MsgIsMarkerNotExist=="+estimatedStatus);
			return estimatedStatus;
		}
		else{
			return false;
		}
	}

	//通知Android端当前识别到的marker序号
	public static void MsgSetQueryMarkerIndex(int index)
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgSetQueryMarkerIndex", index);
		}

	}
	//通知Android端改变动画屏幕方向
	public static void MsgSetLandscapeScanUIVisible(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgSetLandscapeScanUIVisible");
		}
	}
	//通知Android端显示资源待下载提示语
	public static void MsgShowDownloadingTips(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowDownloadingTips");
		}
	}
	//通知Android端下载待下载提示语
	public static int  MsgCheckFolderIsDownloadedAtIndex(int markerIndex){
		// With no activity this returns 1, unlike the other int queries in this class, which fall
		// back to 0.
		if(sAndroidJavaObject!=null)
        {
			int value=sAndroidJavaObject.Call<int>("MsgCheckFolderIsDownloadedAtIndex",markerIndex);
			return value;
        }
        else{
           return 1;
        }
	}
	//隐藏游戏时隐藏头部和底部的view
	public static void MsgHideHeadViews(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgHideHeadViews");
		}
	}
	//显示游戏是显示头部和底部的view
	public static void MsgShowHeadViews(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowHeadViews");
		}
	}
	//申请存储根路径
	public static string MsgGetResStoreRootPath(){
	   if(sAndroidJavaObject!=null)
		{
			string value=sAndroidJavaObject.Call<string>("MsgGetResStoreRootPath");
			return value;
		}
        else{
           return string.Empty;
        }
	}
	//通知Android端对锯齿处理
	public static bool MsgGetIsSmoothStyle(){
		if(sAndroidJavaObject!=null)
		{
			bool estimatedStatus=sAndroidJavaObject.Call<bool>("MsgGetIsSmoothStyle");
            // Logged so the anti-aliasing answer shows up in the device log.
            Debug.Log("==MsgGetIsSmoothStyle=="+estimatedStatus);
			return estimatedStatus;
		}
		else{
			return false;
		}
	}
	//通知Android检查高清高速镜头获取情况
	public static bool MsgGetIsARCamereOn(){
		if(sAndroidJavaObject!=null)
		{
			bool estimatedStatus=sAndroidJavaObject.Call<bool>("MsgGetIsARCamereOn");
            Debug.Log("==MsgGetIsARCamereOn=="+estimatedStatus);
			return estimatedStatus;
		}
		else{
			return false;
		}
	}
	//显示Unity全局提示 高清高速摄像头获取失败，无法启动摄像头
	public static void MsgShowNoCameraDialog(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowNoCameraDialog");
		}
	}

	//Android重置按钮展示时，若是首次展示,则3秒消失。
	//若是次数展示，则立即消失
	//0,全景模式,重置按钮默认的透明度自动消失的方式；
	//1,模型模式,重置按钮默认的隐藏方式， 3秒自动消失；
	//2,模型模式,重置按钮立即消失；
	public static void MsgSetResetType(int index){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgSetResetType",index);
		}
	}
	//某个book是否需要登录校验质量
	public static bool MsgGetMarkerIsLocked(int markerIndex){
		if(sAndroidJavaObject!=null)
		{
			// False both when the marker is reported unlocked and when there is no activity.
			bool estimatedStatus=sAndroidJavaObject.Call<bool>("MsgGetMarkerIsLocked",markerIndex);
			return estimatedStatus;
		}
		else{
			return false;
		}
	}

	public static void MsgShowSimilarMarker(string str)
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowSimilarMarker",str);
		}
	}

	public static void MsgHideSimilarMarker(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgHideSimilarMarker");
		}

	}

	public static void MsgPlayKnowledageVideo(string str){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgPlayKnowledageVideo",str);
		}
	}

	public static void MsgPlayKnowledageWebview(string str){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgPlayKnowledageWebview",str);
		}
	}

	//游戏室显示方向指示
	public static void ShowJoystickNavi(){
		if(sAndroidJavaObject!=null)
		{
			// The C# name lacks the Msg prefix, but the Java method called is MsgShowJoystickNavi.
			sAndroidJavaObject.Call("MsgShowJoystickNavi");
		}
	}

	public static string GetScanOritation(){
		if(sAndroidJavaObject!=null)
		{
			string orientation=sAndroidJavaObject.Call<string>("GetScanOritation");
			return orientation;
		}
		else{
			// With no activity, the result is the literal "Portrait", so the default orientation
			// is portrait.
			return "Portrait";
		}
	}

	public static void MsgIsShowModel(bool isShowModel){
		// Logged before the null check, so the requested state is visible even when nothing is
		// sent.
		Debug.Log("==MsgIsShowModel=="+isShowModel);
		if(sAndroidJavaObject!=null)
		{
			if(isShowModel){
				// The bool becomes 1 or 0, so the Java method is resolved with an int parameter
				// rather than a boolean one; true sends 1 and false sends 0.
				sAndroidJavaObject.Call("MsgIsShowModel",1);
			}else{
				sAndroidJavaObject.Call("MsgIsShowModel",0);
			}

		}
	}
	public static void MsgIsJoystickGameModel(bool bl){
		if(sAndroidJavaObject!=null)
		{
			if(bl){
				// Same int conversion as MsgIsShowModel: true sends 1, false sends 0.
				sAndroidJavaObject.Call("MsgIsJoystickGameModel",1);
			}else{
				sAndroidJavaObject.Call("MsgIsJoystickGameModel",0);
			}
		}
	}

	public static void MsgSetBackViewVisibility(int i) {
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgSetBackViewVisibility",i);
		}
	}
	//获取资源用的包名文件夹
	public static string MsgGetBookCoverFloder()
	{
		if(sAndroidJavaObject!=null)
		{
			string bookName= sAndroidJavaObject.Call<string>("MsgGetBookCoverFloder");
			return bookName;
		}
		else{
			return string.Empty;
		}
	}

	//发送原始视频数据给Android端
	public static void MsgSendScanningData(string str)
	{
		if(sAndroidJavaObject!=null)
		{
			// The whole payload crosses JNI as a single Java string on each call.
			sAndroidJavaObject.Call("MsgSendScanningData",str);
		}
	}

	//新课件模式 探讨延时提示消失功能
	public static void MsgIsNewResetModel(bool bl){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgIsNewResetModel",bl);
		}
	}

	//通知android端 曝光缺失资源的url和iCode,需要下载缺失资源时需要知道这些资料
	public static void MsgMissingResources(){
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgMissingResources");
		}
	}

	//获取android端计算好的状态栏高度
	public static float MsgGetStatusBarHeight(){
		if(sAndroidJavaObject!=null)
		{
			// The height comes from the activity as a float; 0 when there is no activity.
			float statusBarH=sAndroidJavaObject.Call<float>("MsgGetStatusBarHeight");
			 return statusBarH;
		}else{
			return 0;
		}
	}

	//隐藏转到离线扫一扫的按钮
	public static void MsgHideToOffLineView()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgHideToOffLineView");
		}
	}

	//显示转到离线扫一扫的按钮
	public static void MsgShowToOffLineView()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowToOffLineView");
		}
	}

	//Unity Pause = true  时调用
	public static void MsgReleaseCam()
	{
		if(sAndroidJavaObject!=null)
		{
			// Sends only a notice; this method releases no Unity-side camera object itself.
			sAndroidJavaObject.Call("MsgReleaseCam");
		}
	}


	//显示游戏按钮--四周
	public static void MsgShowBuiltInGameBtn()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgShowBuiltInGameBtn");
		}
	}

	//隐藏游戏按钮--四周
	public static void MsgHideBuiltInGameBtn()
	{
		if(sAndroidJavaObject!=null)
		{
			sAndroidJavaObject.Call("MsgHideBuiltInGameBtn");
		}
	}
    //重新激活
	public static void MsgRealChangeLandScape()
	{
		if(sAndroidJavaObject!=null)
		{
            // Logged only inside the null check, so unlike MsgSetJumpToOffineBtnVisible, nothing
            // is logged when no activity is set.
            Debug.Log("======== MsgRealChangeLandScape===========");
			sAndroidJavaObject.Call("MsgRealChangeLandScape");
		}
	}
    //竖屏激活
	public static void MsgRealChangePortrait()
	{
		if(sAndroidJavaObject!=null)
		{
            Debug.Log("======== MsgRealChangePortrait===========");
			sAndroidJavaObject.Call("MsgRealChangePortrait");
		}
	}

}
