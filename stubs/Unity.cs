// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, with which a
// host and the tests register scenes, run frames and feed touches and the back key. Every effect a
// phone would show or play is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.05f;
        public static TextWriter Out = Console.Out;
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static Touch[] touches = new Touch[0];
        internal static bool escapeUp;
        internal static int frameCount;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int pendingScene = -1;

        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        public static void Print(string line)
        {
            Out.WriteLine(line);
        }

        public static void Register(int scene, Action build)
        {
            scenes[scene] = build;
        }

        internal static void RequestLoad(int scene)
        {
            pendingScene = scene;
        }

        // Drops every object not kept by DontDestroyOnLoad, then builds the scene.
        public static void Load(int scene)
        {
            pendingScene = -1;
            foreach (GameObject obj in objects.ToArray())
            {
                if (!Kept(obj))
                {
                    Object.Destroy(obj);
                }
            }
            Print("scene " + scene + " loaded");
            scenes[scene]();
        }

        static bool Kept(GameObject obj)
        {
            return obj.transform.parent == null ? obj.kept : Kept(obj.transform.parent.gameObject);
        }

        // The touch and the back key hold for the next frame only.
        public static void Touch(float x, float y, TouchPhase phase)
        {
            touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        }

        public static void Back()
        {
            escapeUp = true;
        }

        public static void Frame()
        {
            frameCount++;
            foreach (MonoBehaviour b in Behaviours())
            {
                // Deactivation only clears live, so the next activation sends OnEnable again; no
                // OnDisable is sent, unlike Unity, which calls it when a script goes inactive.
                if (!b.gameObject.activeInHierarchy)
                {
                    b.live = false;
                }
            }
            // Awake and OnEnable wait for the next Frame after AddComponent or activation, where
            // Unity calls them during AddComponent or SetActive(true) itself.
            Call(b => !b.live, b =>
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
                b.live = true;
                Send(b, "OnEnable");
            });
            Call(b => !b.started, b =>
            {
                b.started = true;
                Send(b, "Start");
            });
            Call(b => b.started, b => Send(b, "Update"));
            // OnGUI runs once per Frame; Unity calls it at least twice a frame, for layout and
            // repaint, plus once per input event.
            Call(b => b.started, b => Send(b, "OnGUI"));
            GUI.EndFrame();
            touches = new Touch[0];
            escapeUp = false;
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static void Call(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                // Only the object's active state is checked, not enabled, so a disabled script
                // still gets Start, Update and OnGUI, unlike Unity.
                if (b && b.gameObject.activeInHierarchy && when(b))
                {
                    call(b);
                }
            }
        }

        // Calls a method by name, private ones too, as Unity sends its messages.
        internal static void Send(Component target, string method)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (info != null)
                {
                    info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Object.Destroy(obj);
            }
            touches = new Touch[0];
            escapeUp = false;
            quit = false;
            frameCount = 0;
            pendingScene = -1;
            GUI.EndFrame();
            PlayerPrefs.Open(null);
            Screen.width = 1280;
            Screen.height = 720;
            Social.Active = null;
        }
    }

    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (!ReferenceEquals(gameObject, null))
            {
                foreach (Transform child in gameObject.transform.children)
                {
                    Destroy(child.gameObject);
                }
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                // The object leaves Engine.objects at once, whereas Unity's Destroy waits until
                // after the current frame's updates; OnDestroy is never sent.
                Engine.objects.Remove(gameObject);
            }
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                Engine.Print(name + (value ? ": shown" : ": hidden"));
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        // Calls the method on every component of this object: how animation clips call their events.
        public void SendMessage(string methodName)
        {
            // A method no component has is skipped silently; Unity's SendMessage by default logs
            // an error when nothing receives it.
            foreach (Component component in components.ToArray())
            {
                Engine.Send(component, methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position { get; set; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // The old parent keeps this child in its list and a null value throws, whereas
                // Unity moves the child and takes null as the scene root.
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool live;
        internal bool started;

        public static void print(object message)
        {
            Engine.Print(message.ToString());
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point)
        {
            foreach (GameObject obj in Engine.objects.Where(o => o.activeInHierarchy))
            {
                BoxCollider2D box = obj.GetComponent<BoxCollider2D>();
                Vector3 centre = obj.transform.position;
                if (box && box.enabled && Math.Abs(point.x - centre.x) <= box.size.x / 2 &&
                    Math.Abs(point.y - centre.y) <= box.size.y / 2)
                {
                    return box;
                }
            }
            return null;
        }
    }

    // Plays no clip: a trigger fires, through SendMessage, the events the scene lists for it.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, string[]> events = new Dictionary<string, string[]>();

        public void Events(string trigger, params string[] methods)
        {
            events[trigger] = methods;
        }

        public void SetTrigger(string trigger)
        {
            Engine.Print(name + ": trigger " + trigger);
            string[] methods;
            if (events.TryGetValue(trigger, out methods))
            {
                foreach (string method in methods)
                {
                    Engine.Print(name + ": event " + method);
                    gameObject.SendMessage(method);
                }
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        Sprite current;

        public Sprite sprite
        {
            get { return current; }
            set
            {
                current = value;
                Engine.Print(name + ": sprite " + value.name);
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;

        public void Play()
        {
            Engine.Print(name + ": play " + (clip ? clip.name : "") + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            Engine.Print(name + ": stop");
        }
    }

    // One screen pixel is one world unit; the aspect is the screen's until set.
    public class Camera : Behaviour
    {
        float ratio;

        public static Camera main
        {
            // The first active object with a Camera wins, whatever its tag; Unity's Camera.main
            // needs the MainCamera tag.
            get { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        public float aspect
        {
            get { return ratio > 0f ? ratio : (float)Screen.width / Screen.height; }
            set
            {
                ratio = value;
                Engine.Print("camera aspect " + value);
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static int touchCount
        {
            get { return Engine.touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return Engine.touches[index];
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == KeyCode.Escape && Engine.escapeUp;
        }
    }

    public static class Time
    {
        public static float time
        {
            // Every frame lasts exactly 0.05 s, so 20 Frames make 1 s, not Unity's measured clock.
            get { return Engine.frameCount * Engine.Step; }
        }

        public static float deltaTime
        {
            get { return Engine.Step; }
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        static int timeout;
        static ScreenOrientation screenOrientation;

        public static int sleepTimeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                Engine.Print("screen sleepTimeout " + value);
            }
        }

        public static ScreenOrientation orientation
        {
            get { return screenOrientation; }
            set
            {
                screenOrientation = value;
                Engine.Print("screen orientation " + value);
            }
        }
    }

    // Kept in memory, and written to the file the host names on Save.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static string file;

        public static void Open(string path)
        {
            file = path;
            ints.Clear();
            if (path != null && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('=');
                    // Lines are key=value ints only; Unity keeps prefs in the platform's own store
                    // and also holds floats and strings.
                    ints[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
            }
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        public static void Quit()
        {
            Engine.Print("quit");
            PlayerPrefs.Save();
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Engine.Print("open URL " + url);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color black
        {
            get { return new Color { a = 1f }; }
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name;
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle { name = "label" };
        public GUIStyle[] customStyles;

        public GUIStyle GetStyle(string styleName)
        {
            return styleName == label.name ? label : customStyles.First(s => s.name == styleName);
        }
    }

    // Prints a label or button once while it is drawn frame after frame; a button is printed at its
    // centre in touch coordinates, so `tap X Y` presses it.
    public static class GUI
    {
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;
        static HashSet<string> drawn = new HashSet<string>();
        static HashSet<string> drawing = new HashSet<string>();

        public static void BeginGroup(Rect position, string text, GUIStyle style)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup()
        {
            offset = groups.Pop();
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Show("GUI label: " + text.Replace("\n", " "));
        }

        // GUI coordinates start at the top left, touches at the bottom left.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            float left = offset.x + position.x;
            float top = offset.y + position.y;
            Show("GUI button at " + Math.Round(left + position.width / 2) + " " + Math.Round(Screen.height - top - position.height / 2));
            return Engine.touches.Any(t => t.phase == TouchPhase.Ended && t.position.x >= left &&
                t.position.x <= left + position.width && Screen.height - t.position.y >= top &&
                Screen.height - t.position.y <= top + position.height);
        }

        static void Show(string line)
        {
            if (!drawn.Contains(line))
            {
                Engine.Print(line);
            }
            drawing.Add(line);
        }

        internal static void EndFrame()
        {
            drawn = drawing;
            drawing = new HashSet<string>();
        }
    }

    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active { get; set; }

        public static SocialPlatforms.ILocalUser localUser
        {
            // Active starts null here and after Reset, so localUser throws before a platform is
            // set; Unity starts with a default platform.
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }

    // The phone's Java side is not here: a call is printed and answers a plain value.
    public class AndroidJavaObject
    {
        readonly string javaName;

        public AndroidJavaObject(string javaName)
        {
            this.javaName = javaName;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Engine.Print("android: " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            Engine.Print("android: " + javaName + "." + fieldName);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.RequestLoad(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}
