/*
 * Names a level and lists the bet amounts a player can pick.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Level
{
	public string Name;

	public List<float> bets;
}
