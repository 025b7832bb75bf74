// Stand-in for Unity's mesh effects (Shadow, Outline): Unity is not available here; an effect keeps its colour and distance and draws nothing.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract partial class BaseMeshEffect : UIBehaviour
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }
    }

    public partial class Shadow : BaseMeshEffect
    {
        Vector2 m_EffectDistance = new Vector2(1f, -1f);
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance
        {
            get { return m_EffectDistance; }
            // Unity also dirties the graphic's vertices; not here.
            set { m_EffectDistance = new Vector2(Mathf.Clamp(value.x, -600f, 600f), Mathf.Clamp(value.y, -600f, 600f)); }
        }
        public bool useGraphicAlpha { get; set; } = true;
    }

    public partial class Outline : Shadow { }
}
