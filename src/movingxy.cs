/*
 * Moves this body horizontally between leftboundary and rightboundary by velocity per frame. It
 * uses the same branches as movingup_variable_speed but with a 0.5-second timer. It does nothing
 * while rb is unassigned.
 */
using UnityEngine;

public class movingxy : MonoBehaviour 
{
    public bool moveright;
    public float leftboundary;
    public float rightboundary;
    public float velocity;
    public Rigidbody2D rb;
    public float timer;
    public bool pauseFlag; 
	void Start () {
        moveright = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (rb)
        {


            // timer advances only while this condition holds, and pauseFlag flips once 0.5 seconds
            // have built up.
            if ((rb.position.x <= leftboundary && pauseFlag == false) || (rb.position.x >= rightboundary && pauseFlag == true))
            {
                if (this.timer < 0.5f)
                {
                    this.timer += Time.deltaTime;
                }
                else
                {
                    this.timer = 0.0f;
                    pauseFlag = !pauseFlag;

                }
            }
            else if (GetComponent<Rigidbody2D>().position.x < rightboundary && moveright == false)
            {
                GetComponent<Rigidbody2D>().position = GetComponent<Rigidbody2D>().position + new Vector2(velocity, 0);
            }
            else if (GetComponent<Rigidbody2D>().position.x > leftboundary)
            {
                // Once past rightboundary, moveright stays true, so the body keeps stepping left
                // until it reaches leftboundary.
                moveright = true;
                GetComponent<Rigidbody2D>().position = GetComponent<Rigidbody2D>().position + new Vector2(-1 * velocity, 0);
            }
            else
            {
                pauseFlag = false;
                moveright = false;
            }
        }
	}
}
