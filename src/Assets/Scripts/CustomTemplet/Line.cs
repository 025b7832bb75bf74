/*
 * Draws a flat ribbon each GUI pass, from a point on this object (its first child) to a target
 * transform, using immediate-mode GL quads and a material. The link point's screen position under
 * m_TagCam is mapped back into Camera.main's world. Both endpoints then become main-camera
 * viewport coordinates, which GL.LoadOrtho maps onto the screen. m_LineType chooses how the path
 * is built: a straight segment, a Z shape, or a two-part curve sampled at a step count.
 * RenderVerts widens the path into vertex pairs with UVs along its length. Toggle sets or clears
 * the target and enables the component; ToggleShowViewHide hides the line without clearing it.
 */
using UnityEngine;

namespace CustomTemplet
{
    //line type
    public enum LineType
    {
        /// <summary>
        /// line gives a two-point straight segment and z gives four points with horizontal legs at
        /// each end.
        /// </summary>
        line,
        z,
        /// <summary>
        /// Each bezier value maps to calculate3P in DrawLine, with steps 6, 12, 1, 2 and 3 for
        /// bezier6, bezier12, bezier1, bezier2 and bezier3.
        /// </summary>
        bezier6,
        bezier12,

        bezier1,
        bezier2,
        bezier3,
    }


    public class Line : MonoBehaviour
    {
        /// <summary>
        /// Camera that renders the link point. Its screen position is re-projected through
        /// Camera.main in GetPos.
        /// </summary>
        public UnityEngine.Camera m_TagCam;
        public Transform m_TargetTrans;
        public Transform m_LinkPointTrans;
        public LineType m_LineType = LineType.z;
        /// <summary>
        /// Offset in viewport units, where the whole screen spans 0 to 1 on each axis, so 0.025 is
        /// a fraction of the screen and not pixels.
        /// </summary>
        public float m_Width = 0.025f;
        /// <summary>
        /// World-space endpoints: [0] is the link point and [1] is the target. Start allocates the
        /// array, so it is null until Start has run.
        /// </summary>
        private Vector3[] m_Vertex;
        public  Material m_Mat;

        //line pos
        private Vector3[] m_Positions;
        //render pos
        private Verts m_RenderVerts;

        /// <summary>
        /// When true, OnGUI skips drawing. ToggleShowViewHide stores the inverse of its argument
        /// here.
        /// </summary>
        private bool m_IsShowViewHide;

        void Start()
        {
            // Replaces any assigned link point with the first child, so this object needs at least
            // one child.
            m_LinkPointTrans = transform.GetChild(0);
            m_Vertex = new Vector3[2];
        }

        /// <summary>
        /// Set Line Target
        /// </summary>
        /// <param name="target"></param>
        public void SetTrans(Transform target)
        {
            m_TargetTrans = target;
        }

