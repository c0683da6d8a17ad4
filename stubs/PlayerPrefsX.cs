// Stand-in for PlayerPrefsX: a bool is kept in PlayerPrefs as the int 1.
using UnityEngine;

public class PlayerPrefsX
{
	public static bool GetBool(string key)
	{
		return PlayerPrefs.GetInt(key) == 1;
	}
}
