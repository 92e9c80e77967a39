/*
 * Moves this body vertically by speed per frame. It goes up while moveright is false and it is
 * below upboundary, and down once moveright is set. pauseFlag toggles on a short timer at the
 * boundaries. Hitting the ball before the level is cleared or lost shows a Crushed! game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class movingup_variable_speed : MonoBehaviour {
    public bool moveright;
    public Rigidbody2D rb;
    public float upboundary;
    public float downboundary;
    public float speed;
    private float opp_speed;
    public float timer;
    public bool pauseFlag;

	void Start () {
        rb = GetComponent<Rigidbody2D>();
        moveright = false;
        // opp_speed is fixed here, so changing speed later only affects upward steps.
        opp_speed = speed * -1;
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        // These checks keep a crush from firing after the level is cleared or the ball has already
        // lost.
        if (coll.gameObject.name == "circle" &&  GameObject.Find("flag1").GetComponent<levelclear>().done == false  && GameObject.Find("circle").GetComponent<movement>().over == false)
        {
            // Shows the game-over screen directly instead of calling movement.gameover, so that
            // method's game-over count and interstitial do not run.
            GameObject.Find("circle").GetComponent<movement>().gcanvas.SetActive(true);
            GameObject.Find("gameovertext").GetComponent<Text>().text = "  Crushed!  ";
            GameObject.Find("circle").GetComponent<movement>().over = true;
            GameObject.Find("circle").GetComponent<SpriteRenderer>().sprite = null;
        }


    }
    // Update is called once per frame
    void Update () {
        if ((rb.position.y <= downboundary && pauseFlag == false) || (rb.position.y >= upboundary && pauseFlag == true))
        {
            // timer builds up only in this boundary state and resets to 0 when pauseFlag flips
            // after 0.05 seconds.
            if (this.timer < 0.05f)
            {
                this.timer += Time.deltaTime;
            }
            else
            {
                this.timer = 0.0f;
                pauseFlag = !pauseFlag;

            }
        }
        else if (GetComponent<Rigidbody2D>().position.y < upboundary && moveright == false)
        {
            GetComponent<Rigidbody2D>().position = GetComponent<Rigidbody2D>().position + new Vector2(0, speed);
        }
        else if (GetComponent<Rigidbody2D>().position.y > downboundary)
        {
            moveright = true;
            GetComponent<Rigidbody2D>().position = GetComponent<Rigidbody2D>().position + new Vector2(0, opp_speed);
        }
        else
        {
            pauseFlag = false;
            moveright = false;
        }
    }
}
