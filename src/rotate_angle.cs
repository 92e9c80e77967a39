/*
 * Rotates the object about z at rotationxy degrees per second, reversing direction every 3
 * seconds.
 */
using UnityEngine;

public class rotate_angle : MonoBehaviour {

	public float rotationxy;
	public float timer;
	
	/// <summary>
	/// Expected to be 1 or -1; a value of 0 leaves the object still.
	/// </summary>
	public int dir;
	
	void Start () {
		timer=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(timer >=3.0f) {
			
			dir = -1*dir;
			timer=0.0f;
		}
		else {
		transform.Rotate(dir*Vector3.forward,Time.deltaTime*rotationxy);
		
		timer+=Time.deltaTime;
		}
		
		
	}
}
