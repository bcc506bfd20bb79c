/*
 * When an object tagged Player collides with this one, sends the player one message for each
 * ticked type flag, naming a label method for a crate, lunch box, spade, container, ball or lift.
 * The player object needs a matching method for each message, because SendMessage without options
 * logs an error when none receives it.
 */
using UnityEngine;

public class objectHitScript : MonoBehaviour {

	public bool crate;
	public bool lunchbox;
	public bool spade;
	public bool container;
	public bool ball;
	public bool elevator;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnCollisionEnter(Collision col){
	if(col.collider.tag == "Player"){
	if(crate){
		col.gameObject.SendMessage("messageLabel_Crate");
		}
		
	if(lunchbox){
		col.gameObject.SendMessage("messageLabel_LunchBox");
		}
		
	if(spade){
		col.gameObject.SendMessage("messageLabel_Spade");
		}
		
	if(container){
		col.gameObject.SendMessage("messageLabel_Container");
		}
		
	if(ball){
		col.gameObject.SendMessage("messageLabel_WBall");
		}
		
	if(elevator){
		col.gameObject.SendMessage("messageLabel_Lift");
		}
		}
	}
	}
