/*
 * Static helpers that add a UIController to a target object and point it at a UI object's renderer
 * and a texture. The first overload also adds a bezier2 DrawLine1 at the line start and links the
 * line and the controller both ways.
 */
using UnityEngine;

[System.Serializable]
public class CommanClass {

    public static UIController AddUIController (Transform ActionT , Material line_Mat , Transform line_start , Transform UI , Texture2D tex) {
        DrawLine1 dl = line_start.gameObject.AddComponent<DrawLine1>();
        dl.mat = line_Mat;
        dl.width = 0.025f;
        dl.lineType = LineType.bezier2;

        UIController uic = ActionT.gameObject.AddComponent<UIController>();
        uic.line = dl;
        uic.render = UI.GetComponent<Renderer>();
        uic.tex = tex;

        // The back-reference is required because DrawLine1.OnGUI calls uic.Show every pass.
        dl.uic = uic;
        return uic;
    }

    public static void AddUIController (Transform ActionT , Transform UI , Texture2D tex) {
        UIController uic = ActionT.gameObject.AddComponent<UIController>();
        uic.render = UI.GetComponent<Renderer>();
        uic.tex = tex;
    }

}
