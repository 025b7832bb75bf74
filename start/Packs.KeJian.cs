// The packs of the example 4D courseware lesson (KeJian), as its resource folder's bundles hold them: the model pack
// (ZiYuanKu/Model/modelAnim.unity3d: the model, with places for a word label, and its animator controller) and the
// effect pack (ZiYuanKu/Effect/effect.unity3d).
using System.Linq;
using KeJian.Data;
using Others;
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
            Transform label = PackChild(model, "Label").transform;
            label.localPosition = new Vector3(1f, 1f, 0f);
            label.localScale = Vector3.one * 0.01f;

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
            // A point's clip draws out the leader line of a word label put on the crater.
            foreach (AnimationClip clip in animCtrl.animationClips.Skip(1))
                clip.SetCurve("Crater/WordLine(Clone)", typeof(ModelTagLine), "m_LineScale", AnimationCurve.Linear(0f, 0f, 0.3f, 1f));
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
