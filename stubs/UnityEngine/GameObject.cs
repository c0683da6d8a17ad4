// Stand-in for Unity's GameObject: no engine runs here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public Transform transform;

		public bool activeSelf = true;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get
			{
				return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FindLast(found => found.name == name && found.activeInHierarchy);
		}

		public virtual void SetActive(bool value)
		{
			activeSelf = value;
		}

		public virtual Component GetComponent(Type type)
		{
			return components.Find(component => type.IsInstanceOfType(component));
		}

		public virtual Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.transform = transform ?? (Transform)component;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A method that no component declares is skipped silently here, unlike Unity, whose
		/// default options log an error when there is no receiver.
		/// </summary>
		public virtual void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					((MonoBehaviour)component).Call(methodName, value);
				}
			}
		}
	}
}
