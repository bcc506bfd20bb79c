/*
 * Runs one side of a coin-drop round. Each frame it shows the score and the balls left on two
 * labels. Once StartGame has run, each new tap or click spawns a ball, an effect and a flash at
 * the spawner while balls remain. Other components raise caughtAmmount and call AddScore. When
 * caughtAmmount reaches maxAmmount, the score is saved to PlayerPrefs, and either NextPlayer runs
 * four seconds later or, on the CPU side, the Gambler is told it has ended.
 */
using UnityEngine;


public class BallControls : MonoBehaviour
{
	public GameObject ball;
	public Transform spawner;
	public int spawnedAmmount;
	public int caughtAmmount;
	public int maxAmmount = 10;
	public int score;
	public dfLabel scoreLabel;
	public dfLabel ballsLabel;
	public bool hasStarted;
	public bool hasEnded;
	public bool CPU;
	public GameObject effect;
	public GameObject ballFlash;
	public AudioSource aSource;
	public AudioClip[] bucketClips;
	public Gambler gamblerScript;
	public ThrowScript throwScript;

	// Use this for initialization
	void Start ()
	{
		if (!CPU) {
			score = 0;
			// In scenes 2, 3 and 4 the player gets two extra balls, so the default of 10 becomes
			// 12.
			if (Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4) {
				print ("Giving the player an extra coin for scene " + Application.loadedLevel);
				maxAmmount = maxAmmount + 2;
			}
			spawnedAmmount = maxAmmount;
		} else {
			score = 0;
			spawnedAmmount = maxAmmount;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		scoreLabel.Text = score.ToString ();
		ballsLabel.Text = spawnedAmmount.ToString ();
		if (!CPU) {
			if ((hasStarted && Input.GetMouseButtonDown (0) && spawnedAmmount > 0) || (hasStarted && Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began && spawnedAmmount > 0)) {
				Instantiate (ball, spawner.transform.position, Quaternion.identity);
				Instantiate (effect, spawner.transform.position, Quaternion.identity);
				ballFlash.SetActive (true);
				spawnedAmmount--;
			}
		} else if (CPU) {


		}
		if (caughtAmmount >= maxAmmount && !hasEnded) {
			hasEnded = true;
			if (!CPU) {
				PlayerPrefs.SetInt ("Player1_Points", score);
				Invoke ("NextPlayer", 4f);
			} else {
				PlayerPrefs.SetInt ("CPU_Points", score);
				//CPU HAS ENDED
				gamblerScript.CPU_End = true;
			}
		}
	}

	public void AddScore (int scr)
	{
		score = score + scr;
		if (!CPU) {
			PlayerPrefs.SetInt ("Player1_Points", score);
		} else if (CPU) {
			PlayerPrefs.SetInt ("CPU_Points", score);
		}
	}

	public void StartGame ()
	{
		hasStarted = true;
	}

	public void NextPlayer ()
	{
		gamblerScript.NextPlayer ();
	} 

	public void clankSound ()
	{
		if (!aSource.isPlaying) {
			// Random.Range over ints excludes the upper bound, so every clip can be picked; a
			// clank is dropped while another is still playing.
			aSource.clip = bucketClips [Random.Range (0, bucketClips.Length)];
			aSource.Play ();
		}
	}

	public void CPU_Shoot ()
	{
		Instantiate (ball, spawner.transform.position, Quaternion.identity);
		Instantiate (effect, spawner.transform.position, Quaternion.identity);
		ballFlash.SetActive (true);
		spawnedAmmount--;
	}


}
