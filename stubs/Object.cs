// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform): only what the game's scripts call, run by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return o is not null && !o.destroyed;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                Component cc = (Component)c.MemberwiseClone();
                cc.gameObject = copy;
                if (cc is Transform t)
                {
                    // Only the source's own components are copied and its children are not, unlike
                    // Unity, which copies the whole hierarchy.
                    t.children = new List<Transform>();
                    t.parent = null;
                    copy.transform = t;
                }
                if (cc is MonoBehaviour b)
                    b.awoken = b.started = false;
                copy.components.Add(cc);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(source.active);
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float seconds)
        {
            Host.destroys.Add((obj, Time.time + seconds));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // A component passed here throws InvalidCastException, unlike Unity, which keeps that
            // component's GameObject.
            Host.kept.Add(((GameObject)target).transform);
        }
    }

    public class GameObject : Object
    {
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public Transform transform { get; internal set; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = (Transform)Activator.CreateInstance(types.Length > 0 ? types[0] : typeof(Transform));
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy)
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour b && !b.awoken)
                        Host.awake(b);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy)
                Host.awake(b);
            return c;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b)
                    Host.call(b, methodName, value);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject o in Host.objects)
                if (o.name == name && o.activeInHierarchy)
                    return o;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.resume(this, routine);
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        /// <summary>
        /// Setting position here does not move the children, unlike Unity, where children follow
        /// their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            // Ignores the parent's rotation and scale, which Unity's localPosition takes into
            // account.
            get { return parent == null ? position : position - parent.position; }
        }

        public Transform Find(string name)
        {
            // Only direct children are matched, by exact name; Unity's Find also takes paths such
            // as a/b.
            foreach (Transform t in children)
                if (t.name == name)
                    return t;
            return null;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation = rotation * Quaternion.AngleAxis(y, new Vector3(0, 1, 0)) * Quaternion.AngleAxis(x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(z, Vector3.forward);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation = rotation * Quaternion.AngleAxis(angle, axis);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
