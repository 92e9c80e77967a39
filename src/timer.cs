/*
 * Counts a level down from the number in the timer text, shrinking the Image fill by 1/x each
 * second. When time runs out it shows a Time out! game-over, unless the level is done or the run
 * is already over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class timer : MonoBehaviour {

	float time;
	public float initialtime;
	public int x;
	// Use this for initialization
	void Start () {
	// For example, a starting text of 30 makes the fill drop by 1/30 per second and empty after 30
	// s.
	x = int.Parse(GameObject.Find("timer").GetComponent<UnityEngine.UI.Text>().text);
	}

/// <summary>
/// The parameter x is the message shown, not the field x. Each fifth game-over, counted in
/// PlayerPrefs, resets the count and shows an interstitial ad.
/// </summary>
public void gameover(string x)
{
	GameObject.Find("circle").GetComponent<movement>().gcanvas.SetActive(true);
	GameObject.Find("gameovertext").GetComponent<UnityEngine.UI.Text>().text=  x;
	GameObject.Find("circle").GetComponent<movement>().over=true;
	GameObject.Find("gcointext").GetComponent<UnityEngine.UI.Text>().text=PlayerPrefs.GetInt("coins").ToString();
			GameObject.Find("circle").GetComponent<SpriteRenderer>().sprite=null;
			PlayerPrefs.SetInt("gameover",PlayerPrefs.GetInt("gameover")+1);
		if(PlayerPrefs.GetInt("gameover")>4) {
			PlayerPrefs.SetInt("gameover",0);
			GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().displayinter();
		}
}
	// Update is called once per frame
	void Update () {
	
	
	time+=Time.deltaTime;
     float m = time%60;
	
	
	
		
		
		
		if(!GameObject.Find("flag1").GetComponent<levelclear>().done  && !GameObject.Find("circle").GetComponent<movement>().over)
		{
		
		
		
		
		// On the frame where time passes 1 s, time resets; (int)m is then 1, so the text loses 1.
		// On every other frame (int)m is 0.
		if(m>1) {
			time=0;
			GameObject.Find("Image").GetComponent<UnityEngine.UI.Image>().fillAmount-=1.0f/x;
		}
		
		
		GameObject.Find("timer").GetComponent<UnityEngine.UI.Text>().text=(int.Parse(GameObject.Find("timer").GetComponent<UnityEngine.UI.Text>().text)-(int)m).ToString();
		}
		
		
	 // This fires on a later frame, once the shown count has gone from 0 to -1. Setting over in
	 // gameover stops it from firing again.
	 if((int.Parse(GameObject.Find("timer").GetComponent<UnityEngine.UI.Text>().text)-(int)m) == -1 && !GameObject.Find("flag1").GetComponent<levelclear>().done && !GameObject.Find("circle").GetComponent<movement>().over)
	 {
	 	gameover("     Time out!  ");
	 
	}
	}
}
