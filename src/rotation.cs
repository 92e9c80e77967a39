using UnityEngine;

public class rotation : MonoBehaviour {

	public float rotationxy;
	public float timer;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns steadily by rotationxy degrees per second.
		transform.Rotate(Vector3.forward,Time.deltaTime*rotationxy);
	}
}
