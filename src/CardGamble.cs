/*
 * Runs a double-or-nothing gamble on the player's last win. A correct colour pays twice the win, a
 * correct suit pays four times it, and a miss sets it to zero. Start sends the six buttons'
 * messages to this object and rebuilds the row of past cards from PlayerPrefs, or lays out four
 * aces when no cards are stored. Each bet draws a card through GenerateRandomCard and compares it
 * with the button's GameObject name. A hit plays Win and counts gameManager.player.lastWin up with
 * UpdateBetValues. A miss runs Lose, which ends in TakeWin paying out and destroying this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class CardGamble : MonoBehaviour
{
	public Transform winCreditsLabel;

	public Transform doubleCreditsLabel;

	public Transform quadrupleCreditsLabel;

	/// <summary>
	/// Full prize of the latest winning bet. It is set before the count-up starts and zeroed by
	/// Lose.
	/// </summary>
	public float amountWon;

	public tk2dUIItem redButton;

	public tk2dUIItem blackButton;

	public tk2dUIItem diamondButton;

	public tk2dUIItem heartButton;

	public tk2dUIItem spadesButton;

	public tk2dUIItem clubsButton;

	public GameObject cardPrefab;

	public Card cardDrawn;

	public Transform youWin;

	public Transform youLose;

	/// <summary>
	/// Card history transforms. The newest card sits leftmost at x = 90, and each older card is 120
	/// further right.
	/// </summary>
	public List<Transform> cards;

	public Transform cardsParent;

	public AudioClip flipCardSFX;

	public AudioClip successSFX;

	public AudioClip takeWinSFX;

	/// <summary>
	/// Set to true by Lose and never reset in this class.
	/// </summary>
	public bool lost;

	[HideInInspector]
	public GameGUI gameGUI;

	[HideInInspector]
	public GameManager gameManager;

	public virtual void Start()
	{
		// Points each button at this object, so this component receives the buttons' messages.
		redButton.sendMessageTarget = gameObject;
		blackButton.sendMessageTarget = gameObject;
		diamondButton.sendMessageTarget = gameObject;
		heartButton.sendMessageTarget = gameObject;
		spadesButton.sendMessageTarget = gameObject;
		clubsButton.sendMessageTarget = gameObject;
		// gameManager is hidden from the inspector and used here, so it has to be assigned before
		// Start runs.
		gameGUI = (GameGUI)gameManager.GetComponent(typeof(GameGUI));
		// A gold of 0 skips the count-up and only refreshes the three labels.
		StartCoroutine(UpdateBetValues(0f));
		if (PlayerPrefs.GetInt("CardAmount") > 0)
		{
			int cardAmount = PlayerPrefs.GetInt("CardAmount");
			// Stored cards are read newest first, so the newest lands in slot 1 at x = -30 + 120 =
			// 90. After the ninth card, slot reaches 10 and the loop stops. For example, a
			// CardAmount of 12 shows Card12 down to Card4 at x = 90 to 1050.
			int slot = 1;
			for (int cardIndex = cardAmount; cardIndex > 0; cardIndex--)
			{
				Debug.Log(PlayerPrefs.GetString("Card" + cardIndex));
				Transform card = ((GameObject)UnityEngine.Object.Instantiate(cardPrefab, Vector3.zero, Quaternion.identity)).transform;
				card.parent = cardsParent;
				((tk2dSprite)card.GetComponent(typeof(tk2dSprite))).SetSprite(PlayerPrefs.GetString("Card" + cardIndex));
				card.localPosition = new Vector3(-30 + slot * 120, 0f, 0f);
				card.localScale = new Vector3(0.8f, 0.8f, 1f);
				cards.Add(card);
				slot++;
				if (slot >= 10)
				{
					break;
				}
			}
			return;
		}
		// With no history, four aces fill slots 1 to 4 at x = 90, 210, 330 and 450.
		for (int i = 1; i < 5; i++)
		{
			Transform defaultCard = ((GameObject)UnityEngine.Object.Instantiate(cardPrefab, Vector3.zero, Quaternion.identity)).transform;
			defaultCard.parent = cardsParent;
			if (i == 1)
			{
				((tk2dSprite)defaultCard.GetComponent(typeof(tk2dSprite))).SetSprite("ace_diamonds");
			}
			else if (i == 2)
			{
				((tk2dSprite)defaultCard.GetComponent(typeof(tk2dSprite))).SetSprite("ace_clubs");
			}
			else if (i == 3)
			{
				((tk2dSprite)defaultCard.GetComponent(typeof(tk2dSprite))).SetSprite("ace_hearts");
			}
			else if (i == 4)
			{
				((tk2dSprite)defaultCard.GetComponent(typeof(tk2dSprite))).SetSprite("ace_spades");
			}
			defaultCard.localPosition = new Vector3(-30 + i * 120, 0f, 0f);
			defaultCard.localScale = new Vector3(0.8f, 0.8f, 1f);
			cards.Add(defaultCard);
		}
	}

	/// <summary>
	/// Counts lastWin up to gold, then shows the win and the double and quadruple prizes. The
	/// buttons stay disabled until the labels are final.
	/// </summary>
	public virtual IEnumerator UpdateBetValues(float gold)
	{
		ToggleButtons(false);
		if (gold > 0f)
		{
			// The step size is the starting lastWin divided by 50 and rounded. Small wins round to
			// 0 and fall back to 1.
			float speed = Mathf.RoundToInt(gameManager.player.lastWin / 50f);
			if (!(speed > 0f))
			{
				speed = 1f;
			}
			while (gameManager.player.lastWin < gold)
			{
				gameManager.player.lastWin += speed;
				// Amounts under 100 show two decimals and larger ones show none; every label here
				// uses the same rule.
				if (!(gameManager.player.lastWin < 100f))
				{
					((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n0");
				}
				else
				{
					((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n2");
				}
				yield return new WaitForSeconds(0.01f);
			}
			// The last step can overshoot: counting from 130 to 260 in steps of 3 ends at 262.
			// Assigning gold snaps the value back to 260. If gold is below lastWin, the loop is
			// skipped and lastWin drops to gold.
			gameManager.player.lastWin = gold;
			if (!(gameManager.player.lastWin < 100f))
			{
				((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n0");
			}
			else
			{
				((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n2");
			}
		}
		else if (!(gameManager.player.lastWin < 100f))
		{
			((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n0");
		}
		else
		{
			((tk2dTextMesh)winCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = gameManager.player.lastWin.ToString("n2");
		}
		// Prizes a colour bet (×2) and a suit bet (×4) would pay, computed from the final lastWin.
		if (!(2f * gameManager.player.lastWin < 100f))
		{
			((tk2dTextMesh)doubleCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = (2f * gameManager.player.lastWin).ToString("n0");
		}
		else
		{
			((tk2dTextMesh)doubleCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = (2f * gameManager.player.lastWin).ToString("n2");
		}
		if (!(4f * gameManager.player.lastWin < 100f))
		{
			((tk2dTextMesh)quadrupleCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = (4f * gameManager.player.lastWin).ToString("n0");
		}
		else
		{
			((tk2dTextMesh)quadrupleCreditsLabel.GetComponent(typeof(tk2dTextMesh))).text = (4f * gameManager.player.lastWin).ToString("n2");
		}
		ToggleButtons(true);
	}

	public virtual void ToggleButtons(bool state)
	{
		if (state)
		{
			GameGUI.EnableButtonNoChild(redButton.gameObject);
			GameGUI.EnableButtonNoChild(blackButton.gameObject);
			GameGUI.EnableButtonNoChild(diamondButton.gameObject);
			GameGUI.EnableButtonNoChild(heartButton.gameObject);
			GameGUI.EnableButtonNoChild(spadesButton.gameObject);
			GameGUI.EnableButtonNoChild(clubsButton.gameObject);
		}
		else
		{
			GameGUI.DisableButtonNoChild(redButton.gameObject);
			GameGUI.DisableButtonNoChild(blackButton.gameObject);
			GameGUI.DisableButtonNoChild(diamondButton.gameObject);
			GameGUI.DisableButtonNoChild(heartButton.gameObject);
			GameGUI.DisableButtonNoChild(spadesButton.gameObject);
			GameGUI.DisableButtonNoChild(clubsButton.gameObject);
		}
	}

	/// <summary>
	/// Colour bet. The button's GameObject name must be exactly "black" or "red" to ever match.
	/// </summary>
	public virtual IEnumerator BetOnColor(tk2dUIItem uiitem)
	{
		ToggleButtons(false);
		// Hides the win banner and resets it to 0.75 scale, so Win grows it from the same size
		// each round.
		if (youWin)
		{
			youWin.localScale = new Vector3(0.75f, 0.75f, 1f);
			youWin.gameObject.SetActive(false);
		}
		string colorBet = uiitem.gameObject.name;
		yield return StartCoroutine(GenerateRandomCard());
		Debug.Log("apostando em " + colorBet + " e resultado deu " + cardDrawn.color);
		if (colorBet == cardDrawn.color)
		{
			Debug.Log("acertou a cor " + cardDrawn.color);
			// lastWin is still the stake at this point. The count-up below is not awaited, and it
			// re-enables the buttons when it ends.
			amountWon = gameManager.player.lastWin * 2f;
			yield return StartCoroutine(Win());
			StartCoroutine(UpdateBetValues(gameManager.player.lastWin * 2f));
		}
		else
		{
			Debug.Log("Errou a cor");
			// On a miss the buttons are never re-enabled, because Lose runs through to TakeWin,
			// which closes the screen.
			gameManager.player.lastWin = 0f;
			StartCoroutine(Lose());
		}
	}

	/// <summary>
	/// Suit bet. The button's GameObject name must be "clubs", "spades", "diamonds" or "hearts".
	/// </summary>
	public virtual IEnumerator BetOnSuit(tk2dUIItem uiitem)
	{
		ToggleButtons(false);
		if (youWin)
		{
			youWin.localScale = new Vector3(0.75f, 0.75f, 1f);
			youWin.gameObject.SetActive(false);
		}
		string suitBet = uiitem.gameObject.name;
		yield return StartCoroutine(GenerateRandomCard());
		Debug.Log("apostando em " + suitBet + " e resultado deu " + cardDrawn.suit);
		if (suitBet == cardDrawn.suit)
		{
			Debug.Log("acertou o nipe " + cardDrawn.suit);
			amountWon = gameManager.player.lastWin * 4f;
			yield return StartCoroutine(Win());
			StartCoroutine(UpdateBetValues(gameManager.player.lastWin * 4f));
		}
		else
		{
			Debug.Log("Errou o nipe");
			gameManager.player.lastWin = 0f;
			StartCoroutine(Lose());
		}
	}

	/// <summary>
	/// Flips a new card into the history row, picks its result and saves that result to
	/// PlayerPrefs.
	/// </summary>
	public virtual IEnumerator GenerateRandomCard()
	{
		if (flipCardSFX && PlayerPrefsX.GetBool("Sound"))
		{
			AudioSource.PlayClipAtPoint(flipCardSFX, Camera.main.transform.position);
		}
		Transform trInstance = ((GameObject)UnityEngine.Object.Instantiate(cardPrefab, Vector3.zero, Quaternion.identity)).transform;
		trInstance.parent = gameObject.transform;
		trInstance.localPosition = new Vector3(-264f, 128f, -1.1f);
		// Scaling X to 0 turns the card edge-on for 0.3 s, which hides the sprite swap below.
		iTween.ScaleTo(trInstance.gameObject, new Hashtable { { "scale", new Vector3(0f, 1f, 1f) }, { "time", 0.3f }, { "easetype", "linear" } });
		iTween.MoveBy(trInstance.gameObject, new Hashtable { { "amount", new Vector3(20f, 20f, 0f) }, { "time", 0.3f }, { "easetype", "linear" } });
		yield return new WaitForSeconds(0.3f);
		// The colour is chosen first, then one of its two suits. Range's upper bound is exclusive,
		// so each colour comes up half the time and each suit a quarter of the time.
		UnityScript.Lang.Array cardColors = new UnityScript.Lang.Array(new object[] { "black", "red" });
		UnityScript.Lang.Array blackSuits = new UnityScript.Lang.Array(new object[] { "clubs", "spades" });
		UnityScript.Lang.Array redSuits = new UnityScript.Lang.Array(new object[] { "diamonds", "hearts" });
		cardDrawn.color = (string)cardColors[UnityEngine.Random.Range(0, cardColors.length)];
		if (cardDrawn.color == "black")
		{
			cardDrawn.suit = (string)blackSuits[UnityEngine.Random.Range(0, blackSuits.length)];
		}
		else
		{
			cardDrawn.suit = (string)redSuits[UnityEngine.Random.Range(0, redSuits.length)];
		}
		((tk2dSprite)trInstance.GetComponent(typeof(tk2dSprite))).SetSprite("ace_" + cardDrawn.suit);
		iTween.ScaleTo(trInstance.gameObject, new Hashtable { { "scale", new Vector3(1f, 1f, 1f) }, { "time", 0.3f }, { "easetype", "linear" } });
		iTween.MoveBy(trInstance.gameObject, new Hashtable { { "amount", new Vector3(-20f, -20f, 0f) }, { "time", 0.3f }, { "easetype", "linear" } });
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(trInstance.gameObject, new Hashtable { { "scale", new Vector3(0.8f, 0.8f, 1f) }, { "time", 0.5f }, { "easetype", "linear" } });
		// The new card shrinks and slides into the row while every older card moves one 120-unit
		// slot right. None of these tweens is awaited.
		iTween.MoveBy(trInstance.gameObject, new Hashtable { { "amount", new Vector3(605f, 0f, -0.01f) }, { "time", 0.5f }, { "easetype", "linear" } });
		foreach (Transform card in cards)
		{
			iTween.MoveBy(card.gameObject, new Hashtable { { "amount", new Vector3(120f, 0f, 0f) }, { "time", 0.5f }, { "easetype", "linear" } });
		}
		cards.Add(trInstance);
		// The count is raised before the write, so keys run from Card1 (oldest) to CardN (newest),
		// matching Start's reverse read.
		PlayerPrefs.SetInt("CardAmount", PlayerPrefs.GetInt("CardAmount") + 1);
		PlayerPrefs.SetString("Card" + PlayerPrefs.GetInt("CardAmount"), "ace_" + cardDrawn.suit);
		yield return null;
	}

	/// <summary>
	/// Places the win banner at y = 602 and grows it with an elastic ease. After 0.7 s it slides
	/// the banner down 72 units without waiting.
	/// </summary>
	public virtual IEnumerator Win()
	{
		youWin.gameObject.SetActive(true);
		if (successSFX && PlayerPrefsX.GetBool("Sound"))
		{
			AudioSource.PlayClipAtPoint(successSFX, Camera.main.transform.position);
		}
		Vector3 winPosition = youWin.localPosition;
		winPosition.y = 602f;
		youWin.localPosition = winPosition;
		iTween.ScaleTo(youWin.gameObject, new Hashtable
		{
			{ "scale", new Vector3(1f, 1f, 1f) },
			{ "time", 0.7f },
			{ "easeType", "easeOutElastic" }
		});
		yield return new WaitForSeconds(0.7f);
		iTween.MoveBy(youWin.gameObject, new Hashtable
		{
			{ "amount", new Vector3(0f, -72f, 0f) },
			{ "time", 0.7f }
		});
		yield return null;
	}

	/// <summary>
	/// The lose banner is scaled by 1.2 and then, after 2 s, by 0.8, ending at 0.96 of its starting
	/// size. Since amountWon is zeroed, TakeWin pays nothing.
	/// </summary>
	public virtual IEnumerator Lose()
	{
		lost = true;
		if (youWin)
		{
			youWin.gameObject.SetActive(false);
		}
		amountWon = 0f;
		youLose.gameObject.SetActive(true);
		iTween.ScaleBy(youLose.gameObject, new Hashtable
		{
			{ "amount", new Vector3(1.2f, 1.2f, 1f) },
			{ "time", 0.7f },
			{ "easeType", "easeOutElastic" }
		});
		yield return new WaitForSeconds(2f);
		iTween.ScaleBy(youLose.gameObject, new Hashtable
		{
			{ "amount", new Vector3(0.8f, 0.8f, 1f) },
			{ "time", 0.7f },
			{ "easeType", "easeInElastic" }
		});
		TakeWin();
	}

	public virtual void TakeWin()
	{
		Camera.main.depth = 0f;
		// A win still counting up is paid in full: amountWon is its total.
		gameManager.player.currentCash += Mathf.Max(gameManager.player.lastWin, amountWon);
		gameManager.AdjustGold(0f);
		// The previous bet is kept if the player can afford it; only currentBet changes on that
		// path. Otherwise bets are scanned from largest to smallest and the first one not above
		// currentCash is taken. For example, bets 10, 50 and 100 with 60 cash give 50. If no bet
		// fits, currentBet stays as it was.
		if (!(gameManager.prevBet > gameManager.player.currentCash))
		{
			gameManager.currentBet = gameManager.prevBet;
		}
		else
		{
			for (int betIndex = gameManager.level.bets.Count - 1; betIndex >= 0; betIndex--)
			{
				if (!(gameManager.player.currentCash < gameManager.level.bets[betIndex]))
				{
					gameManager.currentBet = gameManager.level.bets[betIndex];
					gameManager.betIndex = betIndex;
					gameManager.betPerLine = gameManager.currentBet / gameManager.bettingLines;
					gameManager.gameGUI.UpdateLabels();
					break;
				}
			}
		}
		gameGUI.UpdateLabels();
		LocalyticsAndroid.tagScreen(gameManager.level.Name);
		// A zero payout, as after a loss, shows no message.
		if (!(amountWon < 100f))
		{
			StartCoroutine(((GeneralGUI)gameManager.GetComponent(typeof(GeneralGUI))).ShowMessage("CONGRATULATIONS!", "You have gained " + amountWon.ToString("n0") + " coins!", true));
		}
		else if (amountWon > 0f && amountWon < 100f)
		{
			StartCoroutine(((GeneralGUI)gameManager.GetComponent(typeof(GeneralGUI))).ShowMessage("CONGRATULATIONS!", "You have gained " + amountWon.ToString("n2") + " coins!", true));
		}
		// Destroying the object also stops its coroutines that are still running, such as a
		// count-up.
		UnityEngine.Object.Destroy(gameObject);
	}
}
