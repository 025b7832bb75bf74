/*
 * Serializable records describing one panorama node and the hotspots placed in it. InfoData holds
 * the node's button ID, scene path, background audio and image, plus one list per hotspot kind:
 * audio, image, video, 3D model, scene, website and mini-game. Each hotspot record carries a name
 * or ID and a Vector3 position, and most also carry a mount point name. Model and scene records
 * add done and undone images, a scale and loading caption, animation and sound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region 结构体定义
/// <summary>
/// Every list starts as null rather than empty, so code reading an InfoData has to handle a missing
/// list.
/// </summary>
[Serializable] 
public class InfoData
{
    //首页节点界面ID
    public string button_ID;
    //场景名字
    public string unity3dPath;
    //背景
    public string backAudio;
    public string imageName;
    //音频list
    public List<AudioData> audios = null;
    //图片list
    public List<ImageData> images = null;
    //视频list
    public List<VideoData> videos = null;
    //3d模型list
    public List<ThreeDModelData> modelDatas = null;
    //场景list
    public List<SceneData> scenes = null;
    //网站list
    public List<WebsiteData> websites = null;
    //添加全景转小游戏挂载项
    public List<GameOutData> gameOutDatas = null;
}

/// <summary>
/// AudioData, ImageData, VideoData and WebsiteData share one shape: a name, a position and a mount
/// point name, with both strings defaulting to null.
/// </summary>
[Serializable] 
public class AudioData
{
    //资源点名字（音频名字）
    public string audioName = null;
    //位置
    public Vector3 audioPos;
    //挂点名称
    public string pointName = null;
}

[Serializable] 
public class ImageData
{
    //资源点名字（图片名字）
    public string imageName = null;
    //位置
    public Vector3 imagePos;
    //挂点名称
    public string pointName = null;
}

[Serializable] 
public class VideoData
{
    //资源点名字（视频名字）
    public string videoName = null;
    //位置
    public Vector3 videoPos;
    //挂点名称
    public string pointName = null;
}

/// <summary>
/// imageScale is a string here, while sceneScale is a Vector3.
/// </summary>
[Serializable] 
public class ThreeDModelData
{
    //资源点名字（3d模型名字）
    public string modelName = null;
    //位置
    public Vector3 modelPos;
    //挂点名称
    public string pointName = null;
    
    //未完成状态的贴图
    public string undone_image;
    //完成状态的贴图
    public string done_image;
    //缩放 
    public Vector3 sceneScale;
    //加载用文本
    public string loading_caption;
    //加载用动画
    public string loading_animation;
    //加载用音乐
    public string loading_sound;
    //图片缩放大小
    public string imageScale;
}

/// <summary>
/// Despite its comment, textureList holds Texture objects, not path strings.
/// </summary>
[Serializable] 
public class SceneData
{
    //场景按钮ID
    public string sceneButton = null;
    //位置
    public Vector3 scenePos;
    //挂点名称
    public string pointName = null;
    
    //未完成状态的贴图
    public string undone_image;
    //完成状态的贴图
    public string done_image;
    //缩放 
    public Vector3 sceneScale;
    //加载用文本
    public string loading_caption;
    //加载用动画
    public string loading_animation;
    //加载用音乐
    public string loading_sound;
    //资源路径
    public Texture[] textureList;
    //图片大小
    public string imageScale;
}

[Serializable] 
public class WebsiteData
{
    //网站普通的ID
    public string websiteName = null;
    //位置
    public Vector3 websitePos;
    //挂点名称
    public string pointName = null;
}

//小游戏挂点类
public class GameOutData
{
    //小游挂载戏在XML文件读取的名字
    public string gameOutDataName = null;
    //挂载的位置
    public Vector3 gameOutDataPos;

    //未完成状态的贴图
    public string undone_image;
    //完成状态的贴图
    public string done_image;
    //加载用音乐
    public string loading_sound;
    //整个小游戏的大小
    public Vector3 gameOutDataScale;
}
#endregion
