/*
 * Splash scene: resets the gameover count, sets nosound to 0, and loads scene 1 after 2.75
 * seconds.
 */
using UnityEngine;

public class telvonex : MonoBehaviour {

    
    public float timer;

	void Start () {
        PlayerPrefs.SetInt("gameover",0);
        PlayerPrefs.SetInt("nosound",0);
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
	    if(timer >  2.75)
        {
            Application.LoadLevel(1);
        }
	}
}
