// Stand-in for the Unity engine (not Unity's code): Time, Screen, Input, Application, PlayerPrefs, Random, Physics,
// Debug and the immediate-mode GUI. Their state is set and read by the host through StandIn.Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, fixedNow, real, levelStart;
        internal static bool inFixed;
        internal static float frameDelta;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
        public static float time { get { return (float)(inFixed ? fixedNow : now); } }
        public static float deltaTime { get { return inFixed ? fixedDeltaTime : frameDelta * timeScale; } }
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float timeSinceLevelLoad { get { return (float)(now - levelStart); } }
    }

    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
    }

    public enum KeyCode { None = 0, Escape = 27, Mouse0 = 323 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static readonly bool[] buttons = new bool[3], buttonsBefore = new bool[3];
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int b) { return buttons[b]; }
        public static bool GetMouseButtonDown(int b) { return buttons[b] && !buttonsBefore[b]; }
        public static bool GetMouseButtonUp(int b) { return !buttons[b] && buttonsBefore[b]; }
        public static bool GetKey(KeyCode k) { return k >= KeyCode.Mouse0 ? GetMouseButton(k - KeyCode.Mouse0) : keys.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return k >= KeyCode.Mouse0 ? GetMouseButtonDown(k - KeyCode.Mouse0) : keys.Contains(k) && !keysBefore.Contains(k); }
        /// <summary>
        /// Only "Fire1" is known and only as left mouse; any other name gives false, whereas Unity
        /// reads the Input Manager and throws for an undefined button.
        /// </summary>
        public static bool GetButtonDown(string name) { return name == "Fire1" && GetMouseButtonDown(0); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Application
    {
        internal static string pendingLevel;
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>
        /// This stub only records the name and loads nothing, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadLevel(string name) { pendingLevel = name; Engine.LevelsAsked.Add(name); }
        public static void OpenURL(string url) { Engine.UrlsOpened.Add(url); }
        public static void Quit() { Engine.QuitAsked = true; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which saves them to disk.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with a fixed 0, so each run repeats the same sequence, unlike Unity, which seeds
        /// differently at startup.
        /// </summary>
        internal static System.Random source = new System.Random(0);
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider ? collider.transform : null; } }
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Live()
        {
            return Engine.Live().SelectMany(g => g.GetComponents(typeof(Collider))).Cast<Collider>().Where(c => c.enabled);
        }

        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
        /// <summary>
        /// Every collider is treated as its axis-aligned box; a ray starting inside one hits it at
        /// distance 0, whereas Unity ignores colliders containing the origin.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = default(RaycastHit);
            float best = distance;
            foreach (var c in Live())
            {
                float t;
                if (Intersect(ray, c.Min, c.Max, out t) && t <= best)
                {
                    best = t;
                    hit = new RaycastHit { collider = c, point = ray.GetPoint(t), distance = t };
                }
            }
            return hit.collider != null;
        }

        static bool Intersect(Ray ray, Vector3 min, Vector3 max, out float t)
        {
            float near = 0f, far = float.PositiveInfinity;
            t = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Mathf.Abs(d) < 1e-8f)
                {
                    if (o < min[i] || o > max[i]) return false;
                    continue;
                }
                float a = (min[i] - o) / d, b = (max[i] - o) / d;
                if (a > b) { var x = a; a = b; b = x; }
                near = Math.Max(near, a);
                far = Math.Min(far, b);
                if (near > far) return false;
            }
            t = near;
            return true;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return Live().Where(c => ((1 << c.gameObject.layer) & layerMask) != 0 && SqrDistance(position, c.Min, c.Max) <= radius * radius).ToArray();
        }

        static float SqrDistance(Vector3 p, Vector3 min, Vector3 max)
        {
            float s = 0;
            for (int i = 0; i < 3; i++)
            {
                float d = p[i] < min[i] ? min[i] - p[i] : p[i] > max[i] ? p[i] - max[i] : 0;
                s += d * d;
            }
            return s;
        }

        internal static bool Overlap(Collider a, Collider b)
        {
            Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
            for (int i = 0; i < 3; i++) if (amax[i] < bmin[i] || bmax[i] < amin[i]) return false;
            return true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// The context argument is ignored and the warning prints like a plain log line.
        /// </summary>
        public static void LogWarning(object message, Object context) { Console.WriteLine(message); }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public static class GUI
    {
        public static Color color = Color.white, backgroundColor = Color.white;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin;

        static void Record(string kind, Rect r, string text, Texture image) { Engine.Gui.Add(new Engine.GuiCall(kind, r, matrix, text, image, color)); }

        public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, null, image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Record("DrawTexture", position, null, image); }
        public static void Label(Rect position, string text) { Record("Label", position, text, null); }
        public static void Box(Rect position, string text) { Record("Box", position, text, null); }
        public static void Box(Rect position, GUIContent content) { Record("Box", position, content.text, null); }
        /// <summary>
        /// Returns true on any left-button release over the rect, wherever the press began, unlike
        /// Unity, which also requires the press to start on the button.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Record("Button", position, text, null);
            if (!Input.GetMouseButtonUp(0)) return false;
            var m = Input.mousePosition;
            var p = matrix.inverse.MultiplyPoint3x4(new Vector3(m.x, Screen.height - m.y, 0));
            return position.Contains(new Vector2(p.x, p.y));
        }
    }
}
