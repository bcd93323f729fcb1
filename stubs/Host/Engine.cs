// Host-side driver of the stand-in Unity engine (not a Unity type): it does the engine's part for the example and
// the tests. It keeps the scene, runs frames (Start, FixedUpdate with the trigger step, mouse messages, Update,
// coroutines, LateUpdate, OnGUI, end-of-frame destroys, LoadLevel), sets the input, and lets the host read what
// the game asked for (levels, addresses, GUI calls).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Engine
    {
        public sealed class GuiCall
        {
            public readonly string kind, text;
            public readonly Rect rect;
            public readonly Matrix4x4 matrix;
            public readonly Texture image;
            public readonly Color color;
            internal GuiCall(string kind, Rect rect, Matrix4x4 matrix, string text, Texture image, Color color)
            {
                this.kind = kind; this.rect = rect; this.matrix = matrix; this.text = text; this.image = image; this.color = color;
            }
            public Vector2 ScreenCenter
            {
                get
                {
                    var p = matrix.MultiplyPoint3x4(new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0));
                    return new Vector2(p.x, Screen.height - p.y);
                }
            }
        }

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static GameObject mouseDownOn;

        /// <summary>Seconds of real time that one frame takes.</summary>
        public static float FrameTime = 0.02f;
        public static readonly List<string> LevelsAsked = new List<string>();
        public static readonly List<string> UrlsOpened = new List<string>();
        public static bool QuitAsked;
        /// <summary>The GUI calls of the last frame's OnGUI.</summary>
        public static readonly List<GuiCall> Gui = new List<GuiCall>();

        public static void Reset(int seed = 0)
        {
            foreach (var g in scene) g.destroyed = true;
            scene.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear(); touching.Clear();
            mouseDownOn = null;
            Time.now = Time.fixedNow = Time.real = Time.levelStart = 0;
            Time.frameCount = 0; Time.frameDelta = 0; Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f; Time.inFixed = false;
            PlayerPrefs.DeleteAll();
            Array.Clear(Input.buttons, 0, 3); Array.Clear(Input.buttonsBefore, 0, 3);
            Input.keys.Clear(); Input.keysBefore.Clear(); Input.touches.Clear(); Input.mousePosition = Vector3.zero;
            Application.loadedLevelName = ""; Application.pendingLevel = null;
            LevelsAsked.Clear(); UrlsOpened.Clear(); QuitAsked = false; Gui.Clear();
            ResetGui();
            Screen.width = 960; Screen.height = 640;
            Seed(seed);
            Apsalar.Events.Clear();
            Cardboard.SDK.CardboardTriggered = false;
        }

        /// <summary>A prefab: an object outside the scene (no messages, not found, not hit) for Instantiate to copy.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name) { prefab = true }; }

        public static void Seed(int seed) { UnityEngine.Random.source = new System.Random(seed); }

        // ---- input, set for the next frame ----
        public static void MouseAt(Vector2 screen) { Input.mousePosition = new Vector3(screen.x, screen.y, 0); }
        public static void Mouse(bool down) { Input.buttons[0] = down; }
        public static void Key(KeyCode key, bool down) { if (down) Input.keys.Add(key); else Input.keys.Remove(key); }
        public static void Touches(params Touch[] touches) { Input.touches.Clear(); Input.touches.AddRange(touches); }
        public static void PressCardboard() { Cardboard.SDK.CardboardTriggered = true; }

        /// <summary>Presses the left button at a screen point for one frame and releases it the next.</summary>
        public static void ClickScreen(Vector2 screen) { MouseAt(screen); Mouse(true); Frame(); Mouse(false); Frame(); }
        public static void Click(Vector3 world) { ClickScreen(Camera.main.WorldToScreenPoint(world)); }
        /// <summary>Clicks the GUI button with this text that the last frame drew.</summary>
        public static void ClickGui(string text) { ClickScreen(Gui.Last(g => g.kind == "Button" && g.text == text).ScreenCenter); }
        /// <summary>Drags the mouse between two screen points over some frames.</summary>
        public static void Drag(Vector2 from, Vector2 to, int steps = 10)
        {
            MouseAt(from); Mouse(true); Frame();
            for (int i = 1; i <= steps; i++) { MouseAt(from + (to - from) * ((float)i / steps)); Frame(); }
            Mouse(false); Frame();
        }
        /// <summary>Tells every script that the application gained or lost the focus.</summary>
        public static void Focus(bool focused) { foreach (var b in LiveBehaviours()) Send(b, "OnApplicationFocus", focused); }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
        public static void RunSeconds(float seconds) { var end = Time.real + seconds - 1e-6; while (Time.real < end) Frame(); }
        public static bool RunUntil(Func<bool> done, float maxSeconds)
        {
            var end = Time.real + maxSeconds;
            while (!done()) { if (Time.real >= end) return false; Frame(); }
            return true;
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.real += FrameTime;
            Time.frameDelta = FrameTime;
            Time.now += FrameTime * Time.timeScale;

            foreach (var b in LiveBehaviours()) if (b.enabled && !b.started && IsLive(b)) { b.started = true; Send(b, "Start", null); }

            while (Time.fixedNow + Time.fixedDeltaTime <= Time.now + 1e-7)
            {
                Time.fixedNow += Time.fixedDeltaTime;
                Time.inFixed = true;
                Each("FixedUpdate");
                PhysicsStep();
                Time.inFixed = false;
            }

            MouseMessages();
            Each("Update");
            foreach (var c in coroutines.ToList()) Step(c);
            coroutines.RemoveAll(c => c.done);
            Each("LateUpdate");
            Gui.Clear();
            // Each live, started, enabled script gets OnGUI once per frame, with the GUI matrix,
            // colors and depth reset before it. Unity calls OnGUI several times a frame, once for
            // each layout, repaint or input event.
            foreach (var b in LiveBehaviours()) if (b.enabled && b.started && IsLive(b)) { ResetGui(); Send(b, "OnGUI", null); }

            foreach (var d in doomed.Where(d => d.Value <= Time.now + 1e-7).ToList()) { doomed.Remove(d); DestroyNow(d.Key); }
            if (Application.pendingLevel != null)
            {
                foreach (var g in scene.Where(g => g.transform.parent == null && !g.keepOnLoad && !g.prefab).ToList()) DestroyNow(g);
                Application.loadedLevelName = Application.pendingLevel;
                Application.pendingLevel = null;
                Time.levelStart = Time.now;
            }

            Array.Copy(Input.buttons, Input.buttonsBefore, 3);
            Input.keysBefore.Clear(); Input.keysBefore.UnionWith(Input.keys);
            Cardboard.SDK.CardboardTriggered = false;
        }

        static void ResetGui() { GUI.matrix = Matrix4x4.identity; GUI.color = GUI.backgroundColor = Color.white; GUI.depth = 0; }

        static void Each(string message)
        {
            foreach (var b in LiveBehaviours()) if (b.enabled && b.started && IsLive(b)) Send(b, message, null);
        }

        // ---- the scene ----
        internal static void Register(GameObject g) { scene.Add(g); }
        internal static IEnumerable<GameObject> Live() { return scene.Where(g => g.activeInHierarchy).ToList(); }
        internal static List<MonoBehaviour> LiveBehaviours() { return behaviours.Where(IsLive).ToList(); }
        static bool IsLive(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

        internal static void Added(Component c)
        {
            var b = c as MonoBehaviour;
            if (b == null) return;
            // As Unity's serializer does, a script's serialized array and list fields are never null.
            for (var t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (Serialized(f) && f.GetValue(b) == null && (f.FieldType.IsArray || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
                        f.SetValue(b, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
            behaviours.Add(b);
            // Scripts here get Awake but never OnEnable, whether they are added or activated
            // later. Unity sends OnEnable right after Awake and again whenever the script becomes
            // enabled and active.
            if (IsLive(b)) { b.awoken = true; Send(b, "Awake", null); }
        }

        internal static void Activated(GameObject g)
        {
            foreach (var b in behaviours.ToList()) if (!b.awoken && IsLive(b)) { b.awoken = true; Send(b, "Awake", null); }
        }

        // OnDisable to the enabled behaviours that were live before a SetActive(false) and are no longer.
        internal static void Deactivated(List<MonoBehaviour> wereLive)
        {
            foreach (var b in wereLive) if (b.enabled && !IsLive(b)) Send(b, "OnDisable", null);
        }

        internal static void KeepOnLoad(Object o)
        {
            var g = o as GameObject ?? (o as Component)?.gameObject;
            if (g == null) return;
            while (g.transform.parent != null) g = g.transform.parent.gameObject;
            g.keepOnLoad = true;
        }

        internal static void ScheduleDestroy(Object o, float t) { doomed.Add(new KeyValuePair<Object, double>(o, Time.now + t)); }

        /// <summary>
        /// Destroying sends no OnDisable or OnDestroy to the scripts it removes, whereas Unity
        /// sends both.
        /// </summary>
        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            var g = o as GameObject;
            if (g != null)
            {
                foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in g.components) c.destroyed = true;
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                scene.Remove(g);
                behaviours.RemoveAll(b => b.gameObject == (object)g);
            }
            else if (o is Component c && !(o is Transform))
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
            }
            else if (o is Transform) return;
            o.destroyed = true;
        }

        // ---- messages and coroutines ----
        internal static MethodInfo FindMessage(Type type, string name)
        {
            MethodInfo m;
            if (messages.TryGetValue((type, name), out m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == name);
            return messages[(type, name)] = m;
        }

        static void Send(MonoBehaviour b, string message, object arg)
        {
            var m = FindMessage(b.GetType(), message);
            if (m == null) return;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg != null && ps[0].ParameterType.IsInstanceOfType(arg) ? arg : null };
            object result;
            // An exception from a script escapes the whole Frame, so later scripts in that step do
            // not run. Unity logs the exception and goes on with the other scripts.
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            var routine = result as IEnumerator;
            if (routine != null) StartCoroutine(b, routine);
        }

        static void SendTo(GameObject g, string message, object arg)
        {
            if (!g || !g.activeInHierarchy) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) if (b.enabled && IsLive(b)) Send(b, message, arg);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            // A coroutine started on an inactive or destroyed script is returned already finished,
            // without an error. Unity reports an error in this case.
            if (!IsLive(owner)) { c.done = true; return c; }
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner) { foreach (var c in coroutines) if (c.owner == owner) c.done = true; }

        static void Step(Coroutine c)
        {
            if (c.done) return;
            if (!IsLive(c.owner)) { c.done = true; return; }
            if (c.waitFor != null && !c.waitFor.done) return;
            if (Time.now + 1e-7 < c.resumeAt || Time.frameCount < c.resumeFrame) return;
            Advance(c);
        }

        static void Advance(Coroutine c)
        {
            c.waitFor = null; c.resumeAt = 0; c.resumeFrame = 0;
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                var current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (current is Coroutine other) c.waitFor = other;
                else if (current is WaitForSeconds w) c.resumeAt = Time.now + w.seconds;
                else c.resumeFrame = Time.frameCount + 1;
                return;
            }
            c.done = true;
        }

        // ---- mouse and physics ----
        static GameObject UnderMouse()
        {
            var cam = Camera.main;
            RaycastHit hit;
            return cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
        }

        /// <summary>
        /// Only OnMouseDown, OnMouseUp, OnMouseUpAsButton and OnMouseOver are sent. OnMouseEnter,
        /// OnMouseExit and OnMouseDrag, which Unity sends, never are.
        /// </summary>
        static void MouseMessages()
        {
            var over = UnderMouse();
            if (Input.GetMouseButtonDown(0) && over) { mouseDownOn = over; SendTo(over, "OnMouseDown", null); }
            if (Input.GetMouseButtonUp(0) && mouseDownOn)
            {
                var target = mouseDownOn;
                mouseDownOn = null;
                SendTo(target, "OnMouseUp", null);
                if (UnderMouse() == target) SendTo(target, "OnMouseUpAsButton", null);
            }
            if (over) SendTo(over, "OnMouseOver", null);
        }

        /// <summary>
        /// Only the first fixed step of an overlap sends a message, and no Rigidbody is needed.
        /// Unity also sends the Stay and Exit messages and needs a Rigidbody on one side.
        /// </summary>
        static void PhysicsStep()
        {
            var colliders = Physics.Live().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Physics.Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (!a.isTrigger && b.isTrigger) { var x = a; a = b; b = x; }
                    // Each side receives the other Collider as the argument. A handler taking
                    // Collision, as Unity's OnCollisionEnter does, gets null here because Send
                    // passes null on a type mismatch.
                    string message = a.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter";
                    SendTo(a.gameObject, message, b);
                    if (a && b) SendTo(b.gameObject, message, a);
                }
            touching = now;
        }

        // ---- Instantiate ----
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            var go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                var copy = original is Material m ? new Material(m) : original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var root = CloneObject(go, map);
            foreach (var pair in map.ToList()) if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            root.name = go.name + "(Clone)";
            if (position.HasValue) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
            foreach (var c in map.Values.OfType<Component>().ToList()) Added(c);
            return original is Component ? (Object)map[original] : root;
        }

        static GameObject CloneObject(GameObject from, Dictionary<object, object> map)
        {
            var to = new GameObject(from.name) { tag = from.tag, layer = from.layer };
            to.selfActive = from.selfActive;
            map[from] = to;
            map[from.transform] = to.transform;
            to.transform.localPosition = from.transform.localPosition;
            to.transform.localRotation = from.transform.localRotation;
            to.transform.localScale = from.transform.localScale;
            foreach (var c in from.components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(to);
                to.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in from.transform.children)
            {
                var t = CloneObject(child.gameObject, map).transform;
                var scale = t.localScale;
                t.parent = to.transform;
                t.localPosition = child.localPosition; t.localRotation = child.localRotation; t.localScale = scale;
            }
            return to;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            bool builtIn = from.GetType().Assembly == typeof(Engine).Assembly;
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsInitOnly) continue;
                    if (!builtIn && !Serialized(f)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            if (from is Renderer r) ((Renderer)to).material = new Material(r.material);
        }

        /// <summary>
        /// Private fields marked SerializeField do not count here, so Instantiate does not copy
        /// them and Added leaves their arrays and lists null. Unity treats them as serialized.
        /// </summary>
        static bool Serialized(FieldInfo f) { return f.IsPublic && !f.IsNotSerialized; }

        /// <summary>
        /// Any value other than an Object, array or generic list, such as a serializable class
        /// instance, is shared by original and clone. Unity gives the clone its own copy.
        /// </summary>
        static object Remap(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value is Object && map.TryGetValue(value, out mapped)) return mapped;
            if (value is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
