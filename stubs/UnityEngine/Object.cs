// Stand-in for the Unity engine (not Unity's code): Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour and coroutines, with the semantics that the game's scripts rely on. StandIn.Engine drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public string name
        {
            get { var c = this as Component; return c != null && (object)c.gameObject != null ? c.gameObject.name : objectName; }
            set { var c = this as Component; if (c != null && (object)c.gameObject != null) c.gameObject.name = value; else objectName = value ?? ""; }
        }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if ((object)obj != null) Engine.ScheduleDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object obj) { Engine.KeepOnLoad(obj); }
        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true;
        internal bool keepOnLoad, prefab;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            Engine.Register(this);
            var t = new Transform();
            t.Attach(this);
            components.Add(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return selfActive; } }
        public bool activeInHierarchy { get { return !destroyed && !prefab && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            // Activation sends Awake only to scripts never awoken and no OnEnable, which Unity
            // would send. Deactivation sends OnDisable to the enabled scripts that were live
            // before.
            if (selfActive == value) return;
            var live = value ? null : Engine.LiveBehaviours();
            selfActive = value;
            if (value) Engine.Activated(this);
            else Engine.Deactivated(live);
        }


        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            Engine.Added(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() { foreach (var c in components) if (!c.destroyed && c is T t) return t; return default(T); }
        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => !c.destroyed && Ancestry(c.GetType()).Any(t => t.Name == type));
        }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

        static IEnumerable<Type> Ancestry(Type t) { for (; t != null; t = t.BaseType) yield return t; }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        /// <summary>
        /// This matches exact names among active objects only. A path with slashes, which Unity's
        /// GameObject.Find accepts, is not split here.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        GameObject owner;
        internal void Attach(GameObject go) { owner = go; }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public bool active { get { return owner.active; } set { owner.active = value; } }
        public bool CompareTag(string t) { return owner.tag == t; }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(string type) { return owner.GetComponent(type); }
        public Component[] GetComponents(Type type) { return owner.GetComponents(type); }

        public Renderer renderer { get { return owner.renderer; } }
        public Collider collider { get { return owner.collider; } }
        public Rigidbody rigidbody { get { return owner.rigidbody; } }
        public AudioSource audio { get { return owner.audio; } }
        public Animation animation { get { return owner.animation; } }
        public GUIText guiText { get { return owner.guiText; } }
        public GUITexture guiTexture { get { return owner.guiTexture; } }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so changing it sends neither OnEnable nor OnDisable. Unity sends
        /// them when the property changes on an active object.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.FindMessage(GetType(), methodName).Invoke(this, null));
        }
        public void StopAllCoroutines() { Engine.StopCoroutines(this); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double resumeAt;
        internal int resumeFrame;
        internal Coroutine waitFor;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
    }

    public enum Space { World, Self }

    public sealed class Transform : Component, IEnumerable
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        public Quaternion localRotation
        {
            get { return localRot; }
            set
            {
                float n = Mathf.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                localRot = n > 0 ? new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n) : Quaternion.identity;
            }
        }
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
                position = p;
                rotation = r;
                Vector3 ps = value != null ? value.lossyScale : Vector3.one;
                localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
            }
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                var m = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return parentT == null ? m : parentT.localToWorldMatrix * m;
            }
        }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.localToWorldMatrix.MultiplyPoint3x4(localPosition); }
            set { localPosition = parentT == null ? value : parentT.worldToLocalMatrix.MultiplyPoint3x4(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.World) rotation = Quaternion.AngleAxis(angle, axis) * rotation;
            else localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void RotateAroundLocal(Vector3 axis, float angle)
        {
            localRotation = localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public Transform FindChild(string name) { return Find(name); }
        /// <summary>
        /// This searches only direct children for an exact name. Unity's Transform.Find also
        /// follows paths such as a/b down the hierarchy.
        /// </summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c && c.name == name); }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public Component[] GetComponentsInChildren(Type type)
        {
            var found = new List<Component>();
            Collect(type, found);
            return found.ToArray();
        }
        void Collect(Type type, List<Component> found)
        {
            if (!gameObject.activeInHierarchy) return;
            found.AddRange(gameObject.GetComponents(type));
            foreach (var c in children) c.Collect(type, found);
        }
    }
}
