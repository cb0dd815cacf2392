// Stand-in for the Unity engine: value types and math helpers.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	[Serializable]
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0})", x, y); }
	}

	[Serializable]
	public struct Quaternion
	{
		// Holds Euler angles: nothing here is rotated for real but a transform's angles.
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 e) { return new Quaternion { eulerAngles = e }; }
		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
	}

	[Serializable]
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		/// <summary>
		/// Colors count as equal here when their channel differences add up to under 0.001, a
		/// looser test than Unity's, which compares the squared distance with a far smaller bound.
		/// </summary>
		public static bool operator ==(Color x, Color y) { return Math.Abs(x.r - y.r) + Math.Abs(x.g - y.g) + Math.Abs(x.b - y.b) + Math.Abs(x.a - y.a) < 1e-3f; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
		public override string ToString() { return string.Format("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	[Serializable]
	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	[Serializable]
	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}

	public static class Mathf
	{
		public static int Abs(int v) { return Math.Abs(v); }
		public static float Abs(float v) { return Math.Abs(v); }
	}

	public static class Random
	{
		public static System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// The result stays below max here, as NextDouble never reaches 1; Unity's float Range can
		/// return max itself.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}
}
