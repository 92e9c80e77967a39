/*
 * Blinks two hint objects in turn. For the first three seconds x flashes; from three to six
 * seconds y flashes. After that both stay hidden. The shared show flag flips each time more than
 * 0.3 seconds have passed since the last flip.
 */
using UnityEngine;

public class instruction : MonoBehaviour {

    public GameObject x;
    public GameObject y;

    public float timer;
    public float change;

    public bool show;

    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        timer += Time.deltaTime;
        change += Time.deltaTime;


        if (timer < 6)
        {
            if (timer < 3)
            {
                x.SetActive(show);
                if (change > 0.3)
                {
                    show = !show;
                    change = 0;
                }
            }
            else {
                x.SetActive(false);
                y.SetActive(show);
                if (change > 0.3)
                {
                    show = !show;
                    change = 0;
                }
            }
        }
        else {
            x.SetActive(false);
            y.SetActive(false);
        }
	}
}
