/*
 * Runs the menu wallet, held in cash and saved under the PlayerPrefs key "Cash". Every cashIn
 * seconds it adds one coin, or 1000 coins and a coin spray once ReceivePrize has been called, and
 * it holds the in-memory amount at 100 or more. Each Bet_Lvl button takes a fixed stake, deducts
 * it and loads the matching scene. When the wallet is short, it shows the no-cash panel instead.
 * CheckTreasure and CheckTreasureUsed show and hide Loot objects by cash thresholds, and the other
 * methods drive panels, tweens and the saved player name.
 */
using UnityEngine;

public class CashScript : MonoBehaviour
{

	public int cash;
	public int currentBet;
	public int prefTier;
	public int stageIs;
	public dfLabel cashLabel;
	public dfLabel currentWealthLabel;
	public dfPanel levelPanel;
	public dfPanel playerNamePanel;
	public dfPanel MoneyBoxPanel;
	public dfSprite lvlSprite;
	/// <summary>
	/// Seconds between passive coins; Start copies it to cashInDelay so Update can refill the
	/// countdown.
	/// </summary>
	public float cashIn=2f;
	public dfPanel tierPanel_1;
	public dfPanel tierPanel_2;
	public dfPanel tierPanel_3;
	public dfPanel tierPanel_4;

	public dfPanel tooHighPanel;
	public dfPanel noCashPanel;
	public dfPanel betPlacedPanel;
	public dfPanel loadingPanel;
	public dfPanel storePanel;
	public dfPanel ratePanel;
	public dfTweenVector3 moneyBoxTween;
	public dfTweenVector3 lvl_1_1_Vec;
	public dfTweenRotation lvl_1_1_Rot;
	public dfTweenVector3 lvl_1_2_Vec;
	public dfTweenRotation lvl_1_2_Rot;
	public dfTweenVector3 lvl_1_3_Vec;
	public dfTweenRotation lvl_1_3_Rot;

	public dfTweenVector3 lvl_2_1_Vec;
	public dfTweenRotation lvl_2_1_Rot;
	public dfTweenVector3 lvl_2_2_Vec;
	public dfTweenRotation lvl_2_2_Rot;
	public dfTweenVector3 lvl_2_3_Vec;
	public dfTweenRotation lvl_2_3_Rot;

	public dfTweenVector3 lvl_3_1_Vec;
	public dfTweenRotation lvl_3_1_Rot;
	public dfTweenVector3 lvl_3_2_Vec;
	public dfTweenRotation lvl_3_2_Rot;
	public dfTweenVector3 lvl_3_3_Vec;
	public dfTweenRotation lvl_3_3_Rot;

	public dfTweenVector3 lvl_4_1_Vec;
	public dfTweenRotation lvl_4_1_Rot;

	public dfButton startButton;
	public dfButton placeBetButton;
	public dfTextbox textBox;
	public dfTextbox NameTextBox;

	public GameObject treasureCam;
	public GameObject[] Loot;
	public GameObject handIcon;

	public bool resetPrefs;
	public bool googleFix;
	/// <summary>
	/// Static, so it survives scene loads within a run; it limits the top-up to 100 in Start to
	/// once per run.
	/// </summary>
	public static bool firstTime;
	private float cashInDelay;


	public double timeDouble;
	public float timeFloat;
	public int timeInt;
	private	System.DateTime currentDate;
	private System.DateTime oldDate;
	public CashSpawner cashSpawner;
	public GameObject effect;
	public bool givePrize;





