// Stand-in for the Unity engine's frame loop, which the example and the tests drive: each Update
// advances the loop time, calls Start once on new enabled MonoBehaviours of active objects, and
// resumes the coroutines that are due. Reset clears all of the engine's static state.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static float time;

		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<Coroutine> coroutines = new List<Coroutine>();

		public static bool Busy
		{
			get
			{
				return coroutines.Count > 0;
			}
		}

		public static void Update(float step)
		{
			time += step;
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour && behaviour.enabled && !behaviour.started && gameObject.activeInHierarchy)
					{
						behaviour.started = true;
						behaviour.Call("Start", null);
					}
				}
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner && coroutine.Due())
				{
					coroutine.Step();
				}
			}
		}

		public static void Reset()
		{
			time = 0f;
			objects.Clear();
			coroutines.Clear();
			PlayerPrefs.DeleteAll();
		}
	}
}
