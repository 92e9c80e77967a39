// The start: plays the game from the splash screen to a level page's totals, as a player would,
// and prints what each step shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Registers the scene names and the builder before Host.load calls that builder for index 0.
scenes.setup();
Host.load(0);
// Runs about 180 frames of 1/60 s each before the loaded scene and the coins are printed.
Host.run(3);
Console.WriteLine("scene " + Application.loadedLevelName + ", coins " + PlayerPrefs.GetInt("coins"));

startscript shop = GameObject.Find("startscript").GetComponent<startscript>();
shop.chooseball();
// Steps while the ball at ballpos has lockstate 1, which only ball 0 has in the built menu, and
// stops after balls.Length steps at most.
for (int i = 0; i < shop.balls.Length && shop.lockstate[PlayerPrefs.GetInt("ballpos")] == 1; i++)
    shop.nextball();
Host.frame(1 / 60f);
Console.WriteLine("shop: " + text("name") + ", coins " + text("cointext") + ", cost " + text("costtext"));
shop.selected();
Console.WriteLine("prompt: " + text("msgtext"));
shop.buy();
// GameObject.Find skips inactive objects, so a hidden msgtext gives null and bought is printed
// instead.
Console.WriteLine("buy: " + (GameObject.Find("msgtext") ? text("msgtext") : "bought") + "; coins " + PlayerPrefs.GetInt("coins")
    + ", ballchoose " + PlayerPrefs.GetInt("ballchoose"));

shop.startgame();
Host.frame(1 / 60f);
// A touch begins at the centre of the 1920 by 1080 screen; touch with no arguments lifts it two
// frames later.
Host.touch(new Touch { position = new Vector2(960, 540), phase = TouchPhase.Began });
Host.frame(1 / 60f);
Host.touch();
Host.frame(1 / 60f);
page();

GameObject.Find("levelchooser").GetComponent<levelchooser>().button0();
Host.frame(1 / 60f);
GameObject circle = GameObject.Find("circle");
GameObject flag = GameObject.Find("flag1");
Host.touch(new Touch { position = new Vector2(1500, 540), phase = TouchPhase.Stationary });
// Frames run under a touch held right of centre until the circle is within one unit of the flag;
// the collision is then sent by hand, as bodies here never collide by themselves.
while (circle.transform.position.x < flag.transform.position.x - 1)
    Host.frame(1 / 60f);
flag.SendMessage("OnCollisionEnter2D", new Collision2D(circle));
Host.touch();
Host.frame(1 / 60f);
Console.WriteLine("level " + Application.loadedLevelName + " cleared with " + text("timer") + " s left: Time7 " + PlayerPrefs.GetInt("Time7")
    + ", L7 " + PlayerPrefs.GetInt("L7") + ", levelclear " + PlayerPrefs.GetInt("levelclear") + ", timeismoney " + PlayerPrefs.GetInt("timeismoney"));
foreach (var score in Host.scores)
    Console.WriteLine("leaderboard " + score.Key + ": " + score.Value);

flag.GetComponent<levelclear>().nextLevelLoad();
Host.frame(1 / 60f);
// Runs 32 seconds, past the 30 that the built timer text starts at.
Host.run(32);
Console.WriteLine("level " + Application.loadedLevelName + ": " + text("gameovertext").Trim());

Camera.main.GetComponent<dragging>().home();
Host.frame(1 / 60f);
Host.frame(1 / 60f);
page();

static string text(string name)
{
    return GameObject.Find(name).GetComponent<Text>().text;
}

static void page()
{
    levelchooser chooser = GameObject.Find("levelchooser").GetComponent<levelchooser>();
    string open = "";
    for (int i = 0; i < 18; i++)
        if (chooser.level_status[i] == 1)
            open += " " + (i + 1);
    Console.WriteLine("page " + Application.loadedLevelName + ": levels cleared " + text("leveltext") + ", time " + text("timetext") + ", open buttons" + open);
}
