// The example host: it does the engine's part for the scripts named on its command line, on the stand-in of
// UnityEngine in stubs/. It builds a scene, feeds input one frame per event, runs the frames and prints what the
// game did. Usage: dotnet run --project host -- ARG ...  (the arguments are listed in README.md)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// The game scripts' assembly tells scripts from engine types: only script types get their
    /// static fields printed, their empty fields linked, and are looked up first by Find.
    /// </summary>
    static readonly Assembly Scripts = typeof(k_GameManager).Assembly;
    static GameObject current;
    static bool waiting; // the scene was changed since the last frame

    public static void Main(string[] args)
    {
        Run(args);
        Console.WriteLine("GUI drawn in the last frame:");
        foreach (var control in GUI.drawn) Console.WriteLine("  " + control.kind + " " + control.rect + " \"" + control.text + "\"");
        Console.WriteLine("Scene:");
        foreach (GameObject o in Engine.objects)
        {
            Console.WriteLine("  " + o.name + " active=" + o.active);
            foreach (Component part in o.GetComponents(typeof(Component)))
            {
                // Static fields are listed only for scripts, so shared state such as
                // k_LevelManager.gameEnded or k_GameManager.levelToLoad shows on every instance,
                // while engine parts show just their instance fields.
                BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | (part.GetType().Assembly == Scripts ? BindingFlags.Static : 0);
                Console.WriteLine("    " + part.GetType().Name + ": " + string.Join(", ",
                    part.GetType().GetFields(flags).Select(f => f.Name + "=" + (f.GetValue(part) ?? "null"))));
            }
        }
        Console.WriteLine("Time.timeScale=" + Time.timeScale);
        Console.WriteLine("PlayerPrefs:");
        // Saved preferences are stored as key<TAB>value lines and printed as key=value.
        if (File.Exists(PlayerPrefs.path))
            foreach (string line in File.ReadLines(PlayerPrefs.path)) Console.WriteLine("  " + line.Replace('\t', '='));
    }

    // Builds what every scene of the game holds, then reads the arguments in order.
    public static void Run(params string[] args)
    {
        Engine.Reset();
        waiting = true;
        // The manager objects and ResultLabel exist before any argument is read, because
        // k_LevelManager.GameOver finds "ResultLabel" by name and Link reuses these scripts for
        // matching fields.
        new GameObject("GameManager") { tag = "GameManager" }.AddComponent(typeof(k_GameManager));
        new GameObject("LevelManager") { tag = "LevelManager" }.AddComponent(typeof(k_LevelManager));
        GameObject label = new GameObject("ResultLabel");
        label.AddComponent(typeof(GUIText));
        label.AddComponent(typeof(z_yazicozunurluk));
        // Arguments act in order, and later ones work on the object set as current by an earlier
        // build argument.
        foreach (string arg in args) Read(arg);
        // A trailing build argument gets one more frame, so the Start of what it added still runs.
        if (waiting) Frame();
    }

    static void Read(string arg)
    {
        // The argument is split at its first colon, so "click:10,20" gives key "click" and value
        // "10,20"; with no colon, colon is -1, the key is empty and the whole argument reaches
        // Build.
        int colon = arg.IndexOf(':');
        string key = colon < 0 ? "" : arg.Substring(0, colon), value = arg.Substring(colon + 1);
        switch (key)
        {
            // Settings return without running a frame, so "screen:1024,768" only takes effect in
            // the next one.
            case "screen": float[] size = Numbers(value); Screen.width = (int)size[0]; Screen.height = (int)size[1]; return;
            case "platform": Application.platform = Enum.Parse<RuntimePlatform>(value); return;
            case "pref": string[] pref = value.Split('=', 2); PlayerPrefs.SetString(pref[0], pref[1]); return;
            case "frames": for (int i = int.Parse(value); i > 0; i--) Frame(); return;
            // Input cases break to run exactly one frame, and Engine.Frame clears the input at its
            // end, so a click is down for that single frame.
            case "click": Input.mousePosition = Point(value); Input.mouseDown = Input.mouseHeld = true; break;
            case "hold": Input.mousePosition = Point(value); Input.mouseHeld = true; break;
            case "touch":
            case "untouch":
                Input.touches = new[] { new Touch { position = Point(value), phase = key == "touch" ? TouchPhase.Began : TouchPhase.Ended } };
                break;
            case "key": KeyCode pressed = Enum.Parse<KeyCode>(value); Input.keysHeld.Add(pressed); Input.keysDown.Add(pressed); break;
            // A typed "\b" pair becomes a backspace character, which GUI.TextField turns into
            // erasing one character.
            case "type": Input.inputString = value.Replace("\\b", "\b"); break;
            case "hit":
                // The named object is found or created and given a Collider if it lacks one; the
                // collision is queued on the current object and handed to its OnCollisionEnter in
                // the frame run below.
                GameObject other = GameObject.Find(value) ?? new GameObject(value);
                Engine.Collide(current, new Collision { collider = (Collider)(other.GetComponent(typeof(Collider)) ?? other.AddComponent(typeof(Collider))) });
                break;
            // Build arguments only change the scene and leave the frame to a later argument or to
            // the end of Run.
            default: Build(arg); return;
        }
        Frame();
    }

    static void Frame()
    {
        Engine.Frame();
        waiting = false;
    }

    static void Build(string arg)
    {
        waiting = true;
        // "+Type" adds a part to the current object, "-Type" destroys one by type name,
        // "member=value" sets a value, and anything else starts a new object.
        if (arg.StartsWith("+")) Add(current, Find(arg.Substring(1)));
        else if (arg.StartsWith("-")) Object.Destroy(current.GetComponent(arg.Substring(1)));
        else if (arg.Contains('=')) Set(arg);
        else
        {
            // A script's object, with the parts the menus' and levels' objects carry, and a child with its own texture.
            current = new GameObject(arg);
            foreach (string part in new[] { arg, "GUITexture", "GUIText", "AudioSource" }) Add(current, Find(part));
            new GameObject("Stars").AddComponent(typeof(GUITexture)).transform.parent = current.transform;
        }
    }

    static Type Find(string name)
    {
        // The script assembly is searched first, then the engine's UnityEngine namespace, so
        // "GUIText" resolves to UnityEngine.GUIText.
        return Scripts.GetType(name) ?? typeof(GUIText).Assembly.GetType("UnityEngine." + name);
    }

    // Adds a part; a script's empty fields are linked as the scene would link them.
    static Component Add(GameObject o, Type type)
    {
        Component added = o.AddComponent(type);
        if (type.Assembly == Scripts)
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(added) == null && typeof(Object).IsAssignableFrom(field.FieldType)) field.SetValue(added, Link(field));
        return added;
    }

    // The scene's object with that script, else a new object, or a blank asset, named after the field.
    static Object Link(FieldInfo field)
    {
        Type type = field.FieldType;
        // A script-typed field takes the first scene object carrying that script, so a
        // k_LevelManager field gets the LevelManager object built in Run.
        Component found = type.Assembly == Scripts ? Engine.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null) : null;
        if (found != null) return found;
        if (type == typeof(GameObject)) return new GameObject(field.Name);
        if (!typeof(Component).IsAssignableFrom(type))
        {
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = field.Name;
            return asset;
        }
        GameObject holder = new GameObject(field.Name);
        // The new holder is checked before adding, in case it already carries that type; otherwise
        // Add links the new part's own fields in turn.
        return holder.GetComponent(type) ?? Add(holder, type);
    }

    // member=value or member.sub=value, on the first of the current object's parts that has the member.
    static void Set(string arg)
    {
        string[] pair = arg.Split('=', 2), path = pair[0].Split('.');
        // First throws if no part of the current object has the first path segment.
        object holder = current.GetComponents(typeof(Component)).First(c => Member(c, path[0]) != null);
        // Every segment but the last is read to reach the holder; "transform.position=1,2,3" reads
        // transform, then sets its position from a parsed Vector3.
        for (int i = 0; i < path.Length - 1; i++)
        {
            MemberInfo step = Member(holder, path[i]);
            holder = step is FieldInfo f ? f.GetValue(holder) : ((PropertyInfo)step).GetValue(holder);
        }
        MemberInfo member = Member(holder, path[path.Length - 1]);
        if (member is FieldInfo field) field.SetValue(holder, Parse(field.FieldType, pair[1]));
        else ((PropertyInfo)member).SetValue(holder, Parse(((PropertyInfo)member).PropertyType, pair[1]));
    }

    static MemberInfo Member(object o, string name)
    {
        // A field of that name is preferred over a property.
        return (MemberInfo)o.GetType().GetField(name) ?? o.GetType().GetProperty(name);
    }

    static object Parse(Type type, string text)
    {
        if (type == typeof(Vector3)) { float[] n = Numbers(text); return new Vector3(n[0], n[1], n[2]); }
        if (type == typeof(Rect)) { float[] n = Numbers(text); return new Rect(n[0], n[1], n[2], n[3]); }
        // Vector3 takes three comma-separated numbers and Rect takes four; enums parse by name,
        // and other types use the invariant culture, so "0.5" parses in any locale.
        return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static float[] Numbers(string text)
    {
        return text.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
    }

    static Vector2 Point(string text)
    {
        // Only the first two numbers are used; GUI.Button later flips y against Screen.height.
        float[] n = Numbers(text);
        return new Vector2(n[0], n[1]);
    }
}
