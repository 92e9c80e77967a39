/*
 * Drives the player ball named circle sideways. Touches on the left or right half of the screen
 * lower or raise currentVelocity. Each frame that value is clamped to -4..4, reduced by friction,
 * and written as the x velocity, while y is left to physics. Leaving the play area before flag1
 * reports done calls gameover. gameover shows the canvas, sets over, hides the sprite and counts
 * game-overs in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class movement : MonoBehaviour {
    public Rigidbody2D rb;
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;
    public float offset;
    public Sprite[] balls;
    GameObject l;
    GameObject r;
    public GameObject gcanvas;
    public float timer;
    public bool frictionnotrequired;
    public float worldxdistance = 1; // set to a constant in physics manager 
    public float friction = 0.006f;
    public bool over;
    public Sprite[] sprite;
    public float finalVelocity = 5;
    public float initialVelocity;
    public float accRate;
    public float decRate;
    public float currentVelocity = 1;
    private int flag;

    void Start () {
        gcanvas = GameObject.Find("GameoverCanvas");
        gcanvas.SetActive(false);
        // rb comes from the object named circle by name, not from this object.
        rb = GameObject.Find("circle").GetComponent<Rigidbody2D>();
        // ballchoose is used directly as an index, so it must be valid for balls.
        GetComponent<SpriteRenderer>().sprite = balls[PlayerPrefs.GetInt("ballchoose")];
        
        float distance = Vector3.Distance(transform.position, Camera.main.transform.position);

        // Only the vertical bounds come from the camera view at the ball's depth. Horizontal
        // bounds are fixed at -9 and 9, with 11 on the right in scene 9.
        Vector2 bottomLeftCorner = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance));
        Vector2 topRightCorner = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, distance));
        
        minX = -9f;
        maxX = 9f;
        minY = bottomLeftCorner.y;
        maxY = topRightCorner.y;


        if(Application.loadedLevel == 9)
        {
            maxX = 11;
        }
        // Pulls a ball that starts left of minX onto the boundary, so the first frame does not
        // count it as out of bounds.
        if(rb.position.x < minX)
        {
            rb.position = new Vector2(minX, rb.position.y);
        }
    }
    

    public void moveright()
    {
        // accRate and decRate are scaled by frame time, so a held touch changes velocity at a
        // steady rate per second.
        currentVelocity = currentVelocity + accRate * Time.deltaTime;
        flag = -1;
        



    }
    public void moveleft()
    {
        currentVelocity = currentVelocity - decRate * Time.deltaTime;
        flag = 1;
        



    }
    void OnCollisionEnter2D(Collision2D coll)
    {
        
    }

    public void gameover(string x)
    {
        
        gcanvas.SetActive(true);
        GameObject.Find("gameovertext").GetComponent<Text>().text = x;
        over = true;
        GetComponent<SpriteRenderer>().sprite = null;
        GameObject.Find("gcointext").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
        // The count persists across levels. The fifth call resets it to 0 and requests an
        // interstitial; calls one to four pass.
        PlayerPrefs.SetInt("gameover", PlayerPrefs.GetInt("gameover") + 1);                
        if(PlayerPrefs.GetInt("gameover") > 4)
        {
            PlayerPrefs.SetInt("gameover", 0);
            GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().displayinter();            
        }
    }
    // Update is called once per frame
    void Update () {

        if(Input.touchCount > 0)
        {
            Touch t = Input.GetTouch(0);

            // A touch exactly on the midline moves neither way. No touch steers while the main
            // camera's dragging component has isdraggingrequired set.
            if ( t.position.x < Screen.width / 2 &&  !GameObject.Find("Main Camera").GetComponent<dragging>().isdraggingrequired){
                moveleft();
                
            }
            else if ( t.position.x > Screen.width / 2 && ! GameObject.Find("Main Camera").GetComponent<dragging>().isdraggingrequired )
            {
                moveright();
                
            }
            
        }
       

        if (over == false)
        {
            

            // The right limit is maxX plus offset, and y has no upper limit.
            if (rb.position.x < minX || rb.position.x > (maxX + offset) || rb.position.y < minY )
            {
                if (GameObject.Find("flag1").GetComponent<levelclear>().done == false)
                {
                    gameover("Oops! Nice Try");
                    

                }
            }
        }
        currentVelocity = Mathf.Clamp(currentVelocity, -4, 4);
        if (frictionnotrequired == false)
        {
            if (currentVelocity > 0)
            {
                // Both branches shrink velocity by the same fraction each frame; 4 with friction
                // 0.006 becomes 3.976. The decay is per frame, not per second.
                currentVelocity += currentVelocity * -friction;
            }
            else if (currentVelocity < 0)
            {
                currentVelocity += currentVelocity * -friction;
            }
        }
        rb.velocity = new Vector2(currentVelocity, rb.velocity.y);



    }
    public void sceneRestart()
    {
        
        Application.LoadLevel(Application.loadedLevel);
        
        
    }
}
