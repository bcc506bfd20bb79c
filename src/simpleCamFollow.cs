using UnityEngine;

public class simpleCamFollow : MonoBehaviour {
	
	public GameObject target;
	public float xOffset;
	public float yOffset;
	public float zOffset;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Runs in LateUpdate so the camera moves after the target's own update in the same frame.
	/// </summary>
	void LateUpdate(){
	transform.position = new Vector3(target.transform.position.x + xOffset, target.transform.position.y + yOffset, target.transform.position.z + zOffset); 
	}
	}
