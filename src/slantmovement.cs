/*
 * Moves the object with accelerating, speed-capped velocity, flipping the acceleration's x and y
 * whenever y passes above 2.5 or below -2.15, so it oscillates along a slanted path.
 */
using UnityEngine;

public class slantmovement : MonoBehaviour {

	public Vector3 acceleration ;
	public float maxvelocity ;
	public bool changedirection;
	public Vector3 velo = new Vector3(0,0,0);
	
	public float uplimit;
	 public float downlimit;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	// When changedirection is true, the object is waiting to pass 2.5; when false, it is waiting
	// to pass -2.15.
	if(changedirection == true) {
		if(transform.position.y > 2.5) {
			changedirection = false;
			acceleration = new Vector3(-acceleration.x,-acceleration.y,acceleration.z);
		}
	}
	else {
		
		if(transform.position.y < -2.15) {
			changedirection=true;
			
			acceleration = new Vector3(-acceleration.x,-acceleration.y,acceleration.z);
		}
		
		
	}
	
	
	velo += acceleration*Time.deltaTime;
	// For example, velo (3,4,0) with maxvelocity 2.5 becomes (1.5,2,0).
	velo = Vector3.ClampMagnitude ( velo, maxvelocity );
	
	
	gameObject.transform.position += velo*Time.deltaTime;
	}

}
