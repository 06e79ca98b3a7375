// Plain stand-in for the Unity engine (not Unity's code): the value types and maths that the
// scripts use (Vector3, Quaternion, Color, ColorUtility, Random).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public float sqrMagnitude => x * x + y * y + z * z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        // Rotates about z, then x, then y, as Unity's Euler angles do.
        public static Quaternion Euler(float x, float y, float z)
        {
            double _half = Math.PI / 360;
            double cx = Math.Cos(x * _half), sx = Math.Sin(x * _half);
            double cy = Math.Cos(y * _half), sy = Math.Sin(y * _half);
            double cz = Math.Cos(z * _half), sz = Math.Sin(z * _half);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public Vector3 eulerAngles
        {
            get
            {
                double _sinX = Math.Clamp(2 * (w * x - y * z), -1, 1);
                double _x = Math.Asin(_sinX), _y, _z = 0;
                if (Math.Abs(_sinX) < 0.9999)
                {
                    _y = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                    _z = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                }
                else _y = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                return new Vector3(Degrees(_x), Degrees(_y), Degrees(_z));
            }
        }

        static float Degrees(double _radians) => (float)((_radians * 180 / Math.PI + 360) % 360);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, z, w);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
    }

    public static class ColorUtility
    {
        // Reads "#RGB", "#RRGGBB" or "#RRGGBBAA".
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = Color.white;
            // Any string without a leading # fails here. Unity also reads colour names such as
            // red, and the four-digit #RGBA form.
            if (htmlString == null || !htmlString.StartsWith("#")) return false;
            string _hex = htmlString.Substring(1);
            if (_hex.Length == 3) _hex = string.Concat(_hex[0], _hex[0], _hex[1], _hex[1], _hex[2], _hex[2]);
            if (_hex.Length == 6) _hex += "FF";
            if (_hex.Length != 8 || !uint.TryParse(_hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint _value)) return false;
            color = new Color((_value >> 24) / 255f, (_value >> 16 & 255) / 255f, (_value >> 8 & 255) / 255f, (_value & 255) / 255f);
            return true;
        }

        public static string ToHtmlStringRGB(Color color) =>
            string.Concat(Byte(color.r).ToString("X2"), Byte(color.g).ToString("X2"), Byte(color.b).ToString("X2"));

        static int Byte(float _channel) => (int)Math.Round(Math.Clamp(_channel, 0, 1) * 255);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// NextDouble never reaches 1, so this never returns maxInclusive itself, unlike Unity,
        /// whose float Range can return the maximum.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);

        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
    }
}
