using UnityEngine;

public class shake_bar : MonoBehaviour {

	public Rigidbody2D rb;
	
	public bool dir ;
	public float timer;
	public float ltimer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	int dir_num;
	if(rb) {
	// Swaps direction every 0.68 s; nothing happens while rb is null.
	if(timer < 0.68f)
		timer += Time.deltaTime;
	else {
		
		timer=0f;
		  dir = !dir;
		
	}
		  dir_num = dir?1:-1;
		
		rb.velocity = new Vector3(0,dir_num,0);
	}
		
	}
}
