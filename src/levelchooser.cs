using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs one level-select page of 18 buttons. The number i+1+offset is both the scene that button i
/// loads and the number in its PlayerPrefs keys "L&lt;n&gt;" (1 = unlocked) and "&lt;n&gt;stars".
/// </summary>
public class levelchooser : MonoBehaviour {

    public int[] level_status; // --> to assign colour and interactivity to the buttons
    public Sprite[] sprite_array; // --> array of all possible sprites
    public int offset;
    public bool turnoffads;
    public Sprite[] sounds; //array of all sound sprites
    public Sprite[] stars; //array of all star sprites
    public GameObject[] starbase;// array to store all the gameobjects with star status

    public GameObject tempBtn;

    /// <summary>
    /// starbase must be allocated before star_level_status fills it, and both must run before
    /// update_level_status reads the star objects.
    /// </summary>
    void Start () {
        starbase = new GameObject[18];
        //audio
        if (PlayerPrefs.GetInt("nosound") == 0)
        {
            AudioListener.volume = 1;
            GameObject.Find("sound").GetComponent<Image>().sprite = sounds[1];
        }
        if (PlayerPrefs.GetInt("nosound") == 1)
        {
            AudioListener.volume = 0;
            GameObject.Find("sound").GetComponent<Image>().sprite = sounds[0];
        }
        //offsetting levels for the level selection pages
        if (Application.loadedLevel == 3)
        {
            offset = 5;
        }
        if (Application.loadedLevel == 4)
        {
            offset = 23;
        }
        if (Application.loadedLevel == 5)
        {
            offset = 41;
        }        


        // L6 belongs to scene 6, the first button of the first page, so that level is unlocked on
        // every visit.
        PlayerPrefs.SetInt("L6",1);
        star_level_status(); // to link all gameobjects with stars                                           
        
        update_level_status(); // to fetch stars/status

        
    }
    /// <summary>
    /// Toggles mute and stores the choice. A nosound value other than 0 or 1 matches neither
    /// branch, so nothing changes.
    /// </summary>
    public void sound()
    {
        //if audio is already set to true turn it off else set it to true
        
        if (PlayerPrefs.GetInt("nosound") == 0)
        {           
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("nosound",1);
            GameObject.Find("sound").GetComponent<Image>().sprite = sounds[0];
        }
        else if (PlayerPrefs.GetInt("nosound") == 1)
        {            
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("nosound",0);
            GameObject.Find("sound").GetComponent<Image>().sprite = sounds[1];
        }
    }

    public void back()
    {            
        Application.LoadLevel(2);
        turnoffads = true;  
    }

	/// <summary>
	/// Each button handler does nothing while its level is locked. Example: on scene 4 (offset 23),
	/// button3 loads scene 27.
	/// </summary>
	public void button0()
	{
        if (level_status[0] == 1)
        {
            Application.LoadLevel(1 + offset);
            turnoffads = true;
        }
		
	}
	public void button1()
	{
        if (level_status[1] == 1)
        {
            Application.LoadLevel(2 + offset);
            turnoffads = true;
        }
		
	}
	public void button2()
	{
        if (level_status[2] == 1)
        {
            Application.LoadLevel(3 + offset);
            turnoffads = true;
        }
		
	}
	public void button3()
	{
        if (level_status[3] == 1)
        {
            Application.LoadLevel(4 + offset);
            turnoffads = true;
        }
		
	}
	public void button4()
	{
        if (level_status[4] == 1)
        {
            Application.LoadLevel(5 + offset);
            turnoffads = true;
        }
		
	}
	public void button5()
	{
        if (level_status[5] == 1)
        {
            Application.LoadLevel(6 + offset);
            turnoffads = true;
        }
		
	}
	public void button6()
	{
        if (level_status[6] == 1)
        {
            Application.LoadLevel(7 + offset);
            turnoffads = true;
        }
		
	}
	public void button7()
	{
        if (level_status[7] == 1)
        {
            Application.LoadLevel(8 + offset);
            turnoffads = true;
        }
		
	}
	public void button8()
	{
        if (level_status[8] == 1)
        {
            Application.LoadLevel(9 + offset);
            turnoffads = true;
        }
		
	}
	public void button9()
	{
        if (level_status[9] == 1)
        {
            Application.LoadLevel(10 + offset);
            turnoffads = true;
        }
		
	}
	public void button10()
	{
        if (level_status[10] == 1)
        {
            Application.LoadLevel(11 + offset);
            turnoffads = true;
        }
		
	}
	public void button11()
	{
        if (level_status[11] == 1)
        {
            Application.LoadLevel(12 + offset);
            turnoffads = true;
        }
		
	}
	public void button12() {
        if (level_status[12] == 1)
        {
            Application.LoadLevel(13 + offset);
            turnoffads = true;
        }
		
	}
	public void button13() {
        if (level_status[13] == 1)
        {
            Application.LoadLevel(14 + offset);
            turnoffads = true;
        }
		
	}
	public void button14() {
        if (level_status[14] == 1)
        {
            Application.LoadLevel(15 + offset);
            turnoffads = true;
        }
		
	}
	public void button15() {
        if (level_status[15] == 1)
        {
            Application.LoadLevel(16 + offset);
            turnoffads = true;
        }
		
	}
	public void button16() {
        if (level_status[16] == 1)
        {
            Application.LoadLevel(17 + offset);
            turnoffads = true;
        }
		
	}
	public void button17() {
        if (level_status[17] == 1)
        {
            Application.LoadLevel(18 + offset);
            turnoffads = true;
        }
		
	}

