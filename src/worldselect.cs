using UnityEngine;

public class worldselect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any touch or mouse click loads the next scene.
		if(Input.touchCount >0 || Input.GetMouseButtonDown(0)||
			Input.GetMouseButtonDown(1)||Input.GetMouseButtonDown(2))
			
			Application.LoadLevel(Application.loadedLevel + 1);

	}
}
