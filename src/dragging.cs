/*
 * Main camera script that restores the saved sound setting, shows and hides panels from the set
 * array, moves between two fixed x positions as the circle advances, and handles the buttons for
 * menus, restart and sound. The nosound PlayerPrefs key holds 0 for sound on and 1 for muted, and
 * set needs at least five entries. Its isdraggingrequired flag gates dragging in dragger.
 */
using UnityEngine;
using UnityEngine.UI;

public class dragging : MonoBehaviour{

	public float aspect;
	public float width;
	public float height;
	public float ypotinousa;
	public float diagonalInches;
	public bool isdraggingrequired;
	public GameObject[] set;

	void Start(){
		if (PlayerPrefs.GetInt ("nosound") == 0) 
		{
			AudioListener.volume = 1;
			set [3].GetComponent<Image> ().sprite = GameObject.Find ("circle").GetComponent<movement> ().sprite [1];
		} else if (PlayerPrefs.GetInt ("nosound") == 1)
		{
			AudioListener.volume = 0;
			set [3].GetComponent<Image> ().sprite = GameObject.Find ("circle").GetComponent<movement> ().sprite [0];
		}

		// initializes the camera aspect ratio
		GetComponent<Camera>().aspect = 1.767164f;

		// makes submenus inactive initially
		set[1].SetActive (false);
		set[2].SetActive (false);
		set [0].SetActive (false);

		// calculate camera pixel height and width and display it on console for debugging
		int pixelH = GetComponent<Camera>().pixelHeight;
		int pixelW = GetComponent<Camera>().pixelWidth;
		// pixelH/Screen.height is integer division, so it logs 1 when the camera fills the screen
		// height and 0 when it is shorter.
		Debug.Log ("Width: " + pixelW + "  Height: " + pixelH + "  Aspect: " + aspect + "    " + pixelH/Screen.height);
	}

	void Update(){
		// The camera moves only once the circle's worldxdistance is above 1. With maxX at 20 it
		// jumps to x 16 when the circle passes 18.2, and otherwise returns to x 0.
		if (GameObject.Find ("circle").GetComponent<movement> ().worldxdistance > 1f) {
			if (GameObject.Find ("circle").GetComponent<Rigidbody2D> ().transform.position.x > GameObject.Find ("circle").GetComponent<movement> ().maxX - 1.8f) {
				transform.position = new Vector3 (16f, 0, -10);
			} else {
				transform.position = new Vector3 (0, 0, -10);
			}
		}
	}

	//function to find the screen diagonal in inches
	float screenInch(){
		// Width and height hold squared pixel counts. For example, 1920 by 1080 gives a diagonal
		// of about 2203 pixels, which at 440 dpi is about 5 inches.
		width = Screen.width * Screen.width;
		height = Screen.height * Screen.height;
		ypotinousa = width + height;
		ypotinousa = Mathf.Sqrt (ypotinousa);
		diagonalInches = (ypotinousa/Screen.dpi);
		return diagonalInches;
	}

	// if the dragger off button is pressed it turns off dragging and hides the mesh
	public void nodragging(){
		isdraggingrequired = false;
		GameObject.Find ("mesh").SetActive (false);
	}

	// home buttons load the menu scenes and remove the ads
	public void home(){
		Application.LoadLevel ("1menu");
		GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
	}

	public void home2(){
		Application.LoadLevel ("2menu");
		GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
	}

	public void home3(){
		Application.LoadLevel ("3menu");

		GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
	}

	// On clicking submenu 
	public void settings(){
		// Setting timeScale to 0 freezes physics and scaled time until backtogame sets it back to
		// 1.
		Time.timeScale = 0;
		set [0].SetActive (true);

	}

	public void instructions(){
		set [1].SetActive (true);
		set [2].SetActive (true);
		set [3].SetActive (false);
		set [4].SetActive (false);
	}

	public void backtogame(){
		Time.timeScale = 1;
		set [0].SetActive (false);
		set [1].SetActive (false);
		set [2].SetActive (false);
		set [3].SetActive (true);
		set [4].SetActive (true);
	}

	public void sound(){
		// Flips the stored flag and the volume together; a stored value other than 0 or 1 leaves
		// both unchanged.
		if (PlayerPrefs.GetInt ("nosound") == 0) 
		{
			AudioListener.volume = 0;
			PlayerPrefs.SetInt ("nosound", 1);
			set [3].GetComponent<Image> ().sprite = GameObject.Find ("circle").GetComponent<movement> ().sprite [0];

		} 
		else if (PlayerPrefs.GetInt ("nosound") == 1) {
			AudioListener.volume = 1;
			PlayerPrefs.SetInt ("nosound", 0);
			set [3].GetComponent<Image> ().sprite = GameObject.Find ("circle").GetComponent<movement> ().sprite [1];
		}
	}

	// reset button which reloads the scene
	public void sceneRestart(){
		Application.LoadLevel(Application.loadedLevel);
		GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
	}
}
