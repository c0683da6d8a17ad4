using System;

/// <summary>
/// The ace drawn in the bonus round.
/// </summary>
[Serializable]
public class Card
{
	public string color;

	public string suit;
}
