using UnityEngine;

/// <summary>
/// Moves this object at a constant speed along the enabled axes and snaps it back to its start spot
/// on a fixed timer.
/// </summary>
public class train : MonoBehaviour
{	
	public float			speed = 10f;
	
	public float			resetTime = 5f;
	
	public float			startTime = 5f;
	
	public Transform		trainModel;
	
	public Vector3			startSpot;
	
	public bool				isCar;
	
	public bool				right;
	
	public bool				up;
	
	public bool				fwd;
	
	public bool		go;
	
	// Use this for initialization
	void Start()
	{
		startSpot = trainModel.transform.position;
		
		// First reset comes after startTime seconds, then every resetTime. Horizontal movement waits
		// for the first reset to set go.
		InvokeRepeating("resetPosition", startTime, resetTime);
	}
	
	// Update is called once per frame
	void Update()
	{	
		// **** Horizontal Movement ****
		
		if(!right && go)		
		transform.Translate( Vector3.left * speed * Time.deltaTime);
		
		if(right && go)		
		transform.Translate( Vector3.right * speed * Time.deltaTime);
		
		// **** Vertical Movement ****
		
		if(up)		
		transform.Translate( Vector3.up * speed * Time.deltaTime);
		
		// **** Forward/Backward Movement ****
		
		if(fwd)		
		transform.Translate( Vector3.forward * speed * Time.deltaTime);
	}
	
	public void resetPosition()
	{		
		transform.position = startSpot;
		
		go = true;
		
		if(isCar)
		{
			// Cars ask a parent to swap material each cycle.
			SendMessageUpwards("changeMat");
		}
	}
	
}
