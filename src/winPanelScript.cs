using UnityEngine;

/// <summary>
/// Sits on the win panel; ThrowScript.reachedGoal sends panelOn to show it.
/// </summary>
public class winPanelScript : MonoBehaviour {

	public void panelOn(){
	GetComponent<dfPanel>().IsVisible=true;
	}
}
