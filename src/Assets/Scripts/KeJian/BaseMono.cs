using UnityEngine;

// 可见播所有组件的基类
// 好处：1 设置对象统一初始化的方法,避免重名,规范操作
public class BaseMono : MonoBehaviour
{

    // 给派生类提供
    public virtual void InitToKeJianManager()
    {
    }
}
