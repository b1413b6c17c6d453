// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), not the engine: only the members
// that the game's scripts call, and Engine, which runs the frames and the clock as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.05f;
        public static List<GameObject> objects = new();
        internal static List<MonoBehaviour> behaviours = new();
        static List<(double due, Action action)> timers = new();
        static double clock;

        // Drops every scene, as loading a new one does.
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            timers.Clear();
        }

        public static void At(float delay, Action action) => timers.Add((clock + delay, action));

        // Runs a coroutine up to its next yield, and on once that wait is over.
        public static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                At(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Run(routine));
        }

        public static void Frame()
        {
            clock += FrameTime;
            Time.time = (float)clock;
            Time.deltaTime = FrameTime;
            Input.NextFrame();
            foreach (var behaviour in behaviours.ToList())
                behaviour.Frame();
            foreach (var timer in timers.Where(t => t.due <= clock + 1e-6).ToList())
            {
                timers.Remove(timer);
                timer.action();
            }
        }

        public static void Wait(float seconds)
        {
            for (float passed = 0; passed < seconds - 1e-4f; passed += FrameTime)
                Frame();
        }
    }

    public class Object
    {
        public string name;
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        readonly List<Component> components = new();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                if (activeInHierarchy)
                    behaviour.Enable();
            }
            return component;
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy)
                Enable();
        }

        void Enable()
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Enable();
            foreach (var child in transform.children.Where(c => c.gameObject.activeSelf).ToList())
                child.gameObject.Enable();
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToList())
                component.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Calls a method by name, private ones too, as the engine sends its messages.
        internal object Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var parameters = method?.GetParameters();
            if (method == null || parameters.Length == 0)
                return method?.Invoke(this, null);
            if (value is string text && parameters[0].ParameterType != typeof(string))
                value = Convert.ChangeType(text, parameters[0].ParameterType, CultureInfo.InvariantCulture);
            return method.Invoke(this, new[] { value });
        }
    }

    public class Transform : Component
    {
        public Vector3 localScale = Vector3.one;
        internal readonly List<Transform> children = new();
        Transform parentTransform;
        internal int kills;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform = value; value.children.Add(this); }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Transform FindChild(string childName) => children.Find(child => child.gameObject.name == childName);
    }

    public class MonoBehaviour : Component
    {
        bool awake, started;

        internal void Enable()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake", null);
            }
            Call("OnEnable", null);
        }

        internal void Frame()
        {
            if (!awake || !gameObject.activeInHierarchy)
                return;
            if (!started)
            {
                started = true;
                Call("Start", null);
            }
            Call("Update", null);
        }

        public void Invoke(string methodName, float time) => Engine.At(time, () => Call(methodName, null));
        public void StartCoroutine(string methodName, object value) => Engine.Run((IEnumerator)Call(methodName, value));
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Vector2
    {
        public static Vector2 zero => default;
    }

    public struct Color { }

    public class Texture2D : Object { }

    public enum CursorMode { Auto }

    public enum KeyCode { Return }

    public static class Time { public static float time, deltaTime; }

    public static class Input
    {
        static KeyCode? released, up;

        // The player lets go of a key; GetKeyUp sees it in the next frame.
        public static void ReleaseKey(KeyCode key) => released = key;
        internal static void NextFrame() => (up, released) = (released, null);
        public static bool GetKeyUp(KeyCode key) => up == key;
    }

    public static class Debug
    {
#if DEBUG
        public const bool isDebugBuild = true;
#else
        public const bool isDebugBuild = false;
#endif
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CardGame");
        public static string loadedLevelName;

        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(dataPath).FullName;
            set => dataPath = value;
        }

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void LoadLevel(string levelName)
        {
            loadedLevelName = levelName;
            Console.WriteLine("load scene " + levelName);
        }
    }

    public static class Cursor
    {
        public static Texture2D texture;
        public static void SetCursor(Texture2D cursor, Vector2 hotspot, CursorMode mode) => texture = cursor;
    }

    public static class Screen { public static bool fullScreen; }

    public static class TouchScreenKeyboard
    {
        public static void Open(string text) => Console.WriteLine("keyboard \"" + text + "\"");
    }

    public static class Social
    {
        public static void ShowAchievementsUI() => Console.WriteLine("achievements");
    }
}

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public string text = string.Empty;

        public void Select() { }
        public void ActivateInputField() { }
    }
}
