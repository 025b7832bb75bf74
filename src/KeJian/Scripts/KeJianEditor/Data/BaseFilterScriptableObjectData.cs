/*
 * Base asset for effect settings; subclasses override Init to attach an effect, and this one
 * returns null.
 */
using UnityEngine;
using Common;
using KeJian.Effect;

namespace KeJian.Data {
    public class BaseEffData : ScriptableObject
    {
        [HideInInspector]
        public BaseEffect m_Eff;
        public bool m_AutoClose;

        public virtual BaseEffect Init(Transform actorTrans)
        {
            return null;
        }
    }
}
