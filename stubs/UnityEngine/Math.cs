// Stand-in of the Unity engine (a host that can't run here): the math, as Unity defines it.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => default;

		public static implicit operator Vector4(Vector2 v) => new Vector4(v.x, v.y, 0, 0);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => default;

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator -(Vector3 v) => new Vector3(-v.x, -v.y, -v.z);

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public void Normalize()
		{
			float length = MathF.Sqrt(Dot(this, this));
			this = length > 1e-5f ? new Vector3(x / length, y / length, z / length) : zero;
		}

		public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Vector4
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

		public static Vector4 operator *(Vector4 v, float d) => new Vector4(v.x * d, v.y * d, v.z * d, v.w * d);
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Degrees: about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion About(float degrees, float ax, float ay, float az)
			{
				float half = degrees * MathF.PI / 360;
				float sin = MathF.Sin(half);
				return new Quaternion(ax * sin, ay * sin, az * sin, MathF.Cos(half));
			}
			return About(y, 0, 1, 0) * About(x, 1, 0, 0) * About(z, 0, 0, 1);
		}

		/// <summary>Looks along forward with the world's up above.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			forward.Normalize();
			return Euler(-MathF.Asin(forward.y) * 180 / MathF.PI, MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
	}

	/// <summary>Column-major: index = row + 4 * column.</summary>
	public struct Matrix4x4
	{
		private System.Numerics.Matrix4x4 m;

		public float this[int row, int column]
		{
			get => m[row, column];
			set => m[row, column] = value;
		}

		public float this[int index]
		{
			get => m[index % 4, index / 4];
			set => m[index % 4, index / 4] = value;
		}

		public static Matrix4x4 identity => new Matrix4x4 { m = System.Numerics.Matrix4x4.Identity };

		public Matrix4x4 inverse
		{
			get
			{
				System.Numerics.Matrix4x4.Invert(m, out var result);
				return new Matrix4x4 { m = result };
			}
		}

		public static Matrix4x4 Perspective(float fov, float aspect, float zNear, float zFar)
		{
			float f = 1 / MathF.Tan(fov * MathF.PI / 360);
			var p = new Matrix4x4();
			p[0, 0] = f / aspect;
			p[1, 1] = f;
			p[2, 2] = -(zFar + zNear) / (zFar - zNear);
			p[2, 3] = -2 * zFar * zNear / (zFar - zNear);
			p[3, 2] = -1;
			return p;
		}

		public static Vector4 operator *(Matrix4x4 a, Vector4 v)
		{
			float Row(int r) => a[r, 0] * v.x + a[r, 1] * v.y + a[r, 2] * v.z + a[r, 3] * v.w;
			return new Vector4(Row(0), Row(1), Row(2), Row(3));
		}

		public Vector3 MultiplyPoint(Vector3 point)
		{
			Vector4 p = this * new Vector4(point.x, point.y, point.z, 1);
			return new Vector3(p.x / p.w, p.y / p.w, p.z / p.w);
		}

		public Vector3 MultiplyVector(Vector3 vector)
		{
			Vector4 v = this * (Vector4)vector;
			return new Vector3(v.x, v.y, v.z);
		}
	}

	public static class Mathf
	{
		public static float Sin(float f) => MathF.Sin(f);

		public static float Cos(float f) => MathF.Cos(f);

		public static float Sign(float f) => f >= 0 ? 1 : -1;

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random
	{
		/// <summary>
		/// NextDouble stays below 1, so value never returns 1 here, unlike Unity, whose range
		/// includes 1.
		/// </summary>
		private static readonly System.Random generator = new System.Random();

		/// <summary>In [0, 1].</summary>
		public static float value => (float)generator.NextDouble();
	}
}
