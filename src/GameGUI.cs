/*
 * Holds the cash, bet and per-line labels. UpdateLabels refreshes them from the GameManager on the
 * same object.
 */
using System;
using UnityEngine;

[Serializable]
public class GameGUI : MonoBehaviour
{
	public tk2dTextMesh cashLabel;

	public tk2dTextMesh betLabel;

	public tk2dTextMesh betPerLineLabel;

	/// <summary>
	/// Toggling enabled is enough to block touches, since the stub's Click requires enabled.
	/// </summary>
	public static void EnableButtonNoChild(GameObject button)
	{
		((tk2dUIItem)button.GetComponent(typeof(tk2dUIItem))).enabled = true;
	}

	public static void DisableButtonNoChild(GameObject button)
	{
		((tk2dUIItem)button.GetComponent(typeof(tk2dUIItem))).enabled = false;
	}

	public virtual void UpdateLabels()
	{
		GameManager gameManager = (GameManager)GetComponent(typeof(GameManager));
		cashLabel.text = FormatAmount(gameManager.player.currentCash);
		betLabel.text = FormatAmount(gameManager.currentBet);
		betPerLineLabel.text = FormatAmount(gameManager.betPerLine);
	}

	/// <summary>
	/// As CardGamble shows amounts: no decimals from 100 up, two below.
	/// </summary>
	public virtual string FormatAmount(float amount)
	{
		// For example, 99.5 gives "99.50" and 1100 gives "1,100" in a culture that groups
		// thousands with commas.
		return amount.ToString(amount < 100f ? "n2" : "n0");
	}
}
