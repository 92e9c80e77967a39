/*
 * Runs the start-menu ball shop through PlayerPrefs keys shared by all its methods: ballpos for
 * the shown ball, ballchoose for the equipped one, coins, once, and a ballN unlock flag per ball.
 * Start restores the equipped sprite and unlock states. While the shop is open, Update refreshes
 * the name, coin and price texts. chooseball opens the shop, nextball cycles ballpos, and selected
 * equips an unlocked ball or asks to buy. buy spends coins and unlocks, later dismisses the buy
 * message, and startgame loads the next scene.
 */
using UnityEngine;

public class startscript : MonoBehaviour {

	
	/// <summary>
	/// Panels toggled by index: 0, 1 and 5 belong to the shop, 2 and 3 to the main menu, and 6 to
	/// the buy message.
	/// </summary>
	public GameObject[] x;
	public Sprite[] balls;
	public string[] names;
	string msg1;
	string msg2;
	public bool ballchoose = false;
	public  int[] lockstate;
	public  int[] price;
	public int nameindex;
	
	
	// Use this for initialization
	void Start () {
	GameObject.Find("BallButton").GetComponent<UnityEngine.UI.Image>().sprite = balls[PlayerPrefs.GetInt("ballchoose")];
	
	msg1 = "Oops! you need to buy \n      Cost :   ";
	msg2 = "You dont have enough coins \n  Try Later";
	// GetInt returns 0 for a missing key, so the 200 starting coins are granted only on the first
	// run.
	if(PlayerPrefs.GetInt("once")==0) {
		PlayerPrefs.SetInt("coins",200);
		PlayerPrefs.SetInt("once",1);
		 
	}
	string sname="ball";
	// Reads ball1 to ball14 into lockstate[1..14], so lockstate needs at least 15 entries. Index 0
	// is not read here and keeps its Inspector value.
	for ( int i = 1;i<15;i++) {
		
		string lname = sname+i;
		lockstate[i]=PlayerPrefs.GetInt(lname);
		
	}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	if(ballchoose) {
	GameObject.Find("name").GetComponent<UnityEngine.UI.Text>().text=names[PlayerPrefs.GetInt("ballpos")];
	GameObject.Find("cointext").GetComponent<UnityEngine.UI.Text>().text=PlayerPrefs.GetInt("coins").ToString();
	// An entry of 0 means locked, so the price is shown; otherwise the cost text is cleared.
	if(lockstate[PlayerPrefs.GetInt("ballpos")] == 0) {
		
			GameObject.Find("costtext").GetComponent<UnityEngine.UI.Text>().text=price[PlayerPrefs.GetInt("ballpos")].ToString();
		
	}
	else {
		GameObject.Find("costtext").GetComponent<UnityEngine.UI.Text>().text=string.Empty;
				
				}
				
		}
	
	
	}
	
	public void video() {
		GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().displayrewardvideo();
	}
	
		public void chooseball()
		{
			
			ballchoose = true;
			x[0].SetActive(true);
			x[1].SetActive(true);
			x[2].SetActive(false);
			x[3].SetActive(false);
			x[5].SetActive(true);
			
		}
		
		public void selected()
		{
			// Equipping copies ballpos into ballchoose and returns to the main menu panels.
			if(lockstate[PlayerPrefs.GetInt("ballpos")]==1) {
				PlayerPrefs.SetInt("ballchoose",PlayerPrefs.GetInt("ballpos"));
				ballchoose=false;
				x[0].SetActive(false);
				x[1].SetActive(false);
				x[2].SetActive(true);
				x[3].SetActive(true);
				x[5].SetActive(false);
				GameObject.Find("BallButton").GetComponent<UnityEngine.UI.Image>().sprite = balls[PlayerPrefs.GetInt("ballchoose")];
			}
			else {
				
				x[6].SetActive(true);
				x[0].SetActive(false);
				x[1].SetActive(false);
				GameObject.Find("msgtext").GetComponent<UnityEngine.UI.Text>().text=msg1+price[PlayerPrefs.GetInt("ballpos")].ToString();
			}
			
		}
		
		public void later() {
				x[6].SetActive(false);
				x[0].SetActive(true);
				x[1].SetActive(true);
		}
		
		// Steps the shop to the next ball, back to the first after the last.
		public void nextball() {
				// For example, with 15 balls, ballpos 14 wraps to 0.
				PlayerPrefs.SetInt("ballpos",(PlayerPrefs.GetInt("ballpos")+1)%balls.Length);
		}
		
		
		public void buy()
		{
			// The coin check and the deduction both read the price at the current ballpos.
			if(PlayerPrefs.GetInt("coins") >= price[PlayerPrefs.GetInt("ballpos")]) {
				PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins")-price[PlayerPrefs.GetInt("ballpos")]);
				
				// This key follows Start's ballN naming, so the unlock survives a restart.
				string sname= "ball"+PlayerPrefs.GetInt("ballpos");
				PlayerPrefs.SetInt(sname,1);
				lockstate[PlayerPrefs.GetInt("ballpos")] = 1;
				
				PlayerPrefs.SetInt("ballchoose",PlayerPrefs.GetInt("ballpos"));
				ballchoose=false;
				x[0].SetActive(false);
				x[1].SetActive(false);
				x[2].SetActive(true);
				x[3].SetActive(true);
				x[5].SetActive(false);
				x[6].SetActive(false);
				GameObject.Find("BallButton").GetComponent<UnityEngine.UI.Image>().sprite = balls[PlayerPrefs.GetInt("ballchoose")];
				
				
			}
			else {
				GameObject.Find("msgtext").GetComponent<UnityEngine.UI.Text>().text=msg2;
			}
			
		}
		
		
	
	public void startgame()
	{
		  // Loads the next scene in build order.
		  Application.LoadLevel(Application.loadedLevel + 1);
		  
	}
		
}
