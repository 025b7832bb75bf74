// Stand-in for Unity's physics queries and colliders: Unity is not available here; rays are tested against the active colliders' shapes (boxes by their world bounds), nothing is simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Answers ray, line and sphere queries by testing every enabled collider on an active object
    /// against a shape in world space; boxes, capsules and mesh colliders are all tested as their
    /// world-axis-aligned bounds and only spheres as true spheres, whereas Unity tests a rotated
    /// box, a capsule or a mesh's triangles exactly.
    /// </summary>
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    public partial struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
        public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
        public Vector2 textureCoord { get; set; }
        /// <summary>
        /// Always -1 here; Unity gives the index of the triangle hit when the collider is a
        /// MeshCollider.
        /// </summary>
        public int triangleIndex { get { return -1; } }
    }

    public static partial class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = ~0;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers { get; set; } = true;

        static IEnumerable<Collider> ActiveColliders(int layerMask, QueryTriggerInteraction triggers)
        {
            bool hitTriggers = triggers == QueryTriggerInteraction.Collide || (triggers == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            foreach (GameObject go in PlayerLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy || ((1 << go.layer) & layerMask) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                    if (c.enabled && (hitTriggers || !c.isTrigger)) yield return c;
            }
        }

        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return RaycastAll(ray, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in ActiveColliders(layerMask, queryTriggerInteraction))
            {
                RaycastHit h;
                if (c.Raycast(ray, out h, maxDistance)) hits.Add(h);
            }
            return hits.ToArray();
        }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return RaycastAll(new Ray(origin, direction)); }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) { return RaycastAll(new Ray(origin, direction), maxDistance); }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return RaycastAll(new Ray(origin, direction), maxDistance, layerMask); }

        // The nearest hit along the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask, queryTriggerInteraction);
            hitInfo = default(RaycastHit);
            if (hits.Length == 0) return false;
            hitInfo = hits.OrderBy(h => h.distance).First();
            return true;
        }
        public static bool Raycast(Ray ray) { RaycastHit h; return Raycast(ray, out h, Mathf.Infinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Ray ray, float maxDistance) { RaycastHit h; return Raycast(ray, out h, maxDistance, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { RaycastHit h; return Raycast(ray, out h, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(ray, out hitInfo, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal); }
        public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(new Ray(origin, direction)); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Raycast(new Ray(origin, direction), maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask); }

        public static bool Linecast(Vector3 start, Vector3 end) { RaycastHit h; return Linecast(start, end, out h); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            Vector3 d = end - start;
            return Raycast(new Ray(start, d), out hitInfo, d.magnitude);
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, AllLayers); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            // A collider counts when its world bounds come within the radius, not its true shape
            // as in Unity, so the corner of a round or rotated collider's box can count as
            // overlapping.
            return ActiveColliders(layerMask, QueryTriggerInteraction.UseGlobal).Where(c => c.bounds.SqrDistance(position) <= radius * radius).ToArray();
        }
    }

    public partial class Collider : Component
    {
        bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get; set; }
        public float contactOffset { get; set; } = 0.01f;
        public PhysicMaterial material { get; set; }
        /// <summary>
        /// Reading material returns the same object as sharedMaterial here; in Unity, reading a
        /// collider's material gives that collider its own copy of a shared material.
        /// </summary>
        public PhysicMaterial sharedMaterial { get { return material; } set { material = value; } }
        public Rigidbody attachedRigidbody { get { return gameObject == null ? null : gameObject.GetComponentInParent<Rigidbody>(); } }
        // The world-space box around the collider.
        public Bounds bounds { get { return Renderer.TransformBounds(transform, LocalBounds()); } }
        internal virtual Bounds LocalBounds() { return new Bounds(Vector3.zero, Vector3.zero); }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float d; Vector3 n;
            // A collider scaled to nothing on every axis is not hit, as in Unity (a flat one is).
            if (bounds.size == Vector3.zero || !Intersect(ray, out d, out n) || d > maxDistance) return false;
            hitInfo.m_Collider = this;
            hitInfo.distance = d;
            hitInfo.point = ray.GetPoint(d);
            hitInfo.normal = n;
            return true;
        }
        // The ray against the world bounds (slab test): distance and face normal.
        internal virtual bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            Bounds b = bounds;
            Vector3 o = ray.origin, dir = ray.direction, min = b.min, max = b.max;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            int enterAxis = -1; float enterSign = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(dir[i]) < 1e-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) { distance = 0f; normal = Vector3.zero; return false; }
                    continue;
                }
                float t1 = (min[i] - o[i]) / dir[i], t2 = (max[i] - o[i]) / dir[i];
                float sign = -1f;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; sign = 1f; }
                if (t1 > tMin) { tMin = t1; enterAxis = i; enterSign = sign; }
                if (t2 < tMax) tMax = t2;
            }
            normal = Vector3.zero;
            distance = 0f;
            if (tMax < tMin || tMax < 0f) return false;
            // A ray starting inside a collider does not hit it, as in Unity.
            if (tMin < 0f) return false;
            distance = tMin;
            if (enterAxis >= 0) { Vector3 nv = Vector3.zero; nv[enterAxis] = enterSign; normal = nv; }
            return true;
        }
        // The size a new collider takes from the object's mesh, as Unity fits it when added.
        internal Bounds MeshBounds()
        {
            if (gameObject == null) return new Bounds(Vector3.zero, Vector3.one);
            MeshFilter mf = gameObject.GetComponent<MeshFilter>();
            if (mf != null && mf.sharedMesh != null) return mf.sharedMesh.bounds;
            Renderer r = gameObject.GetComponent<Renderer>();
            if (r != null) return r.localBounds;
            return new Bounds(Vector3.zero, Vector3.one);
        }
    }

    public partial class BoxCollider : Collider
    {
        Vector3? m_Center, m_Size;
        public Vector3 center { get { if (!m_Center.HasValue) m_Center = MeshBounds().center; return m_Center.Value; } set { m_Center = value; } }
        public Vector3 size { get { if (!m_Size.HasValue) m_Size = MeshBounds().size; return m_Size.Value; } set { m_Size = value; } }
        internal override Bounds LocalBounds() { return new Bounds(center, size); }
    }

    public partial class SphereCollider : Collider
    {
        Vector3? m_Center; float? m_Radius;
        public Vector3 center { get { if (!m_Center.HasValue) m_Center = MeshBounds().center; return m_Center.Value; } set { m_Center = value; } }
        public float radius
        {
            get { if (!m_Radius.HasValue) { Vector3 e = MeshBounds().extents; m_Radius = Mathf.Max(e.x, Mathf.Max(e.y, e.z)); } return m_Radius.Value; }
            set { m_Radius = value; }
        }
        float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
        internal override Bounds LocalBounds() { return new Bounds(center, Vector3.one * radius * 2f); }
        internal override bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            Vector3 c = transform.TransformPoint(center);
            float r = WorldRadius;
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), cc = oc.sqrMagnitude - r * r;
            float disc = b * b - cc;
            distance = 0f; normal = Vector3.zero;
            if (disc < 0f || cc < 0f) return false;
            float t = -b - Mathf.Sqrt(disc);
            if (t < 0f) return false;
            distance = t;
            normal = (ray.GetPoint(t) - c).normalized;
            return true;
        }
    }

    public partial class CapsuleCollider : Collider
    {
        Vector3? m_Center; float? m_Radius, m_Height;
        public Vector3 center { get { if (!m_Center.HasValue) m_Center = MeshBounds().center; return m_Center.Value; } set { m_Center = value; } }
        public float radius { get { if (!m_Radius.HasValue) { Vector3 e = MeshBounds().extents; m_Radius = Mathf.Max(e.x, e.z); } return m_Radius.Value; } set { m_Radius = value; } }
        public float height { get { if (!m_Height.HasValue) m_Height = MeshBounds().size.y; return m_Height.Value; } set { m_Height = value; } }
        // 0 = X, 1 = Y, 2 = Z.
        public int direction { get; set; } = 1;
        internal override Bounds LocalBounds()
        {
            Vector3 size = Vector3.one * radius * 2f;
            size[direction] = Mathf.Max(height, radius * 2f);
            return new Bounds(center, size);
        }
    }

    public partial class MeshCollider : Collider
    {
        Mesh m_Mesh;
        bool m_MeshSet;
        public Mesh sharedMesh
        {
            get
            {
                if (!m_MeshSet && gameObject != null) { MeshFilter mf = gameObject.GetComponent<MeshFilter>(); if (mf != null) m_Mesh = mf.sharedMesh; }
                return m_Mesh;
            }
            set { m_Mesh = value; m_MeshSet = true; }
        }
        /// <summary>
        /// Ignored here: rays and overlaps use the mesh's bounds whether the collider is convex or
        /// not.
        /// </summary>
        public bool convex { get; set; }
        internal override Bounds LocalBounds() { Mesh m = sharedMesh; return m != null ? m.bounds : new Bounds(Vector3.zero, Vector3.zero); }
    }

    public partial class PhysicMaterial : Object
    {
        public PhysicMaterial() { }
        public PhysicMaterial(string name) { this.name = name; }
        public float bounciness { get; set; }
        public float dynamicFriction { get; set; } = 0.6f;
        public float staticFriction { get; set; } = 0.6f;
    }

    // A body the scripts can move; there is no simulation, so it moves only when told to.
    public partial class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        /// <summary>
        /// Moves the transform at once; Unity applies MovePosition and MoveRotation at the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
    }

    public partial struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public Collider thisCollider { get; set; }
        public Collider otherCollider { get; set; }
    }

    // What a collision callback receives (there is no simulation to raise one; a test may build one).
    public partial class Collision
    {
        public Collision() { }
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public Vector3 relativeVelocity { get; set; }
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
    }

    internal static partial class EnginePrimitives
    {
        // GameObject.CreatePrimitive gets its mesh, renderer and collider from here.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            GameObject.PrimitiveFactory = (go, type) =>
            {
                Mesh mesh = Mesh.Primitive(type);
                go.AddComponent<MeshFilter>().sharedMesh = mesh;
                go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Default-Material" };
                switch (type)
                {
                    case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
                    case PrimitiveType.Capsule: go.AddComponent<CapsuleCollider>(); break;
                    case PrimitiveType.Cylinder: go.AddComponent<CapsuleCollider>(); break;
                    // Plane and Quad fall through to a flat BoxCollider here (zero size on one
                    // axis), whereas Unity gives those two primitives a MeshCollider.
                    default: go.AddComponent<BoxCollider>(); break;
                }
            };
        }
    }
}
