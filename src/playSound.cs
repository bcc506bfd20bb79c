using UnityEngine;

public class playSound : MonoBehaviour {

	public bool played;
	public AudioClip f1Sound;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col){
	if(col.gameObject.tag == "F1"){
	played = true;
	AudioSource.PlayClipAtPoint(f1Sound, transform.position);
	// played only marks the two seconds after the sound. It does not block a replay.
	Invoke("soundOff", 2);
		}
	}
	
	void soundOff(){
	played=false;
		}
}
