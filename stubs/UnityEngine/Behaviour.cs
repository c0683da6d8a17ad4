// Stand-in for Unity's Behaviour: no engine runs here.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
