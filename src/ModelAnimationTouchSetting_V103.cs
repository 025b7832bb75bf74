using UnityEngine;

/// <summary>
/// 模型点击动画的设置（ModelAnimationTouchControl_V103 读取）
/// </summary>
public class ModelAnimationTouchSetting_V103 : MonoBehaviour {
    //待机动画
    public Animation_obj objIdle;
    //路径动画与其碰撞体
    public objPathClass_V103 objPath;
    //路径待机动画
    public Animation_obj objPathIdle;
    //可点击的部件
    public MHS_TouchObject[] touchObjects;
}
