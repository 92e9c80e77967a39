// Stand-in for the Unity engine's services (Time, Input, Screen, Application, PlayerPrefs, Debug,
// AudioListener, RenderSettings): the host sets time, touches and clicks, and loads the scenes.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static bool[] pressed = new bool[3];
        internal static Vector3 pointer;

        public static Touch[] touches { get; internal set; } = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static Vector3 mousePosition { get { return touches.Length > 0 ? touches[0].position : pointer; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        public static bool GetMouseButtonDown(int button) { return pressed[button]; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 and 440 dpi here, where Unity reports the real screen.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static float dpi { get { return 440; } }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        /// <summary>
        /// Always true here, where Unity gives false in a phone build.
        /// </summary>
        public static bool isEditor { get { return true; } }
        static string dataPath = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;

        // Like the engine's, the folder exists from the start; a new path is made when it is set.
        public static string persistentDataPath
        {
            get { return dataPath; }
            set { Directory.CreateDirectory(value); dataPath = value; }
        }

        public static void LoadLevel(int index) { Host.pending = index; }

        public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Host.scenes, name)); }

        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string loaded;

        static string file { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, int> prefs()
        {
            if (loaded != file)
            {
                loaded = file;
                values = new Dictionary<string, int>();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int at = line.LastIndexOf('=');
                        values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                    }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            return prefs().TryGetValue(key, out int v) ? v : 0;
        }

        public static void SetInt(string key, int value)
        {
            // Each SetInt rewrites the whole file here, while Unity keeps the values in memory
            // until PlayerPrefs.Save or quit.
            prefs()[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(file, lines);
        }

        public static void DeleteAll()
        {
            prefs().Clear();
            if (File.Exists(file))
                File.Delete(file);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class RenderSettings
    {
        public static float ambientIntensity = 1;
    }
}
