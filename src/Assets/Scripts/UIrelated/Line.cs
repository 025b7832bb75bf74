/*
 * Draws a flat ribbon each OnGUI pass from a tag object's "point" child to a target transform,
 * using GL immediate mode in viewport space. The start point is projected through m_TagCam to the
 * screen, then back into world space through Camera.main. `m_LineType` picks the path shape:
 * straight, a two-corner Z, or a two-segment curve sampled 2, 3, 6 or 12 times. `RenderVerts` then
 * extrudes that path sideways into a textured quad strip. `Show` switches drawing on and off.
 * `Toggle`/`SetTrans` supply the endpoints.
 */
using UnityEngine;
using NewLineType = LineType;

public class Line : MonoBehaviour
{
    public Camera m_TagCam;
    public Transform m_TagTrans;
    public Transform m_TargetTrans;

    public float m_Width=0.025f;

    /// <summary>
    /// Start and end points in world space; allocated in Start, rewritten by GetPos on every drawn
    /// frame.
    /// </summary>
    private Vector3[] m_Vertex;

    public Material m_Mat;
    public NewLineType m_LineType=NewLineType.z;

    Verts m_RenderVerts;
    void Start()
    {
        m_Vertex=new Vector3[2];
    }
    Vector3[] m_Positions;

    public void SetTrans(Transform tag, Transform target)
    {
        m_TagTrans = tag;
        m_TargetTrans = target;
    }

    /// <summary>
    /// Requires both transforms set and active, and a child named "point" under the tag; otherwise
    /// nothing is drawn that frame.
    /// </summary>
    bool GetPos()
    {
        if (m_TagTrans != null && m_TargetTrans != null && m_TagTrans.gameObject.activeSelf && m_TargetTrans.gameObject.activeSelf)
        {
            m_Vertex[0] = Camera.main.ScreenToWorldPoint(m_TagCam.WorldToScreenPoint(m_TagTrans.FindChild("point").transform.position));
            m_Vertex[1] = m_TargetTrans.position;

            return true;
        }
        return false;
    }

    bool isshow;

    public void Show(bool isshow)
    {
        this.isshow = isshow;
    }

    void OnGUI()
    {
        if (isshow && GetPos())
        {
            DrawLine();
            GUI.depth = 10;
        }
    }

    void DrawLine()
    {
        // Viewport coordinates run 0..1 across the screen, matching the projection GL.LoadOrtho
        // sets up.
        Vector3 p0 = Camera.main.WorldToViewportPoint(m_Vertex[0]);
        Vector3 p4 = Camera.main.WorldToViewportPoint(m_Vertex[1]);

        GL.PushMatrix();
        m_Mat.SetPass(0);
        GL.LoadOrtho();

        // An unmatched type keeps the previous frame's positions.
        switch (m_LineType)
        {
            case NewLineType.line:
                m_Positions = calculateLine(p0, p4);
                break;
            case NewLineType.z:
                m_Positions = calculateZ(p0, p4);
                break;
            case NewLineType.bezier2:
                m_Positions = calculate3P(2, p0, p4);
                break;
            case NewLineType.bezier3:
                m_Positions = calculate3P(3, p0, p4);
                break;
            case NewLineType.bezier6:
                m_Positions = calculate3P(6, p0, p4);
                break;
            case NewLineType.bezier12:
                m_Positions = calculate3P(12, p0, p4);
                break;
            default:
                break;
        }

        m_RenderVerts = RenderVerts(m_Positions, m_Width);

        GL.Begin(GL.QUADS);
        // Path point k owns vertices 2k (on the path) and 2k+1 (offset); each quad joins points i
        // and i+1 in perimeter order, so 4 path points make 8 vertices and 3 quads.
        for (int i = 0; i < m_RenderVerts.pos.Length / 2 - 1; i++)
        {
            GL.TexCoord(m_RenderVerts.uv[i * 2 + 2]); GL.Vertex(m_RenderVerts.pos[i * 2 + 2]);
            GL.TexCoord(m_RenderVerts.uv[i * 2 + 3]); GL.Vertex(m_RenderVerts.pos[i * 2 + 3]);
            GL.TexCoord(m_RenderVerts.uv[i * 2 + 1]); GL.Vertex(m_RenderVerts.pos[i * 2 + 1]);
            GL.TexCoord(m_RenderVerts.uv[i * 2]); GL.Vertex(m_RenderVerts.pos[i * 2]);
        }
        GL.End();
        GL.PopMatrix();
    }

    Vector3[] calculateLine(Vector3 p0, Vector3 p4)
    {
        // Drops viewport depth so every point lies in the orthographic plane.
        p4 = new Vector3(p4.x, p4.y, 0);
        p0 = new Vector3(p0.x, p0.y, 0);
        Vector3[] poss = new Vector3[2];
        poss[0] = p0;
        poss[1] = p4;

        return poss;
    }

