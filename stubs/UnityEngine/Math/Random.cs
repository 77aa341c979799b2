// Stand-in for UnityEngine.Random: plain C# replacement, not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Global seedable random source (thread-safe).</summary>
    public static class Random
    {
        private static readonly object s_Lock = new object();
        private static int s_Seed = Environment.TickCount;
        private static System.Random s_Rng = new System.Random(s_Seed);

        public static int seed
        {
            get { lock (s_Lock) { return s_Seed; } }
            set
            {
                lock (s_Lock)
                {
                    s_Seed = value;
                    s_Rng = new System.Random(value);
                }
            }
        }

        public static void InitState(int seed) { Random.seed = seed; }

        public static float value
        {
            // Unity documents value as inclusive of 1.0. Here it comes from NextDouble, which
            // stays below 1, so 1.0 appears only when the cast to float rounds up. The float Range
            // below has the same upper bound.
            get { lock (s_Lock) { return (float)s_Rng.NextDouble(); } }
        }

        public static float Range(float min, float max)
        {
            lock (s_Lock) { return min + (max - min) * (float)s_Rng.NextDouble(); }
        }

        public static int Range(int min, int max)
        {
            if (max <= min)
                return min;
            lock (s_Lock) { return s_Rng.Next(min, max); }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                lock (s_Lock)
                {
                    while (true)
                    {
                        Vector3 v = new Vector3(Signed(), Signed(), Signed());
                        if (v.sqrMagnitude <= 1f)
                            return v;
                    }
                }
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                lock (s_Lock)
                {
                    while (true)
                    {
                        Vector3 v = new Vector3(Signed(), Signed(), Signed());
                        float sqr = v.sqrMagnitude;
                        if (sqr <= 1f && sqr > 1e-6f)
                            return v / (float)Math.Sqrt(sqr);
                    }
                }
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                lock (s_Lock)
                {
                    while (true)
                    {
                        Vector2 v = new Vector2(Signed(), Signed());
                        if (v.sqrMagnitude <= 1f)
                            return v;
                    }
                }
            }
        }

        public static Quaternion rotation
        {
            get
            {
                lock (s_Lock)
                {
                    // Uniformly distributed unit quaternion (Shoemake's method).
                    double u1 = s_Rng.NextDouble(), u2 = s_Rng.NextDouble(), u3 = s_Rng.NextDouble();
                    double a = Math.Sqrt(1.0 - u1), b = Math.Sqrt(u1);
                    double t2 = 2.0 * Math.PI * u2, t3 = 2.0 * Math.PI * u3;
                    return new Quaternion((float)(a * Math.Sin(t2)), (float)(a * Math.Cos(t2)),
                        (float)(b * Math.Sin(t3)), (float)(b * Math.Cos(t3)));
                }
            }
        }

        public static Quaternion rotationUniform { get { return rotation; } }

        // Caller must hold s_Lock.
        private static float Signed() { return (float)(s_Rng.NextDouble() * 2.0 - 1.0); }
    }
}
