/*
 * Holds the player's cash and the current bonus-round win.
 */
using System;

[Serializable]
public class Player
{
	public float lastWin;

	public float currentCash;
}
