/*
 * Moves this object's Rigidbody2D up and down between downboundary and upboundary at 0.06 units
 * per frame, pausing at each end, using the same pauseFlag and timer scheme as the sideways mover.
 */
using UnityEngine;

public class movingyxup : MonoBehaviour {

	public bool moveright;
	public Rigidbody2D rb;
	public float upboundary;
	public float downboundary;
	public float timer;
	public bool pauseFlag;
	// Use this for initialization
	void Start () {
		moveright = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The lookup runs every frame. If no object named moving2 exists, rb is null and nothing
		// moves.
		rb = GameObject.Find("moving2")?.GetComponent<Rigidbody2D>();
		
		if(rb) {
			
			
			// Despite its name, moveright here means heading down.
			if((rb.position.y <= downboundary&& !pauseFlag) || (rb.position.y >= upboundary && pauseFlag)) {
				if(timer < 0.5f)
					timer+=Time.deltaTime;
				else {
					
					timer =0;
					pauseFlag=!pauseFlag;
					
				}
				
			}
			else if (GetComponent<Rigidbody2D>().position.y < upboundary && !moveright) {
				GetComponent<Rigidbody2D>().position += new Vector2(0,0.06f);
			}
			else if (GetComponent<Rigidbody2D>().position.y > downboundary) {
				moveright=true;
				GetComponent<Rigidbody2D>().position += new Vector2(0,-0.06f);
			}
			else {  pauseFlag=false; moveright=false; }
		}
		
	}
}