	// Use this for initialization
	void Awake ()
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.runInBackground=true;
		// GetInt returns 0 for a missing key, so the default name "You" is written on the first
		// launch or after the keys are deleted.
		if (PlayerPrefs.GetInt ("SetName") == 0) {
			PlayerPrefs.SetInt ("SetName",1);
			PlayerPrefs.SetString ("Player_Name", "You");
			print ("Setting Name");

		}


	}


	void Start(){
		if (PlayerPrefs.GetInt ("HandOff") == 1) {
			handIcon.SetActive(false);
		}
		CheckTreasureUsed ();
		cash = PlayerPrefs.GetInt ("Cash");
		prefTier = PlayerPrefs.GetInt ("TierIs");
		// CheckTreasure runs at once and then every ten seconds.
		InvokeRepeating ("CheckTreasure",0f,10f);

		cashInDelay = cashIn;

		NameTextBox.Text = PlayerPrefs.GetString ("Player_Name");
		Gambler.isCPU = false;

		// rateInt is static and never saved, so it counts menu starts across scene loads within
		// one run. The rate panel opens on the fifth start, the tenth and so on, and the count
		// begins again at each launch.
		rateInt++;
		if (rateInt >= 5) {
			rateInt=0;
			ratePanel.IsVisible=true;
		}


		if (PlayerPrefs.GetInt ("NameSet") == 1) {
			playerNamePanel.IsVisible=false;
		}


		if (resetPrefs) {
			resetPrefs=false;
			PlayerPrefs.DeleteAll ();
		}
		if (MenuSwitcher.fadeLevels) {
			LayoutTier_1 ();
		}
		// Loaded cash below 100 is raised to 100 and saved, for example a saved 30 becomes 100.
		if (cash < 100 && !firstTime) {
			firstTime=true;
			cash=100;
			PlayerPrefs.SetInt ("Cash",cash);
		} 
	}



	void Update ()
	{
		// cashIn counts down in seconds; with the default of 2, a coin is added about every two
		// seconds.
		cashIn-=Time.deltaTime;
		// "D9" pads to at least nine digits, so 150 shows as 000000150.
		cashLabel.Text = cash.ToString ("D9");
		currentWealthLabel.Text=cash.ToString("D9");
		if (cashIn<=0) {
			// A pending prize replaces that tick's single coin with 1000 and sets cashFlow on
			// CashSpawner. The prize therefore lands up to one cashIn interval after ReceivePrize.
			if(!givePrize){
			cashIn=cashInDelay;
			cash = cash + 1;
			PlayerPrefs.SetInt ("Cash",cash);
				}else if (givePrize){
					//GIVE PRIZE
					cashIn=cashInDelay;
					cash=cash+1000;
					PlayerPrefs.SetInt("Cash",cash);
					print ("cash is now "+cash);
					cashLabel.Text=cash.ToString("D9");
					cashSpawner.cashFlow=true;
					givePrize=false;
					print ("GIVING PRIZE IS "+givePrize);
				}
		}

		// This floor changes only the field; PlayerPrefs keeps a lower saved amount, such as 30
		// after a bet, until the next save.
		if (cash < 100) {
			cash=100;
		}


	}

	/// <summary>
	/// Shows the first tier panel, keeps the money box above it and plays the tier's three rotation
	/// and position tweens. LayoutTier_2 to LayoutTier_4 follow the same pattern with their own
	/// panels and tweens.
	/// </summary>
	public void LayoutTier_1 ()
	{
		tierPanel_1.IsVisible = true;
		MoneyBoxPanel.BringToFront ();
		lvl_1_1_Rot.Play ();
		lvl_1_1_Vec.Play ();
		lvl_1_2_Rot.Play ();
		lvl_1_2_Vec.Play ();
		lvl_1_3_Rot.Play ();
		lvl_1_3_Vec.Play ();

	}

	public void LayoutTier_2 ()
	{
		tierPanel_2.IsVisible = true;
		MoneyBoxPanel.BringToFront ();
		lvl_2_1_Rot.Play ();
		lvl_2_1_Vec.Play ();
		lvl_2_2_Rot.Play ();
		lvl_2_2_Vec.Play ();
		lvl_2_3_Rot.Play ();
		lvl_2_3_Vec.Play ();

	}

	public void LayoutTier_3 ()
	{
		tierPanel_3.IsVisible = true;
		MoneyBoxPanel.BringToFront ();
		lvl_3_1_Rot.Play ();
		lvl_3_1_Vec.Play ();
		lvl_3_2_Rot.Play ();
		lvl_3_2_Vec.Play ();
		lvl_3_3_Rot.Play ();
		lvl_3_3_Vec.Play ();

	}

	public void LayoutTier_4 ()
	{
		tierPanel_4.IsVisible = true;
		MoneyBoxPanel.BringToFront ();
		lvl_4_1_Rot.Play ();
		lvl_4_1_Vec.Play ();

	}


	/// <summary>
	/// Each Bet_Lvl method checks the wallet against its fixed stake, here 50, and on success loads
	/// the scene numbered one above its level. This one alone also sets HandOff, which hides the
	/// hand icon on later menu starts.
	/// </summary>
	public void Bet_Lvl_1 ()
	{
			if (cash >= 50) {
				currentBet = 50;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
			PlayerPrefs.SetInt("HandOff",1);
				Application.LoadLevel (2);
			} else {
				// When the wallet is short nothing is deducted; googleFix suppresses only the
				// store panel.
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}
	
	}

	/// <summary>
	/// Example: with cash 230 the stake is 200, and BetIsOn saves 30. CheckTreasureUsed then hides
	/// Loot from index 1 upward, since 30 is below 65, and scene 3 loads.
	/// </summary>
	public void Bet_Lvl_2 ()
	{
			if (cash >= 200) {
				currentBet = 200;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (3);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}
		



	}

	public void Bet_Lvl_3 ()
	{
			if (cash >= 500) {
				currentBet = 500;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (4);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_4 ()
	{
			if (cash >= 1500) {
				currentBet = 1500;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (5);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_5 ()
	{
			if (cash >= 5000) {
				currentBet = 5000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (6);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_6 ()
	{
			if (cash >= 25000) {
				currentBet = 25000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (7);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_7 ()
	{
			if (cash >= 150000) {
				currentBet = 150000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (8);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_8 ()
	{
			if (cash >= 1200000) {
				currentBet = 1200000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (9);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}



	}

	public void Bet_Lvl_9 ()
	{
			if (cash >= 12000000) {
				currentBet = 12000000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (10);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}


	}

	public void Bet_Lvl_10 ()
	{
			if (cash >= 200000000) {
				currentBet = 200000000;
				PlayerPrefs.SetInt ("CurrentBetIs", currentBet);
				loadingPanel.IsVisible = true;
				BetIsOn ();
				CheckTreasureUsed ();
				Application.LoadLevel (11);
			} else {
				ShowNoCashPanel ();
			if (!googleFix) {
				ShowStorePanel ();
			}
			}

	}

	public void AddCash ()
	{
		cash = cash + 1;

		PlayerPrefs.SetInt ("Cash", cash);
	}

	/// <summary>
	/// Deducts the stake that the caller stored in currentBet and saves the wallet. It then enables
	/// start and disables placing another bet.
	/// </summary>
	void BetIsOn ()
	{		
		cash = cash - currentBet;
		PlayerPrefs.SetInt ("Cash", cash);
		startButton.IsEnabled = true;
		placeBetButton.IsEnabled = false;
		textBox.IsInteractive = false;
		textBox.TextColor = Color.green;

	}

	/// <summary>
	/// Zeroes the bet and its text box and shows the too-high panel, which hides itself after three
	/// seconds.
	/// </summary>
	void MaxedOut ()
	{
		print ("you cannot bet that much in this tier");
		currentBet = 0;
		textBox.Text = "0";
		ShowTooHighPanel ();
	}

	/// <summary>
	/// Refunds currentBet and returns the buttons and text box to the pre-bet state. With no bet
	/// placed, currentBet is 0 and the wallet is unchanged.
	/// </summary>
	public void CancelBet ()
	{
		cash = cash + currentBet;
		PlayerPrefs.SetInt ("Cash", cash);
		textBox.Text = "0";
		currentBet = 0;
		stageIs = 0;
		placeBetButton.IsEnabled = true;
		startButton.IsEnabled = false;
		textBox.IsInteractive = true;
		MoneyBoxPanel.BringToFront ();
		textBox.TextColor = Color.white;
	}

	public void ShowTooHighPanel ()
	{
		tooHighPanel.IsVisible = true;
		Invoke ("HideTooHighPanel", 3f);
	}

	public void HideTooHighPanel ()
	{
		tooHighPanel.IsVisible = false;
	}

	public void ShowNoCashPanel ()
	{
		noCashPanel.IsVisible = true;
	}

	public void HideNoCashPanel ()
	{
		noCashPanel.IsVisible = false;
	}

	public void ShowBetPlacedPanel ()
	{
		betPlacedPanel.IsVisible = true;
		Invoke ("HideBetPlacedPanel", 2f);
	}

	public void HideBetPlacedPanel ()
	{
		betPlacedPanel.IsVisible = false;
	}

	public void ShowStorePanel ()
	{
		storePanel.IsVisible = true;
	}



	public void PlayMoneyBox ()					//Plays animation for moneyBox
	{
		moneyBoxTween.Play ();
	}

	/// <summary>
	/// An empty name is ignored. A saved name sets NameSet, so Start hides the name panel on later
	/// visits.
	/// </summary>
	public void SetName(){			//Sets Players name
		if (NameTextBox.Text!=string.Empty) {
			PlayerPrefs.SetString ("Player_Name",NameTextBox.Text);
			PlayerPrefs.SetInt("NameSet",1);
			playerNamePanel.IsVisible=false;
		}
	}

	/// <summary>
	/// Thresholds are strict, so Loot[2] appears only above 100. Objects are only switched on here.
	/// Loot needs at least 26 entries, since indices up to 25 are read.
	/// </summary>
	public void CheckTreasure(){		//Checks to see and awards reward for you have been collecting coins
		if (cash > 15) {
			Loot [0].SetActive (true);
		}
		if (cash > 65) {
			Loot [1].SetActive (true);
		}
		if (cash > 100) {
			Loot [2].SetActive (true);
		}if (cash > 300) {
			Loot [3].SetActive (true);
		}if (cash > 500) {
			Loot [4].SetActive (true);
		}if (cash > 800) {
			Loot [5].SetActive (true);
		}if (cash > 1200) {
			Loot [6].SetActive (true);
		}if (cash > 1700) {
			Loot [7].SetActive (true);
		}if (cash > 2100) {
			Loot [8].SetActive (true);
		}if (cash > 2500) {
			Loot [9].SetActive (true);
		}if (cash > 3000) {
			Loot [10].SetActive (true);
		}if (cash > 4000) {
			Loot [11].SetActive (true);
		}
		if (cash > 5000) {
			Loot [12].SetActive (true);
		}
		if (cash > 6000) {
			Loot [13].SetActive (true);
		}
		if (cash > 7000) {
			Loot [14].SetActive (true);
		}
		if (cash > 8000) {
			Loot [15].SetActive (true);
		}
		if (cash > 10000) {
			Loot [16].SetActive (true);
		}
		if (cash > 30000) {
			Loot [17].SetActive (true);
		}
		if (cash > 50000) {
			Loot [18].SetActive (true);
		}
		if (cash > 100000) {
			Loot [19].SetActive (true);
		}if (cash > 500000) {
			Loot [20].SetActive (true);
		}
		if (cash > 700000) {
			Loot [21].SetActive (true);
		}
		if (cash > 1000000) {
			Loot [22].SetActive (true);
		}
		if (cash > 5000000) {
			Loot [23].SetActive (true);
		}
		if (cash > 10000000) {
			Loot [24].SetActive (true);
		}
		if (cash > 100000000) {
			Loot [25].SetActive (true);
		}

	}

	/// <summary>
	/// Uses strict less-than on the same thresholds, so an amount equal to a threshold neither
	/// shows nor hides that item; cash of exactly 100 leaves Loot[2] as it was.
	/// </summary>
	public void CheckTreasureUsed(){		//If you have used up your coins and went back to a lower amount the treasure disappears
		if (cash < 15) {
			Loot [0].SetActive (false);
		}
		if (cash < 65) {
			Loot [1].SetActive (false);
		}
		if (cash < 100) {
			Loot [2].SetActive (false);
		}
		if (cash < 300) {
			Loot [3].SetActive (false);
		}
		if (cash < 500) {
			Loot [4].SetActive (false);
		}
		if (cash < 800) {
			Loot [5].SetActive (false);
		}
		if (cash < 1200) {
			Loot [6].SetActive (false);
		}
		if (cash < 1700) {
			Loot [7].SetActive (false);
		}
		if (cash < 2100) {
			Loot [8].SetActive (false);
		}
		if (cash < 2500) {
			Loot [9].SetActive (false);
		}
		if (cash < 3000) {
			Loot [10].SetActive (false);
		}
		if (cash < 4000) {
			Loot [11].SetActive (false);
		}
		if (cash < 5000) {
			Loot [12].SetActive (false);
		}
		if (cash < 6000) {
			Loot [13].SetActive (false);
		}
		if (cash < 7000) {
			Loot [14].SetActive (false);
		}
		if (cash < 8000) {
			Loot [15].SetActive (false);
		}
		if (cash < 10000) {
			Loot [16].SetActive (false);
		}
		if (cash < 30000) {
			Loot [17].SetActive (false);
		}
		if (cash < 50000) {
			Loot [18].SetActive (false);
		}
		if (cash < 100000) {
			Loot [19].SetActive (false);
		}
		if (cash < 500000) {
			Loot [20].SetActive (false);
		}
		if (cash < 700000) {
			Loot [21].SetActive (false);
		}
		if (cash < 1000000) {
			Loot [22].SetActive (false);
		}
		if (cash < 5000000) {
			Loot [23].SetActive (false);
		}
		if (cash < 10000000) {
			Loot [24].SetActive (false);
		}
		if (cash < 100000000) {
			Loot [25].SetActive (false);
		}
			
	}

	/// <summary>
	/// Adds the given amount, saves it and closes the store panel.
	/// </summary>
	public void addCash(int money){		//Adds money from a iap and hides the panel

		cash=cash+money;
		PlayerPrefs.SetInt ("Cash",cash);
		storePanel.IsVisible=false;
		
	}

	/// <summary>
	/// Only sets the flag; the 1000 coins are paid on the next cashIn tick in Update.
	/// </summary>
	public void ReceivePrize(){
		givePrize=true;
		print ("GIVING PRIZE IS "+givePrize);
	}

	/// <summary>
	/// Shows effect after one second; TurnEffectOff cancels a pending show as well as hiding it.
	/// </summary>
	public void TurnEffectOn(){
		Invoke ("EffectOn",1f);
	}

	private void EffectOn(){
		effect.SetActive (true);
	}
	public void TurnEffectOff(){
		CancelInvoke ("EffectOn");
		effect.SetActive (false);
		}

	private static int rateInt=0;

}
