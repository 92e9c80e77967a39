using UnityEngine.SceneManagement;
// Menus and progress: the splash, the menu and its ball shop, the world select and the level pages.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class menus : play
{
    [Fact]
    public void splash_resets_the_counters_and_moves_on_to_the_menu()
    {
        PlayerPrefs.SetInt("gameover", 3);
        PlayerPrefs.SetInt("nosound", 1);
        open(0);
        Assert.Equal(0, PlayerPrefs.GetInt("gameover"));
        Assert.Equal(0, PlayerPrefs.GetInt("nosound"));
        Host.run(2.7f);
        Assert.Equal(0, Application.loadedLevel);
        Host.run(0.1f);
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void menu_shows_the_chosen_ball_gives_first_coins_and_starts()
    {
        PlayerPrefs.SetInt("ballchoose", 3);
        open(1);
        Assert.Equal("ball3", get<Image>("BallButton").sprite.name);
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        get<startscript>("startscript").startgame();
        frame();
        Assert.Equal("worldselect", Application.loadedLevelName);
    }
}
