// Stand-in for Unity's Transform: no engine runs here. Only position is carried, not rotation.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Transform parent
		{
			get
			{
				return parentTransform;
			}
			// Reparenting keeps localPosition here, whereas Unity's parent setter keeps the world
			// position.
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 position
		{
			get
			{
				return parentTransform == null ? localPosition : parentTransform.position + localPosition;
			}
		}

		public virtual Transform Find(string name)
		{
			return children.Find(child => child.gameObject.name == name);
		}
	}
}
