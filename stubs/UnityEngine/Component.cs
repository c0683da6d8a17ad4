// Stand-in for Unity's Component: no engine runs here.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform;

		public virtual Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}
}
