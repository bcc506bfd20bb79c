/*
 * Runs the start and end of a stage. Start resets the flags, reads the saved high score, copies
 * the three goals into statics and takes the stage number from the loaded scene index. Each frame
 * it shows the high score. Once ended is set by hasSkipped, it reports reachedGoal, plays the win
 * sound, saves any new record and unlocks progress by comparing the whole-number pain with the
 * three goals. endStart_AI shows the intro panel and tweens, starts play after four seconds and
 * fades the panel from five; startEnd hides the start panel and calls StartGame.
 */
using UnityEngine;

public class stageManager : MonoBehaviour {
public bool started;
public bool ended;
public static bool haveFinishedStage;
public static bool newPositionUnlocked;

public int currentStage;

public int stageGoal;
public int stageGoal2;
public int stageGoal3;

public static int stageGoal_;
public static int stageGoal2_;
public static int stageGoal3_;
public int currentPain;
public int highScore;
public int lvlPos;

public dfLabel timerCounter;
public dfLabel goalCounter;
public dfLabel goalCounter2;
public dfPanel startPanel;
public dfLabel newLevelLabel;
public dfLabel newPositionLabel;
public dfLabel retry_Next_ButtonLabel;

public dfPanel startingLongPanel;
public dfTextureSprite recordStar;

public bool hasReached;
public bool hasReached1;

public static bool atPosition_1;
public static bool atPosition_2;
public static bool atPosition_3;

public AudioClip winSound;
public AudioClip GOSound;
public bool startfade;

public dfButton[] posButtons;

public BallControls bControler;
public dfTweenVector3 Top;
public dfTweenVector3 Bottom;
	
	// Use this for initialization
	void Start () {
	
	starting();
	
	highScore = PlayerPrefs.GetInt("highScore");
	
	stageGoal_ = stageGoal;
	stageGoal2_ = stageGoal2;
	stageGoal3_ = stageGoal3;

	currentStage = Application.loadedLevel;
	// Example: scene index 3 gives stage 2, which is the number used in the saved progress keys
	// below.
	currentStage--;
	}
	
	// Update is called once per frame
	void Update () {
	
	highScore = PlayerPrefs.GetInt("highScore");
	currentPain = (int)ThrowScript.pain;
	goalCounter.Text = highScore.ToString();
	goalCounter2.Text = highScore.ToString();
	if(haveFinishedStage){
	newLevelLabel.IsVisible=true;
		}
		
	if(newPositionUnlocked){
	newPositionLabel.IsVisible=true;
		}
		
	if(startfade){
	startingLongPanel.Opacity-=0.5f*Time.deltaTime;
		}
		
		// Opacity falls by 0.5 per second, so from 1 the panel is gone after two seconds. It is
		// then pinned at 0, and this check also stops the fade.
		if(startingLongPanel.Opacity<=0){
		startfade=false;
		startingLongPanel.Opacity=0;
		}
		
		
		if(ended && !hasReached){
		started=false;
		SendMessageUpwards("reachedGoal");
		AudioSource.PlayClipAtPoint(winSound, Camera.main.transform.position);
		hasReached=true;
		
		// The comparison uses >=, so equalling the record also rewrites it and shows the star.
		if(currentPain>=highScore){
		PlayerPrefs.SetInt("highScore", currentPain);
		recordStar.IsVisible=true;
		}
		
		// Enough pain finishes the stage and opens its next start positions; saved progress only
		// ever goes up.
		if(currentPain>=stageGoal){
		haveFinishedStage=true;
		if(PlayerPrefs.GetInt("stageIs")<currentStage){
		PlayerPrefs.SetInt("stageIs", currentStage);
			}
		}
		// Example with goals 100, 200 and 300: a pain of 250 sets the key to 1, and a pain of 320
		// passes both checks in order, writing 1 and then 2. A key already at 2 is never lowered.
		if(currentPain>=stageGoal2 && PlayerPrefs.GetInt("Level_Position_"+currentStage)<1){
		PlayerPrefs.SetInt("Level_Position_"+currentStage, 1);
		newPositionUnlocked=true;
		}
		if(currentPain>=stageGoal3 && PlayerPrefs.GetInt("Level_Position_"+currentStage)<2){
		PlayerPrefs.SetInt("Level_Position_"+currentStage, 2);
		newPositionUnlocked=true;
		}
		// Cleared so this block runs only once per ending; hasReached guards it as well, until
		// starting resets that flag.
		ended=false;
		}
	
	}

	void starting(){
	started=true;
	haveFinishedStage=false;
	newPositionUnlocked=false;
	hasReached=false;
	}
	
	public void hasSkipped(){
	ended=true;
	}
	
	void fadeStartLabel(){
	
	startfade = true;
	}
	
	public void endStart_AI(){
	
	startingLongPanel.IsVisible=true;
	Top.Play();
	Bottom.Play();
	print("EndStart AI");
	// Play begins four seconds after this call, and the intro panel starts fading one second after
	// play begins.
	Invoke("startEnd", 4);
	Invoke("fadeStartLabel", 5);
	}
	
	public void endStart(){
	
	startingLongPanel.IsVisible=true;
	Top.Play();
	Bottom.Play();
	print("EndStart");
	}
	
	public void endStart2(){
	
	print("EndStart2");
	Invoke("startEnd", 4);
	startEnd();
	}
	
	void startEnd(){
	started=false;
	startPanel.SendToBack();
	startPanel.IsVisible=false;
	bControler.StartGame();
	}
}
