/*
 * Flickers the ambient light. About every 0.6 seconds it toggles lightson and sets
 * ambientIntensity to 1.5 when on and 0 when off.
 */
using UnityEngine;

public class lightonandoff : MonoBehaviour {

    public float timer;
    public bool lightson;

    void Start () {
        lightson = false;
	}
	
	// Update is called once per frame
	void Update () {
	    if(timer > 0.6f)
        {
            timer = 0.0f;
            lightson = !lightson;
          
            if(lightson == true)
            {
                RenderSettings.ambientIntensity = 1.5f;
            }
            else
            {         
                RenderSettings.ambientIntensity = 0;      
            }
        }
        timer += Time.deltaTime;
	}
}
