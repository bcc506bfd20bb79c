/*
 * Moves a platform back and forth along Y when vertical is set, or along X when horizontal is set,
 * at speed units per second between position_1 and position_2 in world space. elevating holds the
 * direction and flips when a bound is passed. The position is worked on in a copied vector and
 * written back at the end of each frame.
 */
using UnityEngine;

public class platformScript : MonoBehaviour {

	public Transform platform;
	public Vector3 platformPos;
	
	public bool vertical;
	public bool horizontal;
	public bool elevating;
	
	public float speed=3;
	public float position_1 = -3;
	public float position_2 = 3;
	
	// Use this for initialization
	void Start () {
	platformPos = platform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	if(vertical){
	if(!elevating){
	platformPos.y -= speed*Time.deltaTime;
		if(platformPos.y <= position_1){
		elevating=true;
				}
		}
		
	// Checked after the downward branch, so on the frame y first reaches -3, elevating turns true
	// and the platform moves back up by speed times deltaTime in that same frame.
	if(elevating){
	platformPos.y += speed*Time.deltaTime;
		if(platformPos.y >= position_2){
		elevating=false;
				}
		}
	}
	
	if(horizontal){
	if(!elevating){
	platformPos.x -= speed*Time.deltaTime;
			if(platformPos.x <= position_1){
		elevating=true;
				}
		}
		
	if(elevating){
	platformPos.x += speed*Time.deltaTime;
		if(platformPos.x >= position_2){
		elevating=false;
				}
		}
		}
	
	platform.position = platformPos;
	}
}
