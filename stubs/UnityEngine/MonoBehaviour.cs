// Stand-in for Unity's MonoBehaviour: no engine runs here. Engine.Update calls Start and resumes
// the coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public virtual Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine, this);
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		internal virtual void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return;
			}
			object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			if (result is IEnumerator)
			{
				StartCoroutine((IEnumerator)result);
			}
		}
	}
}
