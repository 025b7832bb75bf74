/*
 * Draws a flat textured strip in viewport space on every OnGUI pass, using immediate-mode GL
 * quads. The strip runs from this object's screen position to a second transform, or to the
 * viewport point t2_Pos when there is none. lineType chooses the point generator: straight, a
 * three-segment elbow, or a smoothed curve with 2, 3, 6 or 12 steps per half. RenderVerts offsets
 * each point along a per-point normal by width to form vertex pairs with UVs. When the start point
 * leaves the viewport, the linked UIController is hidden and nothing is drawn.
 */
using UnityEngine;

/*
* 	not support force flat z, if force flat z ,edge will be visible
*   has not support someone don't flat up
*/
public class DrawLine1 : MonoBehaviour {
    //还示例材质
    public Material mat;
    //画线的起点
    public Transform t1;
    //画线的终点、
    public Transform t2;
    [HideInInspector]
    public UIController uic;
    //如果画线没有终点，就画到一个点上
    [HideInInspector]
    public Vector3 t2_Pos;

    //线段的宽度
    public float width = 0.025f;
    public LineType lineType = LineType.z;

    /// 用来临时记录每个线段点
    private Vector3[] pos;
    private Verts renderVerts;

    void Start() {
        t1 = transform;
        // Start replaces the inspector material with a global transparent material, overwriting
        // any value set earlier, including the one CommanClass assigns.
        mat = GameGlobal.m_gamecontrol.bm_Transparent;
    }

    /// <summary>
    /// Vertex pairs: index 2k is the curve point and 2k+1 is that point offset along the normal; uv
    /// matches pos index for index.
    /// </summary>
    struct Verts {
        public Vector3[] pos;
        public Vector2[] uv;
    }

    void OnGUI() {
        if (mat == null) {
            return;
        }
        Vector3 p1 = Camera.main.WorldToViewportPoint(t1.position);
        // Viewport coordinates run from 0 to 1; a start point outside that box hides the UI and
        // skips drawing.
        if (p1.x < 0f || p1.x > 1f || p1.y > 1f || p1.y < 0f) {
            this.uic.Show(false);
            return;
        }
        this.uic.Show(true);
        Vector3 p2 = t2_Pos;
        // t2 是可有可无，所有做判断
        if (t2 != null) {
            p2 = Camera.main.WorldToViewportPoint(t2.position);//
        }
        GL.PushMatrix();
        /* 清空栈缓存 ，然后开始新的渲染,这种不提供透明波光贴图的方式*/
        mat.SetPass(0);
        // LoadOrtho maps 0..1 on x and y to the screen, which matches the viewport coordinates of
        // p1 and p2.
        GL.LoadOrtho(); /* 设置坐标系为正投影坐标系 */
        
        // 如果画线类型是贝塞尔，则多画几个点 p1到p2 分成几段
        if (lineType == LineType.bezier3)
            pos = calculate3P(3, p1, p2);
        else if (lineType == LineType.bezier6)
            pos = calculate3P(6, p1, p2);
        else if (lineType == LineType.bezier12)
            pos = calculate3P(12, p1, p2);
        else if (lineType == LineType.line)
            pos = calculateLine(p1, p2);//p1到p2直线
        else if (lineType == LineType.bezier2)
            pos = calculate3P(2, p1, p2);
        else if (lineType == LineType.z)
            pos = calculateZ(p1, p2);

        // n points yield 2n vertices.
        renderVerts = RenderVerts(pos, width);
        
        GL.Begin(GL.QUADS);
        // Each iteration draws one quad between consecutive points k and k+1 from their four
        // vertices, so n points give n-1 quads.
        for (int i = 0; i < renderVerts.pos.Length / 2 - 1; i++) //画分几段
        {
            GL.TexCoord(renderVerts.uv[i * 2 + 2]);//uv值未知
            GL.Vertex(renderVerts.pos[i * 2 + 2]);
            GL.TexCoord(renderVerts.uv[i * 2 + 3]);//uv值未知
            GL.Vertex(renderVerts.pos[i * 2 + 3]);
            GL.TexCoord(renderVerts.uv[i * 2 + 1]);//uv值未知
            GL.Vertex(renderVerts.pos[i * 2 + 1]); 
            GL.TexCoord(renderVerts.uv[i * 2]);//uv值未知
            GL.Vertex(renderVerts.pos[i * 2]);
        }
        GL.End();
        GL.PopMatrix();
    }

    //每画一段，转折采用 上一段的最后一个点，这一段的第一个点，和可以选择的第二个点组成
    private Vector3[] calculateLine (Vector3 p0, Vector3 p4) {
        p4 = new Vector3(p4.x, p4.y, 0);
        //为新的矩阵，校正
        p0 = new Vector3(p0.x, p0.y, 0);
        return new Vector3[] { p0, p4 };
    }

    private Vector3[] calculateZ (Vector3 p0, Vector3 p4) {
        p4 = new Vector3(p4.x, p4.y, 0);
        //为新的矩阵，校正
        p0 = new Vector3(p0.x, p0.y, 0);

        // Example: p0.x=0.2 and p4.x=0.8 give x_=0.18, so the corners sit at x=0.38 at p0's height
        // and x=0.62 at p4's height. The result is horizontal ends joined by a slanted middle.
        float x_ = (p4.x - p0.x) * 0.3f;//两个点在x方向相差距离的0.3倍，这样画线开始于结束是垂直的
        var p1 = new Vector3(p0.x + x_, p0.y, 0);
        var p2 = new Vector3(p4.x - x_, p4.y, 0);
        return new Vector3[] { p0, p1, p2, p4 };
    }

