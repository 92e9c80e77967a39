/*
 * Moves the body by vel each frame and wraps it. While move_down is set, it jumps to reappear_y
 * once at or below max_down; otherwise it jumps from max_up to reappear_y_after. In scenes 2nine
 * and 3seven, flag1 reporting isFallen reverses it.
 */
using UnityEngine;

public class move_down_reappear : MonoBehaviour {

    public Rigidbody2D rb;
    public float max_down;
    public float reappear_y;
    public bool move_down;
    public float vel = -0.08f;
    public bool reappearing;

    public float max_up;
    public float reappear_y_after;
    public float timer;

	void Start () {

        move_down = true;
	}
	
	// Update is called once per frame
	void Update () {

        if(move_down)
        {
            if(Application.loadedLevelName == "2nine" || Application.loadedLevelName == "3seven")
            {
                if (GameObject.Find("flag1").GetComponent<levelclear>().isFallen) {
                    move_down = false;
                    // vel starts negative, so negating it makes later steps go up. Clearing
                    // move_down at the same time keeps this from running twice.
                    vel = -1 * vel;
                }
            }
        }

        if (rb && move_down)
        {
            if (rb.position.y <= max_down)
            {
                rb.position = new Vector2(rb.position.x, reappear_y);

            }

            else
            {
                rb.position = rb.position + new Vector2(0, vel);
            }
        }
        else
        {
            if (rb.position.y >= max_up)
            {
                rb.position = new Vector2(rb.position.x, reappear_y_after);

            }

            else
            {
                rb.position = rb.position + new Vector2(0, vel);
            }
        }
	}
}
