/*
 * Ends the game when the circle hits this object, unless flag1's level is already cleared or the
 * game is already over. It shows the game-over canvas with the cause and the coin count, and hides
 * the circle's sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class elecollison : MonoBehaviour {
	void Start(){

	}

	void Update(){

	}

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.name == "circle") {
			if(!GameObject.Find ("flag1").GetComponent<levelclear> ().done){		
			if(!GameObject.Find("circle").GetComponent<movement>().over){


		
			GameObject.Find("circle").GetComponent<movement>().gcanvas.SetActive(true);
			GameObject.Find("gameovertext").GetComponent<Text>().text = "Electrocuted! ";
			GameObject.Find("circle").GetComponent<movement>().over = true;
			GameObject.Find("circle").GetComponent<SpriteRenderer>().sprite =null;
			GameObject.Find("gcointext").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();


			PlayerPrefs.SetInt("gameover",PlayerPrefs.GetInt("gameover")+1);
			// This makes every fifth game over show an interstitial ad: a stored 4 becomes 5,
			// which resets the counter to 0.
			if(PlayerPrefs.GetInt("gameover") > 4){
				PlayerPrefs.SetInt("gameover",0);
				GameObject.Find ("Main Camera").GetComponent<GoogleMobileAdsDemoScript> ().displayinter ();
			}
		}
		}
		}
	}
}
