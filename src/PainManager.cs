using UnityEngine;

/// <summary>
/// Sits on the object tagged PainManager; each smack message shows on partLabel which part was hit.
/// </summary>
public class PainManager : MonoBehaviour {

	public dfLabel partLabel;
	
	public void is_Head(){
	showPart("Head");
	}
	public void is_Chest(){
	showPart("Chest");
	}
	public void is_ArmL(){
	showPart("Left arm");
	}
	public void is_ArmR(){
	showPart("Right arm");
	}
	public void is_ShoulderL(){
	showPart("Left shoulder");
	}
	public void is_ShoulderR(){
	showPart("Right shoulder");
	}
	public void is_LegL(){
	showPart("Left leg");
	}
	public void is_LegR(){
	showPart("Right leg");
	}
	public void is_ThigeL(){
	showPart("Left thigh");
	}
	public void is_ThigeR(){
	showPart("Right thigh");
	}
	
	void showPart(string part){
	partLabel.Text = part;
	partLabel.IsVisible=true;
	}
}
