// Stand-in for Unity's Mathf: no engine runs here.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static int RoundToInt(float value)
		{
			return (int)Math.Round(value);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}
}
