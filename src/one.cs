/*
 * Activates Google Play Games as the Social platform in Awake and keeps this object across scene
 * loads. It signs in during Start if needed, and exposes handlers that show leaderboards or
 * achievements and post two PlayerPrefs scores.
 */
using UnityEngine;
using GooglePlayGames;

public class one : MonoBehaviour {
	string leaderboard_levelcleared = "YOUR_LEVELCLEARED_LEADERBOARD_ID";
	string leaderboard_timeismoney = "YOUR_TIMEISMONEY_LEADERBOARD_ID";
	string incremental="Your unique achievement id";
	public int incrementalCount=5;
	public GUISkin skin;
	
	void Start()
	{
		
		if (!Social.localUser.authenticated)
        	Social.localUser.Authenticate((bool success) => {
        if (success)
        {
            Debug.Log("You've successfully logged in");
        }
        else
        {
            
            Debug.Log("Login failed for some reason");
        }
        
    });
		
		
	}
	
	
	
    /// <summary>
    /// Awake runs before Start, so the platform is active before Start calls Authenticate.
    /// </summary>
    void Awake()
    {
            
			
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();
			DontDestroyOnLoad(gameObject);
    }

   
	
	public void test()
	{
		
	}
	/// <summary>
	/// If not signed in, it signs in first and opens the leaderboard UI only when that succeeds.
	/// </summary>
	public void showleaderboard()
	{
		if (!Social.localUser.authenticated)
		 Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                Debug.Log("You've successfully logged in");
                Social.ShowLeaderboardUI();
            }
            else
            {
            	
                Debug.Log("Login failed for some reason");
            }
            
        });
        else
           Social.ShowLeaderboardUI();
		
	}
	
	
	public void acheivement()
	{
		Social.ShowAchievementsUI();
		
		
	}
	/// <summary>
	/// Does nothing when signed out. Missing PlayerPrefs keys report 0, and failed reports are
	/// ignored.
	/// </summary>
	public void postscore() {
			
			if (Social.localUser.authenticated)
			{
				
			// The timeismoney value goes to one leaderboard and levelclear to the other.
			Social.ReportScore(PlayerPrefs.GetInt("timeismoney"), leaderboard_timeismoney, (bool success) => {
					if(success)
					 Debug.Log ("sucessfully updated!"); 
					 else
					 {
					 }
					
						});
						
			Social.ReportScore(PlayerPrefs.GetInt("levelclear"), leaderboard_levelcleared, (bool success) => {
					if(success)
					 Debug.Log ("sucessfully updated!"); 
					 else
					 {
					 }
					
						});
			
			}
			
		
		
	}
	
}
