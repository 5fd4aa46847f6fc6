// Stand-in for the Unity engine's maths types: a plain replacement written from the calls the game's
// scripts make. Rotations use System.Numerics, applied in the engine's order (z, then x, then y).
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static float Distance (Vector2 a, Vector2 b) { return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public Vector3 (float x, float y) : this (x, y, 0) { }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public static float Distance (Vector3 a, Vector3 b) { return (float)Math.Sqrt ((a - b).sqrMagnitude); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}

		public override bool Equals (object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }

		internal N.Vector3 N { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion (N.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			const float rad = (float)(Math.PI / 180);
			return new Quaternion (N.Quaternion.CreateFromAxisAngle (N.Vector3.UnitY, y * rad)
				* N.Quaternion.CreateFromAxisAngle (N.Vector3.UnitX, x * rad)
				* N.Quaternion.CreateFromAxisAngle (N.Vector3.UnitZ, z * rad));
		}

		public static Quaternion Euler (Vector3 euler) { return Euler (euler.x, euler.y, euler.z); }

		/// <summary>Angles in degrees, 0 to 360, that Euler turns back into this rotation.</summary>
		public Vector3 eulerAngles {
			get {
				Vector3 ax = this * new Vector3 (1, 0, 0), ay = this * new Vector3 (0, 1, 0), az = this * new Vector3 (0, 0, 1);
				double x = Math.Asin (Math.Clamp (-az.y, -1, 1));
				double y = Math.Atan2 (az.x, az.z);
				double z = Math.Atan2 (ax.y, ay.y);
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI;
			return (float)(d < 0 ? d + 360 : d);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) { return new Quaternion (N.Quaternion.Slerp (a.q, b.q, Mathf.Clamp01 (t))); }

		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return Vector3.From (N.Vector3.Transform (point.N, rotation.q)); }

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.q * b.q); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public Color (float r, float g, float b) : this (r, g, b, 1f) { }

		public static Color black { get { return new Color (0, 0, 0, 1); } }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public static implicit operator Color32 (Color c)
		{
			return new Color32 { r = Byte (c.r), g = Byte (c.g), b = Byte (c.b), a = Byte (c.a) };
		}

		static byte Byte (float f) { return (byte)Math.Round (Mathf.Clamp01 (f) * 255); }
	}

	public static class Mathf
	{
		/// <summary>Halves go to the even neighbour, as Math.Round does: 10.5 gives 10.</summary>
		public static int RoundToInt (float f) { return (int)Math.Round (f); }

		public static float Abs (float f) { return Math.Abs (f); }

		/// <summary>
		/// Internal here, where Unity's Mathf.Clamp01 is public, so code outside this assembly
		/// cannot call it through this stub.
		/// </summary>
		internal static float Clamp01 (float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>max is excluded; with max below min the draw falls between them the other way round.</summary>
		public static int Range (int min, int max)
		{
			if (min == max) return min;
			return min < max ? random.Next (min, max) : random.Next (max + 1, min + 1);
		}

		/// <summary>
		/// The result never reaches max, because NextDouble stays below 1; Unity's float Range can
		/// return max itself.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}
}
