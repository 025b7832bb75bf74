// Stand-in for Unity's renderers, meshes and mesh filters: Unity is not available here; renderers keep their materials and state, compute bounds, and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    namespace Rendering
    {
        /// <summary>
        /// Keeps renderers' materials, sorting and shadow settings and meshes' arrays, and derives
        /// world bounds from them; nothing is drawn, and isVisible only checks whether the bounds'
        /// center lies inside some camera's viewport in front of it, whereas Unity culls the whole
        /// bounds against each camera's frustum.
        /// </summary>
        public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    }

    public partial class Renderer : Component
    {
        // Arrays are replaced, never changed in place, so that a copy made by Instantiate shares nothing it could change.
        Material[] m_Shared = new Material[0];
        Material[] m_Instances;
        int m_InstancesFor;
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isVisible
        {
            get
            {
                if (!m_Enabled || gameObject == null || !gameObject.activeInHierarchy) return false;
                foreach (Camera cam in Camera.allCameras)
                {
                    Vector3 v = cam.WorldToViewportPoint(bounds.center);
                    if (v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f) return true;
                }
                return false;
            }
        }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public bool castShadows { get { return shadowCastingMode != Rendering.ShadowCastingMode.Off; } set { shadowCastingMode = value ? Rendering.ShadowCastingMode.On : Rendering.ShadowCastingMode.Off; } }
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int lightmapIndex { get; set; } = -1;

        public Material sharedMaterial
        {
            get { return m_Shared.Length > 0 ? m_Shared[0] : null; }
            set
            {
                Material[] shared = m_Shared.Length == 0 ? new Material[1] : (Material[])m_Shared.Clone();
                shared[0] = value;
                m_Shared = shared;
                OwnInstances();
                if (m_Instances.Length > 0) { Material[] inst = (Material[])m_Instances.Clone(); inst[0] = null; m_Instances = inst; }
            }
        }
        public Material[] sharedMaterials
        {
            get { return (Material[])m_Shared.Clone(); }
            set { m_Shared = value == null ? new Material[0] : (Material[])value.Clone(); m_Instances = null; OwnInstances(); }
        }
        // Reading material makes this renderer's own copy of the shared one, as in Unity.
        public Material material
        {
            get { return m_Shared.Length == 0 ? null : Instance(0); }
            set
            {
                sharedMaterial = value;
                OwnInstances();
                Material[] inst = (Material[])m_Instances.Clone();
                if (inst.Length > 0) inst[0] = value;
                m_Instances = inst;
            }
        }
        public Material[] materials
        {
            get { Material[] r = new Material[m_Shared.Length]; for (int i = 0; i < r.Length; i++) r[i] = Instance(i); return r; }
            set { m_Shared = value == null ? new Material[0] : (Material[])value.Clone(); m_Instances = (Material[])m_Shared.Clone(); m_InstancesFor = GetInstanceID(); }
        }
        // The instances made for this renderer (none yet after Instantiate copied another renderer's fields).
        void OwnInstances()
        {
            if (m_InstancesFor != GetInstanceID()) { m_Instances = null; m_InstancesFor = GetInstanceID(); }
            if (m_Instances == null || m_Instances.Length != m_Shared.Length)
            {
                Material[] fresh = new Material[m_Shared.Length];
                if (m_Instances != null) Array.Copy(m_Instances, fresh, Math.Min(m_Instances.Length, fresh.Length));
                m_Instances = fresh;
            }
        }
        Material Instance(int i)
        {
            OwnInstances();
            if (m_Instances[i] == null && m_Shared[i] != null)
            {
                Material copy = new Material(m_Shared[i]);
                copy.name = m_Shared[i].name + " (Instance)";
                Material[] inst = (Material[])m_Instances.Clone(); inst[i] = copy; m_Instances = inst;
                Material[] shared = (Material[])m_Shared.Clone(); shared[i] = copy; m_Shared = shared;
            }
            return m_Instances[i];
        }

        // World bounds: the local bounds (the mesh's, or a unit box) carried through the transform.
        public virtual Bounds localBounds { get { return LocalMeshBounds(); } }
        internal virtual Bounds LocalMeshBounds()
        {
            MeshFilter mf = gameObject != null ? gameObject.GetComponent<MeshFilter>() : null;
            if (mf != null && mf.sharedMesh != null) return mf.sharedMesh.bounds;
            return new Bounds(Vector3.zero, Vector3.one);
        }
        public Bounds bounds { get { return TransformBounds(transform, localBounds); } }
        internal static Bounds TransformBounds(Transform t, Bounds local)
        {
            Matrix4x4 m = t.localToWorldMatrix;
            Vector3 c = m.MultiplyPoint3x4(local.center), e = local.extents;
            Vector3 ax = m.MultiplyVector(new Vector3(e.x, 0f, 0f)), ay = m.MultiplyVector(new Vector3(0f, e.y, 0f)), az = m.MultiplyVector(new Vector3(0f, 0f, e.z));
            Vector3 ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x), Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Bounds(c, ext * 2f);
        }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
        Bounds? m_LocalBounds;
        public override Bounds localBounds { get { return m_LocalBounds ?? (sharedMesh != null ? sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one)); } }
        public void SetLocalBounds(Bounds b) { m_LocalBounds = b; }
        /// <summary>
        /// Copies the shared mesh's vertices, normals, uv and triangles unchanged; Unity bakes the
        /// current pose of the bones and blend shapes instead.
        /// </summary>
        public void BakeMesh(Mesh mesh)
        {
            if (sharedMesh == null) { mesh.Clear(); return; }
            mesh.vertices = sharedMesh.vertices; mesh.normals = sharedMesh.normals; mesh.uv = sharedMesh.uv; mesh.triangles = sharedMesh.triangles;
        }
    }

    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public override Bounds localBounds { get { return sprite != null ? sprite.bounds : new Bounds(Vector3.zero, Vector3.zero); } }
    }

    // A line through points; its bounds enclose the points.
    public partial class LineRenderer : Renderer
    {
        List<Vector3> m_PointList = new List<Vector3>();
        int m_PointsFor;
        // The points of this renderer (a copy made by Instantiate gets its own list).
        List<Vector3> m_Points
        {
            get
            {
                if (m_PointsFor != GetInstanceID()) { m_PointList = new List<Vector3>(m_PointList); m_PointsFor = GetInstanceID(); }
                return m_PointList;
            }
        }
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public int positionCount
        {
            get { return m_Points.Count; }
            set { while (m_Points.Count < value) m_Points.Add(Vector3.zero); if (m_Points.Count > value) m_Points.RemoveRange(value, m_Points.Count - value); }
        }
        public int numPositions { get { return positionCount; } set { positionCount = value; } }
        public void SetVertexCount(int count) { positionCount = count; }
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Points.Count) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            m_Points[index] = position;
        }
        public Vector3 GetPosition(int index) { return m_Points[index]; }
        public void SetPositions(Vector3[] positions) { positionCount = positions.Length; for (int i = 0; i < positions.Length; i++) m_Points[i] = positions[i]; }
        public int GetPositions(Vector3[] positions) { int n = Math.Min(positions.Length, m_Points.Count); m_Points.CopyTo(0, positions, 0, n); return n; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public override Bounds localBounds
        {
            get
            {
                if (m_Points.Count == 0) return new Bounds(Vector3.zero, Vector3.zero);
                Bounds b = new Bounds(m_Points[0], Vector3.zero);
                foreach (Vector3 p in m_Points) b.Encapsulate(p);
                return useWorldSpace ? new Bounds(transform.InverseTransformPoint(b.center), b.size) : b;
            }
        }
    }

    public partial class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public bool autodestruct { get; set; }
        /// <summary>
        /// Does nothing here; in Unity, Clear removes the points the trail has left behind.
        /// </summary>
        public void Clear() { }
    }

    public partial class MeshFilter : Component
    {
        Mesh m_Mesh;
        int m_OwnFor;
        bool m_Own { get { return m_OwnFor == GetInstanceID(); } set { m_OwnFor = value ? GetInstanceID() : 0; } }
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; m_Own = false; } }
        // Reading mesh makes this filter's own copy, as in Unity.
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) { m_Mesh = new Mesh(); m_Own = true; }
                else if (!m_Own) { m_Mesh = m_Mesh.Copy(); m_Mesh.name = m_Mesh.name + " Instance"; m_Own = true; }
                return m_Mesh;
            }
            set { m_Mesh = value; m_Own = true; }
        }
    }

    public sealed partial class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector2[] m_Uv = new Vector2[0], m_Uv2 = new Vector2[0];
        Color[] m_Colors = new Color[0];
        List<int[]> m_SubMeshes = new List<int[]> { new int[0] };
        Bounds m_Bounds;

        public Mesh() { }
        internal Mesh Copy()
        {
            Mesh m = new Mesh();
            m.name = name;
            m.m_Vertices = (Vector3[])m_Vertices.Clone(); m.m_Normals = (Vector3[])m_Normals.Clone(); m.m_Tangents = (Vector4[])m_Tangents.Clone();
            m.m_Uv = (Vector2[])m_Uv.Clone(); m.m_Uv2 = (Vector2[])m_Uv2.Clone(); m.m_Colors = (Color[])m_Colors.Clone();
            m.m_SubMeshes = m_SubMeshes.Select(s => (int[])s.Clone()).ToList();
            m.m_Bounds = m_Bounds;
            return m;
        }

        public int vertexCount { get { return m_Vertices.Length; } }
        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); RecalculateBounds(); } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
        public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = value == null ? new Vector4[0] : (Vector4[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
        public Vector2[] uv2 { get { return (Vector2[])m_Uv2.Clone(); } set { m_Uv2 = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = value == null ? new Color[0] : (Color[])value.Clone(); } }
        public Color32[] colors32 { get { return m_Colors.Select(c => (Color32)c).ToArray(); } set { m_Colors = value == null ? new Color[0] : value.Select(c => (Color)c).ToArray(); } }
        public int[] triangles
        {
            get { return m_SubMeshes.SelectMany(s => s).ToArray(); }
            // No index is checked against the vertex count here; Unity rejects triangles that
            // point past the vertices and logs an error.
            set { m_SubMeshes = new List<int[]> { value == null ? new int[0] : (int[])value.Clone() }; }
        }
        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set { while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]); if (m_SubMeshes.Count > value && value > 0) m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value); }
        }
        public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }

        public int[] GetTriangles(int submesh) { return (int[])m_SubMeshes[submesh].Clone(); }
        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh >= m_SubMeshes.Count) subMeshCount = submesh + 1;
            m_SubMeshes[submesh] = (int[])triangles.Clone();
        }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles.ToArray(), submesh); }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); else uv2 = uvs.ToArray(); }
        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0]; m_Normals = new Vector3[0]; m_Tangents = new Vector4[0];
            m_Uv = new Vector2[0]; m_Uv2 = new Vector2[0]; m_Colors = new Color[0];
            m_SubMeshes = new List<int[]> { new int[0] };
            m_Bounds = new Bounds();
        }
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { m_Bounds = new Bounds(); return; }
            Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
            m_Bounds = b;
        }
        // Face normals averaged per vertex.
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[m_Vertices.Length];
            foreach (int[] tris in m_SubMeshes)
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    int a = tris[i], b = tris[i + 1], c = tris[i + 2];
                    if (a >= n.Length || b >= n.Length || c >= n.Length) continue;
                    Vector3 f = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
                    n[a] += f; n[b] += f; n[c] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            m_Normals = n;
        }
        /// <summary>
        /// Fills zeros; Unity computes the tangents from the normals and uv.
        /// </summary>
        public void RecalculateTangents() { m_Tangents = new Vector4[m_Vertices.Length]; }
        public void MarkDynamic() { }
        /// <summary>
        /// Has no effect here, so the mesh stays readable; in Unity, passing true frees the mesh's
        /// CPU-side data so its arrays can no longer be read.
        /// </summary>
        public void UploadMeshData(bool markNoLongerReadable) { }
        public void Optimize() { }

        // The unit primitives' shapes (only their extents matter here: bounds and colliders).
        internal static Mesh Primitive(PrimitiveType type)
        {
            Mesh m = new Mesh();
            m.name = type.ToString();
            Vector3 size = type == PrimitiveType.Plane ? new Vector3(10f, 0f, 10f) : type == PrimitiveType.Quad ? new Vector3(1f, 1f, 0f)
                : type == PrimitiveType.Capsule || type == PrimitiveType.Cylinder ? new Vector3(1f, 2f, 1f) : Vector3.one;
            Vector3 e = size * 0.5f;
            List<Vector3> v = new List<Vector3>();
            // Every primitive gets the same eight box corners and twelve triangles, so vertexCount
            // is 8 even for a sphere, whereas Unity's built-in meshes have more vertices (24 for
            // the cube).
            for (int i = 0; i < 8; i++) v.Add(new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z));
            m.vertices = v.ToArray();
            m.triangles = new[] { 0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
            m.RecalculateNormals();
            return m;
        }
    }
}
