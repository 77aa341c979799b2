// Stand-in for UnityEngine.Physics and RaycastHit: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Scene queries as plain geometry: rays, sphere casts and sphere overlaps against every
    /// enabled collider on an active scene object whose layer is in the mask. A ray that starts
    /// inside a collider does not hit it, as in Unity. The only simulation is Simulate's: bodies
    /// move by their velocity and triggers report contacts.
    /// </summary>
    public static class Physics
    {
        /// <summary>The mask bit of the "Ignore Raycast" layer (layer 2).</summary>
        public const int IgnoreRaycastLayer = 1 << 2;

        /// <summary>Every layer but "Ignore Raycast".</summary>
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public const int AllLayers = -1;

        static Vector3 sGravity = new Vector3(0f, -9.81f, 0f);
        static bool sHitTriggers = true;

        /// <summary>Kept for scripts that read it; nothing falls here.</summary>
        public static Vector3 gravity
        {
            get { return sGravity; }
            set { sGravity = value; }
        }

        /// <summary>Whether queries hit trigger colliders (on by default, as in Unity 4).</summary>
        public static bool raycastsHitTriggers
        {
            get { return sHitTriggers; }
            set { sHitTriggers = value; }
        }

        public static float bounceThreshold { get; set; } = 2f;

        public static float sleepVelocity { get; set; } = 0.15f;

        public static int solverIterationCount { get; set; } = 6;

        // Raycast.

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance, layerMask);
        }

        /// <summary>The nearest hit along the ray within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Cast(origin, direction, 0f, maxDistance, layerMask, null, out hitInfo);
        }

        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        /// <summary>Every collider the ray hits within maxDistance, nearest first.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            RaycastHit nearest;
            Cast(origin, direction, 0f, maxDistance, layerMask, hits, out nearest);
            return hits.ToArray();
        }

        // Linecast.

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Linecast(start, end, out hit, layerMask);
        }

        /// <summary>The nearest hit on the segment from start to end.</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
        {
            Vector3 d = end - start;
            return Cast(start, d, 0f, d.magnitude, layerMask, null, out hitInfo);
        }

        // Sphere queries.

        /// <summary>
        /// Sweeps a sphere along the ray. Boxes are grown by the radius without rounding their
        /// edges, so hits near a box's edges and corners come a little early.
        /// </summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Cast(origin, direction, Math.Max(0f, radius), maxDistance, layerMask, null, out hitInfo);
        }

        public static bool SphereCast(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return SphereCast(ray.origin, radius, ray.direction, out hit, maxDistance, layerMask);
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return SphereCast(ray.origin, radius, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            RaycastHit nearest;
            Cast(ray.origin, ray.direction, Math.Max(0f, radius), maxDistance, layerMask, hits, out nearest);
            return hits.ToArray();
        }

        /// <summary>Every collider touching or inside the sphere.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in LiveColliders(layerMask))
                if (c.TouchesSphere(position, radius))
                    found.Add(c);
            return found.ToArray();
        }

        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers)
        {
            foreach (Collider c in LiveColliders(layerMask))
                if (c.TouchesSphere(position, radius))
                    return true;
            return false;
        }

        // Collision settings: nothing collides, so these only keep what was set.

        static readonly bool[,] sIgnoredLayers = new bool[32, 32];

        public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            if (layer1 < 0 || layer1 > 31 || layer2 < 0 || layer2 > 31)
                throw new ArgumentException("layer numbers must be between 0 and 31");
            sIgnoredLayers[layer1, layer2] = ignore;
            sIgnoredLayers[layer2, layer1] = ignore;
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            if (layer1 < 0 || layer1 > 31 || layer2 < 0 || layer2 > 31)
                return false;
            return sIgnoredLayers[layer1, layer2];
        }

        public static void IgnoreCollision(Collider collider1, Collider collider2) { }

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore) { }

        // The simulation's plain part: bodies move, triggers report their contacts.

        static HashSet<KeyValuePair<Collider, Collider>> sTouching = new HashSet<KeyValuePair<Collider, Collider>>();

        /// <summary>
        /// One fixed step (the engine runs it after FixedUpdate): every non-kinematic body on an
        /// active object moves by its velocity (gravity added to that when it uses gravity); then
        /// each pair of colliders whose world boxes overlap, one of them a trigger and one with a
        /// body, gets OnTriggerEnter on both objects when it starts touching and OnTriggerExit when
        /// it stops (not when one is switched off, as in Unity). Solid colliders do not collide.
        /// </summary>
        internal static void Simulate(float step)
        {
            Rigidbody.sAll.RemoveAll(b => b.mDestroyed);
            List<Rigidbody> bodies = Rigidbody.sAll.FindAll(b => b.gameObject.activeInHierarchy);
            if (bodies.Count == 0)
            {
                sTouching.Clear();
                return;
            }
            foreach (Rigidbody body in bodies)
            {
                if (body.isKinematic)
                    continue;
                if (body.useGravity)
                    body.velocity += sGravity * step;
                body.transform.position += body.velocity * step;
            }
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject root in Engine.Roots())
                foreach (GameObject go in Engine.Subtree(root))
                    if (go.activeInHierarchy)
                        foreach (Component comp in go.mComponents)
                        {
                            Collider c = comp as Collider;
                            if (c != null && c.IsLive)
                                colliders.Add(c);
                        }
            Rigidbody[] attached = colliders.ConvertAll(c => c.attachedRigidbody).ToArray();
            Bounds[] boxes = colliders.ConvertAll(c => c.bounds).ToArray();
            HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                if (attached[i] == null)
                    continue;
                for (int j = 0; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (attached[j] == attached[i] || (attached[j] != null && j < i) || (!a.isTrigger && !b.isTrigger) || !boxes[i].Intersects(boxes[j]))
                        continue;
                    KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
                    touching.Add(pair);
                    if (!sTouching.Contains(pair))
                        Contact(pair, "OnTriggerEnter");
                }
            }
            foreach (KeyValuePair<Collider, Collider> pair in sTouching)
                if (!touching.Contains(pair) && pair.Key.IsLive && pair.Value.IsLive)
                    Contact(pair, "OnTriggerExit");
            sTouching = touching;
        }

        static void Contact(KeyValuePair<Collider, Collider> pair, string message)
        {
            pair.Key.gameObject.SendMessage(message, pair.Value, SendMessageOptions.DontRequireReceiver);
            pair.Value.gameObject.SendMessage(message, pair.Key, SendMessageOptions.DontRequireReceiver);
        }

        // The queries' common part.

        /// <summary>Enabled colliders on active scene objects whose layer is in the mask.</summary>
        static List<Collider> LiveColliders(int layerMask)
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject root in Engine.Roots())
            {
                if (!root.activeInHierarchy)
                    continue;
                foreach (GameObject go in Engine.Subtree(root))
                {
                    if (!go.activeInHierarchy || (layerMask & (1 << (go.layer & 31))) == 0)
                        continue;
                    foreach (Component comp in go.mComponents)
                    {
                        Collider c = comp as Collider;
                        if (c != null && c.IsLive && (sHitTriggers || !c.isTrigger))
                            found.Add(c);
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Casts a ray (radius 0) or a sphere; returns the nearest hit, and every hit, nearest
        /// first, into all when it is given.
        /// </summary>
        static bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, List<RaycastHit> all, out RaycastHit nearest)
        {
            nearest = new RaycastHit();
            float length = direction.magnitude;
            if (length < 1e-12f || float.IsNaN(length) || !(maxDistance >= 0f))
                return false;
            Vector3 d = direction / length;
            bool found = false;
            foreach (Collider c in LiveColliders(layerMask))
            {
                float distance;
                Vector3 normal;
                if (!c.CastRay(origin, d, radius, out distance, out normal) || distance > maxDistance)
                    continue;
                Vector3 point = origin + d * distance - normal * radius;
                RaycastHit hit = new RaycastHit(c, point, normal, distance);
                if (all != null)
                    all.Add(hit);
                if (!found || distance < nearest.distance)
                {
                    nearest = hit;
                    found = true;
                }
            }
            if (all != null)
                all.Sort((a, b) => a.distance.CompareTo(b.distance));
            return found;
        }
    }

    /// <summary>What a ray or sphere cast hit: the point, the surface normal, the distance and the collider.</summary>
    public struct RaycastHit
    {
        Vector3 m_Point;
        Vector3 m_Normal;
        float m_Distance;
        Collider m_Collider;

        internal RaycastHit(Collider collider, Vector3 point, Vector3 normal, float distance)
        {
            m_Collider = collider;
            m_Point = point;
            m_Normal = normal;
            m_Distance = distance;
        }

        public Vector3 point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public Vector3 normal
        {
            get { return m_Normal; }
            set { m_Normal = value; }
        }

        public float distance
        {
            get { return m_Distance; }
            set { m_Distance = value; }
        }

        public Collider collider { get { return m_Collider; } }

        public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }

        public Rigidbody rigidbody { get { return m_Collider == null ? null : m_Collider.attachedRigidbody; } }

        /// <summary>No triangles in the stand-in's shapes.</summary>
        public int triangleIndex { get { return -1; } }
    }
}
