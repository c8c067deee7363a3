// A plain stand-in for Unity 5 (not Unity itself): Vector3 and Quaternion in Unity's axes, y up and z forward, and Mathf.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 one => new Vector3 (1, 1, 1);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 back => new Vector3 (0, 0, -1);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 right => new Vector3 (1, 0, 0);
		public static Vector3 left => new Vector3 (-1, 0, 0);

		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			var way = target - current;
			return way.magnitude <= maxDistanceDelta ? target : current + way / way.magnitude * maxDistanceDelta;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);

		public override string ToString () {
			return $"({x:F1}, {y:F1}, {z:F1})";
		}
	}

	// Kept as its Euler angles in degrees (0 to 360); it turns a vector about z, then x, then y, as Unity does.
	public struct Quaternion {
		Vector3 angles;

		/// <summary>
		/// eulerAngles gives back the angles as they were set, wrapped into 0 to 360; Unity keeps a
		/// quaternion and may return another triple for the same turn, such as x 80 with y and z of
		/// 180 for Euler (100, 0, 0).
		/// </summary>
		public Vector3 eulerAngles => angles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { angles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		static float Wrap (float degrees) {
			return (degrees % 360 + 360) % 360;
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 v) {
			var r = rotation.angles * (MathF.PI / 180);
			float sx = MathF.Sin (r.x), cx = MathF.Cos (r.x), sy = MathF.Sin (r.y), cy = MathF.Cos (r.y), sz = MathF.Sin (r.z), cz = MathF.Cos (r.z);
			v = new Vector3 (v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			v = new Vector3 (v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			return new Vector3 (v.x * cy + v.z * sy, v.y, v.z * cy - v.x * sy);
		}
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
	}
}
