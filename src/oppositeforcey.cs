using UnityEngine;

public class oppositeforcey : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	/// <summary>
	/// Pushes the ball up on impact.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.gameObject.name== "circle")
		{	
			coll.rigidbody.AddForce(new Vector2(0,3),ForceMode2D.Impulse);
		}
		
	}

}
