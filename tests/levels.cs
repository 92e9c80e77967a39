// Playing a level: the ball, losing, the timer, the clear, the buttons, sharing, the in-level menu
// and the services.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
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
        // Once hit, the flag's body is no longer kinematic, so it can fall.
        Assert.False(get<Rigidbody2D>("flag1").isKinematic);
        Assert.NotNull(find("LevelClearCanvas"));
        Assert.NotNull(find("clearstars"));
        Assert.Equal("120", text("cointext"));
        // The timer starts at 30 and the flag is hit at once, so 30 is both the stored time and
        // the whole time total, and the cleared count goes from 0 to 1; both reach Host.scores
        // only because Social.ReportScore stores them while signed in.
        Assert.Equal(30, PlayerPrefs.GetInt("Time7"));
        Assert.Equal(30, PlayerPrefs.GetInt("timeismoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("L7"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelclear"));
        Assert.Equal(30, Host.scores["YOUR_TIMEISMONEY_LEADERBOARD_ID"]);
        Assert.Equal(1, Host.scores["YOUR_LEVELCLEARED_LEADERBOARD_ID"]);
    }

    [Fact]
    public void ball_speeds_up_to_four_either_way_and_slows_after()
    {
        PlayerPrefs.SetInt("ballchoose", 2);
        open(6);
        movement ball = get<movement>("circle");
        Assert.Equal("ball2", get<SpriteRenderer>("circle").sprite.name);
        // The screen is 1920 wide, so x 1500 is right of centre and 400 is left of it; each hold
        // is long enough for the ball to reach about 3.976 in that direction.
        touch(1500);
        Host.run(2);
        Assert.Equal(3.976f, ball.currentVelocity, 3);
        Assert.True(find("circle").transform.position.x > -1);
        touch(400);
        Host.run(3);
        Assert.Equal(-3.976f, ball.currentVelocity, 3);
        // Released, the ball slows by 0.024 a frame, from 3.976 to 3.952; with isdraggingrequired
        // set, a touch no longer steers it and it slows again to 3.928.
        Host.touch();
        frame();
        Assert.Equal(-3.952f, ball.currentVelocity, 3);
        get<dragging>("Main Camera").isdraggingrequired = true;
        touch(1500);
        frame();
        Assert.Equal(-3.928f, ball.currentVelocity, 3);
    }

    [Fact]
    public void ball_off_the_side_loses_and_the_panel_slides_in()
    {
        PlayerPrefs.SetInt("coins", 70);
        open(6);
        // A panel with panelmove is built by hand and given a frame before the loss, so its slide
        // can be checked: from 400 it ends at local x 295 within 0.5 s.
        GameObject panel = scenes.make("panel", null, typeof(RectTransform));
        panel.transform.position = new Vector3(400, 0, 0);
        panel.AddComponent<panelmove>();
        frame();
        // x 9.5 is past the side limit in scene 6; the loss shows the coins, clears the ball's
        // sprite and counts one loss.
        find("circle").transform.position = new Vector3(9.5f, 0, 0);
        Host.run(0.5f);
        Assert.Equal("Oops! Nice Try", text("gameovertext"));
        Assert.Equal("70", text("gcointext"));
        Assert.Null(get<SpriteRenderer>("circle").sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("gameover"));
        Assert.Equal(295, panel.transform.localPosition.x);
    }

    [Fact]
    public void ball_loses_below_the_screen_and_past_eleven_only_in_scene_nine()
    {
        open(9);
        // In scene 9, x 10 does not lose, though 9.5 does in scene 6; only the drop to y -6 does.
        find("circle").transform.position = new Vector3(10, 0, 0);
        frame();
        Assert.False(get<movement>("circle").over);
        find("circle").transform.position = new Vector3(0, -6, 0);
        frame();
        Assert.True(get<movement>("circle").over);
    }

    [Fact]
    public void ball_does_not_lose_once_the_flag_is_hit()
    {
        open(6);
        hit("flag1", "circle");
        // Without the hit, x 12 would lose, as 9.5 does.
        find("circle").transform.position = new Vector3(12, 0, 0);
        frame();
        Assert.False(get<movement>("circle").over);
        Assert.Null(find("GameoverCanvas"));
    }

    [Fact]
    public void every_fifth_loss_resets_the_count_and_asks_for_an_ad()
    {
        // From 4, this loss is the fifth: the count goes back to 0 instead of 5 and the output
        // asks for an interstitial ad.
        PlayerPrefs.SetInt("gameover", 4);
        open(6);
        string printed = output(() => get<movement>("circle").gameover("x"));
        Assert.Equal(0, PlayerPrefs.GetInt("gameover"));
        Assert.Contains("interstitial", printed);
    }

    [Fact]
    public void timer_counts_down_drains_the_bar_and_times_out()
    {
        open(6);
        // After 1.1 s one whole second has passed: the timer shows 29 and the bar fills to 1 -
        // 1/30 ≈ 0.9667; 30 s more run it to 0 and end the run.
        Host.run(1.1f);
        Assert.Equal("29", text("timer"));
        Assert.Equal(1 - 1 / 30f, get<Image>("Image").fillAmount, 4);
        Host.run(30);
        Assert.Equal("0", text("timer"));
        Assert.Equal("Time out!", text("gameovertext").Trim());
        Assert.True(get<movement>("circle").over);
    }

    [Fact]
    public void timer_stops_once_the_flag_is_hit()
    {
        open(6);
        hit("flag1", "circle");
        Host.run(3);
        Assert.Equal("30", text("timer"));
    }

    [Fact]
    public void settings_pause_the_timer_and_backtogame_resumes_it()
    {
        open(6);
        dragging menu = get<dragging>("Main Camera");
        // settings sets Time.timeScale to 0, so 2 s of frames leave 30; after backtogame, 2.1 s
        // hold two whole seconds, giving 28.
        menu.settings();
        Host.run(2);
        Assert.Equal("30", text("timer"));
        menu.backtogame();
        Host.run(2.1f);
        Assert.Equal("28", text("timer"));
    }

    [Fact]
    public void a_second_clear_counts_nothing_more_and_adds_only_the_gain()
    {
        // The best time of 20 is beaten by 30, so Time7 becomes 30 and the total grows by the gain
        // only: 50 + (30 - 20) = 60. L7, already 1, keeps levelclear at 3.
        PlayerPrefs.SetInt("Time7", 20);
        PlayerPrefs.SetInt("timeismoney", 50);
        PlayerPrefs.SetInt("L7", 1);
        PlayerPrefs.SetInt("levelclear", 3);
        open(6);
        hit("flag1", "circle");
        Host.run(0.5f);
        Assert.Equal(30, PlayerPrefs.GetInt("Time7"));
        Assert.Equal(60, PlayerPrefs.GetInt("timeismoney"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelclear"));
    }

    /// <summary>
    /// Opens level scene 6, calls one button on the T on the named object and gives the load a
    /// frame before the scene index is read.
    /// </summary>
    static void loads<T>(string holder, Action<T> button, int scene)
    {
        open(6);
        button(get<T>(holder));
        frame();
        Assert.Equal(scene, Application.loadedLevel);
    }

    [Fact]
    public void clear_and_game_over_buttons_load_their_scenes_and_open_their_pages()
    {
        // nextLevelLoad goes to scene 7 and reports ads removed; both home buttons go to scene 2,
        // market to scene 1.
        Assert.Contains("ads: removed", output(() => loads<levelclear>("flag1", l => l.nextLevelLoad(), 7)));
        loads<levelclear>("flag1", l => l.sceneRestart(), 6);
        loads<levelclear>("flag1", l => l.home(), 2);
        loads<levelclear>("flag1", l => l.home2(), 2);
        loads<levelclear>("flag1", l => l.market(), 1);
        open(6);
        levelclear clear = get<levelclear>("flag1");
        // These four only print: two opened links, the leaderboard list and a reward-video line.
        string printed = output(() => { clear.like(); clear.rate(); clear.show_leaderboard(); clear.video(); });
        Assert.Contains("open https://www.facebook.com/telvonex", printed);
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.telvonex.flagstrike", printed);
        Assert.Contains("leaderboards:", printed);
        Assert.Contains("reward video", printed);
    }

    [Fact]
    public void share_and_upload_write_a_screen_sized_png_at_the_end_of_the_frame()
    {
        open(6);
        levelclear clear = get<levelclear>("flag1");
        // Old PNGs are deleted first, so Assert.Single counts only this share's file.
        foreach (string old in Directory.GetFiles(Application.persistentDataPath, "*.png"))
            File.Delete(old);
        clear.share();
        // Nothing is written until the frame ends.
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.png"));
        frame();
        string[] files = Directory.GetFiles(Application.persistentDataPath, "*.png");
        // The name is a date and time stamp: four digits, two, two, then six.
        Assert.Matches(@"\d{4}-\d\d-\d\d-\d{6}\.png$", Assert.Single(files));
        byte[] png = File.ReadAllBytes(files[0]);
        // A PNG stores width and height big-endian at bytes 16-19 and 20-23; the low two bytes
        // suffice here: 7·256 + 128 = 1920 and 4·256 + 56 = 1080, the screen size.
        Assert.Equal(1920, png[18] * 256 + png[19]);
        Assert.Equal(1080, png[22] * 256 + png[23]);
        File.Delete(files[0]);
        clear.upload();
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.png"));
        frame();
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));
    }

    [Fact]
    public void in_level_menu_pauses_shows_instructions_and_toggles_sound()
    {
        open(6);
        dragging menu = get<dragging>("Main Camera");
        // Pausing sets timeScale 0 and shows settingsmenu; instructions shows instructions2 and
        // hides both buttons; backtogame restores all of it.
        menu.settings();
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(find("settingsmenu"));
        menu.instructions();
        Assert.NotNull(find("instructions2"));
        Assert.Null(find("soundbutton"));
        Assert.Null(find("settingsbutton"));
        menu.backtogame();
        Assert.Equal(1, Time.timeScale);
        Assert.Null(find("settingsmenu"));
        Assert.Null(find("instructions1"));
        // The sound button's sprite follows the volume: sound1 at full, sound0 at 0 after one
        // toggle.
        Assert.Equal("sound1", get<Image>("soundbutton").sprite.name);
        menu.sound();
        Assert.Equal("sound0", get<Image>("soundbutton").sprite.name);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void in_level_menu_restarts_and_goes_home_to_each_page()
    {
        // From a level, restart reloads scene 6, and home, home2 and home3 go to the level pages,
        // scenes 3 to 5.
        loads<dragging>("Main Camera", m => m.sceneRestart(), 6);
        loads<dragging>("Main Camera", m => m.home(), 3);
        loads<dragging>("Main Camera", m => m.home2(), 4);
        loads<dragging>("Main Camera", m => m.home3(), 5);
    }

    [Fact]
    public void in_level_camera_follows_a_wide_level_and_nodragging_hides_the_mesh()
    {
        open(6);
        // With worldxdistance 2, a ball at x 7.5 moves the camera to x 16; back at 0, the camera
        // returns to 0.
        get<movement>("circle").worldxdistance = 2;
        find("circle").transform.position = new Vector3(7.5f, 0, 0);
        frame();
        Assert.Equal(16, Camera.main.transform.position.x);
        find("circle").transform.position = new Vector3(0, 0, 0);
        frame();
        Assert.Equal(0, Camera.main.transform.position.x);
        dragging menu = get<dragging>("Main Camera");
        menu.isdraggingrequired = true;
        menu.nodragging();
        Assert.False(menu.isdraggingrequired);
        Assert.Null(find("mesh"));
    }

    [Fact]
    public void services_sign_in_at_start_and_keep_their_object()
    {
        open(1);
        GameObject service = find("playservice");
        // Signing in succeeds because Authenticate copies Social.activated.
        Assert.True(Social.localUser.authenticated);
        open(2);
        // The same object is found after the next load, so it is kept across loads, not made
        // again.
        Assert.Same(service, find("playservice"));
        // Signed out, showleaderboard signs in again before printing, as the flag afterwards
        // shows.
        Social.localUser.authenticated = false;
        Assert.Contains("leaderboards:", output(() => service.GetComponent<one>().showleaderboard()));
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("achievements", output(() => service.GetComponent<one>().acheivement()));
    }

    [Fact]
    public void scores_are_not_posted_when_signed_out()
    {
        open(6);
        // ReportScore stores nothing while signed out, so the clear leaves Host.scores empty.
        Social.localUser.authenticated = false;
        hit("flag1", "circle");
        frame();
        Assert.Empty(Host.scores);
    }
}
