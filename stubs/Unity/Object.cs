// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform): object trees, their copies, prefabs kept outside the scene,
// and the messages the engine sends by name. Only what the game and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name = "";
        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives only the name; Unity's ToString also appends the object's type in parentheses.
        /// </summary>
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static Object Instantiate(Object original)
        {
            GameObject source = Engine.GameObjectOf(original);
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) Remap(c, (Component)pair.Key, map);
            Engine.Activate(copy);
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.transform.GetType(), parent);
            copy.activeSelf = source.activeSelf;
            map[source] = copy;
            Transform t = copy.transform, s = source.transform;
            // Only local position and scale, plus size and pivot for RectTransforms, are carried
            // over; Unity's copy also keeps rotation and anchors, which this stub does not model.
            t.localPosition = s.localPosition; t.localScale = s.localScale;
            if (t is RectTransform rt && s is RectTransform rs) { rt.sizeDelta = rs.sizeDelta; rt.pivot = rs.pivot; }
            map[s] = t;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
                if (n is MonoBehaviour mb) Engine.Register(mb);
            }
            foreach (Transform child in s.children) Clone(child.gameObject, t, map);
            return copy;
        }

        // Copies the fields a scene file would keep (public ones, for the game's scripts), pointing
        // references into the copied tree at their copies.
        static void Remap(Component copy, Component source, Dictionary<Object, Object> map)
        {
            bool script = copy is MonoBehaviour;
            for (Type type = copy.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields of scripts are never copied here, not even those marked
                    // SerializeField, which Unity does copy.
                    if (script && !f.IsPublic) continue;
                    object value = f.GetValue(source);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                    else if (value is IList list && typeof(Object).IsAssignableFrom(ElementType(f.FieldType)))
                    {
                        IList n = f.FieldType.IsArray ? Array.CreateInstance(ElementType(f.FieldType), list.Count) : (IList)Activator.CreateInstance(f.FieldType);
                        for (int i = 0; i < list.Count; i++)
                        {
                            object e = list[i];
                            if (e is Object eo && map.TryGetValue(eo, out Object em)) e = em;
                            if (f.FieldType.IsArray) n[i] = e; else n.Add(e);
                        }
                        value = n;
                    }
                    else if (value is Events.UnityEventBase ev) value = ev.Copy();
                    f.SetValue(copy, value);
                }
        }

        static Type ElementType(Type t)
        {
            if (t.IsArray) return t.GetElementType();
            return t.IsGenericType && t.GetGenericArguments().Length == 1 ? t.GetGenericArguments()[0] : typeof(object);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.DestroyLater(obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool _active = true;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// A GameObject built by name gets a RectTransform here, whereas Unity gives it a plain
        /// Transform.
        /// </summary>
        public GameObject(string name) : this(name, typeof(RectTransform), null) { }

        internal GameObject(string name, Type transformType, Transform parent)
        {
            this.name = name;
            transform = (Transform)Activator.CreateInstance(transformType, true);
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
            if (parent != null) transform.SetParent(parent, false);
        }

        public bool activeSelf { get { return _active; } internal set { _active = value; } }
        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool inScene { get { return !transform.root.gameObject.isPrefab && !destroyed; } }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = activeInHierarchy;
            _active = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            else if (was && !activeInHierarchy) Engine.Deactivate(this);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Engine.Register(mb);
                if (!Engine.loading && inScene && activeInHierarchy) Engine.Wake(mb);
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enabledCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.Advance();
            return co;
        }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public Transform root { get { return _parent == null ? this : _parent.root; } }
        public int childCount { get { return children.Count; } }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        public Vector3 lossyScale
        {
            get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
        }
        public Vector3 position
        {
            // World position is the parent's position plus the local position scaled by the
            // parent's lossy scale, with no rotation; Unity also applies the parents' rotations.
            get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
            set { localPosition = _parent == null ? value : Vector3.Divide(value - _parent.position, _parent.lossyScale); }
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            bool wasActive = gameObject.activeInHierarchy, wasInScene = gameObject.inScene;
            Vector3 world = position, scale = lossyScale;
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                localScale = p == null ? scale : Vector3.Divide(scale, p.lossyScale);
            }
            bool nowActive = gameObject.activeInHierarchy && gameObject.inScene;
            if (nowActive && !(wasActive && wasInScene)) Engine.Activate(gameObject);
        }
        public void SetAsLastSibling()
        {
            if (_parent == null) return;
            _parent.children.Remove(this);
            _parent.children.Add(this);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition
        {
            // anchoredPosition is simply localPosition's x and y here; in Unity it is measured
            // from the anchors rather than from the parent's pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        /// <summary>
        /// rect follows sizeDelta alone; in Unity sizeDelta is added to the span between the
        /// anchors, so the two agree only when the anchors coincide.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
    }
}
