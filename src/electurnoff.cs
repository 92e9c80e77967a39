/*
 * Removes this object on any collision. If the circle or sphere hit it, it first deactivates
 * current, marks flag1 fallen when current is non-empty, and activates turnon if reappear is set.
 */
using UnityEngine;

public class electurnoff : MonoBehaviour {
	public GameObject[] current, turnon;
	public bool reappear = false;

	void Start(){

	}

	void Update(){

	}
	void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.name=="circle" || coll.gameObject.name=="sphere"){
			GetComponent<Rigidbody2D>().isKinematic = false;
			for(int i=0;i<current.Length;i++){
				current[i].SetActive(false);
				GameObject.Find ("flag1").GetComponent<levelclear> ().isFallen = true;
			}
			if(reappear)
			for (int i=0; i<turnon.Length; i++) {
				turnon[i].SetActive(true);
			}
			
		}
		Destroy (gameObject, 0);
	}

}
