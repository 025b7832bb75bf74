using UnityEngine;

/// <summary>
/// 相机上的画线：从模型上的点画到它的标签（model 即起点 t1，ui 即终点 t2）
/// </summary>
public class DrawLine : DrawLine1 {

    // 起点与终点由调用者给出，这里只取材质
    void Start() {
        mat = GameGlobal.m_gamecontrol.bm_Transparent;
    }

    public Transform model {
        get { return t1; }
        set { t1 = value; }
    }

    public Transform ui {
        get { return t2; }
        set {
            t2 = value;
            uic = null;
            if (value != null) {
                uic = value.GetComponent<UIController>();
                if (uic == null) {
                    uic = value.gameObject.AddComponent<UIController>();
                    uic.render = value.GetComponent<Renderer>();
                }
            }
        }
    }
}
