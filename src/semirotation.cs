/*
 * Spins the object about z at rotationxy degrees per second, flipping the sign after every value
 * seconds, so it rocks back and forth.
 */
using UnityEngine;

public class semirotation : MonoBehaviour {
	public float rotationxy;
	public float timer;
	
	public float value = 1.5f;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(timer < value)
		timer += Time.deltaTime;
	else {
		
		timer=0;
		  rotationxy = -rotationxy;
		
	}
		transform.Rotate(Vector3.forward,Time.deltaTime*rotationxy);
	}
}
