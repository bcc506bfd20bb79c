/*
 * When an object tagged Player enters this trigger, and only once per scene while the static fail
 * flag is clear, tells the game manager the goal was reached. It also makes the player's body
 * kinematic so physics stops moving it, and plays the win sound at the exit.
 */
using UnityEngine;

public class exitTrigger : MonoBehaviour {	

	
	public GameObject gameManager;
	public AudioClip winSound;
	public static bool hasReached;
	
	// Use this for initialization
	void Start () {
	hasReached=false;
	}
	
	void OnTriggerEnter(Collider col){
	if(col.GetComponent<Collider>().tag == "Player" && !hasReached && !failTrigger.hasFailed){
		gameManager.SendMessage("reachedGoal");
		col.GetComponent<Rigidbody>().isKinematic = true;
		hasReached=true;
		AudioSource.PlayClipAtPoint(winSound, transform.position);
	}
	}
}
