using UnityEngine;

public class follow : MonoBehaviour {
	
	public Transform target;
	public float smooth=5;
	
	// Update is called once per frame
	void Update () {
	// Closes a fraction of the gap each frame, so the position eases in and never lands exactly.
	// With smooth 5 at 60 frames per second, each frame covers about 8 percent of the gap.
	transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime*smooth);
	}
}
