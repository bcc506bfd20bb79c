/*
 * Holds the state of one throw round. Other scripts add to the static pain total through addPain,
 * and each frame Update copies its whole part into the score labels until the goal is reached or
 * the run fails. Choosing a position runs haveSelectedPosition: Position_1 marks the player and
 * Position_2 marks the CPU. That method plays both tweens, sends endStart upward and sets
 * posSelected. The next Update clears posSelected and calls idle two seconds later, which shows
 * the first button for the player. starter marks the start, and for the CPU it picks a position
 * after three seconds.
 */
using UnityEngine;

public class ThrowScript : MonoBehaviour {
	
	public static bool startAtPosition_1=false;
	public static bool startAtPosition_2;
	public static bool startAtPosition_3;
	
	public bool hasStarted;
	public bool goalReached;
	public bool hasFailed;
	public bool heightStop;
	public bool fwdStop;
	public bool fwdSlider;
	public bool up;
	public bool down;
	public bool hasWon;
	public bool posSelected;
	public bool lastStage;
	/// <summary>
	/// Static so that collision scripts can add to it without holding a reference; Start and
	/// resetPain both set it back to 0.
	/// </summary>
	public static float pain;
	public int painInt;
	public dfLabel painCounter;
	public dfLabel painGO_Counter;
	public dfLabel painWIN_Counter;
	public dfPanel winPanel;
	public dfPanel goPanel;
	public dfButton firstButton;
	public dfButton skipBtn;
	public dfTweenVector3 TopTween;
	public dfTweenVector3 BottomTween;
	public AudioClip throwSound;
	public AudioClip PressedSound;
	public AudioClip PressedSound2;
	
	public Gambler gamblerScript;
	
	public bool guy1;
	public bool CPU;
	public BallControls bcontrols;
	
	// Use this for initialization
	void Start () {
		pain=0;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!goalReached && !hasFailed){
		// The cast drops the fraction, so a pain of 42.9 shows as 42.
		painInt = (int)pain;
		if(startAtPosition_1){
		painCounter.Text = painInt.ToString();
		painWIN_Counter.Text = painInt.ToString()+" Points";
		painGO_Counter.Text = painInt.ToString()+" Points";
			}
			
		if(startAtPosition_2){
		painCounter.Text = painInt.ToString();
		painWIN_Counter.Text = painInt.ToString()+" Points";
		painGO_Counter.Text = painInt.ToString()+" Points";
			}
		}
		
		if(hasFailed){
		goPanel.IsVisible=true;
		// Opacity rises by 0.5 per second, so starting from 0 it reaches 1 after about two
		// seconds.
		goPanel.Opacity+=0.5f*Time.deltaTime;
			}
		
		if(posSelected){
		posSelected=false;
		Invoke("idle", 2);
		}
		
		// N loads the following scene index once per press.
		if(Input.GetKeyDown(KeyCode.N)){
		int lvl;
		lvl=Application.loadedLevel;
		lvl++;
		Application.LoadLevel(lvl);
			}
	}
	
	public void starter(){
	hasStarted=true;
	
	if(CPU){
	Invoke("haveSelectedPosition", 3);
	}
	SendMessageUpwards("starting");
	}
	
	public void idle(){
	if(guy1){
	firstButton.IsVisible=true;
	}
	}
	
	public void reachedGoal(){
	if(!goalReached){
	goalReached=true;
	if(guy1){
	winPanel.SendMessage("panelOn");
	}
	}
	}
	
	public void failed(){
	if(!hasFailed){
	hasFailed=true;
	}
	}
	
	public void showSkipBtn(){
	
	skipBtn.IsVisible=true;
	}
	
	public void jumper(){
	starter();
	gamblerScript.StartUp();
	}
	
	public void skipLevel(){
	if(!hasWon){
	SendMessageUpwards("hasSkipped");
	hasWon=true;
	winPanel.IsVisible=true;
			}
	}
	
	public void MainMenu(){
	MenuSwitcher.fadeLevels = true;
	Application.LoadLevel(1);	
	}
	
	public static void addPain(float pn){
	pain+=pn;
	}
	
	public void haveSelectedPosition(){
	posSelected=true;
	TopTween.Play();
	BottomTween.Play();
	SendMessageUpwards("endStart");
	
	}
	
	public void Position_1(){
	guy1=true;
	haveSelectedPosition();
	}
	public void Position_2(){
	CPU=true;
	haveSelectedPosition();
	}
	
	public void resetPain(){
		pain=0;
	}
}
