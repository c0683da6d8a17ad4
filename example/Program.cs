/*
 * Builds the bonus-round scene from three command-line numbers: the starting win, the cash and the
 * bet. It then reads console lines until input ends or "quit" arrives, and touches the button with
 * that name. After each touch it prints the open round's labels, card history and outcome, then
 * the cash and bet labels. It shows and closes any message that has popped up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the bonus round from typed lines: gamble, a button's name, or quit. Arguments: the
/// starting win, cash and bet.
/// </summary>
[Serializable]
public class Program
{
	public static void Main(string[] args)
	{
		// Fewer than three arguments, or any that are not numbers, throw here before a frame runs.
		GameGUI gameGUI = Scene.Build(float.Parse(args[0]), float.Parse(args[1]), float.Parse(args[2])).gameGUI;
		// One frame at least runs, so Start is called on the behaviours just built.
		Scene.Run();
		Console.WriteLine("Type gamble, a button (red, black, diamonds, hearts, spades, clubs, take) or quit.");
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine("> " + line);
			// False when no active object of that name carries a tk2dUIItem; for example "red"
			// before "gamble", since the bet buttons still sit under the inactive prefabs.
			if (!Scene.Touch(line.Trim()))
			{
				Console.WriteLine("No button here is named \"" + line.Trim() + "\".");
				continue;
			}
			GameObject round = GameObject.Find("CardGamble(Clone)");
			if (round)
			{
				CardGamble cardGamble = (CardGamble)round.GetComponent(typeof(CardGamble));
				Console.WriteLine("win " + Text(cardGamble.winCreditsLabel) + ", double " + Text(cardGamble.doubleCreditsLabel) + ", quadruple " + Text(cardGamble.quadrupleCreditsLabel));
				List<Transform> row = new List<Transform>(cardGamble.cards);
				// The cards list is not kept in screen order: a new card is appended but placed
				// leftmost. Sorting by world x prints the history from left to right.
				row.Sort((left, right) => left.position.x.CompareTo(right.position.x));
				Console.WriteLine("history: " + string.Join(" ", row.ConvertAll(card => ((tk2dSprite)card.GetComponent(typeof(tk2dSprite))).spriteName)));
				// A shown YouWin is reported first; if neither banner is active, the round is
				// still waiting.
				Console.WriteLine(cardGamble.youWin.gameObject.activeSelf ? "you win" : cardGamble.youLose.gameObject.activeSelf ? "you lose" : "place a bet or take the win");
			}
			else
			{
				Console.WriteLine("no round open");
			}
			Console.WriteLine("cash " + gameGUI.cashLabel.text + ", bet " + gameGUI.betLabel.text + ", per line " + gameGUI.betPerLineLabel.text);
			GameObject modal = GameObject.Find("Modal(Clone)");
			if (modal)
			{
				// The player reads the message and closes it.
				Console.WriteLine("message: " + Text(modal.transform.Find("Title")) + " " + Text(modal.transform.Find("Message")));
				// Without this the same modal would be found and printed again after the next
				// command.
				UnityEngine.Object.Destroy(modal);
			}
		}
	}

	/// <summary>
	/// Expects a tk2dTextMesh on the label; a transform without one throws on the cast.
	/// </summary>
	public static string Text(Transform label)
	{
		return ((tk2dTextMesh)label.GetComponent(typeof(tk2dTextMesh))).text;
	}
}
