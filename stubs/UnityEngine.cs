// A plain stand-in of Unity's UnityEngine, written from this game's scripts: only the members that they, the
// example host and the tests call. Unity is the host engine and is not rebuilt here: there are no scenes, physics,
// rendering or devices, only a frame loop (Engine), input that the host sets and a flat ground at y = 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// Unity's runtime libraries, imported by some scripts and unused: the namespaces only, each held by one empty type.
namespace Boo.Lang { class Namespace { } }
namespace UnityScript.Lang { class Namespace { } }

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        /// <summary>
        /// Only a null reference gives false here; Unity's operator also gives false for a
        /// destroyed object, and Destroy in this stub leaves the reference non-null.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
        public override string ToString() { return name; }

        // A copy of a game object and its parts, placed at position.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a game object can be copied: a component passed in fails this cast with
            // InvalidCastException, while Unity clones a component along with its game object.
            GameObject source = (GameObject)original, copy = new GameObject(source.name + "(Clone)");
            foreach (Component part in source.GetComponents(typeof(Component)))
                if (!(part is Transform)) part.CopyTo(copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Takes a part off its object at once.
        public static void Destroy(Object o)
        {
            // Unity's Destroy also accepts a whole game object and removes it at the end of the
            // frame; here a game object fails this cast.
            Component part = (Component)o;
            part.gameObject.components.Remove(part);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            Component part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
        public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }

        // This object's parts of the type first, then those of its children.
        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponents(type).Concat(Engine.objects.Where(o => o.transform.parent == transform)
                .SelectMany(o => o.GetComponentsInChildren(type))).ToArray();
        }

        public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.active && o.name == name); }
        public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.active && o.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public GUITexture guiTexture { get { return (GUITexture)gameObject.GetComponent(typeof(GUITexture)); } }
        public AudioSource audio { get { return (AudioSource)gameObject.GetComponent(typeof(AudioSource)); } }

        internal void CopyTo(GameObject target)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = target;
            if (copy is MonoBehaviour script) script.started = false;
            target.components.Add(copy);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;
        public Vector3 up { get { return rotation * Vector3.up; } }
        /// <summary>
        /// This transform has no scale, so only rotation and position count, while Unity's
        /// TransformPoint also applies the object's scale.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) { Debug.Log(message); }
        /// <summary>
        /// The routine runs to its first yield at once, as in Unity, but nothing is returned where
        /// Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.Step(routine); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public static class Resources
    {
        // No art ships: every path gives a blank texture named after it.
        public static Object Load(string path) { return new Texture2D { name = path }; }
    }

    public class GUIText : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUITexture : Component
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        // The pixel inset, offset by the object's position in viewport units, holds the screen point.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 at = transform.position;
            return new Rect(at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y,
                pixelInset.width, pixelInset.height).Contains(screenPosition);
        }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// No sound plays; the clip's name is written as a line instead.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { Engine.Say("PlayOneShot " + clip); }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public enum ConfigurableJointMotion { Locked, Free }

    public class ConfigurableJoint : Component
    {
        public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        // The only thing to hit is the flat ground, the plane y = 0.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            float along = direction.y < 0 ? origin.y * length / -direction.y : -1;
            if (along < 0 || along > distance) return false;
            hit.point = origin + direction * (along / length);
            return true;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        /// <summary>
        /// Here rpm is a plain field that the host sets, while in Unity it is read-only and comes
        /// from the wheel's physics.
        /// </summary>
        public float radius = 0.5f, suspensionDistance = 0.3f, steerAngle, rpm, brakeTorque;
        public float sidewaysSlip; // there is no tyre model: the host sets the slip a ground hit reports

        public bool GetGroundHit(out WheelHit hit)
        {
            RaycastHit ground;
            bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius);
            hit = new WheelHit { point = ground.point, sidewaysSlip = grounded ? sidewaysSlip : 0 };
            return grounded;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees about z, then x, then y, as Unity turns them.
        public static Quaternion Euler(float x, float y, float z) { return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z); }

        static Quaternion Turn(float ax, float ay, float az, float degrees)
        {
            float sin = (float)Math.Sin(degrees * Math.PI / 360);
            return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(degrees * Math.PI / 360));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }
}
