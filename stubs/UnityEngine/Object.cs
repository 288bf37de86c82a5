// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour.
// Objects, components, Instantiate (a whole hierarchy with its fields, references pointed at the copies),
// deferred Destroy (a destroyed object compares equal to null), coroutines and by-name Invoke.
// The frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string object_name = "";

        public virtual string name { get { return object_name; } set { object_name = value; } }

        internal virtual bool IsDead { get { return destroyed; } }

        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.IsDead, b_null = b is null || b.IsDead;
            if (a_null || b_null) return a_null && b_null;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsDead; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!(obj is null)) Host.Schedule_Destroy(obj, t); }
        /// <summary>
        /// Unity applies DontDestroyOnLoad only to root objects and just logs a warning for a
        /// child, while this stub marks the child's root instead, so the whole tree survives a
        /// scene unload.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.Root_Object.kept_on_load = true;
        }

        /// <summary>The first active component of that type in the scene, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.objects)
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Clone(original, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Clone(original, new Pose_Value { position = position, rotation = rotation });
        }

        internal class Pose_Value { public Vector3 position; public Quaternion rotation; }

        static T Clone<T>(T original, Pose_Value pose) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original; // assets (sprites, text) are shared, as nothing here changes them
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone_Hierarchy(source, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c) Copy_Fields(c, (Component)pair.Value, map);
            copy.transform.Set_World(pose != null ? pose.position : source.transform.position,
                pose != null ? pose.rotation : source.transform.rotation, source.transform.lossyScale);
            copy.Wake_Hierarchy();
            return (T)map[original];
        }

        static GameObject Clone_Hierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform);
            go.tag = source.tag;
            go.active_self = source.active_self;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(clone, false);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject child_copy = Clone_Hierarchy(child.gameObject, map);
                child_copy.transform.Attach_To(go.transform);
            }
            return go;
        }

        static void Copy_Fields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool engine = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine_type = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
#pragma warning disable SYSLIB0050 // Unity's [NonSerialized] is what marks a field Instantiate does not copy
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
#pragma warning restore SYSLIB0050
                    // Non-public fields of game types are skipped even when marked
                    // [SerializeField], which Unity does copy on Instantiate.
                    if (!engine_type && !f.IsPublic) continue;
                    object value = f.GetValue(from);
                    if (Copy_Value(value, f.FieldType, map, engine, out object copied)) f.SetValue(to, copied);
                }
            }
        }

        static bool Copy_Value(object value, Type type, Dictionary<Object, Object> map, bool engine, out object copied)
        {
            copied = value;
            if (value == null) return true;
            if (value is Object o) { if (map.TryGetValue(o, out Object m)) copied = m; return true; }
            if (type.IsValueType || value is string) return true;
            if (value is Events.UnityEventBase ev)
            {
                copied = ev.Copy(t => t is Object to && map.TryGetValue(to, out Object mt) ? mt : t);
                return true;
            }
            if (value is Array a)
            {
                Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) { Copy_Value(a.GetValue(i), a.GetType().GetElementType(), map, engine, out object e); na.SetValue(e, i); }
                copied = na;
                return true;
            }
            if (value is IList list && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(type);
                foreach (object e in list) { Copy_Value(e, type.GetGenericArguments()[0], map, engine, out object ce); nl.Add(ce); }
                copied = nl;
                return true;
            }
            if (engine && value is IDictionary d) { copied = Activator.CreateInstance(type, d); return true; }
            // Unity copies a class marked [Serializable] field by field, but here such a value
            // also reaches this line and the copy keeps its own initial value.
            return false; // Unity does not serialize other classes: the copy keeps its own initial value
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        internal override bool IsDead { get { return destroyed || owner is null || owner.IsDead; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, while setting Unity's Behaviour.enabled also calls OnEnable
        /// or OnDisable, and this stub calls neither.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            Host.coroutines.Add(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Host.Find_Method(GetType(), methodName);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Invoke_Entry { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
        }
        public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == (object)this); }
        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal bool active_self = true, is_asset, kept_on_load;
        [NonSerialized] Transform own_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            own_transform = rect ? new RectTransform() : new Transform();
            own_transform.owner = this;
            components.Add(own_transform);
            is_asset = Host.building_assets;
            if (!is_asset) Host.objects.Add(this);
        }

        public Transform transform { get { return own_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted here, whereas Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return active_self; } }
        public bool activeInHierarchy
        {
            get { return active_self && !IsDead && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        /// <summary>
        /// Unity calls OnEnable or OnDisable on the behaviours when the active state changes, but
        /// here activation only runs pending Awakes and deactivation only ends coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active_self == value) return;
            active_self = value;
            if (value) Wake_Hierarchy();
            else Host.coroutines.ForEach(c => { if (c.owner.transform.Is_Under(transform)) c.done = true; });
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) && !(own_transform is RectTransform))
            {
                var rect = new RectTransform();
                rect.owner = this;
                own_transform.Move_To(rect);
                components[components.IndexOf(own_transform)] = rect;
                own_transform = rect;
                return rect;
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c, true);
            return c;
        }

        internal void Attach(Component c, bool wake)
        {
            c.owner = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !is_asset)
            {
                Host.behaviours.Add(mb);
                if (wake && activeInHierarchy) Host.Awake(mb);
            }
        }

        internal void Wake_Hierarchy()
        {
            if (!activeInHierarchy || is_asset) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.awoken) Host.Awake(mb);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake_Hierarchy();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.IsDead) return t;
            return default(T);
        }

        /// <summary>
        /// This compares the whole name only, while Unity's GameObject.Find also takes a path such
        /// as "Parent/Child". Here a path matches only an object with that exact name.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Host.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int wait_frame;
        internal float wait_until;
        internal Coroutine wait_for;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal bool Ready
        {
            get { return Host.frame_count > wait_frame && Time.time >= wait_until && (wait_for == null || wait_for.done); }
        }

        internal void Step()
        {
            wait_for = null;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object y = top.Current;
                wait_frame = Host.frame_count;
                wait_until = 0f;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is WaitForSeconds w) wait_until = Time.time + w.seconds;
                else if (y is Coroutine c) wait_for = c;
                return;
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
