// Stand-in for the Unity engine, not Unity: positions, rotations and scales, done by System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	public class Transform : Component
	{
		/// <summary>
		/// This is a plain field here. Setting it keeps the local values, so the world position
		/// moves with the new parent. Unity instead adjusts the local values to keep world
		/// position, rotation and scale.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = new Quaternion(N.Quaternion.Identity);
		public Vector3 localScale = new Vector3(1, 1, 1);

		// A child follows its parent's position, rotation and scale
		public Vector3 position
		{
			// Read-only here, unlike Unity's settable position.
			get { return parent == null ? localPosition : new Vector3(parent.position.numerics + N.Vector3.Transform(parent.lossyScale.numerics * localPosition.numerics, parent.rotation.numerics)); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : new Quaternion(N.Quaternion.Inverse(parent.rotation.numerics)) * value; }
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : new Vector3(parent.lossyScale.numerics * localScale.numerics); }
		}

		// Degrees about its own axes: z, then x, then y
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(yAngle, Vector3.up) * Quaternion.AngleAxis(xAngle, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(zAngle, new Vector3(0, 0, 1));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(N.Vector3 vector) : this(vector.X, vector.Y, vector.Z)
		{
		}

		internal N.Vector3 numerics
		{
			get { return new N.Vector3(x, y, z); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator *(Vector3 vector, float d)
		{
			return new Vector3(vector.numerics * d);
		}

		public override string ToString()
		{
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion numerics;

		internal Quaternion(N.Quaternion quaternion)
		{
			numerics = quaternion;
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.numerics), angle / Mathf.Rad2Deg));
		}

		public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
		{
			return new Quaternion(lhs.numerics * rhs.numerics);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return new Vector3(N.Vector3.Transform(point.numerics, rotation.numerics));
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}
}
