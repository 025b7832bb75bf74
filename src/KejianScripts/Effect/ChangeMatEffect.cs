/*
 * Swaps the material on a set of child objects under an actor to one target material while the
 * effect plays, and puts each object's own material back when it stops. The data class resolves
 * its relative child paths under the actor transform. It adds the effect component to the object
 * at the first path, copies the target material and auto-close flag, then calls Init. Init caches
 * each target's Renderer and current material. PlayEff and StopEff both loop over the renderer
 * array that Init creates, so Init must run first.
 */
using UnityEngine;
using KeJian.Data;
using KeJian.Effect;

namespace KeJian.Data
{
    //材质球切换（多个）特效类数据
    public class ChangeMutiMatEffData : BaseEffData
    {
        public Material m_TargetMat;
        public string[] m_ChangeMatObjPath;

        public override BaseEffect Init(Transform actorTrans)
        {
            base.Init(actorTrans);
            // An empty path list returns null and creates nothing. Otherwise the component is
            // hosted on the object at the first path, which is also the first entry in
            // m_TargetObjs.
            if (m_ChangeMatObjPath.Length > 0)
            {
                ChangeMutiMatEffect newEffect = actorTrans.FindChild(m_ChangeMatObjPath[0]).gameObject.AddComponent<ChangeMutiMatEffect>();
                newEffect.m_AutoClose = this.m_AutoClose;
                newEffect.m_TargetMat = this.m_TargetMat;
                newEffect.m_TargetObjs = new Transform[m_ChangeMatObjPath.Length];
                for (int i = 0; i < m_ChangeMatObjPath.Length; i++)
                {
                    string path = m_ChangeMatObjPath[i];
                    // A path that FindChild cannot resolve leaves a null slot, and Init skips that
                    // slot.
                    newEffect.m_TargetObjs[i] = actorTrans.FindChild(path);
                }
                // Init is called only after m_TargetObjs is filled, because it sizes its renderer
                // and material arrays from that array.
                newEffect.Init();
                return newEffect;
            }
            else
            {
                return null;
            }
        }
    }
}

namespace KeJian.Effect
{
    //材质球切换特效（多个）
    [AddComponentMenu(@"4D课件脚本/特效脚本/材质球切换特效（多个）")]
    public class ChangeMutiMatEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "材质球切换特效（多个）";
            }
        }
        //目标材质
        public Material m_TargetMat;
        //目标物体，可设置多个
        public Transform[] m_TargetObjs;

        //实时的渲染器
        private Renderer[] m_Renderers;
        //记录的默认材质（原始材质）
        private Material[] m_DefMats;

        public override void Init()
        {
            base.Init();
            //记录原来的所有材质
            m_Renderers = new Renderer[m_TargetObjs.Length];
            m_DefMats = new Material[m_TargetObjs.Length];
            for (int i = 0; i < m_TargetObjs.Length; i++)
            {
                //赋值默认值
                if (m_TargetObjs[i])
                {
                    // A target with no Renderer leaves both its m_Renderers and m_DefMats slots
                    // null, so indices stay aligned across the arrays.
                    m_Renderers[i] = m_TargetObjs[i].GetComponent<Renderer>();
                    if (m_Renderers[i])
                    {
                        m_DefMats[i] = m_Renderers[i].material;
                    }
                }
            }
        }

        public override void PlayEff()
        {
            base.PlayEff();
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                if (m_Renderers[i])
                {
                    //切换材质
                    m_Renderers[i].material = m_TargetMat;
                }
            }
        }

        public override void StopEff()
        {
            // The same null check as PlayEff, so only slots that had a renderer in Init get their
            // cached material back.
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                if (m_Renderers[i])
                {
                    //切换回原材质
                    m_Renderers[i].material = m_DefMats[i];
                }
            }
            //关闭动画
            base.StopEff();
        }
    }
}
