using UnityEngine;

/// <summary>
/// Holds no behaviour. Adding it to an object changes nothing.
/// </summary>
public class resetAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
