/*
 * Casts a ray from this camera through the mouse each frame, and while it hits an object tagged
 * Player, stores the hit point. obj is moved to the last stored point each frame until the first
 * left click, then stays where it is.
 */
using UnityEngine;

public class cursorPosition : MonoBehaviour {

	public GameObject obj;
	public Vector3 decalPos;
	public Camera myCam;
	Ray vRay;
	RaycastHit hit;
	
	public bool set;
	
	// Use this for initialization
	void Start () {
	myCam=GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		
		vRay = myCam.ScreenPointToRay(Input.mousePosition);
		
		Debug.DrawRay(vRay.origin, vRay.direction*100, Color.red);
		
		if(!set){
		obj.transform.position = decalPos;
		}
		
		if(Input.GetMouseButtonDown(0)){
		set=true;
		}
		
		if(Physics.Raycast(vRay.origin, vRay.direction*100, out hit)){
		if(hit.collider.tag == "Player"){
		decalPos=hit.point;
		print("You are hitting the player!");
		}
		else{
		print("You hit nothing!");
		}
		}
	}
}
