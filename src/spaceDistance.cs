/*
 * Turns off global gravity when the scene starts. Each frame it measures how far each of the two
 * bodies is from the station, and while either is maxDistance or more away, it sends skipLevel
 * upward from the UI object on every such frame.
 */
using UnityEngine;

public class spaceDistance : MonoBehaviour {

	public float dist;
	public float dist2;
	
	public Transform fallGuy_1;
	public Transform fallGuy_2;
	public Transform spaceStation;
	public float maxDistance=100;
	public GameObject UI;
	
	// Use this for initialization
	void Start () {
	Physics.gravity = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	dist = Vector3.Distance(fallGuy_1.position, spaceStation.position);
	dist2 = Vector3.Distance(fallGuy_2.position, spaceStation.position);
	
	if(dist >= maxDistance || dist2 >= maxDistance){
	UI.SendMessageUpwards("skipLevel");
	}
	}
}
