// The packs of the example 4D courseware lesson (KeJian), as its resource folder's bundles hold them: the model pack
// (ZiYuanKu/Model/modelAnim.unity3d: the model and its animator controller) and the effect pack (ZiYuanKu/Effect/effect.unity3d).
using KeJian.Data;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        static void BuildPacksKeJian()
        {
            GameObject model = GameObject.CreatePrefab("Model");
            model.AddComponent<Animator>();
            PackChild(model, "Crater");

            // Act0 narrates, shows the first picture callout, opens the first model button, plays the first effect and
            // takes the callout away again; each action's end asks for the next.
            RuntimeAnimatorController animCtrl = new RuntimeAnimatorController { name = "AnimCtrl" };
            animCtrl.animationClips = new[]
            {
                PackClip("Idle", 1f, WrapMode.Loop),
                PackClip("Act0", 2f, WrapMode.Once, PackEvent(0.1f, "PlayAudio", 0), PackEvent(0.2f, "PlayUIImg", 0),
                    PackEvent(0.3f, "OpenBtn", 0), PackEvent(0.4f, "PlayEff", 0), PackEvent(1.2f, "StopUIImg", 0), PackEvent(2f, "PlayNext", 0)),
                PackClip("Act1", 1f, WrapMode.Once, PackEvent(1f, "PlayNext", 0)),
            };
            AssetBundle.AddBundle("modelAnim.unity3d", model, model, animCtrl);

            // Smoke rising from the model's crater.
            GameObject smoke = GameObject.CreatePrefab("Smoke");
            PackParticle(smoke);
            ParticleEffData smokeData = ScriptableObject.CreateInstance<ParticleEffData>();
            smokeData.name = "EffectData_0";
            smokeData.m_ParticlePrefab = smoke;
            smokeData.m_ParentPath = "Model/Crater";
            AssetBundle.AddBundle("effect.unity3d", smokeData, smokeData, smoke);
        }
    }
}
