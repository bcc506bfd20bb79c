using UnityEngine;

/// <summary>
/// Floor catcher: a ball landing here scores nothing but still counts as caught, so the round can
/// end.
/// </summary>
public class BallKiller : MonoBehaviour {
	public BallControls bControls;
	public GameObject effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "Ball") {
			col.gameObject.SetActive(false);
			Instantiate (effect, col.transform.position, Quaternion.identity);
			// Without this count a missed ball would keep the round from ever ending.
			bControls.caughtAmmount=bControls.caughtAmmount+1;
		}
	}
}
