/*
 * Plays the bonus round through the example's Scene with xUnit. Each test first resets the static
 * engine state, including PlayerPrefs. Open builds the scene, seeds Random and touches "gamble".
 * Round and History then read the open round, or null once it is destroyed. The tests check win
 * multiplication, saved card history, taking the win, bet fallback, and touches refused while the
 * win counts up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the round in the example's scene. Seed 0 draws the ace of hearts, seed 1 the ace of clubs.
/// </summary>
[Serializable]
public class CardGambleTests
{
	public CardGambleTests()
	{
		// xUnit makes a new instance for each test, so objects, coroutines and saved cards never
		// leak between tests.
		Engine.Reset();
	}

	public virtual GameManager Open(float lastWin, float cash, float bet, int seed)
	{
		GameManager gameManager = Scene.Build(lastWin, cash, bet);
		// Seeded after Build but before the round opens, so the drawn card is fixed.
		UnityEngine.Random.InitState(seed);
		Scene.Touch("gamble");
		return gameManager;
	}

	public virtual GameManager CountingUp()
	{
		GameManager gameManager = Open(50f, 1000f, 10f, 0);
		Round().redButton.Click();
		// The click runs no frames itself. Frames are then stepped only until lastWin leaves 50,
		// capped at 500, which leaves the count-up running midway.
		for (int frame = 0; frame < 500 && gameManager.player.lastWin == 50f; frame++)
		{
			Engine.Update(0.02f);
		}
		return gameManager;
	}

	public virtual CardGamble Round()
	{
		GameObject round = GameObject.Find("CardGamble(Clone)");
		return round ? (CardGamble)round.GetComponent(typeof(CardGamble)) : null;
	}

	public virtual string History()
	{
		// Lists cards in list order with their world x, unlike Program, which sorts by x.
		return string.Join(" ", Round().cards.ConvertAll(card => ((tk2dSprite)card.GetComponent(typeof(tk2dSprite))).spriteName + "@" + card.position.x));
	}

	[Fact]
	public void OpeningShowsTheWinsAndTheDefaultAcesOrTheNineNewestSavedCards()
	{
		Open(25f, 1000f, 10f, 0);
		// 25 shows two decimals, and so does its double 50. The quadruple, 100, drops them.
		Assert.Equal("25.00 50.00 100", Program.Text(Round().winCreditsLabel) + " " + Program.Text(Round().doubleCreditsLabel) + " " + Program.Text(Round().quadrupleCreditsLabel));
		Assert.Equal("ace_diamonds@341 ace_clubs@461 ace_hearts@581 ace_spades@701", History());
		// Taking the win closes the round, so "gamble" can open a fresh one that reads the saved
		// cards below.
		Scene.Touch("take");
		List<string> expected = new List<string>();
		for (int card = 11; card > 0; card--)
		{
			PlayerPrefs.SetString("Card" + card, "card" + card);
			// Card 11 goes to x 1661 - 11 × 120 = 341 and card 10 to 461. Taking the first nine
			// keeps cards 11 down to 3 and drops cards 2 and 1.
			expected.Add("card" + card + "@" + (1661 - card * 120));
		}
		PlayerPrefs.SetInt("CardAmount", 11);
		Scene.Touch("gamble");
		Assert.Equal(string.Join(" ", expected.GetRange(0, 9)), History());
	}

	[Fact]
	public void ColourHitDoublesTheWinAndLeadsTheHistoryWithTheSavedCard()
	{
		GameManager gameManager = Open(50f, 1000f, 10f, 0);
		Scene.Touch("red");
		Assert.Equal(100f, gameManager.player.lastWin);
		Assert.Equal("100", Program.Text(Round().winCreditsLabel));
		// The new ace of hearts takes x 341, and the four starting aces each shift right by 120.
		Assert.Equal("ace_diamonds@461 ace_clubs@581 ace_hearts@701 ace_spades@821 ace_hearts@341", History());
		// After one hit the count is 1, so the card is saved under "Card1".
		Assert.Equal("ace_hearts", PlayerPrefs.GetString("Card" + PlayerPrefs.GetInt("CardAmount")));
		Assert.Equal(1, PlayerPrefs.GetInt("CardAmount"));
		Assert.True(Round().youWin.gameObject.activeSelf);
		// The stub iTween applies end values at once, so the banner's final position and scale can
		// be checked right away.
		Assert.Equal(530f, Round().youWin.localPosition.y);
		Assert.Equal(1f, Round().youWin.localScale.x);
		Assert.True(Round().redButton.enabled && Round().clubsButton.enabled);
	}

	[Fact]
	public void SuitHitQuadruplesTheWin()
	{
		GameManager gameManager = Open(50f, 1000f, 10f, 0);
		Scene.Touch("hearts");
		Assert.Equal(200f, gameManager.player.lastWin);
	}

	[Fact]
	public void MissZeroesTheWinAndEndsTheRoundWithoutMessage()
	{
		// Seed 1 draws the ace of clubs, a black card, so betting on red misses.
		GameManager gameManager = Open(50f, 1000f, 10f, 1);
		Scene.Touch("red");
		Assert.Equal(0f, gameManager.player.lastWin);
		Assert.Equal(1000f, gameManager.player.currentCash);
		Assert.Null(Round());
		Assert.Null(GameObject.Find("Modal(Clone)"));
	}

	[Theory]
	[InlineData(50f, "100")]
	[InlineData(10f, "20.00")]
	public void TakeWinPaysTheWinIntoTheCashAndShowsTheMessage(float lastWin, string gained)
	{
		GameManager gameManager = Open(lastWin, 1000f, 10f, 0);
		Scene.Touch("red");
		Scene.Touch("take");
		// For example, lastWin 50 doubles to 100, giving cash 1100 and the message "100". lastWin
		// 10 doubles to 20, which shows as "20.00".
		Assert.Equal(1000f + 2f * lastWin, gameManager.player.currentCash);
		Assert.Equal((1000f + 2f * lastWin).ToString("n0"), gameManager.gameGUI.cashLabel.text);
		Transform modal = GameObject.Find("Modal(Clone)").transform;
		Assert.Equal("CONGRATULATIONS! You have gained " + gained + " coins!", Program.Text(modal.Find("Title")) + " " + Program.Text(modal.Find("Message")));
		Assert.Null(Round());
	}

	[Theory]
	[InlineData(1000f, 10f, 10f, 2)]
	[InlineData(30f, 50f, 25f, 3)]
	[InlineData(0.5f, 5f, 5f, 1)]
	public void TakeWinKeepsThePreviousBetOrTakesTheHighestAffordable(float cash, float bet, float expectedBet, int expectedIndex)
	{
		// The rows keep 10 with cash 1000, drop from 50 to 25 (index 3) with cash 30, and expect 5
		// at index 1 with cash 0.5.
		GameManager gameManager = Open(0f, cash, bet, 0);
		Scene.Touch("take");
		Assert.Equal(expectedBet, gameManager.currentBet);
		Assert.Equal(expectedIndex, gameManager.betIndex);
		// Per line is the bet over 20; for example, 25 shows "25.00 1.25".
		Assert.Equal(expectedBet.ToString("n2") + " " + (expectedBet / 20f).ToString("n2"), gameManager.gameGUI.betLabel.text + " " + gameManager.gameGUI.betPerLineLabel.text);
	}

	[Fact]
	public void BetButtonsRefuseTouchesWhileTheWinCountsUp()
	{
		GameManager gameManager = CountingUp();
		// Checks that the count-up stopped midway, above 50 and short of 100.
		Assert.InRange(gameManager.player.lastWin, 51f, 99f);
		// Touch runs frames, so the count-up completes. The refused touch leaves the win at 100
		// rather than 200, and the saved card count at 1.
		Scene.Touch("red");
		Assert.Equal(100f, gameManager.player.lastWin);
		Assert.Equal(1, PlayerPrefs.GetInt("CardAmount"));
	}

	[Fact]
	public void TakeWinDuringTheCountUpPaysTheWholeWin()
	{
		GameManager gameManager = CountingUp();
		Scene.Touch("take");
		// The whole doubled win of 100 is paid even though the count-up had not finished: 1000 +
		// 100.
		Assert.Equal(1100f, gameManager.player.currentCash);
	}
}
