// A stand-in for the Unity engine's maths, not Unity: vectors, rotations (Unity's Euler order: z, then x, then y)
// and colours, with only the members that this game's scripts, its player and its tests call.
using System;

namespace UnityEngine {
	public record struct Vector2 (float x, float y);

	/// <summary>
	/// Equality here, == included, compares each component exactly, as a record struct does;
	/// Unity's == on Vector3 counts vectors within about 1e-5 of each other as equal.
	/// </summary>
	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			var d = target - current;
			float length = MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			if (length <= maxDistanceDelta)
				return target;
			float k = maxDistanceDelta / length;
			return new Vector3 (current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>
	/// This record also compares the four fields exactly, where Unity's == on Quaternion allows a
	/// tiny error in their dot product.
	/// </summary>
	public record struct Quaternion (float x, float y, float z, float w) {
		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle * Mathf.PI / 360, s = MathF.Sin (half) / MathF.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, MathF.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z) =>
			AngleAxis (y, new Vector3 (0, 1, 0)) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);

		// Degrees about each axis, each in 0..360, that Euler turns back into this rotation.
		public Vector3 eulerAngles => new Vector3 (
			Degrees (MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
			Degrees (MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
			Degrees (MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));

		static float Degrees (float radians) => (radians * Mathf.Rad2Deg % 360 + 360) % 360;

		// The rotation a share t (0..1) of the shortest way from a to b.
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				dot = -dot;
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			}
			float angle = MathF.Acos (Math.Min (dot, 1)), wa = 1 - t, wb = t;
			if (angle > 1e-4f) {
				wa = MathF.Sin (wa * angle) / MathF.Sin (angle);
				wb = MathF.Sin (t * angle) / MathF.Sin (angle);
			}
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}
	}

	public record struct Color (float r, float g, float b, float a);

	public static class Mathf {
		public const float PI = MathF.PI, Rad2Deg = 180 / PI;

		public static float Abs (float f) => Math.Abs (f);
		public static float Atan2 (float y, float x) => MathF.Atan2 (y, x);
		public static float Cos (float f) => MathF.Cos (f);
		public static float Sin (float f) => MathF.Sin (f);
	}
}
