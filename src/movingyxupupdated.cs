/*
 * Runs the same vertical back-and-forth as the moving2-driven mover, but takes rb from its own
 * Rigidbody2D once in Start instead of searching by name.
 */
using UnityEngine;

public class movingyxupupdated : MonoBehaviour {

	public bool moveright;
	public Rigidbody2D rb;
	public float upboundary;
	public float downboundary;
	public float timer;
	public bool pauseFlag;
	// Use this for initialization
	void Start () {
		// Update has no null check on rb, so this object must carry a Rigidbody2D.
		rb=GetComponent<Rigidbody2D>();
		moveright = false;
	}
	
	// Update is called once per frame
	void Update () {
		
			
			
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
