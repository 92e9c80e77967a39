/*
 * Ends a level. When the object named circle touches this object before the game is over, done is
 * set. From then on, every frame shows the level-clear canvas, stores the best timer value and the
 * first clear in PlayerPrefs, and posts a score. The same component serves the canvas buttons:
 * going home, restarting, loading the next scene, opening pages, a reward video, a leaderboard,
 * and a screenshot. The screenshot is saved to persistent storage and, outside the editor, passed
 * to an Android send intent. isProcessing stops a second screenshot from starting while one is in
 * progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.IO;


public class levelclear : MonoBehaviour {

    /// <summary>
    /// Found by name in Start and hidden there, so the canvas must be active when the scene loads,
    /// because GameObject.Find does not return inactive objects.
    /// </summary>
    GameObject x;
    public GameObject y;
    public bool isFallen;

    bool isProcessing;

    public int starttime;
    public int seconds;
    public float timer;
    public bool done;

    void Start () {
        // int.Parse throws if the timer text is not a plain integer.
        starttime = int.Parse(GameObject.Find("timer").GetComponent<Text>().text);        
        x = GameObject.Find("LevelClearCanvas");
        x.SetActive(false);
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        // done makes this fire once per scene load. The movement.over check stops a ball that has
        // already lost from clearing the level.
        if (coll.gameObject.name == "circle" && done == false && GameObject.Find("circle").GetComponent<movement>().over == false)
        {
            done = true;
            // Turning off isKinematic hands the body to the physics engine, so it starts
            // responding to forces such as gravity.
            GetComponent<Rigidbody2D>().isKinematic = false;
        }


    }

    public void home()
    {
        Application.LoadLevel("worldselect");
        GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
    }
    public void home2()
    {
        Application.LoadLevel("worldselect");
        GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();
    }

    public void upload()
    {
        // ShareScreenshot sets isProcessing before its first yield, so a second call in the same
        // frame is already refused.
        if (!isProcessing) {
            StartCoroutine(ShareScreenshot());
        }


    }

    /// <summary>
    /// Same steps as ShareScreenshot: the capture also waits for the end of the frame so ReadPixels
    /// reads the finished image.
    /// </summary>
    public void share()
    {
        if (!isProcessing)
        {
            // The flag is set before capture starts, and capture clears it at its end.
            isProcessing = true;
            StartCoroutine(capture());
        }

        IEnumerator capture()
        {
            yield return new WaitForEndOfFrame();
            //create texture for screenshot
            var screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
            screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            screenTexture.Apply();

            byte[] dataToSave = screenTexture.EncodeToPNG();
            Destroy(screenTexture);
            string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
            File.WriteAllBytes(destination, dataToSave);

            if (!Application.isEditor)
            { 
                //block to share the image
                AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
                AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
                intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

                AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
                AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

                intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
                intentObject.Call<AndroidJavaObject>("setType", "image/png");
                AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

                currentActivity.Call("startActivity", intentObject);
            }
            isProcessing = false;
        } 
    }
   
    public IEnumerator ShareScreenshot()
    {
        
        isProcessing = true;
       
        //wait for graphics to render
        yield return new WaitForEndOfFrame();

       
        //create texture for screenshot
        var screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        // Copies the whole screen into the texture, starting at its bottom-left corner.
        screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenTexture.Apply();

        byte[] dataToSave = screenTexture.EncodeToPNG();
        // The PNG bytes are already held in dataToSave, so the texture can be destroyed before the
        // file is written.
        Destroy(screenTexture);
        // The name is local time to the second, so two captures within one second share a path and
        // the later one replaces the earlier.
        string destination = Path.Combine(Application.persistentDataPath, DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
        File.WriteAllBytes(destination, dataToSave);
        
        // The send intent uses Android Java classes, so it is skipped in the editor; the PNG is
        // still saved there.
        if (!Application.isEditor)
        {
            //block to share the image
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            currentActivity.Call("startActivity", intentObject);
        }
        isProcessing = false;

    }
    public void sceneRestart()
    {
        
        // Reloading the current scene index restarts the level with its objects in their scene
        // state.
        Application.LoadLevel(Application.loadedLevel);
        GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();


    }

   public void nextLevelLoad()
    {
        
        // Depends on build order: the next level must be the next scene index.
        Application.LoadLevel(Application.loadedLevel + 1);
        GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().removeads();


    }
    public void video()
    {
        GameObject.Find("Main Camera").GetComponent<GoogleMobileAdsDemoScript>().displayrewardvideo();
    }
    public void show_leaderboard()
    {
        GameObject.Find("playservice").GetComponent<one>().showleaderboard();
    }
    public void market()
    {
        Application.LoadLevel(1);
    }
    public void like()
    {
        Application.OpenURL("https://www.facebook.com/telvonex");
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.telvonex.flagstrike");
    }
    // Update is called once per frame
    void Update () {
	    // This block runs every frame while done stays true. The PlayerPrefs writes are guarded so
	    // repeats add nothing, but the Find calls and postscore run each frame.
	    if(done == true)
        {
            x.SetActive(true);
            seconds = int.Parse(GameObject.Find("timer").GetComponent<Text>().text);           
            y.SetActive(true);
            GameObject.Find("cointext").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
            
            // Keys use the scene index plus one; scene 7 gives Time8 and L8. L8 is the key the
            // level-select screen reads to enable the button that loads scene 8.
            int num = Application.loadedLevel +1;
            string timekey = "Time" + num;
            string unlockkey = "L" + num;

            if(PlayerPrefs.GetInt(timekey) < seconds)//true when you get new high score
            {
                // Only the improvement is added to timeismoney. For example, stored 12 and now 20
                // adds 8 and stores 20.
                int gain = seconds - PlayerPrefs.GetInt(timekey);
                PlayerPrefs.SetInt(timekey, seconds);
                PlayerPrefs.SetInt("timeismoney", PlayerPrefs.GetInt("timeismoney") + gain);
            }

            // Setting L to 1 makes this branch run once per level, so levelclear counts each level
            // only once.
            if(PlayerPrefs.GetInt(unlockkey) == 0) // executed only when you achieve everything for the first time
            {
                PlayerPrefs.SetInt("levelclear", PlayerPrefs.GetInt("levelclear") + 1);
                PlayerPrefs.SetInt(unlockkey, 1);
            }

            GameObject.Find("playservice").GetComponent<one>().postscore();
            
        
        }
	}
}
