// Stand-in for UnityEngine.Collider, BoxCollider, SphereCollider, CapsuleCollider and MeshCollider: plain C# replacement, not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A shape that Physics queries hit, as plain geometry (Physics.Raycast/OverlapSphere and
    /// friends); triggers also report overlaps with bodies (Physics.Simulate). Nothing collides.
    /// </summary>
    public class Collider : Component
    {
        [SerializeField]
        bool m_Enabled = true;

        /// <summary>A trigger is still hit by queries while Physics.raycastsHitTriggers is on.</summary>
        public bool isTrigger;

        /// <summary>A disabled collider is skipped by every query.</summary>
        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>The Rigidbody on this object or its nearest ancestor, or null.</summary>
        public Rigidbody attachedRigidbody
        {
            get { return gameObject == null ? null : gameObject.GetComponentInParent<Rigidbody>(); }
        }

        /// <summary>The world axis-aligned box around the shape; empty while disabled or inactive.</summary>
        public Bounds bounds
        {
            get { return IsLive ? WorldBounds() : new Bounds(Vector3.zero, Vector3.zero); }
        }

        /// <summary>The point of bounds nearest to the position.</summary>
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }

        /// <summary>Casts the ray against this collider only (layers and triggers do not matter).</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float distance;
            Vector3 normal;
            if (!IsLive || !CastRay(ray.origin, ray.direction, 0f, out distance, out normal) || distance > maxDistance)
                return false;
            hitInfo = new RaycastHit(this, ray.origin + ray.direction * distance, normal, distance);
            return true;
        }

        /// <summary>Enabled, not destroyed, on an active object of the scene.</summary>
        internal bool IsLive
        {
            get { return !mDestroyed && m_Enabled && gameObject != null && gameObject.activeInHierarchy; }
        }

        /// <summary>
        /// Where the ray (normalized direction) first enters the shape grown by inflate world units;
        /// false when it misses or starts inside.
        /// </summary>
        internal virtual bool CastRay(Vector3 origin, Vector3 direction, float inflate, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            return false;
        }

        /// <summary>Whether the shape and the world sphere touch or overlap.</summary>
        internal virtual bool TouchesSphere(Vector3 center, float radius) { return false; }

        internal virtual Bounds WorldBounds() { return new Bounds(transform.position, Vector3.zero); }

        // Shared geometry of the shapes.

        static float MaxAbs(Vector3 v) { return Math.Max(Math.Abs(v.x), Math.Max(Math.Abs(v.y), Math.Abs(v.z))); }

        /// <summary>A box of the transform's local space (center, half size), tested in that space.</summary>
        internal static bool RayBox(Transform t, Vector3 center, Vector3 half, Vector3 origin, Vector3 direction, float inflate,
            out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 s = t.lossyScale;
            if (s.x == 0f || s.y == 0f || s.z == 0f)
                return false;
            Vector3 lo = t.InverseTransformPoint(origin);
            // The local image of the unit world step: the local t is then the world distance.
            Vector3 ld = t.InverseTransformPoint(origin + direction) - lo;
            Vector3 h = new Vector3(Math.Abs(half.x) + inflate / Math.Abs(s.x), Math.Abs(half.y) + inflate / Math.Abs(s.y),
                Math.Abs(half.z) + inflate / Math.Abs(s.z));
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            bool inside = true;
            for (int i = 0; i < 3; i++)
            {
                float min = center[i] - h[i], max = center[i] + h[i];
                if (lo[i] < min || lo[i] > max)
                    inside = false;
                if (Math.Abs(ld[i]) < 1e-12f)
                {
                    if (lo[i] < min || lo[i] > max)
                        return false;
                    continue;
                }
                float t1 = (min - lo[i]) / ld[i], t2 = (max - lo[i]) / ld[i];
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                }
                if (t1 > near)
                {
                    near = t1;
                    axis = i;
                    sign = ld[i] > 0f ? -1f : 1f;
                }
                if (t2 < far)
                    far = t2;
            }
            if (inside || axis < 0 || near > far || near < 0f)
                return false;
            distance = near;
            // The face normal is the world gradient of the local coordinate of that axis.
            Vector3 hit = origin + direction * near;
            float at = t.InverseTransformPoint(hit)[axis];
            Vector3 g = new Vector3(t.InverseTransformPoint(hit + Vector3.right)[axis] - at,
                t.InverseTransformPoint(hit + Vector3.up)[axis] - at,
                t.InverseTransformPoint(hit + Vector3.forward)[axis] - at);
            normal = (g * sign).normalized;
            return true;
        }

        internal static bool BoxTouchesSphere(Transform t, Vector3 center, Vector3 half, Vector3 sphereCenter, float radius)
        {
            Vector3 s = t.lossyScale;
            if (s.x == 0f || s.y == 0f || s.z == 0f)
                return false;
            Vector3 lp = t.InverseTransformPoint(sphereCenter);
            Vector3 clamped = new Vector3(
                Mathf.Clamp(lp.x, center.x - Math.Abs(half.x), center.x + Math.Abs(half.x)),
                Mathf.Clamp(lp.y, center.y - Math.Abs(half.y), center.y + Math.Abs(half.y)),
                Mathf.Clamp(lp.z, center.z - Math.Abs(half.z), center.z + Math.Abs(half.z)));
            return (t.TransformPoint(clamped) - sphereCenter).sqrMagnitude <= radius * radius;
        }

        internal static Bounds BoxBounds(Transform t, Vector3 center, Vector3 half)
        {
            Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
                b.Encapsulate(t.TransformPoint(center + corner));
            }
            return b;
        }

        /// <summary>A world sphere; false when the origin is inside it.</summary>
        internal static bool RaySphere(Vector3 center, float radius, Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            if (radius <= 0f)
                return false;
            Vector3 m = origin - center;
            float b = Vector3.Dot(m, direction);
            float c = Vector3.Dot(m, m) - radius * radius;
            if (c <= 0f || b > 0f)
                return false;
            float disc = b * b - c;
            if (disc < 0f)
                return false;
            distance = Math.Max(0f, -b - (float)Math.Sqrt(disc));
            normal = (origin + direction * distance - center).normalized;
            return true;
        }

        internal static float SqrDistanceToSegment(Vector3 p, Vector3 a, Vector3 b)
        {
            Vector3 ab = b - a;
            float len2 = ab.sqrMagnitude;
            float s = len2 <= 0f ? 0f : Mathf.Clamp01(Vector3.Dot(p - a, ab) / len2);
            return (a + ab * s - p).sqrMagnitude;
        }

        /// <summary>A world capsule (segment a-b, radius); false when the origin is inside it.</summary>
        internal static bool RayCapsule(Vector3 a, Vector3 b, float radius, Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            if (radius <= 0f || SqrDistanceToSegment(origin, a, b) <= radius * radius)
                return false;
            float best = float.PositiveInfinity;
            float d;
            Vector3 n;
            if (RaySphere(a, radius, origin, direction, out d, out n) && d < best)
            {
                best = d;
                normal = n;
            }
            if (RaySphere(b, radius, origin, direction, out d, out n) && d < best)
            {
                best = d;
                normal = n;
            }
            Vector3 axis = b - a;
            float len = axis.magnitude;
            if (len > 1e-6f)
            {
                Vector3 u = axis / len;
                Vector3 m = origin - a;
                Vector3 mp = m - u * Vector3.Dot(m, u);
                Vector3 dp = direction - u * Vector3.Dot(direction, u);
                float qa = Vector3.Dot(dp, dp), qb = Vector3.Dot(mp, dp), qc = Vector3.Dot(mp, mp) - radius * radius;
                if (qa > 1e-12f)
                {
                    float disc = qb * qb - qa * qc;
                    if (disc >= 0f)
                    {
                        float t = (-qb - (float)Math.Sqrt(disc)) / qa;
                        float along = Vector3.Dot(m + direction * t, u);
                        if (t >= 0f && along >= 0f && along <= len && t < best)
                        {
                            best = t;
                            normal = (origin + direction * t - (a + u * along)).normalized;
                        }
                    }
                }
            }
            if (float.IsPositiveInfinity(best))
                return false;
            distance = best;
            return true;
        }

        internal static float WorldRadius(Transform t, float radius) { return Math.Abs(radius) * MaxAbs(t.lossyScale); }
    }

    /// <summary>A box (center, size) in the transform's local space: an oriented, scaled box in the world.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        /// <summary>The box as Bounds of local space.</summary>
        public Bounds localBounds { get { return new Bounds(center, size); } }

        internal override bool CastRay(Vector3 origin, Vector3 direction, float inflate, out float distance, out Vector3 normal)
        {
            return RayBox(transform, center, size * 0.5f, origin, direction, inflate, out distance, out normal);
        }

        internal override bool TouchesSphere(Vector3 sphereCenter, float radius)
        {
            return BoxTouchesSphere(transform, center, size * 0.5f, sphereCenter, radius);
        }

        internal override Bounds WorldBounds() { return BoxBounds(transform, center, size * 0.5f); }
    }

    /// <summary>A sphere (center, radius) in local space; the world radius uses the largest scale axis.</summary>
    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

        internal override bool CastRay(Vector3 origin, Vector3 direction, float inflate, out float distance, out Vector3 normal)
        {
            return RaySphere(WorldCenter, WorldRadius(transform, radius) + inflate, origin, direction, out distance, out normal);
        }

        internal override bool TouchesSphere(Vector3 sphereCenter, float r)
        {
            float reach = WorldRadius(transform, radius) + r;
            return (WorldCenter - sphereCenter).sqrMagnitude <= reach * reach;
        }

        internal override Bounds WorldBounds()
        {
            float r = WorldRadius(transform, radius);
            return new Bounds(WorldCenter, new Vector3(2f * r, 2f * r, 2f * r));
        }
    }

    /// <summary>
    /// A capsule along a local axis (direction 0 = X, 1 = Y, 2 = Z): height is end to end, radius
    /// is scaled by the largest of the two other scale axes.
    /// </summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;

        /// <summary>The world end points of the capsule's segment and its world radius.</summary>
        void Segment(out Vector3 a, out Vector3 b, out float r)
        {
            Transform t = transform;
            Vector3 s = t.lossyScale;
            int k = Mathf.Clamp(direction, 0, 2);
            Vector3 axis = k == 0 ? Vector3.right : k == 1 ? Vector3.up : Vector3.forward;
            float along = Math.Abs(s[k]);
            float across = Math.Max(Math.Abs(s[(k + 1) % 3]), Math.Abs(s[(k + 2) % 3]));
            r = Math.Abs(radius) * across;
            float half = Math.Max(0f, Math.Abs(height) * along * 0.5f - r);
            Vector3 c = t.TransformPoint(center);
            Vector3 w = t.TransformDirection(axis) * half;
            a = c - w;
            b = c + w;
        }

        internal override bool CastRay(Vector3 origin, Vector3 dir, float inflate, out float distance, out Vector3 normal)
        {
            Vector3 a, b;
            float r;
            Segment(out a, out b, out r);
            return RayCapsule(a, b, r + inflate, origin, dir, out distance, out normal);
        }

        internal override bool TouchesSphere(Vector3 sphereCenter, float sphereRadius)
        {
            Vector3 a, b;
            float r;
            Segment(out a, out b, out r);
            float reach = r + sphereRadius;
            return SqrDistanceToSegment(sphereCenter, a, b) <= reach * reach;
        }

        internal override Bounds WorldBounds()
        {
            Vector3 a, b;
            float r;
            Segment(out a, out b, out r);
            Vector3 e = new Vector3(r, r, r);
            Bounds bounds = new Bounds(a, Vector3.zero);
            bounds.SetMinMax(Vector3.Min(a, b) - e, Vector3.Max(a, b) + e);
            return bounds;
        }
    }

    /// <summary>
    /// A collider of a mesh's shape, which the stand-in treats as the mesh's bounding box
    /// (sharedMesh, else the MeshFilter's mesh, else a unit box).
    /// </summary>
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;
        public bool smoothSphereCollisions;

        /// <summary>The local box that stands for the mesh.</summary>
        Bounds LocalBox()
        {
            Mesh mesh = sharedMesh;
            if (mesh == null)
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter != null)
                    mesh = filter.sharedMesh;
            }
            return mesh != null ? mesh.bounds : new Bounds(Vector3.zero, Vector3.one);
        }

        internal override bool CastRay(Vector3 origin, Vector3 direction, float inflate, out float distance, out Vector3 normal)
        {
            Bounds box = LocalBox();
            return RayBox(transform, box.center, box.extents, origin, direction, inflate, out distance, out normal);
        }

        internal override bool TouchesSphere(Vector3 sphereCenter, float radius)
        {
            Bounds box = LocalBox();
            return BoxTouchesSphere(transform, box.center, box.extents, sphereCenter, radius);
        }

        internal override Bounds WorldBounds()
        {
            Bounds box = LocalBox();
            return BoxBounds(transform, box.center, box.extents);
        }
    }
}
