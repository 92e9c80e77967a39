// Stand-in for the host program (the Unity player): it holds the scene names in build order and
// the scene builder, runs the frames, takes the touches and clicks, and keeps the leaderboards.
// Only example/ and tests/ call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.SceneManagement
{
    public static class Host
    {
        public static string[] scenes = new string[0];
        public static Action<int> builder;
        public static Dictionary<string, long> scores = new Dictionary<string, long>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static HashSet<Transform> kept = new HashSet<Transform>();
        internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static int pending = -1;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void reset()
        {
            objects.Clear();
            kept.Clear();
            destroys.Clear();
            routines.Clear();
            scores.Clear();
            pending = -1;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.touches = new Touch[0];
            Input.pressed = new bool[3];
            Input.pointer = new Vector3();
            Social.activated = Social.localUser.authenticated = false;
            AudioListener.volume = RenderSettings.ambientIntensity = 1;
        }

        public static void attach(GameObject child, GameObject parent)
        {
            child.transform.parent = parent.transform;
            parent.transform.children.Add(child.transform);
        }

        public static void touch(params Touch[] touches)
        {
            Input.touches = touches;
            if (touches.Length > 0)
                Input.pointer = touches[0].position;
        }

        public static void press(int button)
        {
            Input.pressed[button] = true;
        }

        // Destroys every object not kept, then builds scene index with the builder.
        public static void load(int index)
        {
            pending = -1;
            foreach (GameObject o in objects.ToArray())
                if (o.transform.parent == null && !kept.Contains(o.transform))
                    destroy(o);
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index];
            builder(index);
        }

        public static void run(float seconds)
        {
            for (float t = 0; t < seconds - 0.001f; t += 1 / 60f)
                frame(1 / 60f);
        }

        public static void frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in behaviours())
                if (!b.awoken)
                    awake(b);
            foreach (MonoBehaviour b in behaviours())
                if (!b.started && live(b))
                {
                    b.started = true;
                    call(b, "Start");
                }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it on a fixed
            // step of its own, zero or more times a frame.
            each("FixedUpdate");
            // Bodies only move by their velocity, with no gravity and no collision, unlike Unity's
            // physics.
            foreach (GameObject o in objects.ToArray())
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body != null && o.activeInHierarchy)
                    body.position = body.position + new Vector2(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime);
            }
            each("Update");
            foreach (bool endOfFrame in new[] { false, true })
                foreach (var r in routines.ToArray())
                    if (r.routine.Current is WaitForEndOfFrame == endOfFrame)
                    {
                        routines.Remove(r);
                        // Only a destroyed owner drops its coroutine here; Unity also stops
                        // coroutines when the object is deactivated.
                        if (r.owner)
                            resume(r.owner, r.routine);
                    }
            foreach (var d in destroys.ToArray())
                if (d.due <= Time.time)
                {
                    destroys.Remove(d);
                    destroy(d.obj);
                }
            Input.pressed = new bool[3];
            if (pending >= 0)
                load(pending);
        }

        static List<MonoBehaviour> behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b && live(b))
                        list.Add(b);
            return list;
        }

        static bool live(MonoBehaviour b)
        {
            return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static void each(string method)
        {
            foreach (MonoBehaviour b in behaviours())
                if (live(b))
                    call(b, method);
        }

        internal static void awake(MonoBehaviour b)
        {
            b.awoken = true;
            call(b, "Awake");
        }

        internal static void resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine));
        }

        internal static void call(MonoBehaviour b, string method, params object[] args)
        {
            if (!methods.TryGetValue((b.GetType(), method), out MethodInfo m))
                methods[(b.GetType(), method)] = m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static void destroy(Object obj)
        {
            if (obj.destroyed)
                return;
            obj.destroyed = true;
            if (obj is GameObject o)
            {
                foreach (Transform child in o.transform.children.ToArray())
                    destroy(child.gameObject);
                foreach (Component c in o.components)
                    c.destroyed = true;
                objects.Remove(o);
                kept.Remove(o.transform);
                o.transform.parent?.children.Remove(o.transform);
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
        }
    }
}
