/*
 * Sweeps this object by dis per frame, keeping z. When moveup is false it travels along x between
 * about -8.8 and 8.8. When moveup is true it travels along y between about -3.5 and 0.8. moveright
 * holds the direction on either axis, with true meaning increasing.
 */
using UnityEngine;

public class movespotlight : MonoBehaviour {
    
    public float dis;
    Vector3 pos;
    public  bool moveright;
    public bool moveup;
    
    
    // Use this for initialization
    void Start ()
    {
        
        moveright = true;
        // pos keeps the start coordinates, and only the moving axis is rewritten each frame.
        pos.x = transform.position.x;
        pos.y = transform.position.y;
        pos.z = transform.position.z;
    }
	
	// Update is called once per frame
	void Update ()
    {
        
        if (moveup == false) {


            // Each turn spends one frame just flipping moveright, and the object can pass a bound
            // by up to one dis step before turning.
            if (transform.position.x < 8.8 && moveright == true)
            {
                pos.x = transform.position.x + dis;
                transform.position = pos;
            }

            else if (transform.position.x > 8.8 && moveright == true)
            {
                moveright = false;
            }
            else if (transform.position.x >= -8.8 && moveright == false)
            {
                pos.x = transform.position.x - dis;
                transform.position = pos;
            }
            else
            {
                moveright = true;
            }
        }
        else {

            if (transform.position.y <= 0.8 && moveright == true)
            {
                pos.y = transform.position.y + dis;
                transform.position = pos;
            }

            else if (transform.position.y > 0.8 && moveright == true)
            {
                moveright = false;
            }
            else if (transform.position.y >= -3.5 && moveright == false)
            {
                pos.y = transform.position.y - dis;
                transform.position = pos;
            }
            else
            {
                moveright = true;
            }

        }

    }
}
