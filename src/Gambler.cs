using UnityEngine;

/// <summary>
/// Runs the turns of a bet round: the player drops first, then the CPU, one ball every shootTime
/// seconds. Once the CPU's balls are all caught, the saved points settle the bet.
/// </summary>
public class Gambler : MonoBehaviour {

	public static bool isCPU;
	public bool CPU_End;
	public bool hasSettled;
	public float shootTime=1f;
	public BallControls cpuControls;
	public ThrowScript throwScript;
	
	// Update is called once per frame
	void Update () {
		// Set by the CPU's BallControls; hasSettled pays the round only once.
		if(CPU_End && !hasSettled){
		hasSettled=true;
		if(PlayerPrefs.GetInt("Player1_Points")>PlayerPrefs.GetInt("CPU_Points")){
		// A win pays back the stake and as much again.
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash")+PlayerPrefs.GetInt("CurrentBetIs")*2);
		throwScript.reachedGoal();
			}
		else{
		throwScript.failed();
			}
		}
	}
	
	public void StartUp(){
	isCPU=false;
	CPU_End=false;
	SendMessageUpwards("endStart_AI");
	}
	
	public void NextPlayer(){
	isCPU=true;
	InvokeRepeating("CPU_Turn", shootTime, shootTime);
	}
	
	void CPU_Turn(){
	// CPU_Shoot has no check of its own, so the turn stops here once no balls are left.
	if(cpuControls.spawnedAmmount>0){
	cpuControls.CPU_Shoot();
		}
	else{
	CancelInvoke();
		}
	}
}
