// Stands in for UnityEngine.Component and UnityEngine.Behaviour: a part attached to a
// GameObject (lookups and SendMessage forward to it) and the enabled flag.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Lookups and SendMessage pass straight to the owning GameObject, so they follow its search
    /// rules; DestroyNow runs the deactivation hook and then takes the component out of its
    /// GameObject's list at once, and for a Transform it only logs the same error Unity gives.
    /// </summary>
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return (object)m_GameObject == null ? null : m_GameObject.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }

        // Engine hooks: joining the scene, the GameObject becoming active or inactive in the hierarchy.
        internal virtual void OnAddedToScene() { }
        internal virtual void OnActivated() { }
        internal virtual void OnDeactivated() { }

        internal override void DestroyNow()
        {
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            OnDeactivated();
            DestroyComponent();
        }

        internal virtual void DestroyComponent()
        {
            m_Destroyed = true;
            if ((object)m_GameObject != null) m_GameObject.m_Components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                EnabledChanged();
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && (object)m_GameObject != null && m_GameObject.activeInHierarchy; } }

        internal virtual void EnabledChanged() { }
    }
}
