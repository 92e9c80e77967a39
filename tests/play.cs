// What every test shares: a clean host with the example's scenes and empty PlayerPrefs, and short
// ways to open a scene, run frames, touch, and read what a scene shows.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class play
{
    public play()
    {
        Host.reset();
        scenes.setup();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests");
        PlayerPrefs.DeleteAll();
    }

    // Loads the scene and runs its first frame, so its scripts have started.
    public static void open(int scene)
    {
        Host.load(scene);
        frame();
    }

    public static void frame()
    {
        Host.frame(1 / 60f);
    }

    public static GameObject find(string name)
    {
        return GameObject.Find(name);
    }

    public static T get<T>(string name)
    {
        return find(name).GetComponent<T>();
    }

    public static string text(string name)
    {
        return get<Text>(name).text;
    }

    public static void touch(float x, TouchPhase phase = TouchPhase.Stationary)
    {
        Host.touch(new Touch { position = new Vector2(x, 540), phase = phase });
    }

    public static void hit(string target, string by)
    {
        find(target).SendMessage("OnCollisionEnter2D", new Collision2D(find(by)));
    }

    // What the action prints, as the ads, the services and the links do.
    public static string output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
