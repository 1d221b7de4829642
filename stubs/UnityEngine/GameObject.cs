// Stand-in for Unity's GameObject: holds a Transform and components; placeholders grow the components asked of them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_placeholder;
        internal bool m_keep;
        internal bool m_asset;
        /// <summary>A placeholder's text from its prefab's texts file, for a component with a text field.</summary>
        internal string m_text;
        private Transform m_transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            PlayerHost.s_objects.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_activeSelf && !m_destroyed && !m_asset && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (was != activeInHierarchy)
            {
                PlayerHost.ActivateTree(this, value);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            // Setting a new component's public text field from the placeholder's m_text is this
            // stub's own step; Unity's AddComponent sets no fields.
            FieldInfo text = m_text == null ? null : type.GetField("text");
            if (text != null)
            {
                text.SetValue(c, m_text);
            }
            if (activeInHierarchy && c is MonoBehaviour)
            {
                PlayerHost.Activate((MonoBehaviour)c);
            }
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour)
            {
                PlayerHost.s_behaviours.Add((MonoBehaviour)c);
            }
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                {
                    return c;
                }
            }
            // A placeholder adds and returns any missing concrete component type asked for, where
            // Unity's GetComponent returns null.
            if (m_placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                return AddComponent(type);
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            // Collect skips an object that is inactive in the hierarchy, so an inactive object
            // reports no components here, unlike Unity's GetComponents.
            Collect(list, false, true);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : m_placeholder ? GetComponent<T>() : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive, false);
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.parent)
            {
                T[] own = t.gameObject.GetComponents<T>();
                if (own.Length > 0)
                {
                    return own[0];
                }
            }
            return default(T);
        }

        private void Collect<T>(List<T> list, bool includeInactive, bool selfOnly)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_components)
            {
                if (c is T && !c.m_destroyed)
                {
                    list.Add((T)(object)c);
                }
            }
            if (!selfOnly)
            {
                foreach (Transform child in m_transform.m_children)
                {
                    child.gameObject.Collect(list, includeInactive, false);
                }
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // Active state is not checked, so scripts on inactive objects get the message; Unity
            // sends no messages to inactive objects.
            bool received = false;
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour && PlayerHost.FindMethod(c.GetType(), methodName) != null)
                {
                    received = true;
                    PlayerHost.Call((MonoBehaviour)c, methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
            }
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
            // A blank child of a missing prefab is not taken for a scene object of the same name
            // (the joystick "Move/Bk" for the battle scene's "Bk").
            foreach (GameObject go in PlayerHost.s_objects)
            {
                if (go.name == parts[0] && go.activeInHierarchy && (go.transform.parent == null || (parts.Length == 1 && !go.m_placeholder)))
                {
                    if (parts.Length == 1)
                    {
                        return go;
                    }
                    Transform t = go.transform.Find(parts[1]);
                    if (t != null)
                    {
                        return t.gameObject;
                    }
                }
            }
            // With no match, a new placeholder object is made and used instead of the null that
            // Unity returns.
            GameObject blank = new GameObject(parts[0]);
            blank.m_placeholder = true;
            return parts.Length == 1 ? blank : blank.transform.Find(parts[1]).gameObject;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in PlayerHost.s_objects)
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            // With no match, this makes a tagged placeholder rather than returning null as Unity
            // does.
            GameObject blank = new GameObject(tag);
            blank.tag = tag;
            blank.m_placeholder = true;
            return blank;
        }
    }
}
