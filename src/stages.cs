/*
 * Loads scenes by build index, sets the chosen starting position, opens store pages picked by a
 * saved store name, and sends purchase and restore requests by broadcasting to a named scene
 * object. When scene index 1 loads, Start reads the saved stage and per-stage position values from
 * PlayerPrefs, then calls buttonUnlocker to enable the matching menu buttons. Static flags on
 * ThrowScript and stageManager carry the chosen position into the scene that is loaded next.
 */
using UnityEngine;

public class stages : MonoBehaviour
{
	public int	currentStage;
	
	/// <summary>
	/// Loaded in Start from the saved stageIs value, then reduced by one.
	/// </summary>
	public int	stagesIs;
	
	public bool	prefSet;
	
	public  bool	hasBought;
	
	public  bool	atMain;
	
	/// <summary>
	/// buttonUnlocker uses indexes 0 to 3 for scenes 2 to 5, so this array needs at least four
	/// entries.
	/// </summary>
	public dfSprite[] spriteButtons;
	
	/// <summary>
	/// Each scene's position-button array is indexed 0 to 2 by buttonUnlocker and needs three
	/// entries.
	/// </summary>
	public dfButton[] scene1_PosButtons;
	
	public dfButton[] scene2_PosButtons;

	public dfButton[] scene3_PosButtons;
	
	public dfButton[] scene4_PosButtons;
	
	public dfButton[] scene5_PosButtons;
	
	public dfButton quickPlayButton;
	
	public bool	endedGame;
	
	public int rndNum;
	
	/// <summary>
	/// Set by buttonUnlocker to the saved stageIs value; quickStart increments it and loads that
	/// build index.
	/// </summary>
	public int stage;
	
	public int stage1Pos;
	
	public int stage2Pos;
	
	public int stage3Pos;
	
	public int stage4Pos;
	
	public int stage5Pos;
	
	public GameObject[] scenes;
	
	public int hasBoughtint;
	
	public  bool	hasBoughtBool;

	void Start()
	{
		// When prefSet is ticked, every saved key is wiped before anything is read, so the reads
		// below return 0.
		if(prefSet)
		{
			prefSet = false;
			PlayerPrefs.DeleteAll();
			print("Reseting prefs");
        } 

        // Build index 1 is the scene that Escape and mainMenu return to; atMain gates the purchase
        // check in Update.
        if (Application.loadedLevel == 1)
        {
        	atMain = true;

        }        

    	if(Application.loadedLevel == 1)
    	{
    		// A missing key reads as 0, which still passes the >= 0 test in buttonUnlocker.
    		stage1Pos =  PlayerPrefs.GetInt("Level_Position_1");
    		
    		stage2Pos = PlayerPrefs.GetInt("Level_Position_2");
    		
    		stage3Pos = PlayerPrefs.GetInt("Level_Position_3");
    		
    		stage4Pos = PlayerPrefs.GetInt("Level_Position_4");
    		
    		stage5Pos = PlayerPrefs.GetInt("Level_Position_5");
    		
    		// Gravity is a global setting that outlasts scene loads, so it is reset to standard
    		// downward gravity here.
    		Physics.gravity = new Vector3(0,-9.81f,0);
    		
    		stagesIs = PlayerPrefs.GetInt("stageIs");
		
			stagesIs--;
			
			// The integer Random.Range excludes its upper bound; when stagesIs is 0 after the
			// decrement, the result is 0.
			rndNum = Random.Range(0, stagesIs);

    		// Must run after the position fields above are read.
    		buttonUnlocker();
		}  
		else
		{

		
		}
			
	}
	
	
	
	void Update()
	{
		// Read again every frame, so a purchase saved at runtime appears without reloading the
		// scene.
		hasBoughtint = PlayerPrefs.GetInt("hasBoughtStages");
		
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			// Escape returns to build index 1 from any scene using this script.
			Application.LoadLevel(1);
		}
		
