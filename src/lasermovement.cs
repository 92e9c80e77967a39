/*
 * Every changelight seconds, moves this object and the object named ShapesCastingShadows to the
 * next x position from values, keeping their other coordinates. count walks through indices 0 to 4
 * and back, so values needs at least five entries.
 */
using UnityEngine;

public class lasermovement : MonoBehaviour {

    public float[] values;
    public int count;
    public float offset;
    public float startxlight;
    public float startxcollider;
    public float timer;

    public float changelight;
    public Vector3 pos1;
    public Vector3 pos2;

    public bool flag;

	void Start () {
        count = 0;
        pos1 = transform.position;
        pos2 = GameObject.Find("ShapesCastingShadows").transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	    if(timer > changelight)
        {
            timer = 0;
            // Both objects shift by the same amount from their own start x. For example, offset 2
            // and values[count] 1.5 put each one 3 units right of its start.
            pos1.x = startxlight + offset * values[count];
            pos2.x = startxcollider + offset * values[count];
            transform.position = pos1;
            GameObject.Find("ShapesCastingShadows").transform.position = pos2;

            // flag holds the direction: false counts up to 4 and true counts down to 0, so the
            // indices used are 0,1,2,3,4,3,2,1,0,1 and so on.
            if( count < 4 && flag == false)
            {
                count += 1;
            }else if(count == 4 && flag == false)
            {
                flag = true;
                count -= 1;
            }else if(count == 0 && flag == true)
            {
                flag = false;
                count += 1;
            }else if(count < 4 && flag == true)
            {
                count -= 1;
            }

        }
        timer += Time.deltaTime;
	}
}
