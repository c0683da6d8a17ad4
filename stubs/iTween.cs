// Stand-in for iTween: no engine runs here, so each tween applies its end value at once; time and
// ease are not simulated.
using System.Collections;
using UnityEngine;

public class iTween
{
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = (Vector3)args["scale"];
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		target.transform.localPosition += (Vector3)args["amount"];
	}

	public static void ScaleBy(GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		Vector3 amount = (Vector3)args["amount"];
		target.transform.localScale = new Vector3(scale.x * amount.x, scale.y * amount.y, scale.z * amount.z);
	}
}
