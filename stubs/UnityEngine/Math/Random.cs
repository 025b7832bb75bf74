// Stand-in for Unity's Random: Unity is not available here.
using System;

namespace UnityEngine
{
    // Xorshift128 generator shared by the whole game, as in Unity.
    public sealed partial class Random
    {
        private static readonly object s_Lock = new object();
        private static int s_Seed;
        private static uint s0, s1, s2, s3;

        static Random()
        {
            InitState((int)(DateTime.Now.Ticks & 0x7FFFFFFF));
        }

        public static void InitState(int seed)
        {
            lock (s_Lock)
            {
                s_Seed = seed;
                s0 = (uint)seed;
                s1 = s0 * 1812433253U + 1U;
                s2 = s1 * 1812433253U + 1U;
                s3 = s2 * 1812433253U + 1U;
            }
        }

        public static int seed
        {
            get { return s_Seed; }
            set { InitState(value); }
        }

        private static uint NextUInt()
        {
            lock (s_Lock)
            {
                uint t = s0 ^ (s0 << 11);
                s0 = s1;
                s1 = s2;
                s2 = s3;
                s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
                return s3;
            }
        }

        // 0.0 to 1.0, both inclusive.
        public static float value { get { return (NextUInt() & 0x7FFFFFU) / (float)0x7FFFFF; } }

        // min to max, both inclusive.
        public static float Range(float minInclusive, float maxInclusive)
        {
            float t = value;
            return minInclusive + (maxInclusive - minInclusive) * t;
        }

        // min inclusive, max exclusive; returns min when they are equal.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive)
                return (int)(minInclusive + (long)(NextUInt() % (uint)((long)maxExclusive - minInclusive)));
            if (minInclusive > maxExclusive)
                return (int)(minInclusive - (long)(NextUInt() % (uint)((long)minInclusive - maxExclusive)));
            return minInclusive;
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1F, 1F);
                float angle = Range(0F, 2F * Mathf.PI);
                float r = Mathf.Sqrt(Mathf.Max(0F, 1F - z * z));
                return new Vector3(r * Mathf.Cos(angle), r * Mathf.Sin(angle), z);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 dir = onUnitSphere;
                float radius = (float)Math.Pow(value, 1.0 / 3.0);
                return dir * radius;
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float angle = Range(0F, 2F * Mathf.PI);
                float radius = Mathf.Sqrt(value);
                return new Vector2(radius * Mathf.Cos(angle), radius * Mathf.Sin(angle));
            }
        }

        public static Quaternion rotationUniform
        {
            get
            {
                // Shoemake's uniform random rotation.
                double u1 = value, u2 = value * 2.0 * Math.PI, u3 = value * 2.0 * Math.PI;
                double a = Math.Sqrt(1.0 - u1), b = Math.Sqrt(u1);
                return Quaternion.Normalize(new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)),
                    (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3))));
            }
        }

        /// <summary>
        /// Same as rotationUniform here, whereas Unity's rotation is a separate, faster draw whose
        /// distribution is not uniform.
        /// </summary>
        public static Quaternion rotation { get { return rotationUniform; } }

        public static Color ColorHSV()
        {
            return ColorHSV(0f, 1f, 0f, 1f, 0f, 1f, 1f, 1f);
        }
        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax, float alphaMin, float alphaMax)
        {
            float h = Mathf.Lerp(hueMin, hueMax, value);
            float s = Mathf.Lerp(saturationMin, saturationMax, value);
            float v = Mathf.Lerp(valueMin, valueMax, value);
            Color result = Color.HSVToRGB(h, s, v, true);
            result.a = Mathf.Lerp(alphaMin, alphaMax, value);
            return result;
        }
    }
}
