// Stand-in for Unity's value types (UnityEngine.Vector2, Vector3, Quaternion, Color, Mathf): the
// members the project calls.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        /// <summary>
        /// Equals goes through the approximate == here, so vectors less than 1e-5 apart count as
        /// equal; this is unlike Unity, where Equals compares x, y and z exactly. Assert.Equal on a
        /// Vector3 uses this Equals.
        /// </summary>
        public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity { get { return new Quaternion { w = 1f }; } }

        /// <summary>Z, then X, then Y, as Unity composes Euler angles.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            double r = Math.PI / 360.0;
            double cx = Math.Cos(euler.x * r), sx = Math.Sin(euler.x * r);
            double cy = Math.Cos(euler.y * r), sy = Math.Sin(euler.y * r);
            double cz = Math.Cos(euler.z * r), sz = Math.Sin(euler.z * r);
            return new Quaternion
            {
                x = (float)(sx * cy * cz + cx * sy * sz),
                y = (float)(cx * sy * cz - sx * cy * sz),
                z = (float)(cx * cy * sz - sx * sy * cz),
                w = (float)(cx * cy * cz + sx * sy * sz),
            };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
