/*
 * Sets up animation once, at Start. Every ticked stage flag fires its matching CamN trigger on
 * this object's Animator, and the idle flag fires Idle on the Animator of the object named
 * IntroGuyBody. The flags are checked one by one, so several can be ticked and each fires its own
 * trigger. Update does nothing.
 */
using UnityEngine;

public class fallCam : MonoBehaviour {


	public Animator anim;
	public Animator playerAnim;
	public GameObject player;
	
	public bool idle;
	public bool stage_1;
	public bool stage_2;
	public bool stage_3;
	public bool stage_4;
	public bool stage_5;
	public bool stage_6;
	public bool stage_7;
	public bool stage_8;
	public bool stage_9;
	public bool stage_10;
	public bool stage_11;
	public bool stage_12;
	public bool stage_13;
	public bool stage_14;
	public bool stage_15;
	public bool stage_16;
	
	public bool stage_17;
	public bool stage_18;
	public bool stage_19;
	public bool stage_20;
	
	
	
	// Use this for initialization
	void Start () {
	anim = gameObject.GetComponent<Animator>();
	// player refers to this same object, not to the body found below.
	player = gameObject;
	
	// The scene must contain an active object with this exact name; GameObject.Find returns null
	// otherwise, and GetComponent on the result would throw.
	playerAnim = GameObject.Find("IntroGuyBody").GetComponent<Animator>();
	if(idle){
	playerAnim.SetTrigger("Idle");
    }
	
	// Each trigger name must match a trigger parameter in this Animator's controller for the
	// camera animation to change.
	if(stage_1){
	anim.SetTrigger("Cam1");
	}
	
	if(stage_2){
	anim.SetTrigger("Cam2");
	}
	
	if(stage_3){
	anim.SetTrigger("Cam3");
	}
	
	if(stage_4){
	anim.SetTrigger("Cam4");
    }
	if(stage_4){
	anim.SetTrigger("Cam4");
	}
	
	if(stage_5){
	anim.SetTrigger("Cam5");
	}
	
	if(stage_6){
	anim.SetTrigger("Cam6");
	}
	
	if(stage_7){
	anim.SetTrigger("Cam7");
	}
	
	if(stage_8){
	anim.SetTrigger("Cam8");
    }
    
	if(stage_9){
	anim.SetTrigger("Cam9");
	}
	
	if(stage_10){
	anim.SetTrigger("Cam10");
    }
	
	if(stage_11){
	anim.SetTrigger("Cam11");
	}
	
	if(stage_12){
	anim.SetTrigger("Cam12");
	}
	
	if(stage_13){
	anim.SetTrigger("Cam13");
	}
	
	if(stage_14){
	anim.SetTrigger("Cam14");
	}
	
	if(stage_15){
	anim.SetTrigger("Cam15");
	}
	
	if(stage_16){
	anim.SetTrigger("Cam16");
	}
	
	if(stage_17){
	anim.SetTrigger("Cam17");
	}
	
	if(stage_18){
	anim.SetTrigger("Cam18");
	}
	
	if(stage_19){
	anim.SetTrigger("Cam19");
	}
	
	if(stage_20){
	anim.SetTrigger("Cam20");
    }
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
