// Menus and progress: the splash, the menu and its ball shop, the world select and the level pages.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class menus : play
{
    [Fact]
    public void splash_resets_the_counters_and_moves_on_to_the_menu()
    {
        // Opening the splash resets both counters at once; the menu loads between 2.7 s and 2.8 s.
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
        // ballchoose 3 shows ball3 on the button, and a first open grants 200 coins.
        PlayerPrefs.SetInt("ballchoose", 3);
        open(1);
        Assert.Equal("ball3", get<Image>("BallButton").sprite.name);
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        get<startscript>("startscript").startgame();
        frame();
        Assert.Equal("worldselect", Application.loadedLevelName);
    }

    [Fact]
    public void shop_steps_to_a_locked_ball_shows_it_and_buys_it()
    {
        open(1);
        startscript shop = get<startscript>("startscript");
        shop.chooseball();
        // From ballpos 0, one step reaches ball 1, shown with the 200 coins and its cost of 50;
        // buying leaves 200 - 50 = 150, unlocks and chooses it, and closes the shop.
        shop.nextball();
        frame();
        Assert.Equal(1, PlayerPrefs.GetInt("ballpos"));
        Assert.Equal("ball 1", text("name"));
        Assert.Equal("200", text("cointext"));
        Assert.Equal("50", text("costtext"));
        shop.selected();
        shop.buy();
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("ball1"));
        Assert.Equal(1, PlayerPrefs.GetInt("ballchoose"));
        Assert.Equal("ball1", get<Image>("BallButton").sprite.name);
        Assert.Null(find("shoppanel"));
    }

    [Fact]
    public void shop_on_a_locked_ball_prompts_with_its_price_until_later()
    {
        open(1);
        startscript shop = get<startscript>("startscript");
        shop.chooseball();
        shop.nextball();
        // Two steps reach ball 2; selecting it while locked opens a prompt with its cost of 100
        // and hides selectbutton until later closes the prompt.
        shop.nextball();
        shop.selected();
        Assert.EndsWith("Cost :   100", text("msgtext"));
        Assert.Null(find("selectbutton"));
        shop.later();
        Assert.Null(find("prompt"));
        Assert.NotNull(find("selectbutton"));
    }

    [Fact]
    public void shop_buy_with_too_few_coins_keeps_them_and_says_so()
    {
        // With once at 1 the coins stay 40, so no first grant tops them up; ballpos 1 starts the
        // shop on ball 1, whose cost of 50 is over 40.
        PlayerPrefs.SetInt("once", 1);
        PlayerPrefs.SetInt("coins", 40);
        PlayerPrefs.SetInt("ballpos", 1);
        open(1);
        startscript shop = get<startscript>("startscript");
        shop.chooseball();
        shop.selected();
        shop.buy();
        Assert.Equal(40, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("ball1"));
        Assert.StartsWith("You dont have enough coins", text("msgtext"));
    }

    [Fact]
    public void shop_wraps_after_the_last_ball_and_chooses_an_unlocked_one()
    {
        PlayerPrefs.SetInt("ballchoose", 4);
        open(1);
        startscript shop = get<startscript>("startscript");
        shop.chooseball();
        // Fifteen steps from the start land on ball 0, which selected chooses outright: the shop
        // closes and the start button returns.
        for (int i = 0; i < 15; i++)
            shop.nextball();
        shop.selected();
        Assert.Equal(0, PlayerPrefs.GetInt("ballchoose"));
        Assert.Equal("ball0", get<Image>("BallButton").sprite.name);
        Assert.Null(find("shoppanel"));
        Assert.NotNull(find("startbutton"));
    }

    [Fact]
    public void menu_gives_the_first_coins_once()
    {
        open(1);
        // Coins changed after the first grant survive a second open, so the grant is not repeated.
        PlayerPrefs.SetInt("coins", 30);
        open(1);
        Assert.Equal(30, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void world_select_moves_on_at_a_tap_or_a_click()
    {
        open(2);
        // A touch that begins anywhere, here at x 100, or a press of button 1, loads scene 3.
        touch(100, TouchPhase.Began);
        frame();
        Assert.Equal(3, Application.loadedLevel);
        Host.touch();
        open(2);
        Host.press(1);
        frame();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void page_opens_cleared_levels_and_greys_out_locked_ones()
    {
        PlayerPrefs.SetInt("levelclear", 4);
        PlayerPrefs.SetInt("timeismoney", 75);
        // Four cleared levels and a time total of 75 fill the header. Button1 is the first locked
        // one: the locked0 sprite, no label, width 70 and its star hidden. Button0 reads 1 and
        // loads 1one.
        open(3);
        frame();
        Assert.Equal("4", text("leveltext"));
        Assert.Equal("75", text("timetext"));
        Transform locked = find("Canvas").transform.Find("Button1");
        Assert.Equal("locked0", locked.GetComponent<Image>().sprite.name);
        Assert.Equal("", locked.Find("Text").GetComponent<Text>().text);
        Assert.Equal(70, locked.GetComponent<RectTransform>().sizeDelta.x);
        Assert.Null(find("star0 (1)"));
        Assert.Equal("1", find("Canvas").transform.Find("Button0").Find("Text").GetComponent<Text>().text);
        get<levelchooser>("levelchooser").button0();
        frame();
        Assert.Equal("1one", Application.loadedLevelName);
    }

    [Fact]
    public void page_back_returns_to_the_world_select()
    {
        open(5);
        // back from the third page, scene 5, returns to scene 2.
        get<levelchooser>("levelchooser").back();
        frame();
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void page_sound_toggles_both_ways()
    {
        open(3);
        levelchooser page = get<levelchooser>("levelchooser");
        Assert.Equal("sound1", get<Image>("sound").sprite.name);
        // Each toggle flips the volume, the nosound key and the sprite together: 0, 1, sound0,
        // then back to 1, 0, sound1.
        page.sound();
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("nosound"));
        Assert.Equal("sound0", get<Image>("sound").sprite.name);
        page.sound();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("nosound"));
        Assert.Equal("sound1", get<Image>("sound").sprite.name);
    }

    [Fact]
    public void page_locked_button_loads_nothing()
    {
        open(3);
        // With no keys set, button1 is locked, so scene 3 stays loaded.
        get<levelchooser>("levelchooser").button1();
        frame();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void page_buttons_take_the_page_offset()
    {
        // On the second page, scene 4, button3 loads scene 27 once L27 is set.
        PlayerPrefs.SetInt("L27", 1);
        open(4);
        get<levelchooser>("levelchooser").button3();
        frame();
        Assert.Equal(27, Application.loadedLevel);
    }

    [Fact]
    public void page_stored_stars_pick_the_star_sprite()
    {
        // A stored 2 under 6stars gives the first button's first star the stars1 sprite.
        PlayerPrefs.SetInt("6stars", 2);
        open(3);
        Assert.Equal("stars1", get<Image>("star0 (0)").sprite.name);
    }
}
