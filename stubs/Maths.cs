// Stand-in for the Unity 4 engine's maths types (namespace UnityEngine), not the engine's code:
// only the members that src/, example/ and tests/ call. Rotations hand on to System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / (float)Math.Sqrt(sqrMagnitude)); } }

		public static float Distance(Vector3 a, Vector3 b) { return (float)Math.Sqrt((a - b).sqrMagnitude); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		static Numerics.Quaternion ToNumerics(Quaternion q) { return new Numerics.Quaternion(q.x, q.y, q.z, q.w); }

		static Quaternion FromNumerics(Numerics.Quaternion q) { return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W }; }

		// The rotation that turns +z to forward with +y kept up (left-handed, as the engine's).
		public static Quaternion LookRotation(Vector3 forward)
		{
			Numerics.Vector3 f = Numerics.Vector3.Normalize(new Numerics.Vector3(forward.x, forward.y, forward.z));
			Numerics.Vector3 r = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Numerics.Vector3.UnitY, f));
			Numerics.Vector3 u = Numerics.Vector3.Cross(f, r);
			return FromNumerics(Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(
				r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return FromNumerics(Numerics.Quaternion.Slerp(ToNumerics(a), ToNumerics(b), Math.Clamp(t, 0, 1)));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Numerics.Vector3 v = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), ToNumerics(rotation));
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

		public static float SmoothStep(float from, float to, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return from + (to - from) * t * t * (3 - 2 * t);
		}

		// Goes 0..length..0 as t runs over 2 x length.
		public static float PingPong(float t, float length)
		{
			t -= (float)Math.Floor(t / (2 * length)) * 2 * length;
			return length - Math.Abs(t - length);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// The result can equal min but never max, unlike Unity's float Range, which includes both
		/// ends.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}
}
