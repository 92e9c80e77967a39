/*
 * Every 0.2 seconds, moves a window of four hidden child objects named dots_ plus an index along
 * the sequence, wrapping modulo max_dots. The first tick hides the four dots named by int_array.
 * Each later tick shows the oldest one and hides the next.
 */
using UnityEngine;

public class move_level_2_2 : MonoBehaviour {
    public GameObject[] gameobject_array;
    public int[] int_array;
    public float timer;
    public int max_dots;
    public string temp2;
    public bool done;


	void Start () {
        
        
	}
	
	// Update is called once per frame
	void Update () {
        
        
        if (this.timer > 0.2f)
        {
            timer = 0;
            if (done == true)
            {
                change_pos();
            }
            else
            {
                change_first();
                done = true;
            }
        }
        this.timer += Time.deltaTime;
        
    }

    void view_last()
    {
         // Slot 0 holds the dot that has been hidden longest, so showing it reopens the trailing
         // end of the window.
         gameobject_array[0].SetActive(true);  // last gameobject in the array
    }
    void hide_cur()
    {
        for (int i = 0; i < 3; i++)
        {
            gameobject_array[i] = gameobject_array[i + 1];
            int_array[i] = int_array[i + 1];
        }
        int_array[3] = (int_array[3] + 1) % max_dots;
        
        
    
        

        // After the shift, int_array[2] holds the index slot 3 had before, already one past the
        // newest hidden dot. Starting from 0..3, the first call hides dots_4 and leaves int_array
        // at 2,3,4,5.
        temp2 = "dots_" + int_array[2];
     
        gameobject_array[3] = transform.FindChild(temp2).gameObject;
        gameobject_array[3].SetActive(false);

    }

    void change_first()   //method to initialize the 4 gameobjects
    {
        for (int i = 0; i < 4; i++)
        {
            temp2 = "dots_" + int_array[i];
            gameobject_array[i] = transform.FindChild(temp2).gameObject;
            gameobject_array[i].SetActive(false);
            // Each index is advanced after use, so every slot ends one past the dot it holds.
            int_array[i] = (int_array[i] + 1) % max_dots;

        }
            

    }

    void change_pos()
    {
        view_last();
        hide_cur();
        
    }

}
