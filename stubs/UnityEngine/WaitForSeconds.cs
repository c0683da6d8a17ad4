// Stand-in for Unity's WaitForSeconds: no engine runs here; Engine.Update counts the time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
