// Part of the plain stand-in of Unity's UnityEngine (see UnityEngine.cs): the frame loop, time, screen, input,
// application, log, saved preferences and GUI controls, as far as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The engine's frame loop. Each Frame starts new behaviours, hands on the collisions queued since the last
    // frame, then runs Update, the coroutines whose wait is over and OnGUI, for every enabled behaviour on an
    // active object. A frame lasts 0.02 s of game time, scaled by Time.timeScale.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> lines = new List<string>(); // what the game wrote
        static readonly List<KeyValuePair<GameObject, Collision>> hits = new List<KeyValuePair<GameObject, Collision>>();
        static readonly List<KeyValuePair<IEnumerator, float>> waiting = new List<KeyValuePair<IEnumerator, float>>();

        // An empty scene with the engine's settings as a new game starts.
        public static void Reset()
        {
            objects.Clear(); lines.Clear(); hits.Clear(); waiting.Clear(); GUI.drawn.Clear(); Input.Clear();
            Time.time = Time.deltaTime = 0; Time.timeScale = 1;
            Screen.width = 800; Screen.height = 600;
            Application.platform = RuntimePlatform.WindowsPlayer; Application.loadedLevelName = "";
        }

        public static void Collide(GameObject target, Collision collision)
        {
            hits.Add(new KeyValuePair<GameObject, Collision>(target, collision));
        }

        public static void Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour script in Live().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (KeyValuePair<GameObject, Collision> hit in hits.ToArray())
                foreach (Component script in hit.Key.GetComponents(typeof(MonoBehaviour))) Call(script, "OnCollisionEnter", hit.Value);
            hits.Clear();
            foreach (MonoBehaviour script in Live()) Call(script, "Update");
            foreach (KeyValuePair<IEnumerator, float> routine in waiting.ToArray())
                if (routine.Value <= Time.time)
                {
                    waiting.Remove(routine);
                    Step(routine.Key);
                }
            GUI.drawn.Clear();
            foreach (MonoBehaviour script in Live()) Call(script, "OnGUI");
            Input.Clear();
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(o => o.active).SelectMany(o => o.GetComponents(typeof(MonoBehaviour)))
                .Cast<MonoBehaviour>().Where(s => s.enabled).ToList();
        }

        // Runs a script's message if it has one; an exception is logged and the frame goes on, as in Unity.
        static void Call(Component script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Array.ConvertAll(args, a => a.GetType()), null);
            try { if (method != null) method.Invoke(script, args); }
            catch (TargetInvocationException e) { Say(e.InnerException.ToString()); }
        }

        // Runs a coroutine to its next yield; it goes on once the seconds it waits for have passed in game time.
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                waiting.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + (wait == null ? 0 : wait.seconds)));
            }
        }

        internal static void Say(string line)
        {
            lines.Add(line);
            Console.WriteLine(line);
        }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
    }

    public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }
    public enum KeyCode { W, S, Escape }
    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The host sets what is pressed for a frame; the frame clears it at its end.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld, mouseDown; // the left button is held, and went down in this frame
        public static readonly List<KeyCode> keysHeld = new List<KeyCode>(), keysDown = new List<KeyCode>();
        public static Touch[] touches = new Touch[0];
        public static string inputString = "";

        public static int touchCount { get { return touches.Length; } }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        internal static void Clear()
        {
            mouseHeld = mouseDown = false;
            keysHeld.Clear(); keysDown.Clear();
            touches = new Touch[0];
            inputString = "";
        }
    }

    // There are no scenes, browser or exit here: each request is written as a line.
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string loadedLevelName = "";

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.Say("LoadLevel " + name);
        }

        public static void OpenURL(string url) { Engine.Say("OpenURL " + url); }
        public static void Quit() { Engine.Say("Quit"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Say("" + message); }
    }

    // Saved values, kept as "key<TAB>value" lines in a file so that they last from one run to the next.
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> saved = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('\t', 2))) saved[pair[0]] = pair[1];
            return saved;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> saved = Read();
            saved[key] = value;
            File.WriteAllLines(path, saved.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle(), textField = new GUIStyle();
    }

    // Immediate-mode controls with top-left based rects; the controls drawn in the last frame are kept.
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color color = Color.white, backgroundColor = Color.white;
        public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string kind, Rect rect, string text)>();

        public static void Box(Rect rect, string text) { drawn.Add(("Box", rect, text)); }
        public static void Label(Rect rect, string text) { drawn.Add(("Label", rect, text)); }
        public static void SetNextControlName(string name) { }

        // True in the frame the left button goes down inside the rect (mouse positions are bottom-left based).
        public static bool Button(Rect rect, string text)
        {
            drawn.Add(("Button", rect, text));
            return Input.mouseDown && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        public static bool Button(Rect rect, Texture image) { return Button(rect, image ? image.name : null); }

        // The text with the characters typed in this frame; '\b' erases one.
        public static string TextField(Rect rect, string text)
        {
            foreach (char typed in Input.inputString)
                text = typed != '\b' ? text + typed : text.Substring(0, Math.Max(0, text.Length - 1));
            drawn.Add(("TextField", rect, text));
            return text;
        }
    }
}
