/*
 * Pushes the body up while startfoat is set. With waterLevel 0 and floatHeight 2, an action point
 * at height 1 gives a forceFactor of 0.5, and at height 2 or above there is no push. Upward speed
 * times bounceDamp lowers the push.
 */
using UnityEngine;

public class floaat : MonoBehaviour {

	public float waterLevel;
	public float floatHeight;
	public Vector3 buoyancyCentreOffset;
	public float bounceDamp;
	public bool startfoat;


	void Start () 
	{
	}

	void FixedUpdate () 
	{
		if (startfoat) {
			var actionPoint = transform.position + transform.TransformDirection (buoyancyCentreOffset);
			var forceFactor = 1f - ((actionPoint.y - waterLevel) / floatHeight);
		

			if (forceFactor > 0f) {
				var uplift = -Physics.gravity
				                      * (forceFactor - GetComponent<Rigidbody2D> ().velocity.y * bounceDamp);
				GetComponent<Rigidbody2D> ().AddForceAtPosition (uplift / 6f, actionPoint);
			}
		}
	
	}
}
