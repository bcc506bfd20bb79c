/*
 * Scores a ball that enters a bucket and runs the points-label sequence. Each hit adds the
 * bucket's points to BallControls, counts the ball as caught, spawns an effect and hides the ball.
 * StartBucket then shows the label fully opaque and plays the first tween. After timerDelay
 * seconds StartBucket_2 plays the second tween and starts the fade, and after timerDelay more
 * seconds EndBucket hides the label. A new hit restarts the whole sequence.
 */
using UnityEngine;

public class Bucket_Trigger : MonoBehaviour
{
	public bool score_40;
	public bool score_60;
	public bool score_80;
	public bool score_100;
	public bool playVec;
	public bool fade;
	public bool start;
	public bool end;
	public BallControls bControls;
	public GameObject effect;
	public float timer=1f;
	public float timer2=1f;
	public float fadeSpeed=2f;
	private float timerDelay;
	public dfLabel PointsLabel;
	public dfTweenVector3 BVec3_1;
	public dfTweenVector3 BVec3_2;

	// Use this for initialization
	void Start ()
	{
		PointsLabel.IsVisible=false;
		// timerDelay keeps the inspector value of timer so each countdown can be refilled to it.
		timerDelay = timer;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (playVec) {
			playVec=false;
			StartBucket();
		}
		if (fade) {
			// Opacity falls by fadeSpeed per second, so from 1 at the default of 2 it reaches 0 in
			// half a second.
			PointsLabel.Opacity-=fadeSpeed*Time.deltaTime;
			if (PointsLabel.Opacity<=0) {
				PointsLabel.Opacity=0;
				fade=false;
			}
		}
		if (start) {
			timer-=1*Time.deltaTime;
			if (timer<=0) {
				timer=timerDelay;
				start=false;
				StartBucket_2();
			}
		}
		// timer2 is refilled with the full delay at each hit and counts once the fade starts, so the
		// label is hidden one delay after that.
		if (end) {
			timer2-=1*Time.deltaTime;
			if (timer2<=0) {
				timer2=timerDelay;
				end=false;
				EndBucket();
			}
		}

	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Ball") {
			// The flags are checked separately, so a bucket with two flags set scores and counts
			// the same ball twice.
			if (score_40) {
				bControls.AddScore (40);
				StartBucket();
				Instantiate (effect, col.transform.position, Quaternion.identity);
				bControls.caughtAmmount = bControls.caughtAmmount + 1;
				col.gameObject.SetActive (false);
			}
			if (score_60) {
				bControls.AddScore (60);
				StartBucket();
				Instantiate (effect, col.transform.position, Quaternion.identity);
				bControls.caughtAmmount = bControls.caughtAmmount + 1;
				col.gameObject.SetActive (false);
			}
			if (score_80) {
				bControls.AddScore (80);
				StartBucket();
				Instantiate (effect, col.transform.position, Quaternion.identity);
				bControls.caughtAmmount = bControls.caughtAmmount + 1;
				col.gameObject.SetActive (false);
			}
			if (score_100) {
				bControls.AddScore (100);
				StartBucket();
				Instantiate (effect, col.transform.position, Quaternion.identity);
				bControls.caughtAmmount = bControls.caughtAmmount + 1;
				col.gameObject.SetActive (false);
			}

		}
	}

	public void StartBucket(){
		start=true;
		fade=false;
		end=false;
		timer=timerDelay;
		timer2=timer;
		PointsLabel.Opacity=1;
		PointsLabel.IsVisible=true;
		BVec3_1.Play();
	}

	public void StartBucket_2(){
		BVec3_2.Play();
		end=true;
		fade=true;
	}

	public void EndBucket(){
		PointsLabel.IsVisible=false;
	}

}
