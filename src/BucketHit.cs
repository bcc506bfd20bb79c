/*
 * Plays a bucket clank through BallControls when a Ball-tagged collider hits this object.
 */
using UnityEngine;

public class BucketHit : MonoBehaviour {
	public BallControls bControls;
	void OnCollisionEnter2D(Collision2D col){
		if (col.collider.tag == "Ball") {
			bControls.clankSound();

		}
	}

}
