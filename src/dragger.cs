/*
 * Drags this object with one finger: a touch that starts on an object named like this one, while
 * the Main Camera's dragging component allows it, stores the depth and grab offset, and later
 * moves keep the object under the finger. Ending or cancelling the touch, or any touch count other
 * than one, stops the drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class dragger : MonoBehaviour {
	private float dist;
	private bool dragging = false;
	private Vector3 offset;
	private Transform toDrag;

	void Update () {
		if (Input.touchCount == 1) { // user is touching the screen with a single touch

			Vector3 v3;
			Touch touch = Input.touches [0];
			Vector3 pos = touch.position;

			if (touch.phase == TouchPhase.Began) { // check for the first touch

				RaycastHit2D  hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
				if(GameObject.Find("Main Camera").GetComponent<dragging>().isdraggingrequired)
				if (hit.transform != null && hit.transform.gameObject.name == this.gameObject.name)
				{
					GameObject.Find ("Text").GetComponent<Text> ().text = "babajee" + gameObject.name;
					Debug.Log ("Here");
					toDrag = hit.transform;
					// With the camera at z -10 and the object at z 0 this gives 10, which puts
					// converted touch points in the object's plane.
					dist = hit.transform.position.z - Camera.main.transform.position.z;
					v3 = new Vector3 (pos.x, pos.y, dist);
					v3 = Camera.main.ScreenToWorldPoint (v3);
					offset = toDrag.position - v3;

					dragging = true;
				}
			}

			if (dragging && touch.phase == TouchPhase.Moved) { //check for the finger move
				v3 = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, dist);
				v3 = Camera.main.ScreenToWorldPoint (v3);
				toDrag.position = v3 + offset;
			}

			if (dragging) { 
				if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) {
					dragging = false;
				}
			}
		} else {
			dragging = false;

		}
	}
}