    //P0,P4为两起始点，P1,P4为P0直接直线垂直的mid点，P2,P3为P4直角向上的mid点
    //bezier3时 step==3:，画出来怎样
    private Vector3[] calculate3P (int step, Vector3 p0, Vector3 p4) {
        //这样才能使这条线和目标点在一个方向，如果不设为0，就会有一点偏移，不方向，zoffset
        p4 = new Vector3(p4.x, p4.y, 0);
        //为新的矩阵，校正
        p0 = new Vector3(p0.x, p0.y, 0);

        // Control points p1 and p2 sit a quarter of the x distance in from each end, at the end
        // heights; their midpoint mido splits the curve into two halves.
        float x_ = (p4.x - p0.x) * 0.25f;
		
		//这个mid和mido是p0和p4的mid 点
        var p1 = new Vector3(x_ + p0.x, p0.y, 0);
        var p2 = new Vector3(p4.x - x_, p4.y, 0);
		var mido = (p1+p2)*.5f;
		var pout = new Vector3[step * 2 + 1];
	
		
        var sp0 = (p1 - p0) / step;
        var sp4 = (mido - p1) / step;
		
		var sp1 = (p2 - mido) / step;
		var sp5 = (p4 - p2) / step;
		
		// Each half is a quadratic Bezier evaluated by nested interpolation. For t=i/step, l moves
		// along p0 to p1, lt moves along p1 to mido, and the output point lies t of the way from l
		// to lt. With step 2 each half yields t=0 and t=0.5, giving 2*step+1 points with p4.
		for (int i = 0; i < step; i++) {
			
		        var l = p0 + sp0 * i;
		        var lt = p1 + sp4 * i;
			
			pout[i] = (lt - l) / step * i + l;
			
			
		}
		for (int i = 0; i < step; i++) {
			
		        var l = mido + sp1 * i;
		        var lt = p2 + sp5 * i;
			
			pout[i+step] = (lt - l) / step * i + l;
			
			
		}
			// The loops stop before t=1, so the end point is appended explicitly.
			pout[step*2] = p4;
        return pout;
    }

    //取绝对方向
    private Vector3 AbsVector (Vector3 v3) {
        v3.x = Mathf.Abs(v3.x);
        v3.y = Mathf.Abs(v3.y);
        v3.z = Mathf.Abs(v3.z);
        return v3;
    }

    private Verts RenderVerts(Vector3[] verts, float width)
    {
        // The last point gets u=1; for 5 points the u values are 0, 0.4, 0.6, 0.8 and 1.
        float step = 1f/ verts.Length;

        // 先算出first 和last的法线，all normal needed for "Opaque" wave ,when needn ,should make uv value ;
        Vector3[] normal = new Vector3[verts.Length];
        // End normals are perpendicular to the first and last segments within the screen plane (a
        // cross product with forward). This needs at least two points; calculateLine gives 2,
        // calculateZ gives 4 and calculate3P gives at least 5.
        normal[0] = Vector3.Normalize(Vector3.Cross(verts[1] - verts[0], Vector3.forward));
        normal[verts.Length - 1] = Vector3.Normalize(Vector3.Cross(verts[verts.Length - 1] - verts[verts.Length - 2], Vector3.forward));
        
        // 算出中间各点的法线
        for (int i = 1; i < verts.Length - 1; i++) {
            Vector3 toLast = Vector3.Normalize(verts[i - 1] - verts[i]);
            Vector3 toNext = Vector3.Normalize(verts[i + 1] - verts[i]);
            // An interior normal is the bisector of the directions to its two neighbours. On a
            // straight run they cancel to zero, so the previous normal is reused. A normal
            // pointing against the previous one is flipped, keeping every offset on the same side.
            Vector3 normal_ = Vector3.Normalize(toNext + toLast);
            if (normal_.x == 0f && normal_.y == 0f)
                normal_ = normal[i - 1];
            if (Vector3.Dot(normal_, normal[i - 1]) < 0) //not right ；如果他们方向不同就反向
                normal_ = -normal_;
            normal[i] = normal_;
        }
        
        // 依照设定的width乘以法线得到法线线，法线线有两个方向，一个向上，一个向下
        for (int i = 0; i < normal.Length; i++)
            normal[i] = width * normal[i];
        
        // 开始经法线线分叉成两个点，一个位置不变，一个沿法线线方向得到，就可以得到一个个几何面了
        Vector3[] allPos = new Vector3[verts.Length * 2];
        Vector2[] allUV = new Vector2[verts.Length * 2];
        allPos[0] = verts[0];
        // The offset vertex lies width along the normal, so the strip extends to one side of the
        // curve rather than being centred on it.
        allPos[1] = verts[0] + normal[0];
        allUV[0] = new Vector2(0, 0);
        allUV[1] = new Vector2(0, 1);
        for (int i = 1; i < verts.Length; i++) {
            allPos[i * 2] = verts[i];
            allPos[i * 2 + 1] = verts[i] + normal[i];
            allUV[i * 2] = new Vector2(step * (i+1), 0);
            allUV[i * 2 + 1] = new Vector2(step * (i+1), 1);
        }

		Verts v = new Verts();
		v.pos = allPos;
		v.uv = allUV;
		
        return v;
    }
}

public enum LineType {
    line,
    bezier2,
    bezier3,
    bezier6,
    bezier12,
    z
}
