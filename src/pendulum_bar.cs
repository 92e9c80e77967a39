/*
 * Swings the object about z between +angle and -angle along a sine curve, while factor decays
 * every frame so the swing narrows toward the middle.
 */
using UnityEngine;


public class pendulum_bar : MonoBehaviour {

    public float angle = 40f;
     public float speed = 1.5f;
    public float frictionFactor = 0.999f;
    public float factor = 1f;
    public float transform_speed;
    private Quaternion qStart, qEnd;
    // Use this for initialization
    void Start () {
        qStart = Quaternion.AngleAxis(angle, Vector3.forward);
        qEnd = Quaternion.AngleAxis(-angle, Vector3.forward);

    }
	
	// Update is called once per frame
	void Update () {
        // A sine of 1 with factor 1 gives t=1, which is qEnd. With factor 0.5, t only spans 0.25
        // to 0.75.
        transform.rotation = Quaternion.Lerp(qStart, qEnd, (Mathf.Sin(Time.time * speed) * factor + 1f) / 2f);
        // The decay is per frame: 0.999 to the power 1000 is about 0.37.
        factor *= frictionFactor;
    }
}
