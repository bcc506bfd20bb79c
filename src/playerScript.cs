using UnityEngine;

/// <summary>
/// Sits on the player's body; objectHitScript calls a messageLabel_ method to show which object hit
/// it.
/// </summary>
public class playerScript : MonoBehaviour {

	public dfLabel messageLabel;
	
	public void messageLabel_Crate(){
	showMessage("Crate");
	}
	public void messageLabel_LunchBox(){
	showMessage("Lunch box");
	}
	public void messageLabel_Spade(){
	showMessage("Spade");
	}
	public void messageLabel_Container(){
	showMessage("Container");
	}
	public void messageLabel_WBall(){
	showMessage("Ball");
	}
	public void messageLabel_Lift(){
	showMessage("Lift");
	}
	
	void showMessage(string objectName){
	messageLabel.Text = objectName;
	messageLabel.IsVisible=true;
	}
}
