// Stand-in for Unity's Camera: no engine or renderer runs here. main is the first camera on an
// active object.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;

		public static Camera main
		{
			get
			{
				GameObject found = Engine.objects.Find(camera => camera.activeInHierarchy && camera.GetComponent(typeof(Camera)));
				return found ? (Camera)found.GetComponent(typeof(Camera)) : null;
			}
		}
	}
}
