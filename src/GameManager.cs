using System;
using UnityEngine;

[Serializable]
public class GameManager : MonoBehaviour
{
	public Player player;

	public Level level;

	public float currentBet;

	public float prevBet;

	public float betPerLine;

	public int betIndex;

	public int bettingLines;

	public GameGUI gameGUI;

	public Prefabs prefabs;

	public GameObject cardGamblePrefab;

	public virtual void AdjustGold(float gold)
	{
		player.currentCash += gold;
		gameGUI.UpdateLabels();
	}

	/// <summary>
	/// Opens the bonus round; the engine calls its Start on the next frame. TakeWin restores
	/// prevBet.
	/// </summary>
	public virtual void Gamble()
	{
		prevBet = currentBet;
		GameObject round = (GameObject)UnityEngine.Object.Instantiate(cardGamblePrefab, Vector3.zero, Quaternion.identity);
		((CardGamble)round.GetComponent(typeof(CardGamble))).gameManager = this;
	}
}
