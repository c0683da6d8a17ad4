// Stand-in for Unity's Quaternion: no engine runs here, and nothing is rotated.
namespace UnityEngine
{
	public struct Quaternion
	{
		public static Quaternion identity;
	}
}
