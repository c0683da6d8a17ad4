// Stand-in for Unity's UnityEngine.Object: no engine runs here. Instantiate clones a prefab's
// hierarchy as Unity does; Destroy marks it destroyed and stops its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
			Collect((GameObject)original, clones);
			foreach (Object clone in clones.Values)
			{
				for (Type type = clone.GetType(); type != typeof(object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(clone);
						if (value is IList && !(value is Array))
						{
							IList copy = (IList)Activator.CreateInstance(value.GetType());
							foreach (object item in (IList)value)
							{
								copy.Add(Cloned(item, clones));
							}
							value = copy;
						}
						field.SetValue(clone, Cloned(value, clones));
					}
				}
				if (clone is GameObject)
				{
					Engine.objects.Add((GameObject)clone);
				}
			}
			GameObject root = (GameObject)clones[original];
			root.name = original.name + "(Clone)";
			root.transform.parent = null;
			root.transform.localPosition = position;
			return root;
		}

		/// <summary>
		/// Destruction takes effect at once in this stub, so the object tests false immediately.
		/// Unity delays the actual destruction until after the current frame's update loop.
		/// </summary>
		public static void Destroy(Object target)
		{
			target.destroyed = true;
			if (target is GameObject)
			{
				GameObject gameObject = (GameObject)target;
				Engine.objects.Remove(gameObject);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
				foreach (Transform child in gameObject.transform.children)
				{
					Destroy(child.gameObject);
				}
			}
			Engine.coroutines.RemoveAll(coroutine => !coroutine.owner);
		}

		private static void Collect(GameObject original, Dictionary<Object, Object> clones)
		{
			clones[original] = (Object)original.MemberwiseClone();
			foreach (Component component in original.components)
			{
				clones[component] = (Object)component.MemberwiseClone();
			}
			foreach (Transform child in original.transform.children)
			{
				Collect(child.gameObject, clones);
			}
		}

		private static object Cloned(object value, Dictionary<Object, Object> clones)
		{
			Object clone;
			return value is Object && clones.TryGetValue((Object)value, out clone) ? clone : value;
		}
	}
}
