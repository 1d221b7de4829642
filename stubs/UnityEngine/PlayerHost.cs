// The Unity stand-in's own host API (not part of Unity): the player stand-in sets the folders and runs frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerHost
    {
        public const float FrameTime = 1f / 60f;

        internal static List<GameObject> s_objects = new List<GameObject>();
        internal static List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static List<AsyncOperation> s_sceneLoads = new List<AsyncOperation>();
        // Messages from a device plug-in (object name, method, argument), delivered the next frame.
        internal static List<string[]> s_pluginMessages = new List<string[]>();
        private static float s_fixedTime;
        private static Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        public static string ResourcesPath { get; set; } = Path.GetFullPath("Resources");
        public static string StreamingAssetsPath { get; set; } = Path.GetFullPath("StreamingAssets");
        public static string PersistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityPlayer");
        public static bool QuitRequested { get; internal set; }

        public static IEnumerable<GameObject> RootObjects
        {
            get
            {
                return s_objects.FindAll(go => !go.m_destroyed && go.transform.parent == null);
            }
        }

        public static void RunFrame()
        {
            Time.frameCount++;
            Time.unscaledTime += FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            // A pending scene load only destroys the root objects not marked to be kept and
            // reports itself done; unlike Unity's scene loading, it creates no objects of a new
            // scene.
            foreach (AsyncOperation op in s_sceneLoads.ToArray())
            {
                foreach (GameObject go in RootObjects)
                {
                    if (!go.m_keep)
                    {
                        DestroyNow(go);
                    }
                }
                op.isDone = true;
            }
            s_sceneLoads.Clear();
            foreach (string[] message in s_pluginMessages.ToArray())
            {
                s_pluginMessages.Remove(message);
                GameObject receiver = s_objects.Find(go => go.name == message[0] && !go.m_destroyed);
                if (receiver != null)
                {
                    receiver.SendMessage(message[1], message[2]);
                }
            }
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_started && mb.m_awoken && !mb.m_destroyed && mb.isActiveAndEnabled)
                {
                    mb.m_started = true;
                    IEnumerator routine = Call(mb, "Start", null) as IEnumerator;
                    if (routine != null)
                    {
                        mb.StartCoroutine(routine);
                    }
                }
            }
            float delta = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            while (Time.fixedDeltaTime > 0f && s_fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                s_fixedTime += Time.fixedDeltaTime;
                SendToStarted("FixedUpdate");
            }
            Time.deltaTime = delta;
            SendToStarted("Update");
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done)
                {
                    continue;
                }
                if (c.m_owner.m_destroyed || !c.m_owner.gameObject.activeInHierarchy)
                {
                    c.m_done = true;
                }
                else if (c.Ready)
                {
                    c.Step();
                }
            }
            s_coroutines.RemoveAll(c => c.m_done);
            SendToStarted("LateUpdate");
            foreach (KeyValuePair<Object, float> entry in s_destroyQueue.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    s_destroyQueue.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
            s_objects.RemoveAll(go => go.m_destroyed);
            Input.KeyReleased = KeyCode.None;
        }

        /// <summary>Sends a message (e.g. OnApplicationPause, OnApplicationQuit) to every live script.</summary>
        public static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_destroyed && mb.m_awoken)
                {
                    Call(mb, message, arg);
                }
            }
        }

        /// <summary>Ends the game as quitting Unity does: OnApplicationQuit, then every object destroyed.</summary>
        public static void Shutdown()
        {
            SendToAll("OnApplicationQuit", null);
            foreach (GameObject go in RootObjects)
            {
                DestroyNow(go);
            }
        }

        private static void SendToStarted(string message)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_started && !mb.m_destroyed && mb.isActiveAndEnabled)
                {
                    Call(mb, message, null);
                }
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                s_methods[type] = byName;
            }
            MethodInfo found;
            if (!byName.TryGetValue(name, out found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (m.Name == name && m.GetParameters().Length <= 1)
                        {
                            found = m;
                            break;
                        }
                    }
                }
                byName[name] = found;
            }
            return found;
        }

        internal static object Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null)
            {
                return null;
            }
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>Logs an exception from the game's code (a reflected call's own one), as Unity does,
        /// so that the caller goes on.</summary>
        public static void LogException(Exception ex)
        {
            Debug.LogError(ex is TargetInvocationException ? ex.InnerException : ex);
        }

        internal static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabled && !mb.m_onEnabled && !mb.m_destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.m_onEnabled = true;
                Call(mb, "OnEnable", null);
            }
        }

        internal static void Deactivate(MonoBehaviour mb)
        {
            if (mb.m_onEnabled)
            {
                mb.m_onEnabled = false;
                Call(mb, "OnDisable", null);
            }
        }

        internal static void ActivateTree(GameObject go, bool active)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null)
                {
                    continue;
                }
                if (active)
                {
                    Activate(mb);
                }
                else
                {
                    Deactivate(mb);
                    mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                if (child.gameObject.m_activeSelf)
                {
                    ActivateTree(child.gameObject, active);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    ActivateTree(go, false);
                }
                if (go.transform.parent != null)
                {
                    go.transform.parent.m_children.Remove(go.transform);
                }
                DestroyTree(go);
            }
            else if (c is MonoBehaviour)
            {
                MonoBehaviour mb = (MonoBehaviour)c;
                Deactivate(mb);
                mb.StopAllCoroutines();
                if (mb.m_awoken)
                {
                    Call(mb, "OnDestroy", null);
                }
                c.gameObject.m_components.Remove(c);
                c.m_destroyed = true;
            }
            else if (c != null && !(c is Transform))
            {
                c.gameObject.m_components.Remove(c);
                c.m_destroyed = true;
            }
            else if (c == null)
            {
                obj.m_destroyed = true;
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_awoken)
                {
                    mb.StopAllCoroutines();
                    Call(mb, "OnDestroy", null);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            foreach (Component c in go.m_components)
            {
                c.m_destroyed = true;
            }
            go.m_destroyed = true;
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(original, map);
            clone.m_activeSelf = false;
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            clone.name = original.name + "(Clone)";
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            clone.SetActive(original.m_activeSelf);
            return clone;
        }

        private static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(original.name);
            clone.m_activeSelf = original.m_activeSelf;
            clone.m_placeholder = original.m_placeholder;
            clone.m_text = original.m_text;
            clone.tag = original.tag;
            Transform from = original.transform, to = clone.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[original] = clone;
            map[from] = to;
            foreach (Component c in original.m_components)
            {
                if (!(c is Transform) && !c.m_destroyed)
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType());
                    if (c is Behaviour)
                    {
                        ((Behaviour)copy).m_enabled = ((Behaviour)c).m_enabled;
                    }
                    clone.Attach(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in from.m_children)
            {
                CloneTree(child.gameObject, map).transform.SetParent(to, false);
            }
            return clone;
        }

        // Copies what Unity serializes: public or [SerializeField] fields of serializable types; references to objects of
        // the cloned tree point at their clones, lists, arrays and [Serializable] classes are copied, delegates are left.
        // The engine's own components copy every field.
        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Engine components get every field assigned as is, with only Object references
            // redirected into the clone, so their arrays, lists and class instances end up shared
            // by original and clone; Unity's copy of an engine component shares none.
            bool engine = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                CopyDeclared(t, from, to, map, engine, 0);
            }
        }

        private static void CopyDeclared(Type t, object from, object to, Dictionary<Object, Object> map, bool all, int depth)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (all || (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType))
                {
                    f.SetValue(to, all ? Map(f.GetValue(from), map) : Copy(f.GetValue(from), map, depth));
                }
            }
        }

        private static bool Serializable(Type t)
        {
            if (t.IsArray)
            {
                t = t.GetElementType();
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                t = t.GetGenericArguments()[0];
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericType && !t.IsAbstract
                && (t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == typeof(Object).Assembly);
        }

        private static object Map(object value, Dictionary<Object, Object> map)
        {
            Object mapped;
            return value is Object && map.TryGetValue((Object)value, out mapped) ? mapped : value;
        }

        private static object Copy(object value, Dictionary<Object, Object> map, int depth)
        {
            // A struct is returned whole, keeping even fields Unity would not serialize, and a
            // null array, list or serializable-class field stays null; Unity's serializer resets
            // such struct fields and fills those null fields with an empty or new value.
            if (value == null || value is Object || value is string || value.GetType().IsValueType)
            {
                return Map(value, map);
            }
            if (depth > 7)
            {
                return null;
            }
            if (value is Array)
            {
                Array from = (Array)value;
                Array to = Array.CreateInstance(from.GetType().GetElementType(), from.Length);
                for (int i = 0; i < from.Length; i++)
                {
                    to.SetValue(Copy(from.GetValue(i), map, depth + 1), i);
                }
                return to;
            }
            if (value is IList)
            {
                IList to = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                {
                    to.Add(Copy(item, map, depth + 1));
                }
                return to;
            }
            Type type = value.GetType();
            object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                CopyDeclared(t, value, copy, map, false, depth + 1);
            }
            return copy;
        }
    }
}
