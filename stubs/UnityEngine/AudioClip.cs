// Stand-in for Unity's AudioClip: no audio device here.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
