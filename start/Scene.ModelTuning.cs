// The model-tuning test ("model-tuning"): changeSize on a model, whose arrow keys stretch it (right/left: wider and
// narrower, up/down: deeper and shallower) and dim its face's rim light, which fades back in when the keys are let go.
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        public static void ModelTuning()
        {
            // The face's rim-light material, at its full amount.
            Material face = new Material(Shader.Find("Custom/RimLight")) { name = "Face" };
            face.SetFloat("_Amount", 0.6f);

            GameObject model = new GameObject("Model");
            model.AddComponent<MeshFilter>();
            model.AddComponent<MeshRenderer>().sharedMaterial = face;
            changeSize tuning = model.AddComponent<changeSize>();
            tuning.m_scaleSpeed = 1f;
            tuning.m_matFace = face;

            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 1, -5);
            cam.AddComponent<Camera>();
        }
    }
}
