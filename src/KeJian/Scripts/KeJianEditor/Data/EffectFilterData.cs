/*
 * Effect-settings assets that each turn into a live effect component on an actor. Each Init
 * override locates an object under actorTrans, attaches the matching effect, copies the asset's
 * settings onto it, calls the effect's Init last so it sees those settings, and returns the
 * effect. Most subclasses add the component to an object found by their configured path, so that
 * path must name an existing descendant of the actor. ParticleEffData instead instantiates a
 * prefab under a parent object. Every call adds a new component or instance; nothing already
 * attached is reused.
 */
using System;
using KeJian.Effect;

namespace KeJian.Data
{
    public class AnimEffData : BaseEffData
    {
        public string m_AnimObjPath;

        public UnityEngine.RuntimeAnimatorController m_AnimatorCtrl;

        public AnimEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            // The base call returns null, and its result is ignored.
            base.Init(actorTrans);

            // The Animator goes on the same object as the effect and receives the controller
            // before eff.Init runs.
            AnimEffect eff = actorTrans.FindChild(m_AnimObjPath).gameObject.AddComponent<AnimEffect>();
            UnityEngine.Animator anim = eff.gameObject.AddComponent<UnityEngine.Animator>();
            anim.runtimeAnimatorController = m_AnimatorCtrl;
            eff.m_AutoClose = m_AutoClose;
            eff.Init();
            return eff;
        }
    }

    public class ChangeMatEffData : BaseEffData
    {
        public UnityEngine.Material m_TargetMat;

        public string m_ChangeMatObjPAth;
        public ChangeMatEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);
            ChangeMatEffect eff = actorTrans.FindChild(m_ChangeMatObjPAth).gameObject.AddComponent<ChangeMatEffect>();
            eff.m_AutoClose = m_AutoClose;
            eff.m_TargetMat = m_TargetMat;
            eff.Init();
            return eff;
        }
    }

    public class ColorSwipeEffData : BaseEffData
    {
        public UnityEngine.Color m_Color0;

        public UnityEngine.Color m_Color1;

        /// <summary>
        /// Defaults to a straight ramp from 0 at time 0 to 1 at time 1.
        /// </summary>
        public UnityEngine.AnimationCurve m_AC = UnityEngine.AnimationCurve.Linear(0f, 0, 1, 1);

        public UITweener.Style m_LoopStyle;

        public float m_Duration;

        public string m_ColorSwipeObjPath;
        public ColorSwipeEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);
            ColorSwiperEffect eff = actorTrans.FindChild(m_ColorSwipeObjPath).gameObject.AddComponent<ColorSwiperEffect>();
            eff.m_AutoClose = m_AutoClose;
            eff.m_Color0 = m_Color0;
            eff.m_Color1 = m_Color1;
            eff.m_AC = m_AC;
            eff.m_LoopStyle = m_LoopStyle;
            eff.m_Duration = m_Duration;
            eff.Init();
            return eff;
        }
    }

    public class ParticleEffData : BaseEffData
    {
        public UnityEngine.GameObject m_ParticlePrefab;
        public string m_ParentPath;

        public ParticleEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);

            UnityEngine.Transform particleParent = null;
            // An empty parent path falls back to a child named EffectPlayer. If nothing is found,
            // the parent is null and the particle object stays at the scene root.
            if (string.IsNullOrEmpty(m_ParentPath))
            {
                particleParent = actorTrans.FindChild("EffectPlayer");
            }
            else
            {
                particleParent = actorTrans.FindChild(m_ParentPath);
            }
            UnityEngine.GameObject pObj = UnityEngine.Object.Instantiate(m_ParticlePrefab) as UnityEngine.GameObject;
            UnityEngine.Transform pTrans = pObj.transform;
            pTrans.SetParent(particleParent);
            ParticleEffect pEff = pObj.AddComponent<ParticleEffect>();
            pEff.m_AutoClose = m_AutoClose;
            // These are applied after reparenting, so the instance takes the prefab's own local
            // offset, rotation and scale relative to the chosen parent, not the placement
            // Instantiate gave it.
            pTrans.localPosition = m_ParticlePrefab.transform.localPosition;
            pTrans.localEulerAngles = m_ParticlePrefab.transform.localEulerAngles;
            pTrans.localScale = m_ParticlePrefab.transform.localScale;
            pEff.Init();
            return pEff;
        }
    }

    public class TextureChangeEffData : BaseEffData
    {
        /// <summary>
        /// Starts as an array of two null slots.
        /// </summary>
        public UnityEngine.Texture[] m_Textures = new UnityEngine.Texture[2];

        public int m_DefultTexIndex;

        public float m_MaxProgress = 1;

        public float m_Duration;

        public bool m_IsLoop;

        public string m_TexChangeObjPath;

        public TextureChangeEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);
            TextureChangerEffect eff = actorTrans.FindChild(m_TexChangeObjPath).gameObject.AddComponent<TextureChangerEffect>();
            eff.m_AutoClose = m_AutoClose;
            eff.m_DefultTexIndex = m_DefultTexIndex;
            eff.m_Duration = m_Duration;
            eff.m_MaxProgress = m_MaxProgress;
            eff.m_Textures = m_Textures;
            eff.m_IsLoop = m_IsLoop;
            eff.Init();
            return eff;
        }
    }

    public class ToggleAbleEffData : BaseEffData
    {

        public ToggleDisAbleEffect.AbleType m_AbleType;

        public string m_ToggleObjPath;

        public ToggleAbleEffData()
        {
        }

        public override BaseEffect Init(UnityEngine.Transform actorTrans)
        {
            base.Init(actorTrans);
            var eff = actorTrans.FindChild(m_ToggleObjPath).gameObject.AddComponent<ToggleDisAbleEffect>();
            // Always false here, whatever m_AutoClose the asset holds.
            eff.m_AutoClose = false;
            eff.m_AbleType = m_AbleType;
            eff.Init();
            return eff;
        }
    }
}
