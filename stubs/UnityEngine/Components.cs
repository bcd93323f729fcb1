// Stand-in for the Unity engine (not Unity's code): the built-in components and assets that the scripts touch.
// Nothing is drawn or heard: renderers, materials, texts, sounds and animations only keep their state for the host.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class AudioClip : Object { }
    public sealed class GUISkin : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Material source) { name = source.name; foreach (var p in source.props) props[p.Key] = p.Value; }

        T Get<T>(string key, T fallback) { object v; return props.TryGetValue(key, out v) ? (T)v : fallback; }
        public void SetColor(string n, Color c) { props["color:" + n] = c; }
        public Color GetColor(string n) { return Get("color:" + n, Color.white); }
        public void SetFloat(string n, float f) { props["float:" + n] = f; }
        public float GetFloat(string n) { return Get("float:" + n, 0f); }
        public void SetTexture(string n, Texture t) { props["tex:" + n] = t; }
        public Texture GetTexture(string n) { return Get<Texture>("tex:" + n, null); }
        public void SetTextureOffset(string n, Vector2 v) { props["offset:" + n] = v; }
        public Vector2 GetTextureOffset(string n) { return Get("offset:" + n, Vector2.zero); }
        public void SetTextureScale(string n, Vector2 v) { props["scale:" + n] = v; }
        public Vector2 GetTextureScale(string n) { return Get("scale:" + n, Vector2.one); }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = Vector3.one;

        internal Vector3 Min { get { return transform.position - Extents; } }
        internal Vector3 Max { get { return transform.position + Extents; } }
        /// <summary>
        /// The box is aligned with the world axes and ignores rotation, unlike Unity's colliders,
        /// which turn with their object.
        /// </summary>
        Vector3 Extents
        {
            get { var s = transform.lossyScale; return new Vector3(Mathf.Abs(s.x * size.x), Mathf.Abs(s.y * size.y), Mathf.Abs(s.z * size.z)) * 0.5f; }
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        double started;
        /// <summary>Seconds since the sound last started; Play starts it again from 0.</summary>
        public float time { get { return isPlaying ? (float)(Time.real - started) : 0; } }
        /// <summary>
        /// Play only notes the start time. With no clip length, isPlaying stays true until Stop,
        /// while Unity clears it when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; started = Time.real; }
        public void Stop() { isPlaying = false; }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationState
    {
        public string name;
        public float speed = 1f;
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string lastPlayed;
        /// <summary>
        /// Play only records the name and always returns true. Unity returns false when the
        /// animation cannot be played, and here nothing advances or ends a clip.
        /// </summary>
        public bool Play(string animation) { lastPlayed = animation; return true; }
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (var g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var c = g.GetComponent<Camera>();
                    if (c && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Only orthographicSize is used and the camera's rotation is ignored, so ScreenPointToRay
        /// always points along +z. For example, a size of 5 on a 640-pixel-high screen gives 5/320
        /// = 0.015625 units per pixel.
        /// </summary>
        float UnitsPerPixel { get { return orthographicSize / (Screen.height * 0.5f); } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width * 0.5f) * UnitsPerPixel, c.y + (p.y - Screen.height * 0.5f) * UnitsPerPixel, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width * 0.5f, (p.y - c.y) / UnitsPerPixel + Screen.height * 0.5f, p.z - c.z);
        }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
    }

    public class GUIText : Behaviour { public string text = ""; }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
        public Texture texture;
    }

    public class TextMesh : Component { public string text = ""; }

    public class GUIContent
    {
        public string text = "";
        public static GUIContent none { get { return new GUIContent(); } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour { public bool interactable = true; }
    public class Button : Selectable { }
}
