// Stand-in for Unity's value types and math: Vector3, Vector2, Quaternion, Color, Mathf, Random.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float f)
		{
			return new Vector3(a.x * f, a.y * f, a.z * f);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Kept as its Euler angles; nothing composes rotations.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public static readonly Color clear = new Color();
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// A seed restarts a System.Random, so the same seed repeats this stub's numbers but not
		/// the sequence Unity's own generator would give.
		/// </summary>
		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>
		/// min inclusive, max exclusive.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
