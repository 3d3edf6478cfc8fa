// Stand-in for the Unity engine, which is not here. It holds only the members that the game's code,
// the example and the tests call, and does their work in memory so that the screen can run from a
// console: objects, components and their messages, coroutines stepped by hand, and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// A change of state sends OnEnable or OnDisable to this object's MonoBehaviours, and
        /// switching the object off stops their coroutines, as the engine does.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                    continue;
                if (!value)
                    MonoBehaviour.StopCoroutines(behaviour);
                behaviour.SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.SendMessage("Awake");
                if (activeSelf)
                    behaviour.SendMessage("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parent;

        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
        }

        /// <summary>
        /// Find returns the direct child of that name, or null when there is none.
        /// </summary>
        public Transform Find(string childName)
        {
            foreach (Transform child in children)
                if (child.gameObject.name == childName)
                    return child;
            return null;
        }
    }

    public class MonoBehaviour : Component
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wait;
        }

        private static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// The routine runs at once up to its first yield. What is left goes on from Step.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Routine started = new Routine { owner = this, steps = routine };
            if (Advance(started))
                routines.Add(started);
        }

        /// <summary>
        /// Step is the engine's frame: the host calls it once a frame with the seconds since the
        /// last one, and each routine whose WaitForSeconds has run out goes on to its next yield.
        /// </summary>
        public static void Step(float deltaTime)
        {
            foreach (Routine routine in routines.ToArray())
            {
                routine.wait -= deltaTime;
                if (routine.wait <= 0f && !Advance(routine))
                    routines.Remove(routine);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.RemoveAll(routine => routine.owner == owner);
        }

        private static bool Advance(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return false;
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.wait = wait != null ? wait.seconds : 0f;
            return true;
        }

        internal void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(this, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// PlayerPrefs are kept in memory for the run. A missing key reads as 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>
    /// The speaker's stand-in: Play writes one line naming the sound's object.
    /// </summary>
    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("(sound: " + name + ")");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        private float fill;

        /// <summary>
        /// The fill is clamped to 0..1, as the engine does.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}
