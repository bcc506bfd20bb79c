using UnityEngine;

public class failTrigger : MonoBehaviour {	

	
	public GameObject gameManager;
	/// <summary>
	/// Static and reset in Start, so only one fail can count per stage, and the fail is refused
	/// after a goal.
	/// </summary>
	public static bool hasFailed;
	
	// Use this for initialization
	void Start () {
	hasFailed=false;
	}
	
	void OnTriggerEnter(Collider col){
	if(col.GetComponent<Collider>().tag == "Player" && !hasFailed && !exitTrigger.hasReached){
		gameManager.SendMessage("failed");
		hasFailed=true;
	}
	}
}
