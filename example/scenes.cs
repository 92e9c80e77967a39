// The host's part: the scene names in build order and the scenes that the game's scripts look up,
// built when a scene loads.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class scenes
{
    /// <summary>
    /// A level scene name joins a world number to one of these 18 words, as in 1one or 3eighteen.
    /// </summary>
    static string[] words = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten",
        "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen" };

    public static void setup()
    {
        List<string> names = new List<string> { "splash", "menu", "worldselect", "1menu", "2menu", "3menu" };
        // The names come to 6 + 3 × 18 = 60: indexes 0 to 5 are fixed, world 1 takes 6 to 23,
        // world 2 takes 24 to 41 and world 3 takes 42 to 59, so 2one is index 24.
        for (int w = 1; w <= 3; w++)
            foreach (string k in words)
                names.Add(w + k);
        // Host.load reads both of these, so setup has to run before the first load.
        Host.scenes = names.ToArray();
        Host.builder = build;
    }

    /// <summary>
    /// Indexes 3 to 5 all get the same world page, and every index from 6 up gets the same level,
    /// whatever its name.
    /// </summary>
    static void build(int index)
    {
        if (index == 0)
            make("telvonex").AddComponent<telvonex>();
        else if (index == 1)
            menu();
        else if (index == 2)
            make("worldselect").AddComponent<worldselect>();
        else if (index <= 5)
            page();
        else
            level();
    }

    /// <summary>
    /// A first entry in types becomes the object's transform type; with a parent the object is no
    /// root, so Host.load removes it only along with that parent.
    /// </summary>
    public static GameObject make(string name, GameObject parent = null, params System.Type[] types)
    {
        GameObject o = new GameObject(name, types);
        if (parent != null)
            Host.attach(o, parent);
        return o;
    }

    static void text(string name, GameObject parent, string value = "")
    {
        make(name, parent).AddComponent<Text>().text = value;
    }

    /// <summary>
    /// Sprites are numbered from 0 up, as ball0 to ball14 for a count of 15.
    /// </summary>
    static Sprite[] sprites(string name, int count)
    {
        Sprite[] list = new Sprite[count];
        for (int i = 0; i < count; i++)
            list[i] = new Sprite(name + i);
        return list;
    }

    static GameObject camera()
    {
        GameObject cam = make("Main Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<GoogleMobileAdsDemoScript>();
        return cam;
    }

    // The sign-in object keeps itself across scenes, so a scene makes one only when none is kept.
    static void playservice()
    {
        if (GameObject.Find("playservice") == null)
            make("playservice").AddComponent<one>();
    }

    static void menu()
    {
        camera();
        playservice();
        startscript s = make("startscript").AddComponent<startscript>();
        s.balls = sprites("ball", 15);
        s.names = new string[15];
        s.price = new int[15];
        s.lockstate = new int[15];
        for (int i = 0; i < 15; i++)
        {
            s.names[i] = "ball " + i;
            // Ball i costs 50 × i, so ball 0 is free and ball 3 costs 150; only ball 0 starts with
            // lockstate 1.
            s.price[i] = 50 * i;
        }
        s.lockstate[0] = 1;
        GameObject panel = make("shoppanel");
        text("name", panel);
        text("cointext", panel);
        text("costtext", panel);
        GameObject prompt = make("prompt");
        text("msgtext", prompt);
        GameObject ballbutton = make("BallButton");
        ballbutton.AddComponent<Image>();
        s.x = new GameObject[] { make("balllist"), make("selectbutton"), make("startbutton"), ballbutton, make("videobutton"), panel, prompt };
        // Slots 0, 1, 5 and 6 (balllist, selectbutton, shoppanel, prompt) start hidden, and
        // GameObject.Find cannot see them or the texts under them until they are shown.
        foreach (int i in new[] { 0, 1, 5, 6 })
            s.x[i].SetActive(false);
    }

    static void page()
    {
        camera();
        levelchooser c = make("levelchooser").AddComponent<levelchooser>();
        c.sprite_array = sprites("locked", 1);
        c.sounds = sprites("sound", 2);
        c.stars = sprites("stars", 3);
        c.level_status = new int[18];
        make("sound").AddComponent<Image>();
        text("leveltext", null);
        text("timetext", null);
        GameObject canvas = make("Canvas");
        // Button0 to Button17 are children of Canvas, each with a 100 by 100 RectTransform, the
        // sprite open and a child Text counting from 1, so Button0 shows 1.
        for (int i = 0; i < 18; i++)
        {
            GameObject button = make("Button" + i, canvas, typeof(RectTransform));
            button.AddComponent<Image>().sprite = new Sprite("open");
            button.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
            text("Text", button, (i + 1).ToString());
        }
        // Star images are named star0 (0) to star0 (17), one per button.
        for (int i = 0; i < 18; i++)
            make("star0 (" + i + ")").AddComponent<Image>();
    }

    static void level()
    {
        GameObject cam = camera();
        // The camera sits at z −10; the circle starts at x −6 and the flag at x 6, 12 units apart
        // on the same line.
        cam.transform.position = new Vector3(0, 0, -10);
        dragging d = cam.AddComponent<dragging>();
        d.set = new GameObject[] { make("settingsmenu"), make("instructions1"), make("instructions2"), make("soundbutton"), make("settingsbutton") };
        d.set[3].AddComponent<Image>();
        GameObject circle = make("circle");
        circle.transform.position = new Vector3(-6, 0, 0);
        circle.AddComponent<SpriteRenderer>();
        circle.AddComponent<Rigidbody2D>();
        movement m = circle.AddComponent<movement>();
        m.balls = sprites("ball", 15);
        m.sprite = sprites("sound", 2);
        m.accRate = 4;
        m.decRate = 4;
        GameObject flag = make("flag1");
        flag.transform.position = new Vector3(6, 0, 0);
        flag.AddComponent<Rigidbody2D>().isKinematic = true;
        levelclear l = flag.AddComponent<levelclear>();
        l.y = make("clearstars");
        l.y.SetActive(false);
        GameObject over = make("GameoverCanvas");
        text("gameovertext", over);
        text("gcointext", over);
        text("cointext", make("LevelClearCanvas"));
        GameObject t = make("timer");
        t.AddComponent<Text>().text = "30";
        t.AddComponent<timer>();
        make("Image").AddComponent<Image>();
        text("Text", null);
        make("mesh");
        playservice();
    }
}
