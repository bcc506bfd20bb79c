using UnityEngine;

public class carRandomiser : MonoBehaviour {
	
	public Material[] carMats;
	
	public Color[] colors;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void changeMat(){
	
	// This changes shared material assets, so every object using them changes colour. Only indices
	// 0 and 1 are used.
	carMats[0].color = colors[Random.Range(0, colors.Length)];
	carMats[1].color = colors[Random.Range(0, colors.Length)];
	
	}
}
