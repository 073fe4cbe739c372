// Stand-in for the Unity engine, UnityEngine.UI, UnityEngine.Events and TMPro: only what the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> All = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Awake of the new component runs only at the next Frame, unlike Unity, which calls Awake
        /// inside AddComponent when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Component
    {
        bool awoken, started;
        List<IEnumerator> routines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add(routine);
        }

        public void StopAllCoroutines() => routines.Clear();

        void Call(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        // One frame of Unity's player: Awake of the new behaviours, then Start, then Update, then coroutines.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var live = GameObject.All.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => !b.awoken)) { b.awoken = true; b.Call("Awake"); }
            foreach (var b in live.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
            foreach (var b in live) b.Call("Update");
            foreach (var b in live)
                foreach (var routine in b.routines.ToList())
                    if (!routine.MoveNext()) b.routines.Remove(routine);
            Input.keys.Clear();
        }
    }

    public enum KeyCode { Space, Return }

    public static class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;
        public static bool anyKeyDown => keys.Count > 0;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
        // Math.Max turns -0 into 0: Timer shows 0, not -0, as in Unity.
        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
        public static float Ceil(float f) => (float)Math.Ceiling(f);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard output, not to Unity's console, and the tests read them there.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color black => new Color(0, 0, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new Vector3();

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public class Sprite
    {
        public string name;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
        float fill = 1;

        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp(value, 0, 1);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
