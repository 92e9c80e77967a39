/*
 * Ends the run with a Crushed! game-over when the ball hits this pin. Optionally, it also moves
 * the pin up and down between downboundary and upboundary at 0.22 units per frame, with 0.2 s
 * pauses at each end.
 */
using UnityEngine;

public class pin_obstacle : MonoBehaviour {

	public bool moveright;
	public Rigidbody2D rb;
	public float upboundary;
	public float downboundary;
	public bool isMovingRequired;
	public float timer;
	public bool pauseFlag;
	// Use this for initialization
	void Start () {
	moveright=false;
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		
		// The check against movement.over means this triggers once per run, because the block sets
		// over to true. It also stays silent once flag1 reports the level done.
		if(coll.gameObject.name=="circle"  && !GameObject.Find("flag1").GetComponent<levelclear>().done && !GameObject.Find("circle").GetComponent<movement>().over) {
			GameObject.Find("circle").GetComponent<movement>().gcanvas.SetActive(true);
			GameObject.Find("gameovertext").GetComponent<UnityEngine.UI.Text>().text=  "  Crushed!  ";
			GameObject.Find("circle").GetComponent<movement>().over=true;
			// Clearing the sprite hides the ball.
			GameObject.Find("circle").GetComponent<SpriteRenderer>().sprite=null;
			GameObject.Find("gcointext").GetComponent<UnityEngine.UI.Text>().text=PlayerPrefs.GetInt("coins").ToString();
			// The counter lives in PlayerPrefs, so it spans sessions. Counts 1 to 4 pass quietly,
			// and the fifth resets it to 0 and shows an interstitial ad.
			PlayerPrefs.SetInt("gameover",PlayerPrefs.GetInt("gameover")+1);
		if(PlayerPrefs.GetInt("gameover")>4) {
			PlayerPrefs.SetInt("gameover",0);
			GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().displayinter();
		}
		
		}
	
	}
	// Update is called once per frame
	void Update () {
			
	// Movement needs both an assigned rb and isMovingRequired. Otherwise the pin stays still but
	// still crushes.
	if(rb && isMovingRequired) {
			
			
			if((rb.position.y <= downboundary&& !pauseFlag) || (rb.position.y >= upboundary && pauseFlag)) {
				if(timer < 0.2f)
					timer+=Time.deltaTime;
				else {
					
					timer =0;
					pauseFlag=!pauseFlag;
					
				}
				
			}
			else if (GetComponent<Rigidbody2D>().position.y < upboundary && !moveright) {
				GetComponent<Rigidbody2D>().position += new Vector2(0,0.22f);
			}
			else if (GetComponent<Rigidbody2D>().position.y > downboundary) {
				moveright=true;
				GetComponent<Rigidbody2D>().position += new Vector2(0,-0.22f);
			}
			else {  pauseFlag=false; moveright=false; }
		
		}

	}
}
