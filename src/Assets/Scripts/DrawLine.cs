/*
 * Feeds the inherited line drawing. model maps straight to t1. Each LateUpdate turns the ui
 * label's world position into a viewport point, using its root canvas's world camera or, if there
 * is none, Camera.main.
 */
using UnityEngine;

/// <summary>
/// 相机上的画线：从模型上的点画到它的标签（model 即起点 t1，ui 即终点：标签在显示它的相机里的位置 t2_Pos）
/// </summary>
public class DrawLine : DrawLine1 {

    //终点的标签，由界面相机显示
    private Transform label;

    // 起点与终点由调用者给出，这里只取材质
    void Start() {
        mat = GameGlobal.m_gamecontrol.bm_Transparent;
    }

    // 每帧把标签在它画布的相机（没有则主相机）里的视口位置作为终点
    void LateUpdate() {
        if (label == null) {
            return;
        }
        Canvas canvas = label.GetComponentInParent<Canvas>();
        Camera cam = canvas != null && canvas.rootCanvas.worldCamera != null ? canvas.rootCanvas.worldCamera : Camera.main;
        t2_Pos = cam.WorldToViewportPoint(label.position);
    }

    public Transform model {
        get { return t1; }
        set { t1 = value; }
    }

    public Transform ui {
        get { return label; }
        set {
            label = value;
            // Changing the label clears t2 and uic, then reuses or adds a UIController on the new
            // label.
            t2 = null;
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