		// Once the saved purchase value reaches 1 in the menu, hasBought latches true; nothing
		// here clears it.
		if(atMain && PlayerPrefs.GetInt("hasBoughtStages") >= 1 && !hasBought)
		{
			hasBought = true;
		}
	}
	
	public void buyLevels()
	{
		// Sends TryToConsumeProduct with the product id to the named object and its children; if
		// GameObject.Find returns null, this call throws.
		GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "unlocklevels");
	}
	
	public void quickStart()
	{
		// In the menu, stage holds the saved stage number, so stage 2 loads build index 3.
		// Elsewhere it starts at 0 and loads index 1.
		stage++;
		
		Application.LoadLevel(stage);
	}
	
	public void restart()
	{		
		// If the stage manager reports a newly unlocked position, return to the menu with the fade
		// flag set instead of replaying.
		if(stageManager.newPositionUnlocked)
		{
			MenuSwitcher.fadeLevels = true;
			
			Application.LoadLevel(1);
		}
		else
		{
		Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	public void mainGame()
	{
		
		Application.LoadLevel(2);
	}
	
	public void mainMenu()
	{		
		// Both branches load index 1; only the fade flag differs.
		if(stageManager.haveFinishedStage)
		{
			MenuSwitcher.fadeLevels = true;
			
			Application.LoadLevel(1);
		}
		else
		{
		
			Application.LoadLevel(1);
		}
	}
	
	public void mainMenu_WIN()
	{
		
		Application.LoadLevel(1);
	}
	
	
	public void quit()
	{
		Application.Quit();
	}
	
	public void next()
	{
		// Loads the following build index, for example 4 then 5; once endedGame is set, it goes to
		// the menu instead.
		if(!endedGame)
		{
		int lvl = Application.loadedLevel;
		
		lvl++;
		
		Application.LoadLevel(lvl);
		}
		
		else
		{
			mainMenu();
		}
	}
	
	public void buttonUnlocker()
	{		
		// Scene n+1's sprite and position buttons are enabled only when stage is at least n. For
		// example, stage 2 unlocks scenes 2 and 3.
		stage = PlayerPrefs.GetInt("stageIs");
		
		//Scene 1 Buttons
		
		if(stage1Pos >= 0)
		scene1_PosButtons[0].IsEnabled = true;
		
		// Position thresholds are cumulative: a saved value of 2 enables all three buttons, and 1
		// enables the first two.
		if(stage1Pos >= 1)
		scene1_PosButtons[1].IsEnabled = true;
		
		if(stage1Pos >= 2)
		scene1_PosButtons[2].IsEnabled = true;
		
		
		//Scene 2 Buttons
		
		if(stage >= 1)
		{
		// Sprite indexes trail scene numbers by one: index 0 belongs to scene 2.
		spriteButtons[0].IsEnabled = true;
		spriteButtons[0].IsInteractive = true;
		
			if(stage2Pos >= 0)
			scene2_PosButtons[0].IsEnabled = true;
			
			if(stage2Pos >= 1)
			scene2_PosButtons[1].IsEnabled = true;
			
			if(stage2Pos >= 2)
			scene2_PosButtons[2].IsEnabled = true;
		}
		
		
		//Scene 3 Buttons
		
		if(stage >= 2)
		{
		spriteButtons[1].IsEnabled = true;
		spriteButtons[1].IsInteractive = true;
		
			if(stage3Pos >= 0)
			scene3_PosButtons[0].IsEnabled = true;
			
			if(stage3Pos >= 1)
			scene3_PosButtons[1].IsEnabled = true;
			
			if(stage3Pos >= 2)
			scene3_PosButtons[2].IsEnabled = true;
		}
			
			
		//Scene 4 Buttons
		
		if(stage >= 3)
		{
		spriteButtons[2].IsEnabled = true;
		spriteButtons[2].IsInteractive = true;
		
			if(stage4Pos >= 0)
			scene4_PosButtons[0].IsEnabled = true;
			
			if(stage4Pos >= 1)
			scene4_PosButtons[1].IsEnabled = true;
			
			if(stage4Pos >= 2)
			scene4_PosButtons[2].IsEnabled = true;
		}
			
	
		
		//Scene 5 Buttons
		
		if(stage >= 4)
		{
		spriteButtons[3].IsEnabled = true;
		spriteButtons[3].IsInteractive = true;
		
			if(stage5Pos >= 0)
			scene5_PosButtons[0].IsEnabled = true;
			
			if(stage5Pos >= 1)
			scene5_PosButtons[1].IsEnabled = true;
			
			if(stage5Pos >= 2)
			scene5_PosButtons[2].IsEnabled = true;
		}
		
	}
	
	public void setPosition_1()
	{
		// Each setter raises one position flag and lowers the other two on both ThrowScript and
		// stageManager, keeping exactly one set.
		ThrowScript.startAtPosition_1 = true;
		ThrowScript.startAtPosition_2 = false;
		ThrowScript.startAtPosition_3 = false;
		
		stageManager.atPosition_1 = true;
		stageManager.atPosition_2 = false;
		stageManager.atPosition_3 = false;
	}
	
	public void setPosition_2()
	{
		ThrowScript.startAtPosition_1 = false;
		ThrowScript.startAtPosition_2 = true;
		ThrowScript.startAtPosition_3 = false;
		
		stageManager.atPosition_1 = false;
		stageManager.atPosition_2 = true;
		stageManager.atPosition_3 = false;
	}
	
	public void setPosition_3()
	{
		ThrowScript.startAtPosition_1 = false;
		ThrowScript.startAtPosition_2 = false;
		ThrowScript.startAtPosition_3 = true;
		
		stageManager.atPosition_1 = false;
		stageManager.atPosition_2 = false;
		stageManager.atPosition_3 = true;
	}
	
	//Stages
	
	public void stage_1x1()
	{
		// Each stage_1xN method loads build index N+1, because index 1 is the menu; stage_1x10
		// loads index 11.
		Application.LoadLevel(2);
		
	}
	public void stage_1x2()
	{
		Application.LoadLevel(3);
	}
	public void stage_1x3()
	{
		Application.LoadLevel(4);
	}
	public void stage_1x4()
	{
		Application.LoadLevel(5);
	}
	public void stage_1x5()
	{
		Application.LoadLevel(6);
	}
	public void stage_1x6()
	{
		Application.LoadLevel(7);
	}
	public void stage_1x7()
	{
		Application.LoadLevel(8);
	}
	public void stage_1x8()
	{
		Application.LoadLevel(9);
	}
	public void stage_1x9()
	{
		Application.LoadLevel(10);
	}
	public void stage_1x10()
	{
		Application.LoadLevel(11);
	}
    
    //Store links
    
    public void popTheFruit()
    {
    	// Each saved store name is checked separately; a value matching none of the three opens
    	// nothing.
    	if(PlayerPrefs.GetString("appstore") == "google")
		{Application.OpenURL("http://ad.apps.fm/POP_THE_FRUIT_GOOGLE_LINK_ID");}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{Application.OpenURL("http://ad.apps.fm/POP_THE_FRUIT_AMAZON_LINK_ID");}
		if(PlayerPrefs.GetString("appstore") == "ios")
		{Application.OpenURL("itms://itunes.com/apps/sampledeveloper");}
    }

    public void galaxyClash()
    {
    	if(PlayerPrefs.GetString("appstore") == "google")
		{Application.OpenURL("http://ad.apps.fm/GALAXY_CLASH_GOOGLE_LINK_ID");}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{Application.OpenURL("http://ad.apps.fm/GALAXY_CLASH_AMAZON_LINK_ID");}
		if(PlayerPrefs.GetString("appstore") == "ios")
		{Application.OpenURL("itms://itunes.com/apps/sampledeveloper");}
    }

   	public void pocketPocker()
    {
    	if(PlayerPrefs.GetString("appstore") == "google")
		{Application.OpenURL("market://search?q=pub:Sample Publisher");}
		if(PlayerPrefs.GetString("appstore") == "amazon")
		{
		Application.OpenURL("http://ad.apps.fm/POCKET_POKER_AMAZON_LINK_ID");}
		if(PlayerPrefs.GetString("appstore") == "ios")
		{Application.OpenURL("itms://itunes.com/apps/sampledeveloper");}
    }
   
    public void MoreGames()
    {    
		// Same store choice as above, and each branch also prints which store was used.
		if(PlayerPrefs.GetString("appstore") == "google"){Application.OpenURL("market://search?q=pub:Sample Publisher");print("More games google");}
		if(PlayerPrefs.GetString("appstore") == "amazon"){Application.OpenURL("amzn://apps/android?p=com.example.moregames");print("More games amzon");}
		if(PlayerPrefs.GetString("appstore") == "ios"){Application.OpenURL("itms://itunes.com/apps/sampledeveloper");print("More games IOS");}
    }
    
    
    public void RestorePurchases()
    {
            // Broadcasts TryToRestorePurchases, with no argument, to the same named object that
            // buyLevels uses.
            GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
    }
}
