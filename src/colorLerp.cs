/*
 * Fades the sprite each frame between its starting colour and green, in a direction set by lerp.
 * The factor is lerpTime times the total game time, so with 0.5 the fade ends two seconds into the
 * game and then holds. The colour is applied before it is recomputed, so the sprite shows the
 * previous frame's value.
 */
using UnityEngine;

public class colorLerp : MonoBehaviour {

	public Color lerpedColor;
	public Color startingColor;
	public SpriteRenderer sRend;
	public bool lerp;
	
	public float lerpTime=0.5f;
	
	// Use this for initialization
	void Start () {
	startingColor = sRend.color;
	}
	
	// Update is called once per frame
	void Update () {
	
	sRend.color = lerpedColor;
		if(!lerp){
		lerpedColor = Color.Lerp(startingColor, Color.green, lerpTime*Time.time);
				}
				else{
		lerpedColor = Color.Lerp(Color.green, startingColor, lerpTime*Time.time);
				}
	}
}
