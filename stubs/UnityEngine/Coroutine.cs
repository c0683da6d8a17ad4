// Stand-in for Unity's Coroutine: no engine runs here. A routine resumes on the next frame after
// null, after WaitForSeconds' time, or once the Coroutine it yielded has ended.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal IEnumerator routine;

		internal MonoBehaviour owner;

		internal object waitFor;

		internal float resumeAt;

		internal bool done;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
		}

		internal virtual bool Due()
		{
			return waitFor is Coroutine ? ((Coroutine)waitFor).done : Engine.time >= resumeAt;
		}

		internal virtual void Step()
		{
			if (!routine.MoveNext() || !owner)
			{
				done = true;
				Engine.coroutines.Remove(this);
				return;
			}
			waitFor = routine.Current;
			resumeAt = Engine.time + (waitFor is WaitForSeconds ? ((WaitForSeconds)waitFor).seconds : 0.001f);
		}
	}
}
