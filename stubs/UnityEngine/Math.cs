// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Color, Mathf, Random): only what the scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		/// <summary>
		/// Unity's identity is the rotation (0, 0, 0, 1), but this stub struct has no components,
		/// so identity and every other Quaternion are the same empty value.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / System.Math.PI);
		public static float Abs(float f) { return System.Math.Abs(f); }
		public static int Abs(int i) { return System.Math.Abs(i); }
		public static float Atan2(float y, float x) { return (float)System.Math.Atan2(y, x); }
		public static float Floor(float f) { return (float)System.Math.Floor(f); }
		public static int Min(int a, int b) { return System.Math.Min(a, b); }
		public static int Max(int a, int b) { return System.Math.Max(a, b); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		// a float in [0, 1]
		public static float value { get { return (float)random.Next(0, 1000001) / 1000000; } }
		// an int in [min, max)
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static void InitState(int seed) { random = new System.Random(seed); }
	}
}
