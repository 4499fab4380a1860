// Stand-in for the Unity engine's scripting API (UnityEngine): the members that the game's
// scripts call, doing plain work in memory. There is no renderer, sound device or touch screen;
// Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the object and its components, with their field values, into the active scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, the rotation argument is dropped, since this Transform has no
            // rotation. Child objects are not copied either; only the components on the original
            // itself are.
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component clone = copy.AddComponent(component.GetType());
                for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(clone, field.GetValue(component));
                    }
                }
                if (component is Behaviour behaviour)
                {
                    ((Behaviour)clone).enabled = behaviour.enabled;
                }
            }
            if (copy.GetComponent<Rigidbody2D>() != null)
            {
                copy.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                if (gameObject.activeInHierarchy && gameObject.GetComponent<T>() != null)
                {
                    return gameObject.GetComponent<T>();
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Active itself and in every parent; a parent counts for nothing else.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here. Unity also runs OnEnable or OnDisable on the object's
            // scripts.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The first object of that name active in the hierarchy, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Only a whole name matches here, while Unity's GameObject.Find also takes a path with
            // slashes.
            return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            // Any string is stored here, whereas Unity throws when the tag is not defined in the
            // project.
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : Component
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
        internal bool started;

        /// <summary>
        /// Calls the method of that name after the given seconds of game time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.calls.Add(new Engine.Call { owner = this, method = methodName, time = Time.time + time });
        }

        /// <summary>
        /// Runs the routine up to its first yield; Engine goes on with it each frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Call { owner = this, routine = routine });
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        /// <summary>
        /// Moves current towards target by at most maxDistanceDelta, never past it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
        }

        public override string ToString()
        {
            // Only x and y are printed, with up to two decimals; Unity's Vector3 prints all three
            // components.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color cyan { get { return new Color(0, 1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color grey { get { return gray; } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

        /// <summary>
        /// t is clamped to 0..1.
        /// </summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString()
        {
            string[] names = { "black", "blue", "cyan", "grey", "green", "magenta", "red", "white", "yellow" };
            Color[] named = { black, blue, cyan, grey, green, magenta, red, white, yellow };
            // A colour equal to one of the named ones prints as its name, such as yellow. Unity
            // always prints the RGBA form.
            int i = Array.IndexOf(named, this);
            return i >= 0 ? names[i] : string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = Engine.frame;
        public static float timeScale = 1;
    }

    /// <summary>
    /// Saved preferences, in memory for one app run. A key keeps the type it was set with; read
    /// as another type it gives the default.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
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

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// max is left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }

        /// <summary>
        /// Both ends can come out.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (random.Next(16777217) / 16777216f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    /// <summary>
    /// The host sets the one-frame input; Engine.Frame clears it.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static int touchCount;
        public static bool mouseButtonDown;
        public static KeyCode keyDown;

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 is ever reported here; Unity also reports the right and middle
            // buttons.
            return button == 0 && mouseButtonDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDown;
        }
    }

    public static class Screen
    {
        public static bool fullScreen;
        /// <summary>
        /// Fixed at 540 by 960 here, whereas Unity reports the device's real screen.
        /// </summary>
        public static int width = 540;
        public static int height = 960;
    }

    /// <summary>
    /// An orthographic camera of half-height 5 at the origin.
    /// </summary>
    public class Camera
    {
        public static Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = Screen.height / 10f;
            return new Vector3((position.x - Screen.width / 2f) / unit, (position.y - Screen.height / 2f) / unit, position.z);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            return colors.TryGetValue(name, out Color value) ? value : new Color(0, 0, 0, 0);
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Material sharedMaterial;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: PlayOneShot writes one line naming the clip and the volume.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "audio: {0} at volume {1:0.##}", clip.name, volume));
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public Collider2D collider;
    }
}
