/*
 * After the object named circle touches this body, it slides along x between leftboundary and
 * rightboundary at 0.06 units per frame, pausing at each end with timer. The position of rb is
 * tested, while the Rigidbody2D on this object is the one moved.
 */
using UnityEngine;

public class movingxy_collision : MonoBehaviour {

	public bool moveright;
	public float leftboundary;
	public float rightboundary;
	public bool carrying_ball;
	public Rigidbody2D rb;
	public float timer;
	public bool pauseFlag;
	// Use this for initialization
	void Start () {
		moveright = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(rb && carrying_ball) {
			
			// pauseFlag tells which end to wait at: false for the left and true for the right.
			// After the wait it flips so the body can leave that end.
			if((rb.position.x <= leftboundary && !pauseFlag) || (rb.position.x >= rightboundary && pauseFlag)) {
				if(timer < 0.5f)
					timer+=Time.deltaTime;
				else {
					
					timer =0;
					pauseFlag=!pauseFlag;
					
				}
				
			}
			else if (GetComponent<Rigidbody2D>().position.x < rightboundary && !moveright) {
				GetComponent<Rigidbody2D>().position += new Vector2(0.06f,0);
			}
			else if (GetComponent<Rigidbody2D>().position.x > leftboundary) {
				// Once moveright is set, it blocks the rightward branch, so the body keeps heading
				// left until it reaches leftboundary.
				moveright=true;
				GetComponent<Rigidbody2D>().position += new Vector2(-0.06f,0);
			}
			else { pauseFlag=false; moveright=false; }
		}
		
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.gameObject.name== "circle")
		{	
			carrying_ball = true;
		}
		
	}
}
