// Playing a level: the ball, losing, the timer, the clear, the buttons, sharing, the in-level menu
// and the services.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class levels : play
{
    [Fact]
    public void clear_shows_its_canvas_and_stores_time_unlock_and_scores()
    {
        PlayerPrefs.SetInt("coins", 120);
        open(6);
        hit("flag1", "circle");
        frame();
        Assert.False(get<Rigidbody2D>("flag1").isKinematic);
        Assert.NotNull(find("LevelClearCanvas"));
        Assert.NotNull(find("clearstars"));
        Assert.Equal("120", text("cointext"));
        Assert.Equal(30, PlayerPrefs.GetInt("Time7"));
        Assert.Equal(30, PlayerPrefs.GetInt("timeismoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("L7"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelclear"));
        Assert.Equal(30, Host.scores["YOUR_TIMEISMONEY_LEADERBOARD_ID"]);
        Assert.Equal(1, Host.scores["YOUR_LEVELCLEARED_LEADERBOARD_ID"]);
    }
}
