/*
 * Sets up in code the objects a Unity scene would hold, and drives the stub engine's frames and
 * touches. Build makes a camera and a GameManager object carrying GameManager, GameGUI,
 * GeneralGUI, three labels and a "gamble" button. It also fills player and level data, and parks
 * the modal and CardGamble templates under an inactive "Prefabs" object. Run steps 0.02-second
 * frames until no coroutine is waiting, and Touch clicks a button and then runs. Build must come
 * before Run or Touch. Tests call Engine.Reset between builds, because every object registers in
 * the engine's static list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds in code what the Unity scene and prefabs would hold (blank
/// placeholders stand in for the art), runs frames and delivers touches.
/// </summary>
[Serializable]
public class Scene
{
	public static GameManager Build(float lastWin, float cash, float bet)
	{
		new GameObject("Main Camera").AddComponent(typeof(Camera));
		GameObject manager = new GameObject("GameManager");
		GameManager gameManager = (GameManager)manager.AddComponent(typeof(GameManager));
		GameGUI gameGUI = (GameGUI)manager.AddComponent(typeof(GameGUI));
		gameManager.gameGUI = gameGUI;
		manager.AddComponent(typeof(GeneralGUI));
		gameGUI.cashLabel = Label("Cash", manager);
		gameGUI.betLabel = Label("Bet", manager);
		gameGUI.betPerLineLabel = Label("BetPerLine", manager);
		// The target is the manager itself, so SendMessage calls Gamble on whichever of its
		// MonoBehaviours declares it.
		Button("gamble", manager, manager, "Gamble");
		gameManager.player = new Player();
		gameManager.player.lastWin = lastWin;
		gameManager.player.currentCash = cash;
		gameManager.level = new Level();
		gameManager.level.Name = "Level 1";
		gameManager.level.bets = new List<float> { 1f, 5f, 10f, 25f, 50f, 100f };
		gameManager.bettingLines = 20;
		gameManager.currentBet = bet;
		// A bet missing from the list gives index -1; for example, a bet of 7 leaves betIndex at
		// -1.
		gameManager.betIndex = gameManager.level.bets.IndexOf(bet);
		// For example, a bet of 10 over 20 lines gives 0.5 per line.
		gameManager.betPerLine = bet / gameManager.bettingLines;
		// Must follow the player, bet and betPerLine setup, because UpdateLabels reads them
		// through the GameManager on this object.
		gameGUI.UpdateLabels();

		// Prefabs are assets: they sit under an inactive object, so the frame loop starts none.
		GameObject assets = new GameObject("Prefabs");
		// Every child here is inactive in the hierarchy, so GameObject.Find cannot reach the
		// templates. Instantiate clears the clone's parent, so clones come out active.
		assets.SetActive(false);
		GameObject modal = Child("Modal", assets);
		Label("Title", modal);
		Label("Message", modal);
		Child("Button", modal);
		gameManager.prefabs = new Prefabs();
		gameManager.prefabs.modalPrefab = modal;
		GameObject round = Child("CardGamble", assets);
		gameManager.cardGamblePrefab = round;
		CardGamble cardGamble = (CardGamble)round.AddComponent(typeof(CardGamble));
		// The card template hangs under "Prefabs", not under the round. Cloning the round
		// therefore leaves this field pointing at the same inactive template.
		cardGamble.cardPrefab = Child("Card", assets);
		cardGamble.cardPrefab.AddComponent(typeof(tk2dSprite));
		cardGamble.winCreditsLabel = Label("Win", round).transform;
		cardGamble.doubleCreditsLabel = Label("Double", round).transform;
		cardGamble.quadrupleCreditsLabel = Label("Quadruple", round).transform;
		// With a null target Click sends nothing, so these buttons act only once something sets
		// their sendMessageTarget.
		cardGamble.redButton = Button("red", round, null, "BetOnColor");
		cardGamble.blackButton = Button("black", round, null, "BetOnColor");
		cardGamble.diamondButton = Button("diamonds", round, null, "BetOnSuit");
		cardGamble.heartButton = Button("hearts", round, null, "BetOnSuit");
		cardGamble.spadesButton = Button("spades", round, null, "BetOnSuit");
		cardGamble.clubsButton = Button("clubs", round, null, "BetOnSuit");
		// The target is the round template. Instantiate remaps it to the clone, so "take" messages
		// the open round.
		Button("take", round, round, "TakeWin");
		cardGamble.cardsParent = Child("Cards", round).transform;
		// Card x positions are offset by 251; for example, a card at local x 90 has world x 341
		// while the round sits at the origin.
		cardGamble.cardsParent.localPosition = new Vector3(251f, 0f, 0f);
		cardGamble.youWin = Child("YouWin", round).transform;
		// Both banners start hidden. Program reads their activeSelf to report a win or a loss.
		cardGamble.youWin.gameObject.SetActive(false);
		cardGamble.youLose = Child("YouLose", round).transform;
		cardGamble.youLose.gameObject.SetActive(false);
		cardGamble.cardDrawn = new Card();
		// Instantiate copies lists into new ones, so each opened round starts with its own empty
		// card list.
		cardGamble.cards = new List<Transform>();
		return gameManager;
	}

	/// <summary>
	/// Runs frames until no coroutine waits.
	/// </summary>
	public static void Run()
	{
		// A do-while loop, so at least one frame runs even with no coroutine pending; this lets
		// pending Start calls happen.
		do
		{
			Engine.Update(0.02f);
		}
		while (Engine.Busy);
	}

	/// <summary>
	/// Touches the active button of that name, then runs the frames; false where no button has it.
	/// </summary>
	public static bool Touch(string name)
	{
		GameObject found = GameObject.Find(name);
		// An object of that name may have no tk2dUIItem; such an object counts as "no button".
		tk2dUIItem button = found ? (tk2dUIItem)found.GetComponent(typeof(tk2dUIItem)) : null;
		if (!button)
		{
			return false;
		}
		button.Click();
		// Runs frames after the click, so the coroutines it starts finish before Touch returns.
		Run();
		return true;
	}

	public static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		// Setting the parent adds the child to the parent's children list, which Instantiate,
		// Destroy and Transform.Find walk.
		child.transform.parent = parent.transform;
		return child;
	}

	public static tk2dTextMesh Label(string name, GameObject parent)
	{
		return (tk2dTextMesh)Child(name, parent).AddComponent(typeof(tk2dTextMesh));
	}

	public static tk2dUIItem Button(string name, GameObject parent, GameObject target, string message)
	{
		tk2dUIItem button = (tk2dUIItem)Child(name, parent).AddComponent(typeof(tk2dUIItem));
		button.sendMessageTarget = target;
		button.clickMessage = message;
		return button;
	}
}
