// Stand-in for UnityEngine's math types (Vector3, Quaternion, Mathf, Color) and for its physics
// queries: a ray against the enabled box colliders of the scene, each an axis-aligned box at its
// object's position with the object's scale as its size.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator / (Vector3 a, float f) { return new Vector3 (a.x / f, a.y / f, a.z / f); }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			return u * (2 * Vector3.Dot (u, v)) + v * (q.w * q.w - Vector3.Dot (u, u)) + Vector3.Cross (u, v) * (2 * q.w);
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			var a = axis.normalized * (float) Math.Sin (half);
			return new Quaternion (a.x, a.y, a.z, (float) Math.Cos (half));
		}

		/// <summary>Z, then X, then Y, in degrees, as the engine turns.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}

		/// <summary>Faces forward with the world's up kept up (no roll).</summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			var f = forward.normalized;
			return Euler ((float) (-Math.Asin (f.y) * 180 / Math.PI), (float) (Math.Atan2 (f.x, f.z) * 180 / Math.PI), 0);
		}
	}

	public static class Mathf
	{
		public static float Round (float f)
		{
			return (float) Math.Round (f);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			var d = direction.normalized;
			foreach (var o in Engine.objects) {
				var box = o.GetComponent<BoxCollider> ();
				if (box == null || !box.enabled || !o.activeInHierarchy)
					continue;
				// Only enabled BoxColliders count, each as an unrotated box sized by its own
				// localScale. Rotation and parent scale are ignored, unlike Unity, whose colliders
				// turn and scale with the object.
				Vector3 p = o.transform.position, size = o.transform.localScale;
				double near = double.NegativeInfinity, far = double.PositiveInfinity;
				for (int i = 0; i < 3; i++) {
					double min = p [i] - Math.Abs (size [i]) / 2, max = p [i] + Math.Abs (size [i]) / 2;
					if (Math.Abs (d [i]) < 1e-9) {
						if (origin [i] < min || origin [i] > max)
							far = double.NegativeInfinity;
						continue;
					}
					double t1 = (min - origin [i]) / d [i], t2 = (max - origin [i]) / d [i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near <= far && near >= 0 && near <= maxDistance && (hitInfo.collider == null || near < hitInfo.distance))
					hitInfo = new RaycastHit { collider = box, point = origin + d * (float) near, distance = (float) near };
			}
			return hitInfo.collider != null;
		}
	}
}
