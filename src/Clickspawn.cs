/*
 * On each left mouse press, spawns a Brick copy at the cursor with a random width and area-based
 * mass, and destroys it 1.4 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Clickspawn : MonoBehaviour {

    public GameObject Brick;
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            // Adding 10 on z sets the spawn point 10 units in front of the camera.
            GameObject brick = Instantiate(Brick, Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, 10)), Brick.transform.rotation);
            brick.transform.Rotate(0, 0, Random.Range(0, 0));
            brick.transform.localScale = new Vector3(Random.Range(1f, 2f), 0.6f, 1) * 0.4f;

            // Mass is area times 5; for example, a width factor of 1.5 gives scale (0.6, 0.24), so
            // the mass is 0.72.
            brick.GetComponent<Rigidbody2D>().mass = brick.transform.localScale.x * brick.transform.localScale.y * 5f;
            Destroy(brick, 1.4f);

            
         }
        }
}
