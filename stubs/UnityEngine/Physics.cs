// Stands in for Unity's physics: the 3D colliders (Collider, BoxCollider, MeshCollider over a
// Mesh), Physics.Raycast/RaycastAll against the enabled colliders of active objects (nearest
// first; a mesh is hit on its front faces, and a non-convex MeshCollider gives the texture
// coordinate of the hit), RaycastHit and LayerMask; the 2D parts (Collider2D, BoxCollider2D,
// Rigidbody2D, Collision, Collision2D) are data holders: nothing is simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Mesh also holds normals, bounds and submeshes, and its triangles setter reports
    /// indices beyond the vertex array; this stub keeps only the three arrays and checks none of
    /// them.
    /// </summary>
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public int[] triangles { get; set; }

        public Mesh()
        {
            vertices = new Vector3[0];
            uv = new Vector2[0];
            triangles = new int[0];
        }

        // Unity's built-in Quad: 1x1 in the XY plane, facing -Z, uv (0,0) at the bottom left.
        internal static Mesh Quad()
        {
            Mesh m = new Mesh();
            m.name = "Quad";
            m.vertices = new[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f), new Vector3(0.5f, 0.5f, 0f) };
            m.uv = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
            m.triangles = new[] { 0, 3, 1, 3, 0, 2 };
            return m;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; }
        public bool isTrigger { get; set; }

        public Collider() { enabled = true; }

        // World bounds of the collider's local corner points.
        public Bounds bounds
        {
            get
            {
                // Unity gives an empty bounding box for a disabled collider or one on an inactive
                // object; this stub builds the box from the corner points whatever the collider's
                // state.
                Matrix4x4 m = transform.localToWorldMatrix;
                Bounds b = new Bounds();
                bool first = true;
                foreach (Vector3 p in LocalPoints())
                {
                    Vector3 w = m.MultiplyPoint3x4(p);
                    if (first) b = new Bounds(w, Vector3.zero);
                    else b.Encapsulate(w);
                    first = false;
                }
                return b;
            }
        }

        internal virtual IEnumerable<Vector3> LocalPoints() { yield break; }

        // The ray in the collider's local space: origin o, direction d, where a distance along
        // the (normalized) world ray is the same parameter along the local one.
        internal virtual bool CastLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal, out Vector2 uv)
        {
            t = 0f;
            normal = Vector3.zero;
            uv = Vector2.zero;
            return false;
        }

        internal bool Cast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            float t;
            Vector3 n;
            Vector2 uv;
            if (!CastLocal(toLocal.MultiplyPoint3x4(ray.origin), toLocal.MultiplyVector(ray.direction), out t, out n, out uv)) return false;
            // A normal goes to world space through the inverse transpose.
            Vector3 wn = new Vector3(toLocal.m00 * n.x + toLocal.m10 * n.y + toLocal.m20 * n.z,
                                     toLocal.m01 * n.x + toLocal.m11 * n.y + toLocal.m21 * n.z,
                                     toLocal.m02 * n.x + toLocal.m12 * n.y + toLocal.m22 * n.z);
            hit.m_Collider = this;
            hit.point = ray.GetPoint(t);
            hit.normal = wn.normalized;
            hit.distance = t;
            hit.textureCoord = uv;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }

        public BoxCollider() { size = Vector3.one; }

        internal override IEnumerable<Vector3> LocalPoints()
        {
            Vector3 e = size * 0.5f;
            for (int i = 0; i < 8; i++)
                yield return center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z);
        }

        // Slab test; a ray starting inside the box does not hit it.
        internal override bool CastLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal, out Vector2 uv)
        {
            uv = Vector2.zero;
            normal = Vector3.zero;
            t = 0f;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = Get(o, axis), da = Get(d, axis), lo = Get(min, axis), hi = Get(max, axis);
                if (Math.Abs(da) < 1e-12f)
                {
                    if (oa < lo || oa > hi) return false;
                    continue;
                }
                float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
                float sign = -1f;
                if (t1 > t2)
                {
                    float s = t1; t1 = t2; t2 = s;
                    sign = 1f;
                }
                if (t1 > near)
                {
                    near = t1;
                    normal = Vector3.zero;
                    if (axis == 0) normal.x = sign; else if (axis == 1) normal.y = sign; else normal.z = sign;
                }
                far = Math.Min(far, t2);
                if (near > far) return false;
            }
            if (near < 0f) return false;
            t = near;
            return true;
        }

        static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
    }

    public class MeshCollider : Collider
    {
        Mesh m_Mesh;

        public bool convex { get; set; }

        // The stand-in's objects hold no mesh of their own: without one a MeshCollider takes
        // Unity's built-in Quad, the shape of the project's canvases.
        public Mesh sharedMesh
        {
            get { return m_Mesh ?? (m_Mesh = Mesh.Quad()); }
            set { m_Mesh = value; }
        }

        internal override IEnumerable<Vector3> LocalPoints() { return sharedMesh.vertices; }

        // Nearest front-facing triangle (Moller-Trumbore); the uv is interpolated across it.
        internal override bool CastLocal(Vector3 o, Vector3 d, out float t, out Vector3 normal, out Vector2 uv)
        {
            Mesh mesh = sharedMesh;
            Vector3[] v = mesh.vertices;
            int[] tri = mesh.triangles;
            bool hit = false;
            t = float.PositiveInfinity;
            normal = Vector3.zero;
            uv = Vector2.zero;
            // A convex MeshCollider is still cast against its own triangles here, while Unity
            // casts a convex one against the convex hull it builds from the mesh.
            for (int i = 0; i + 2 < tri.Length; i += 3)
            {
                Vector3 a = v[tri[i]], e1 = v[tri[i + 1]] - a, e2 = v[tri[i + 2]] - a;
                Vector3 n = Vector3.Cross(e1, e2);
                if (Vector3.Dot(n, d) >= 0f) continue;
                Vector3 p = Vector3.Cross(d, e2);
                float det = Vector3.Dot(e1, p);
                if (Math.Abs(det) < 1e-12f) continue;
                Vector3 s = o - a;
                float bu = Vector3.Dot(s, p) / det;
                if (bu < 0f || bu > 1f) continue;
                Vector3 q = Vector3.Cross(s, e1);
                float bv = Vector3.Dot(d, q) / det;
                if (bv < 0f || bu + bv > 1f) continue;
                float dist = Vector3.Dot(e2, q) / det;
                if (dist < 0f || dist >= t) continue;
                hit = true;
                t = dist;
                normal = n;
                if (!convex && mesh.uv.Length == v.Length)
                {
                    Vector2 ua = mesh.uv[tri[i]];
                    uv = ua + (mesh.uv[tri[i + 1]] - ua) * bu + (mesh.uv[tri[i + 2]] - ua) * bv;
                }
                else
                {
                    uv = Vector2.zero;
                }
            }
            return hit;
        }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Vector2 textureCoord;

        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = ~0;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        /// <summary>
        /// Unity leaves the order of RaycastAll results undefined; this stub sorts them by
        /// distance, nearest first.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.s_All)
            {
                if (go.m_Destroyed || (layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    Collider col = c as Collider;
                    RaycastHit hit;
                    if (col != null && col.enabled && col.Cast(ray, out hit) && hit.distance <= maxDistance) hits.Add(hit);
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }

    // Unity's built-in layers, and fixed numbers for the custom layers the project names.
    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
            s_Names[8] = "DragObjectCollider";
        }

        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

        public static int NameToLayer(string layerName) { return Array.IndexOf(s_Names, layerName); }

        public static string LayerToName(int layer) { return layer < 0 || layer >= 32 ? "" : s_Names[layer] ?? ""; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; }

        public BoxCollider2D() { size = Vector2.one; }
    }

    public enum RigidbodyType2D
    {
        Dynamic = 0,
        Kinematic = 1,
        Static = 2
    }

    // Holds a body's settings; its rotation is the object's angle about Z.
    public sealed class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; }

        public Rigidbody2D() { gravityScale = 1f; }

        /// <summary>
        /// In Unity, setting rotation or calling MoveRotation changes the body, and the Transform
        /// follows after the next physics step; this stub writes the Transform's Z angle at once.
        /// </summary>
        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set
            {
                Vector3 e = transform.eulerAngles;
                e.z = value;
                transform.eulerAngles = e;
            }
        }

        // No simulation step follows: the body turns at once.
        public void MoveRotation(float angle) { rotation = angle; }
    }

    // Nothing collides in the stand-in: these only name the messages' parameters.
    public class Collision { }

    public class Collision2D { }
}
