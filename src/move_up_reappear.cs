/*
 * Moves the body up by vel each frame and puts it back at reappear_y once it reaches max_up,
 * making an endless upward loop. In scenes 2nine and 3seven, the step becomes 0.04 once flag1
 * reports isFallen.
 */
using UnityEngine;

public class move_up_reappear : MonoBehaviour {
    
    public Rigidbody2D rb;
    public float max_up;
    public float reappear_y;
    public float vel = 0.08f;
    public bool reappearing;
    public bool move_up;
    public bool isYellowFallen;
    public float timer;
    void Start () {
        move_up = true;
        isYellowFallen = false;

    }
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevelName == "2nine" || Application.loadedLevelName == "3seven")
        {
            if (GameObject.Find("flag1").GetComponent<levelclear>().isFallen){
                  vel = 0.04f;
              }
        }

        
		if(rb && move_up)
        {
            if(rb.position.y >= max_up)
            {
                rb.position = new Vector2(rb.position.x, reappear_y);
                       
            }

            else
            {
                rb.position = rb.position + new Vector2(0, vel);
            }
        }
    }
}
