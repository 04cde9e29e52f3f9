// Stand-in for Unity (namespace UnityEngine): not the engine. Only the members the game's scripts call,
// doing the work they promise; the host in example/ plays the engine's part (scenes, frames, input).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies the object with its components, into the loaded scene.
        public static GameObject Instantiate(GameObject original)
        {
            // Only the object's own components are copied, and shallowly; its children are not,
            // unlike Unity, which copies the whole hierarchy.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            // Takes effect at once and leaves the children in the scene, unlike Unity, which
            // destroys the object and its children after the current frame's update.
            GameObject.loaded.Remove(obj);
            obj.transform.SetParent(null);
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene, in the order they were made.
        public static List<GameObject> loaded = new List<GameObject>();
        public string tag;
        public Transform transform;
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            loaded.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => loaded.Find(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The transform is not in components, so GetComponent&lt;Transform&gt;() gives null here,
        /// unlike Unity, which returns the transform.
        /// </summary>
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Transform parent;
        public List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1f, 1f, 1f);
        public static Color clear => new Color(0f, 0f, 0f, 0f);
        public static Color cyan => new Color(0f, 1f, 1f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color red => new Color(1f, 0f, 0f);

        /// <summary>
        /// Compares exactly, where Unity's Color equality allows a small tolerance.
        /// </summary>
        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object other) => other is Color c && this == c;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public class AudioSource : Component
    {
        public float volume = 1f, pitch = 1f;

        // No sound device here: playing is left out.
        public void Play() { }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // From min up to max, max left out.
        public static int Range(int min, int max) => random.Next(min, max);

        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax)
        {
            float h = Between(hueMin, hueMax), s = Between(saturationMin, saturationMax), v = Between(valueMin, valueMax);
            float Channel(int n)
            {
                float k = (n + h * 6f) % 6f;
                return v - v * s * Math.Max(0f, Math.Min(k, Math.Min(4f - k, 1f)));
            }
            return new Color(Channel(5), Channel(3), Channel(1));
        }

        static float Between(float min, float max) => min + (max - min) * (float)random.NextDouble();
    }

    public static class Time
    {
        // The host's fixed step, in seconds.
        public static float deltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static string openedURL;

        public static void OpenURL(string url) => openedURL = url;

        public static void Quit() => Environment.Exit(0);
    }

    public static class Resources
    {
        // What the host registered, by path.
        public static Dictionary<string, Object> registered = new Dictionary<string, Object>();

        public static Object Load(string path) => registered.TryGetValue(path, out var found) ? found : null;
    }

    // Kept in one file, "key<TAB>value" a line: $PLAYERPREFS_FILE, else ~/.playerprefs.
    public static class PlayerPrefs
    {
        static string File => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");

        static Dictionary<string, string> Read() => System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        /// <summary>
        /// Every set rewrites the file at once; Unity keeps changes in memory until Save or quit.
        /// </summary>
        static void Write(string key, string value)
        {
            var all = Read();
            all[key] = value;
            System.IO.File.WriteAllLines(File, all.Select(p => p.Key + "\t" + p.Value));
        }

        public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var v) ? int.Parse(v) : defaultValue;
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static string GetString(string key, string defaultValue) => Read().TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => Write(key, value);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host loads it after the current step.
        public static string sceneToLoad;

        public static void LoadScene(string sceneName) => sceneToLoad = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        // The object the player clicked, set by the host.
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Dropdown : Component
    {
        public int value;
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
