// Stand-in for Unity's HideInInspector: no editor runs here.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}
