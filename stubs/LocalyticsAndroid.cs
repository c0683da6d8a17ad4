// Stand-in for the Localytics analytics SDK: no analytics service here, so a screen is only logged.
using UnityEngine;

public class LocalyticsAndroid
{
	public static void tagScreen(string screen)
	{
		Debug.Log("(analytics) screen " + screen);
	}
}
