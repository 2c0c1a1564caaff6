// Stands in for UnityEngine.GameObject: the scene's objects, their active state, components,
// lookup by name and SendMessage. Prefab assets are GameObjects kept out of the scene
// (internal ctor with asset = true): they get no messages until a copy of them is instantiated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Scene objects live in the static s_All list, which Find and Camera's lookups scan in
    /// creation order; an asset hierarchy stays out of it until EnterScene registers it and each
    /// child, then wakes whatever is active. SetActive and DestroyNow walk the hierarchy through
    /// ActivationChanged, which stops partway if a component's hook flips the object's active
    /// state, and destroying marks every component and child destroyed at once and drops them from
    /// s_All.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        internal bool m_DontDestroyOnLoad;
        readonly Transform m_Transform;

        /// <summary>
        /// Any int is accepted here, while Unity's layer setter rejects values outside 0 to 31 with
        /// an error.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
        /// its tag list.
        /// </summary>
        public string tag { get; set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            m_Name = name;
            m_IsAsset = asset;
            tag = "Untagged";
            m_Transform = new Transform();
            Attach(m_Transform);
            if (!asset) s_All.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_IsAsset) return false;
                for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy) ActivationChanged(!was);
        }

        // This object's activeInHierarchy flipped: Awake/OnEnable or OnDisable down the hierarchy.
        internal void ActivationChanged(bool active)
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (activeInHierarchy != active) return;
                if (c.m_Destroyed) continue;
                if (active) c.OnActivated();
                else c.OnDeactivated();
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf && !child.m_Destroyed) child.m_GameObject.ActivationChanged(active);
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        // A built (asset) hierarchy joins the scene: registered, then woken where active.
        internal void EnterScene()
        {
            Register();
            if (activeInHierarchy) ActivationChanged(true);
        }

        void Register()
        {
            m_IsAsset = false;
            s_All.Add(this);
            foreach (Component c in m_Components) c.OnAddedToScene();
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.Register();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (!m_IsAsset)
            {
                c.OnAddedToScene();
                if (activeInHierarchy) c.OnActivated();
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) list.Add((T)(object)c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive, true);
            return list.Count > 0 ? list[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive, false);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive, bool firstOnly)
        {
            if (includeInactive || activeInHierarchy)
            {
                foreach (Component c in m_Components)
                {
                    if (c.m_Destroyed || !(c is T)) continue;
                    list.Add((T)(object)c);
                    if (firstOnly) return;
                }
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                child.m_GameObject.Collect(list, includeInactive, firstOnly);
                if (firstOnly && list.Count > 0) return;
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                foreach (Component c in t.m_GameObject.m_Components)
                    if (!c.m_Destroyed && c is T) return (T)(object)c;
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in s_All)
                if (!go.m_Destroyed && go.activeInHierarchy && MatchesPath(go, name)) return go;
            return null;
        }

        // "a/b/c" names an object and its parents; a leading '/' pins the first name to a root.
        static bool MatchesPath(GameObject go, string path)
        {
            string[] parts = path.Trim('/').Split('/');
            Transform t = go.m_Transform;
            for (int i = parts.Length - 1; i >= 0; i--, t = t.m_Parent)
                if ((object)t == null || t.m_GameObject.m_Name != parts[i]) return false;
            return !path.StartsWith("/") || (object)t == null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (Component c in m_Components.ToArray())
                    if (c is MonoBehaviour && !c.m_Destroyed && ((MonoBehaviour)c).ReceiveMessage(methodName, value))
                        received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void DestroyNow()
        {
            if (activeInHierarchy) ActivationChanged(false);
            DestroyTree();
            m_Transform.Attach(null);
        }

        void DestroyTree()
        {
            foreach (Component c in m_Components.ToArray())
                if (!(c is Transform) && !c.m_Destroyed) c.DestroyComponent();
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.DestroyTree();
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            s_All.Remove(this);
        }
    }
}