        /// <summary>
        /// 动态设置顶点
        /// </summary>
        /// <returns></returns>
        bool GetPos()
        {
            // activeSelf checks only each object's own flag, so an object hidden by an inactive
            // parent still counts as active here.
            if (m_TargetTrans != null && gameObject.activeSelf && m_TargetTrans.gameObject.activeSelf)
            {
                // Projecting to screen with m_TagCam and back with Camera.main keeps the link
                // point on the same pixel in the main view. The depth from m_TagCam is reused as
                // the main-camera depth.
                m_Vertex[0] = Camera.main.ScreenToWorldPoint(m_TagCam.WorldToScreenPoint(m_LinkPointTrans.position));
                m_Vertex[1] = m_TargetTrans.position;
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// OnGUI runs once per GUI event, so the line can be drawn more than once in a frame.
        /// </summary>
        void OnGUI()
        {
            if (GetPos() && !m_IsShowViewHide)
            {
                DrawLine();
                GUI.depth = 10;
            }

        }
        /// <summary>
        /// 画线
        /// </summary>
        void DrawLine()
        {
            //坐标变换
            Vector3 from = Camera.main.WorldToViewportPoint(m_Vertex[0]);
            // Viewport coordinates run from 0 to 1 across the main camera's view, which matches
            // the projection set by GL.LoadOrtho below.
            Vector3 to = Camera.main.WorldToViewportPoint(m_Vertex[1]);
            GL.PushMatrix();
            // The material pass must be set before GL.Begin so the quads use its first pass.
            m_Mat.SetPass(0);
            //设置当前的绘图矩阵
            GL.LoadOrtho();

            switch (m_LineType)
            {
                case LineType.line:
                    m_Positions = calculateLine(from, to);
                    break;
                case LineType.z:
                    m_Positions = calculateZ(from, to);
                    break;
                case LineType.bezier1:
                    m_Positions = calculate3P(1, from, to);
                    break;
                case LineType.bezier2:
                    m_Positions = calculate3P(2, from, to);
                    break;
                case LineType.bezier3:
                    m_Positions = calculate3P(3, from, to);
                    break;
                case LineType.bezier6:
                    m_Positions = calculate3P(6, from, to);
                    break;
                case LineType.bezier12:
                    m_Positions = calculate3P(12, from, to);
                    break;
            }
            // Every generator returns at least two points, which RenderVerts needs for its end
            // normals.
            m_RenderVerts = RenderVerts(m_Positions, m_Width);

            GL.Begin(GL.QUADS);
            // Each iteration draws one quad from the vertex pair at point i (pos[2i], pos[2i+1])
            // and the pair at point i+1. N points give N-1 quads; a Z line with 4 points gives 8
            // vertices and 3 quads.
            for (int i = 0; i < m_RenderVerts.pos.Length / 2 - 1; i++)
            {
                //顶点连线绘制
                GL.TexCoord(m_RenderVerts.uv[i * 2 + 2]);
                GL.Vertex(m_RenderVerts.pos[i * 2 + 2]);
                GL.TexCoord(m_RenderVerts.uv[i * 2 + 3]);
                GL.Vertex(m_RenderVerts.pos[i * 2 + 3]);
                GL.TexCoord(m_RenderVerts.uv[i * 2 + 1]);
                GL.Vertex(m_RenderVerts.pos[i * 2 + 1]);
                GL.TexCoord(m_RenderVerts.uv[i * 2]);
                GL.Vertex(m_RenderVerts.pos[i * 2]);
            }
            GL.End();

            GL.PopMatrix();

        }

        /// <summary>
        /// 直线
        /// </summary>
        /// <param name="p0">起始点</param>
        /// <param name="p4">结束点</param>
        /// <returns></returns>
        protected Vector3[] calculateLine(Vector3 p0, Vector3 p4)
        {
            // z is dropped so every point lies in the GL ortho plane; depth plays no part in the
            // 2D path.
            p4 = new Vector3(p4.x, p4.y, 0);
            p0 = new Vector3(p0.x, p0.y, 0);
            Vector3[] output = new Vector3[] { p0, p4 };

            return output;
        }

        /// <summary>
        /// z字线，拐点在p0和p4连线的30%位置
        /// </summary>
        /// <param name="p0">起始点</param>
        /// <param name="p4">结束点</param>
        /// <returns></returns>
        protected Vector3[] calculateZ(Vector3 p0, Vector3 p4)
        {
            p4 = new Vector3(p4.x, p4.y, 0);
            p0 = new Vector3(p0.x, p0.y, 0);


            // The legs are 30% of the horizontal span. For x from 0.2 to 0.8, t is 0.18, so the
            // corners sit at x 0.38 and 0.62. If the end is left of the start, t is negative and
            // the legs still point toward each other.
            float t = (p4.x - p0.x) * 0.3f;
            Vector3 p1 = new Vector3(p0.x + t, p0.y, 0);
            Vector3 p3 = new Vector3(p4.x - t, p4.y, 0);
            Vector3[] output = new Vector3[] { p0, p1, p3, p4 };


            return output;
        }

        /// <summary>
        /// 计算三阶贝兹曲线
        /// </summary>
        /// <param name="step">绘制的插值</param>
        /// <param name="p0">起始点</param>
        /// <param name="p4">结束点</param>
        /// <returns></returns>
        protected Vector3[] calculate3P(int step, Vector3 p0, Vector3 p4)
        {
            p4 = new Vector3(p4.x, p4.y, 0);
            p0 = new Vector3(p0.x, p0.y, 0);


            //左右拐点的位置与起点和终点的位置相关
            float t = (p4.x - p0.x) * 0.25f;
            // Corner points use 25% of the horizontal span, taken inward from each end at that
            // end's height.
            Vector3 p1 = new Vector3(t + p0.x, p0.y, 0);
            Vector3 p2 = new Vector3(p4.x - t, p4.y, 0);
            //中间的拐点接近两拐点的平均点
            Vector3 p3 = (p1 + p2) * 0.5f;


            // Each half gives step points, and the end point is added last. For step 6 that is 13
            // points.
            Vector3[] output = new Vector3[step * 2 + 1];

            //前半段经过p0、p1、p3，后半段经过p3、p2、p4，插值出更平滑的点
            Vector3 n2 = (p1 - p0) / step;
            Vector3 a2 = (p3 - p1) / step;
            Vector3 c2 = (p2 - p3) / step;
            Vector3 q2 = (p4 - p2) / step;
            // Each half is a quadratic curve built by blending two moving points. n0 runs p0→p1
            // and a0 runs p1→p3, and b0 blends them at the same fraction i/step; the second half
            // does the same with p3, p2 and p4. i=0 yields p0 and p3. With step 1 the output is
            // just p0, p3, p4.
            for (int i = 0; i < step; i++)
            {
                Vector3 n0 = p0 + n2 * i;
                Vector3 a0 = p1 + a2 * i;
                // Same as Vector3.Lerp(n0, a0, i/step).
                Vector3 b0 = (a0 - n0) / step * i + n0;
                output[i] = b0;
                Vector3 c0 = p3 + c2 * i;
                Vector3 d0 = p2 + q2 * i;
                Vector3 e0 = (d0 - c0) / step * i + c0;
                output[i + step] = e0;
            }
            // The loop stops one sample short of each half's end, so p4 is written here.
            output[step * 2] = p4;

            return output;
        }

        /// <summary>
        /// pos and uv are paired by index, two entries per path point: an even index lies on the
        /// path and the odd index after it is offset by the point's normal.
        /// </summary>
        private struct Verts
        {
            public Vector3[] pos;
            public Vector2[] uv;
        }

        /// <summary>
        /// 渲染顶点
        /// </summary>
        /// <param name="verts">曲线的点</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        Verts RenderVerts(Vector3[] verts, float width)
        {
            //分段
            float dis = 1f / verts.Length;
            //每个顶点的切线方向(垂直于该点与下一个点的连线的向量)
            Vector3[] normals = new Vector3[verts.Length];
            //首个点和最后的点
            normals[0] = Vector3.Normalize(Vector3.Cross(verts[1] - verts[0], Vector3.forward));
            // The end normals are the segment direction crossed with forward, which gives a
            // perpendicular in the xy plane.
            normals[verts.Length - 1] = Vector3.Normalize(Vector3.Cross(verts[verts.Length - 1] - verts[verts.Length - 2], Vector3.forward));
            for (int i = 1; i < verts.Length - 1; i++)
            {
                //向量a是该点指向上一个点的向量，向量b是该点指向下一个点的向量
                Vector3 a = Vector3.Normalize(verts[i - 1] - verts[i]);
                // a and b are unit vectors toward the two neighbours, and their sum points along
                // the bisector of the corner.
                Vector3 b = Vector3.Normalize(verts[i + 1] - verts[i]);
                //该点的切线方向
                Vector3 normal = Vector3.Normalize(b + a);
                // Neighbours in exactly opposite directions sum to zero, and normalising zero
                // gives zero, so the previous normal is reused.
                if (normal.x == 0 && normal.y == 0)
                {
                    //如果是同方向
                    normal = normals[i - 1];
                }
                // Flipping keeps consecutive normals on the same side of the path, so the ribbon
                // does not twist across it.
                if (Vector3.Dot(normal, normals[i - 1]) < 0)
                {
                    //如果角度大于180度，则切线方向取反
                    normal = -normal;
                }

                normals[i] = normal;
            }

            //得到4四个点的坐标
            for (int i = 0; i < normals.Length; i++)
            {
                // The ribbon lies on one side of the path only: each point and that point plus its
                // scaled normal.
                normals[i] = width * normals[i];
            }

            //渲染的顶点
            Vector3[] pos = new Vector3[verts.Length * 2];
            Vector2[] uv = new Vector2[verts.Length * 2];

            //first point
            pos[0] = verts[0];//起始点
            pos[1] = verts[0] + normals[0];//向量终点
            //定义这4个顶点的UV过程
            uv[0] = new Vector2(0, 0);//起始点绘制出纹理的起始坐标
            uv[1] = new Vector2(0, 1);//向量终点绘制出纹理的另一个结束坐标，贴上这个线条框
            //进行上面同样的UV绘制过程（横向绘制）
            for (int i = 1; i < verts.Length; i++)
            {
                pos[i * 2] = verts[i];
                pos[i * 2 + 1] = verts[i] + normals[i];
                // u is (i+1)/N for i≥1 and 0 for the first point. For 4 points u runs 0, 0.5,
                // 0.75, 1.
                uv[i * 2] = new Vector2(dis * (i + 1), 0);
                uv[i * 2 + 1] = new Vector2(dis * (i + 1), 1);
            }

            return new Verts
            {
                pos = pos,
                uv = uv,
            };
        }

        /// <summary>
        /// Toggle
        /// </summary>
        /// <param name="actorTrans">Line target; if actorTrans is this transform, the target is cleared</param>
        public void Toggle(Transform actorTrans)
        {
            // Passing this object's own transform counts as clearing. UIImageManager's tween
            // completion sends the image's own transform when no model was given, and that turns
            // the line off here.
            if (actorTrans == transform)
            {
                actorTrans = null;
            }
            SetTrans(actorTrans);
            // A disabled component gets no OnGUI calls, so nothing is drawn while the target is
            // null.
            this.enabled = actorTrans != null;
        }

        public void ToggleShowViewHide(bool able)
        {
            // able=false hides the line; the target and enabled state are kept.
            m_IsShowViewHide = !able;
        }
    }
}


//============================
//用到的是GL的绘制功能
//============================
