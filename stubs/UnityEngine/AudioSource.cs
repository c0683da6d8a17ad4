// Stand-in for Unity's AudioSource: no audio device here, so a clip is only logged.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("(sound) " + clip.name);
		}
	}
}