    Vector3[] calculateZ(Vector3 p0, Vector3 p4)
    {
        p4 = new Vector3(p4.x, p4.y, 0);
        p0 = new Vector3(p0.x, p0.y, 0);
        // Corners sit 30% in from each end: (0.2,0.5) to (0.8,0.3) gives corners (0.38,0.5) and
        // (0.62,0.3).
        float offset = (p4.x - p0.x) * 0.3f;
        Vector3 p1 = new Vector3(p0.x + offset, p0.y, 0);
        Vector3 p2 = new Vector3(p4.x - offset, p4.y, 0);
        Vector3[] poss = new Vector3[4];
        poss[0] = p0;
        poss[1] = p1;
        poss[2] = p2;
        poss[3] = p4;
        return poss;
    }

    /// <summary>
    /// Builds two quadratic Bezier halves: p0 to p3 with control p1, then p3 to p4 with control p2.
    /// Each sample is interpolated twice by i/step. Step 2 yields 5 points: p0, the first curve at
    /// t=0.5, p3, the second curve at t=0.5, p4.
    /// </summary>
    Vector3[] calculate3P(int step, Vector3 p0, Vector3 p4)
    {
        p4 = new Vector3(p4.x, p4.y, 0);
        p0 = new Vector3(p0.x, p0.y, 0);
        float offset = (p4.x - p0.x) * 0.25f;
        Vector3 p1 = new Vector3(offset + p0.x, p0.y, 0);
        Vector3 p2 = new Vector3(p4.x - offset, p4.y, 0);
        Vector3 p3 = (p1 + p2) * 0.5f;

        Vector3[] resultPoss = new Vector3[step * 2 + 1];

        Vector3 unit12 = (p1 - p0) / step;
        Vector3 unit23 = (p3 - p1) / step;
        Vector3 unit34 = (p2 - p3) / step;
        Vector3 unit45 = (p4 - p2) / step;
        for (int i = 0; i < step; i++)
        {
            Vector3 p;
            Vector3 startP = p0 + unit12 * i;
            Vector3 endP = p1 + unit23 * i;
            p = (endP - startP) / step * i + startP;
            resultPoss[i] = p;
        }

        for (int i = 0; i < step; i++)
        {
            Vector3 p;
            Vector3 startP = p3 + unit34 * i;
            Vector3 endP = p2 + unit45 * i;
            p = (endP - startP) / step * i + startP;
            resultPoss[i + step] = p;
        }
        resultPoss[step * 2] = p4;
        return resultPoss;
    }
    Verts RenderVerts(Vector3[] verts, float width)
    {
        // U coordinates are 0 for the first point and (i+1)/n after it; with 4 points that is 0,
        // 0.5, 0.75, 1.
        float unitUV = 1.0f / verts.Length;
        Vector3[] normals = new Vector3[verts.Length];
        // 第一个和最后一个点不同处理
        // 求出第一和第二个点之间的中点向量，即id=0结束点的法向量
        normals[0] = Vector3.Normalize(Vector3.Cross(verts[1] - verts[0], Vector3.forward));
        // 求出宽度几个点之间的中点向量，即id=vertex.Lenth - 1的结束点法向量
        normals[verts.Length - 1] = Vector3.Normalize(Vector3.Cross(verts[verts.Length - 1] - verts[verts.Length - 2], Vector3.forward));

        for (int i = 1; i < verts.Length - 1; ++i)
        {
            Vector3 prev = verts[i - 1];
            Vector3 current = verts[i];
            Vector3 next = verts[i + 1];

            Vector3 PCVector = Vector3.Normalize(prev - current);
            Vector3 CNVector = Vector3.Normalize(next - current);
            Vector3 normal = Vector3.Normalize(CNVector + PCVector);

            // Collinear neighbours sum to a zero vector, so the previous normal is reused.
            if (normal.x == 0 && normal.y == 0)
            {
                normal = normals[i - 1];
            }
            // 想想为什么要反向啊？
            if (Vector3.Dot(normal, normals[i - 1]) < 0)
            {
                // The bisector points into each bend, which changes side as the turn direction
                // changes; flipping it to agree with the previous normal keeps the whole strip on
                // one side.
                normal = -normal;
            }
            normals[i] = (normal);
        }

        for (int i = 0; i < normals.Length; ++i)
        {
            // Width is in viewport units; 0.025 is 2.5% of the screen.
            normals[i] = width * normals[i];
        }

        Vector3[] vertsResult = new Vector3[verts.Length * 2];
        Vector2[] uvResult = new Vector2[verts.Length * 2];

        // The strip is one-sided: one edge lies on the path and the other is offset by the normal.
        vertsResult[0] = verts[0];
        vertsResult[1] = verts[0] + normals[0];
        uvResult[0] = new Vector2(0, 0);
        uvResult[1] = new Vector2(0, 1);

        for (int i = 1; i < verts.Length; ++i)
        {
            vertsResult[i * 2] = verts[i];
            vertsResult[i * 2 + 1] = verts[i] + normals[i];
            uvResult[i * 2] = new Vector2(unitUV * (i + 1), 0);
            uvResult[i * 2 + 1] = new Vector2(unitUV * (i + 1), 1);
        }

        return new Verts()
        {
            pos = vertsResult,
            uv = uvResult,
        };

    }

    /// <summary>
    /// Uses this object as the tag; a null target also disables the component, which stops OnGUI.
    /// </summary>
    public void Toggle(Transform trans)
    {
        SetTrans(transform, trans);
        enabled = trans != null;
    }

    struct Verts
    {
        public Vector3[] pos;
        public Vector2[] uv;
    }
}
