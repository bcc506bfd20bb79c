using UnityEngine;

/// <summary>
/// Bouncy band: plays its bounce animation and a random clip when a ball hits it.
/// </summary>
public class Band : MonoBehaviour {
	public Animator anim;
	public AudioSource aSource;
	public AudioClip[] clips;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col){
		if (col.collider.tag == "Ball") {
			anim.SetTrigger("Bounce");
			aSource.clip=clips[Random.Range(0,clips.Length)];
			aSource.Play();
		}
	}

}
