// Stand-in for UnityEngine.Rendering.SphericalHarmonicsL2: light as real spherical harmonics of
// bands 0-2, one set of nine coefficients per colour channel.
namespace UnityEngine.Rendering
{
    public partial struct SphericalHarmonicsL2
    {
        float[] m_C;

        float[] C { get { return m_C ?? (m_C = new float[27]); } }

        // [channel (0 red, 1 green, 2 blue), coefficient 0..8]
        public float this[int rgb, int coefficient]
        {
            get { return C[rgb * 9 + coefficient]; }
            set { C[rgb * 9 + coefficient] = value; }
        }

        static float[] Basis(Vector3 d)
        {
            return new[]
            {
                0.282095f,
                0.488603f * d.y, 0.488603f * d.z, 0.488603f * d.x,
                1.092548f * d.x * d.y, 1.092548f * d.y * d.z, 0.315392f * (3f * d.z * d.z - 1f),
                1.092548f * d.x * d.z, 0.546274f * (d.x * d.x - d.y * d.y),
            };
        }

        static float Channel(Color c, int rgb)
        {
            return rgb == 0 ? c.r : rgb == 1 ? c.g : c.b;
        }

        public void Clear()
        {
            m_C = new float[27];
        }

        // Light of the same colour from every direction.
        public void AddAmbientLight(Color color)
        {
            for (int rgb = 0; rgb < 3; ++rgb)
                this[rgb, 0] += Channel(color, rgb) / 0.282095f;
        }

        // Light from one direction.
        public void AddDirectionalLight(Vector3 direction, Color color, float intensity)
        {
            float[] y = Basis(direction.normalized);
            for (int rgb = 0; rgb < 3; ++rgb)
                for (int k = 0; k < 9; ++k)
                    this[rgb, k] += Channel(color, rgb) * intensity * y[k];
        }

        // The light arriving from each direction.
        public void Evaluate(Vector3[] directions, Color[] results)
        {
            for (int i = 0; i < directions.Length; ++i)
            {
                float[] y = Basis(directions[i].normalized);
                var sum = new float[3];
                for (int rgb = 0; rgb < 3; ++rgb)
                    for (int k = 0; k < 9; ++k)
                        sum[rgb] += this[rgb, k] * y[k];
                results[i] = new Color(sum[0], sum[1], sum[2]);
            }
        }

        public static SphericalHarmonicsL2 operator +(SphericalHarmonicsL2 a, SphericalHarmonicsL2 b)
        {
            var r = new SphericalHarmonicsL2();
            for (int i = 0; i < 27; ++i)
                r.C[i] = a.C[i] + b.C[i];
            return r;
        }

        public static SphericalHarmonicsL2 operator *(SphericalHarmonicsL2 a, float s)
        {
            var r = new SphericalHarmonicsL2();
            for (int i = 0; i < 27; ++i)
                r.C[i] = a.C[i] * s;
            return r;
        }

        public static SphericalHarmonicsL2 operator *(float s, SphericalHarmonicsL2 a)
        {
            return a * s;
        }

        public static bool operator ==(SphericalHarmonicsL2 a, SphericalHarmonicsL2 b)
        {
            for (int i = 0; i < 27; ++i)
                if (a.C[i] != b.C[i])
                    return false;
            return true;
        }

        public static bool operator !=(SphericalHarmonicsL2 a, SphericalHarmonicsL2 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is SphericalHarmonicsL2 && this == (SphericalHarmonicsL2)other;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (float c in C)
                hash = hash * 31 + c.GetHashCode();
            return hash;
        }
    }
}
