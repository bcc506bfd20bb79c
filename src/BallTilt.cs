/*
 * Nudges a spawned ball once by upPower upward and upPower leftward when a second finger is down
 * and the first finger moves, then blocks further nudges for half a second. TurnOff counts the
 * ball as caught on the BallControls found by tag and hides it.
 */
using UnityEngine;

public class BallTilt : MonoBehaviour
{
	public bool hasMoved;
	public BallControls bControls;
	public float upPower = 200;
	
	// Use this for initialization
	void Start ()
	{
		bControls = GameObject.FindGameObjectWithTag ("BControls").GetComponent<BallControls> ();
	}

	void OnDisable ()
	{
		CancelInvoke ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if (!hasMoved) {
					hasMoved = true;
					GetComponent<Rigidbody2D> ().AddForce (Vector2.up * upPower);
					GetComponent<Rigidbody2D> ().AddForce (Vector2.left * upPower);
					Invoke ("ResetMove", 0.5f);
				}
			}
		}
	}

	void ResetMove ()
	{
		hasMoved = false;
	}

	void TurnOff ()
	{
		bControls.caughtAmmount = bControls.caughtAmmount + 1;
		gameObject.SetActive (false);
	}

}
