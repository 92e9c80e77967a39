using UnityEngine;

public class rotate_90 : MonoBehaviour {

	public float timer;
	public int init_angle;
	public Rigidbody2D rb;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Turns 90 degrees every 0.8 s.
	timer+=Time.deltaTime;
		
		if(timer>0.8f) {
			timer=0;
			rb.transform.Rotate(0,0  ,90);
		}
	
	
	
	}
}
