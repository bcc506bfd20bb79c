/*
 * Sits on body parts. On a collision faster than forceHit it spawns the hit prefab, reports the
 * ticked part to the object tagged PainManager, adds to ThrowScript's static pain and plays a
 * random smack sound. Most parts add five times the relative speed, and the shoulders add the
 * plain speed. Example: with a threshold of 7, a head hit at speed 10 adds 50, a shoulder hit at
 * speed 10 adds 10, and a hit at speed 6 adds nothing.
 */
using UnityEngine;

public class smack : MonoBehaviour {
	
	public bool is_Head;
	public bool is_Chest;
	public bool is_ArmL;
	public bool is_ArmR;
	public bool is_ShoulderL;
	public bool is_ShoulderR;
	public bool is_LegL;
	public bool is_LegR;
	public bool is_ThigeL;
	public bool is_ThigeR;
	
	public GameObject painManager;
	public GameObject hit;
	
	public float forceHit=7f;
	
	public AudioClip[] smacks;
	
	// Use this for initialization
	void Start () {
	// Looked up once at Start; an object with this tag must exist before any hit, or the
	// SendMessage calls below throw.
	painManager = GameObject.FindWithTag("PainManager");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision col){
	// relativeVelocity is the speed of the two bodies against each other, so a moving limb hitting
	// a still wall counts the same as an object hitting a still limb.
	if(col.relativeVelocity.magnitude > forceHit){
	// The hit prefab is spawned on every hit over the threshold, even when no part flag is ticked.
	Instantiate(hit, transform.position, transform.rotation);
	if(is_Head){
	painManager.SendMessage("is_Head");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_Chest){
	painManager.SendMessage("is_Chest");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_ArmL){
	painManager.SendMessage("is_ArmL");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_ArmR){
	painManager.SendMessage("is_ArmR");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_ShoulderL){
	painManager.SendMessage("is_ShoulderL");
	ThrowScript.addPain(col.relativeVelocity.magnitude);
	breakSound();
	}
	
	if(is_ShoulderR){
	painManager.SendMessage("is_ShoulderR");
	ThrowScript.addPain(col.relativeVelocity.magnitude);
	breakSound();
	}
	
	if(is_LegL){
	painManager.SendMessage("is_LegL");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_LegR){
	painManager.SendMessage("is_LegR");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
    }
	
	if(is_ThigeL){
	painManager.SendMessage("is_ThigeL");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	
	if(is_ThigeR){
	painManager.SendMessage("is_ThigeR");
	ThrowScript.addPain(col.relativeVelocity.magnitude*5);
	breakSound();
	}
	}
	}
	
	/// <summary>
	/// Random.Range with integers leaves out the upper bound, so the index runs from 0 to Length
	/// minus 1; the array must contain at least one clip.
	/// </summary>
	public void breakSound(){
	AudioSource.PlayClipAtPoint(smacks[Random.Range(0, smacks.Length)], transform.position);
	}
}
