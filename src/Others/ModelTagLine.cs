/*
 * Draws a two-point LineRenderer from this object toward the edge of a word label and fades the
 * label and line together. DrawLine_New must run first: it caches the line, both materials and
 * their colours, the label's half-size, and the horizontal distance used to scale fading. Update
 * then redraws every frame while m_LineScale is non-zero. SetLineScale sets how far the line
 * reaches, and 0 hides it.
 */
using UnityEngine;

namespace Others
{
    public class ModelTagLine : MonoBehaviour
    {
        /// <summary>
        /// Fraction of the way from this object to the label edge; 0 stops drawing.
        /// </summary>
        public float m_LineScale;
        LineRenderer m_Line;

        protected Transform m_WordTrans;
        protected Vector3 m_WordScale;
        protected float m_Rate_WordScale;

        Material m_Mat_Line;
        Material m_Mat_Word;

        Color m_Color_Line;
        Color m_Color_Word;

        float m_Dis_Org;

        static readonly float m_Offset_Alpha = 0.6f;

        protected Vector3 v3_Offset = Vector3.zero;

        public void DrawLine_New ( Transform wordTrans, Vector3 wordScale )
        {
            m_LineScale = 0;
            m_Line = gameObject.GetComponent<LineRenderer>();
            m_WordTrans = wordTrans;
            // Half the label size, used as the label's box extents in its local space.
            m_WordScale = wordScale / 2;

            Vector3 temp = m_WordScale;
            temp.Normalize();
            m_Rate_WordScale = temp.x / temp.y;

            m_Mat_Line = m_Line.material;
            // Renderer.material returns this renderer's own material instance, so the alpha
            // changes below affect only this label.
            m_Mat_Word = m_WordTrans.GetComponentInChildren<MeshRenderer>().material;

            m_Color_Line = m_Mat_Line.color;
            m_Color_Word = m_Mat_Word.color;

            // Y is zeroed on both points so the reference distance is horizontal only.
            Vector3 temp_Word = m_WordTrans.position;
            temp_Word.y = 0;
            Vector3 temp_Line = transform.position;
            temp_Line.y = 0;

            Debug.Log("===temp_Word==="+ temp_Word);
            Debug.Log("===temp_Line===" + temp_Line);
            // This distance scales the alpha in TweenColor; a zero value skips that division.
            m_Dis_Org = Vector3.Distance(temp_Word, temp_Line);
            Debug.Log("==m_Dis_Org==" + m_Dis_Org);
        }

        void Update ()
        {
            OnDrawLine ();
        }

        public void SetLineScale(float value)
        {
            m_LineScale = value;
            if (value == 0)
            {
                // Cleared here because OnDrawLine returns early at scale 0 and would leave the old
                // line visible.
                m_Line.SetVertexCount(0);
            }
        }

        /// <summary>
        /// 绘制词条连线
        /// </summary>
        protected void OnDrawLine ()
        {
            if ( m_WordTrans == null || m_LineScale == 0 )
                return;

            // 取中心位置
            Vector3 temp_Line = Camera.main.WorldToScreenPoint( transform.position );
            Vector3 temp_Word = Camera.main.WorldToScreenPoint( m_WordTrans.position );

            // Screen offset from the label centre to the projected corner at its half-size, used
            // as the label's half width and height in pixels.
            Vector3 scale = Camera.main.WorldToScreenPoint ( m_WordTrans.TransformPoint( m_WordScale ) ) - temp_Word;

            // 计算方向
            Vector3 temp_Dir = temp_Line - temp_Word;

            // 连线起点在词条范围内则不显示
            if ( (Mathf.Abs(temp_Dir.x) < scale.x) && (Mathf.Abs(temp_Dir.y) < scale.y) )
            {
                // When the anchor falls inside the label's screen box, the line is hidden.
                m_Line.SetVertexCount(0);
                return;
            }

            temp_Dir.z = 0;
            temp_Dir.Normalize ();

            // 计算 offset
            if ( temp_Dir.x == 0 )
            {
                v3_Offset.x = 0;
                v3_Offset.y = m_WordScale.y * temp_Dir.y;
            }
            else if ( temp_Dir.y == 0 )
            {
                v3_Offset.x = m_WordScale.x * temp_Dir.x;
                v3_Offset.y = 0;
            }
            else
            {
                // Scales the direction until it first meets a box edge. With half-size (2, 1) and
                // direction (0.8, 0.6): 2/0.8 = 2.5 and 1/0.6 ≈ 1.667. The minimum, 1.667, gives
                // offset (1.333, 1.0), which lies on the top edge.
                float length = Mathf.Min ( Mathf.Abs ( m_WordScale.x / temp_Dir.x ),
                                          Mathf.Abs ( m_WordScale.y / temp_Dir.y ) );
                v3_Offset.x = temp_Dir.x * length;
                v3_Offset.y = temp_Dir.y * length;
            }

            // The local offset becomes the world point on the label's edge where the line ends.
            Vector3 dir = m_WordTrans.TransformPoint( v3_Offset );

            m_Line.SetVertexCount( 2 );
            m_Line.SetPosition ( 0, transform.position );

            // With m_LineScale 0.5, the line ends halfway to that edge point.
            m_Line.SetPosition ( 1, Vector3.Lerp ( transform.position, dir, m_LineScale ) );

            // Passes the screen z of each point, which is its depth in front of the camera.
            TweenColor ( temp_Word.z, temp_Line.z );
        }

        void TweenColor( float dis_Word, float dis_Line )
        {
            if (m_WordTrans == null || m_LineScale == 0)
                return;

            // The alpha is (line depth − word depth) / m_Dis_Org + 0.6, clamped to 0..1. With
            // depths 10 and 9 and m_Dis_Org 2, this gives 0.5 + 0.6 = 1.1, clamped to 1. A label 2
            // deeper than the anchor gives −1 + 0.6, clamped to 0.
            float a = dis_Line - dis_Word;
            // Skips the division when the label was directly above or below the anchor at setup.
            if (m_Dis_Org != 0)
            {
                a /= m_Dis_Org;
            }
            a += m_Offset_Alpha;

            a = Mathf.Clamp(a, 0, 1);
            m_Color_Word.a = a;
            m_Color_Line.a = a;

            m_Mat_Word.color = m_Color_Word;
            m_Mat_Line.color = m_Color_Line;
        }
    }
}
