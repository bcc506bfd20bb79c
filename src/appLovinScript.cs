/*
 * Asks a persistent object, found by name, to show an ad, once per run of the app, because the
 * static shown flag is set and never cleared in this script.
 */
using UnityEngine;

public class appLovinScript : MonoBehaviour {
	public GameObject appLovin;
	public static bool shown;
	// Use this for initialization
	void Start () {
		appLovin=GameObject.Find("ApplovinPersistentObject");
		if(!shown){
		shown=true;
		appLovin.SendMessage("ShowAd");
		print("Showing AppLovin add");
		}
	}
}
