/*
 * Tests the menu scene by starting a run with Game.Menu and driving it with typed commands such as
 * press, key, type and wait. Each test then checks saved PlayerPrefs values, whether panels are
 * shown, and the state of components. Game.Menu clears PlayerPrefs unless keep is set, so each
 * test starts at the default 100 coins. PlayerPrefs are the state shared between steps and between
 * runs: a value saved before Game.Menu(true) is read by the new run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuLoadTopsUpOncePerRunNamesThePlayerAndShowsTheAdOnce ()
	{
		CashScript cash = Game.Menu ();
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal ("You", cash.NameTextBox.Text);
		Assert.True (Game.Shown ("playerNamePanel"));
		Assert.True (cash.handIcon.activeSelf);
		// The three Escapes below still leave 40 coins, so the menu does not top up again within
		// the same run. The name panel and hand icon then follow the flags saved here.
		PlayerPrefs.SetInt ("Cash", 40);
		PlayerPrefs.SetInt ("NameSet", 1);
		PlayerPrefs.SetInt ("HandOff", 1);
		Game.Do ("key Escape", "key Escape", "key Escape");
		Assert.Equal (40, PlayerPrefs.GetInt ("Cash"));
		Assert.False (Game.Shown ("playerNamePanel"));
		Assert.False (Game.Get<CashScript> ("Menu").handIcon.activeSelf);
		Assert.False (Game.Shown ("ratePanel") || Game.Shown ("tierPanel_1"));
		// The rate and tier panels only appear on the Escape after fadeLevels is set.
		MenuSwitcher.fadeLevels = true;
		Game.Do ("key Escape");
		Assert.True (Game.Shown ("ratePanel") && Game.Shown ("tierPanel_1"));
		Assert.Equal (1, Game.Get<AdStandIn> ("ApplovinPersistentObject").adsShown);
		// A new run that keeps PlayerPrefs tops the 40 coins back up to 100, but the ad count
		// stays at 1.
		Game.Menu (true);
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (1, Game.Get<AdStandIn> ("ApplovinPersistentObject").adsShown);
	}

	/// <summary>
	/// One coin arrives in 2.5 seconds, taking 100 to 101. Both labels pad that to nine digits,
	/// "000000101".
	/// </summary>
	[Fact]
	public void CoinDripAddsACoinEveryCashInSecondsAndShowsItInNineDigits ()
	{
		Game.Menu ();
		Game.Do ("wait 2.5");
		Assert.Equal (101, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal ("000000101", Game.Get<dfLabel> ("cashLabel").Text);
		Assert.Equal ("000000101", Game.Get<dfLabel> ("currentWealthLabel").Text);
	}

	/// <summary>
	/// Bet level 1 stakes 50 of the 100 coins. The stake is saved as CurrentBetIs and taken off the
	/// cash, and level 2 is loaded.
	/// </summary>
	[Fact]
	public void BetSavesTheStakeTakesItOffAndLoadsTheTiersScene ()
	{
		Game.Menu ();
		Game.Do ("press Menu Bet_Lvl_1");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (50, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (50, PlayerPrefs.GetInt ("CurrentBetIs"));
		Assert.Equal (1, PlayerPrefs.GetInt ("HandOff"));
	}

	/// <summary>
	/// Bet level 2 costs more than the 100 coins. The menu stays loaded, the cash is untouched and
	/// the no-cash panel shows.
	/// </summary>
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void ShortBalanceShowsNoCashAndTheStoreUnlessGoogleFix (bool googleFix)
	{
		// googleFix is set on the CashScript after the first frame and before the press, which
		// decides whether the store panel follows.
		Game.Menu ().googleFix = googleFix;
		Game.Do ("press Menu Bet_Lvl_2");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.True (Game.Shown ("noCashPanel"));
		Assert.Equal (!googleFix, Game.Shown ("storePanel"));
	}

	/// <summary>
	/// The methods are called directly rather than through commands. Placing a bet disables the
	/// place-bet button, and cancelling restores it.
	/// </summary>
	[Fact]
	public void CancelBetGivesTheStakeBackAndUnlocksTheBetControls ()
	{
		CashScript cash = Game.Menu ();
		cash.Bet_Lvl_1 ();
		Assert.False (cash.placeBetButton.IsEnabled);
		cash.CancelBet ();
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.True (cash.placeBetButton.IsEnabled && cash.textBox.IsInteractive);
		Assert.False (cash.startButton.IsEnabled);
	}

	[Fact]
	public void SetNameSavesTheTypedNameAndRefusesAnEmptyOne ()
	{
		Game.Menu ();
		// A type command with no text enters an empty name, so NameSet stays 0 and the panel stays
		// up.
		Game.Do ("type NameTextBox", "press Menu SetName");
		Assert.Equal (0, PlayerPrefs.GetInt ("NameSet"));
		Assert.True (Game.Shown ("playerNamePanel"));
		Game.Do ("type NameTextBox Ann", "press Menu SetName");
		Assert.Equal ("Ann", PlayerPrefs.GetString ("Player_Name"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NameSet"));
		Assert.False (Game.Shown ("playerNamePanel"));
	}

	/// <summary>
	/// At 100 coins the first two loot items are on and the third is off. Item 3 turns on only at
	/// 301 and turns off only at 299, so 300 leaves it as it was either way.
	/// </summary>
	[Fact]
	public void TreasureItemsGoOnStrictlyAboveTheirThresholdAndOffStrictlyBelow ()
	{
		CashScript cash = Game.Menu ();
		Assert.Equal (new[] { true, true, false }, cash.Loot.Take (3).Select (l => l.activeSelf));
		cash.cash = 300;
		cash.CheckTreasure ();
		Assert.False (cash.Loot [3].activeSelf);
		cash.cash = 301;
		cash.CheckTreasure ();
		Assert.True (cash.Loot [3].activeSelf);
		Assert.False (cash.Loot [4].activeSelf);
		cash.cash = 300;
		cash.CheckTreasureUsed ();
		Assert.True (cash.Loot [3].activeSelf);
		cash.cash = 299;
		cash.CheckTreasureUsed ();
		Assert.False (cash.Loot [3].activeSelf);
		Assert.True (cash.Loot [2].activeSelf);
	}

	/// <summary>
	/// The prize is still unpaid 1.5 seconds after the press and is 1000 coins one second later.
	/// The next 5 seconds add two drip coins, giving 1102.
	/// </summary>
	[Fact]
	public void PrizeIsPaidOnceAtTheNextTickWithFifteenCoinsSprayed ()
	{
		Game.Menu ();
		Game.Do ("press Menu ReceivePrize", "wait 1.5");
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Game.Do ("wait 1");
		Assert.Equal (1100, PlayerPrefs.GetInt ("Cash"));
		Game.Do ("wait 5");
		Assert.Equal (1102, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (15, Host.Scene.Count (g => g.name.EndsWith ("(Clone)") && g.activeSelf));
	}

	/// <summary>
	/// A top-up of 500 on 100 coins gives 600.
	/// </summary>
	[Fact]
	public void StoreTopUpAddsTheAmountAndClosesTheStore ()
	{
		Game.Menu ().ShowStorePanel ();
		Game.Do ("press Menu addCash 500");
		Assert.Equal (600, PlayerPrefs.GetInt ("Cash"));
		Assert.False (Game.Shown ("storePanel"));
	}

	/// <summary>
	/// The effect is off at 0.8 s and on by 1.1 s. The bet-placed panel is gone by 2.1 s, while the
	/// too-high panel lasts until after 3.1 s.
	/// </summary>
	[Fact]
	public void PanelsShowHideAndPlayOnTheirTimers ()
	{
		CashScript cash = Game.Menu ();
		Game.Do ("press Menu ShowTooHighPanel", "press Menu ShowBetPlacedPanel", "press Menu ShowNoCashPanel", "press Menu TurnEffectOn", "wait 0.8");
		Assert.False (cash.effect.activeSelf);
		Game.Do ("wait 0.3");
		Assert.True (cash.effect.activeSelf);
		Assert.True (Game.Shown ("betPlacedPanel"));
		Game.Do ("wait 1");
		Assert.False (Game.Shown ("betPlacedPanel"));
		Assert.True (Game.Shown ("tooHighPanel"));
		Game.Do ("wait 1", "press Menu HideNoCashPanel", "press Menu TurnEffectOff", "press Menu PlayMoneyBox", "press Menu LayoutTier_3");
		Assert.False (Game.Shown ("tooHighPanel") || Game.Shown ("noCashPanel") || cash.effect.activeSelf);
		Assert.Equal (dfTweenState.Playing, cash.moneyBoxTween.State);
		Assert.True (Game.Shown ("tierPanel_3"));
		Assert.Equal (dfTweenState.Playing, cash.lvl_3_3_Vec.State);
		Assert.True (cash.MoneyBoxPanel.ZOrder > cash.tierPanel_3.ZOrder);
	}

	/// <summary>
	/// stageIs 2 enables the first two of the four stage buttons. In scenes 1 to 3 a saved position
	/// of 2 enables all three position buttons, 1 enables two, and none enables one. Scene 4 stays
	/// fully locked even with a saved 2.
	/// </summary>
	[Fact]
	public void LevelSelectUnlocksStagesAndPositionsFromSavedProgress ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("stageIs", 2);
		PlayerPrefs.SetInt ("Level_Position_1", 2);
		PlayerPrefs.SetInt ("Level_Position_2", 1);
		PlayerPrefs.SetInt ("Level_Position_4", 2);
		Game.Menu (true);
		stages levels = Game.Get<stages> ("Menu");
		Assert.Equal (new[] { true, true, false, false }, levels.spriteButtons.Select (b => b.IsEnabled && b.IsInteractive));
		Assert.Equal (new[] { true, true, true }, levels.scene1_PosButtons.Select (b => b.IsEnabled));
		Assert.Equal (new[] { true, true, false }, levels.scene2_PosButtons.Select (b => b.IsEnabled));
		Assert.Equal (new[] { true, false, false }, levels.scene3_PosButtons.Select (b => b.IsEnabled));
		Assert.DoesNotContain (true, levels.scene4_PosButtons.Select (b => b.IsEnabled));
	}

	/// <summary>
	/// setPosition_3 sets both position-3 flags and clears those for positions 1 and 2. restart
	/// then replaces the Stage object with a new one, and mainMenu clears fadeLevels.
	/// </summary>
	[Fact]
	public void LevelSelectLoadsScenesAndKeepsThePositionFlagsInStep ()
	{
		Game.Menu ();
		PlayerPrefs.SetInt ("stageIs", 2);
		Game.Do ("press Menu setPosition_3");
		Assert.True (ThrowScript.startAtPosition_3 && stageManager.atPosition_3);
		Assert.False (ThrowScript.startAtPosition_1 || stageManager.atPosition_1 || ThrowScript.startAtPosition_2 || stageManager.atPosition_2);
		Game.Do ("key Escape", "press Menu quickStart");
		Assert.Equal (3, Application.loadedLevel);
		Game.Do ("press Stage next");
		GameObject stage = GameObject.Find ("Stage");
		Game.Do ("press Stage restart");
		Assert.NotSame (stage, GameObject.Find ("Stage"));
		Assert.Equal (4, Application.loadedLevel);
		Game.Do ("press Stage mainMenu");
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (MenuSwitcher.fadeLevels);
		Game.Do ("press Menu stage_1x10", "key Escape", "press Menu mainGame");
		Assert.Equal (2, Application.loadedLevel);
		Game.Do ("press Stage quit");
		Assert.True (Host.quit);
	}

	/// <summary>
	/// The address printed depends on the store name given to Layouts.Boot, read from the captured
	/// console output.
	/// </summary>
	[Theory]
	[InlineData ("google", "market://search?q=pub:Sample Publisher")]
	[InlineData ("amazon", "amzn://apps/android?p=com.example.moregames")]
	[InlineData ("ios", "itms://itunes.com/apps/sampledeveloper")]
	public void MoreGamesOpensTheAddressOfTheSavedStore (string store, string address)
	{
		Game.Menu (false, store);
		Assert.Contains ("Opening address: " + address, Game.Output ("press Menu MoreGames"));
	}

	/// <summary>
	/// Buying and restoring both report that nothing was paid. hasBought becomes true only after
	/// hasBoughtStages is saved, and it is picked up on later frames.
	/// </summary>
	[Fact]
	public void PurchasesAnswerUnpaidAndOnlyASavedPurchaseLatchesHasBought ()
	{
		Game.Menu ();
		string said = Game.Output ("press Menu buyLevels", "press Menu RestorePurchases", "wait 0.1");
		Assert.Contains ("unlocklevels not completed", said);
		Assert.Contains ("No purchases restored", said);
		stages levels = Game.Get<stages> ("Menu");
		Assert.False (levels.hasBought);
		PlayerPrefs.SetInt ("hasBoughtStages", 1);
		Game.Do ("wait 0.1");
		Assert.True (levels.hasBought);
	}
}
