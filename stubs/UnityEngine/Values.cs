// A stand-in of the Unity engine: the value types and maths helpers that src/ calls.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public static Vector2 operator *(Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }

        /// <summary>Moves from a towards b by t (clamped to 0..1).</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return a + (b - a) * t;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float len = (float)System.Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            double half = angle * Mathf.Deg2Rad / 2;
            float s = (float)System.Math.Sin(half) / len;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)System.Math.Cos(half));
        }

        /// <summary>Rotates by z, then x, then y degrees, as Unity orders Euler angles.</summary>
        public static Quaternion Euler(Vector3 e)
        {
            return AngleAxis(e.y, new Vector3(0, 1, 0)) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, new Vector3(0, 0, 1));
        }

        internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public Vector3 eulerAngles
        {
            get
            {
                double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y), m12 = 2 * (y * z - w * x);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double ex = System.Math.Asin(System.Math.Clamp(-m12, -1, 1)), ey = System.Math.Atan2(m02, m22), ez = System.Math.Atan2(m10, m11);
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(double radians)
        {
            // Rounds to four decimal places before wrapping into 0 to 360, so an angle such as
            // 269.99998 comes out as 270; Unity's eulerAngles does no such rounding.
            double d = System.Math.Round(radians * 180 / System.Math.PI, 4) % 360;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(System.Math.PI / 180);
        public const float Rad2Deg = (float)(180 / System.Math.PI);

        public static float Sin(float f) { return (float)System.Math.Sin(f); }

        public static float Atan2(float y, float x) { return (float)System.Math.Atan2(y, x); }

        /// <summary>Steps current towards target by at most maxDelta degrees along the shorter way round.</summary>
        public static float MoveTowardsAngle(float current, float target, float maxDelta)
        {
            float delta = ((target - current) % 360 + 540) % 360 - 180;
            // Within reach this returns current plus the wrapped delta, so stepping from 10
            // towards 370 gives 10; Unity returns the target itself, 370.
            if (System.Math.Abs(delta) <= maxDelta) return current + delta;
            return current + System.Math.Sign(delta) * maxDelta;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }

        /// <summary>
        /// The result is always below max, whereas Unity's float Range can return max itself.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
    }

    public enum KeyCode { F5, F8 }

    public enum CursorMode { Auto, ForceSoftware }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        /// <summary>
        /// The header text is dropped; Unity keeps it in a public header field.
        /// </summary>
        public HeaderAttribute(string header) { }
    }
}
