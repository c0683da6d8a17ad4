// Stand-in for Unity's Vector3: no engine runs here.
namespace UnityEngine
{
	public struct Vector3
	{
		public static Vector3 zero = new Vector3(0f, 0f, 0f);

		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}
}
