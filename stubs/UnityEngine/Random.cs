// Stand-in for Unity's Random: no engine runs here.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
