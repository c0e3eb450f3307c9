// Stand-in for the Unity engine's values and static services (Vector3, Quaternion, Matrix4x4, Rect, Color, Mathf, Random, Time, Screen).
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		/// <summary>
		/// This prints 10 as "10", unlike Unity's one-decimal format, which gives "10.0".
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Matrix4x4
	{
		float[] m; // row by row

		public static Matrix4x4 Translate(Vector3 v)
		{
			Matrix4x4 r = new Matrix4x4 { m = new float[16] };
			r.m[0] = r.m[5] = r.m[10] = r.m[15] = 1;
			r.m[3] = v.x; r.m[7] = v.y; r.m[11] = v.z;
			return r;
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 r = new Matrix4x4 { m = new float[16] };
			for (int i = 0; i < 16; i++)
				for (int k = 0; k < 4; k++) r.m[i] += a.m[i / 4 * 4 + k] * b.m[k * 4 + i % 4];
			return r;
		}

		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			return new Vector3(m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3], m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7], m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

		public static Color red { get { return new Color(1, 0, 0); } }
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)System.Math.Ceiling(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// This excludes 1, whereas Unity's Random.value may return 1.
		/// </summary>
		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain writable fields, unlike Unity's read-only properties, so the scene sets
		/// them itself.
		/// </summary>
		public static int width, height;
	}
}