	// Update is called once per frame
	void Update () {

        // Redrawn every frame from PlayerPrefs, which levelclear updates when a level is cleared.
        GameObject.Find("leveltext").GetComponent<Text>().text = PlayerPrefs.GetInt("levelclear").ToString();
        GameObject.Find("timetext").GetComponent<Text>().text = PlayerPrefs.GetInt("timeismoney").ToString(); 
        
	}

    /// <summary>
    /// The scene must contain all 18 objects named "star0 (0)" to "star0 (17)", because
    /// update_level_status uses every entry.
    /// </summary>
    public void star_level_status() // method to reference starbase of the buttons
    {
        for (int i = 0; i < 18; i++)
        {
            starbase[i] = GameObject.Find("star0 (" + i + ")");//linking 18 starbase gameobjects to their corresponding starbase gameobjects in the hierarchy
        }
    }

    /// <summary>
    /// For button i-1 this reads L&lt;i+offset&gt; (0 or absent means locked) and
    /// &lt;i+offset&gt;stars. Example: offset 5 and i 1 read L6 and 6stars.
    /// </summary>
    public void update_level_status()
    {
        level_status[0] = 1;
        for (int i = 1; i <= 18; i++) // offsets for loading levels according to a page number        
        {

            string unlockkey = "L" + (i + offset);// to enable level buttons

            string starskey = (i + offset) + "stars"; //to fetch stars for levels

            
            // stars[k-1] shows k stars, so stars needs as many sprites as the highest stored
            // count. A count of 0 or an absent key keeps the scene's sprite.
            if (PlayerPrefs.GetInt(starskey) > 0) //change starbase sprite array to correct number of stars earned in that level.
            {
                starbase[i-1].GetComponent<Image>().sprite = stars[PlayerPrefs.GetInt(starskey)-1];
            }

            level_status[i-1] = PlayerPrefs.GetInt(unlockkey);

        }        

        for (int i = 0; i < 18; i++)// assigning correct sprite to each button
        {
            // Locked buttons get sprite_array[0] at 70x70, lose their label and hide their stars.
            // Unlocked buttons keep their scene appearance.
            if (level_status[i] == 0)
            {
                // Buttons must be direct children of Canvas named Button0 to Button17.
                tempBtn = GameObject.Find("Canvas").transform.Find("Button" + i).gameObject;
                tempBtn.GetComponent<Image>().sprite = sprite_array[0];
                tempBtn.transform.Find("Text").GetComponent<Text>().text = string.Empty;
                tempBtn.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 70); //changing image size for level not reached
                starbase[i].SetActive(false);
            }
        }

    }
}
