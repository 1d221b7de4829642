// Stand-in for Unity's Resources: text assets and images from files under PlayerHost.ResourcesPath; prefabs and other art come back blank,
// but for the texts that a file beside a prefab (its path plus ".txt", "child/path text" a line) gives its children.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] s_textExtensions = { ".bytes", ".txt", ".xml", ".json", "" };
        private static Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();

        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(PlayerHost.ResourcesPath, path);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (string ext in s_textExtensions)
                {
                    if (File.Exists(file + ext))
                    {
                        return Named(new TextAsset(File.ReadAllBytes(file + ext)), path);
                    }
                }
                if (type == typeof(TextAsset))
                {
                    return null;
                }
            }
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                GameObject prefab;
                if (!s_prefabs.TryGetValue(path, out prefab) || prefab == null)
                {
                    prefab = new GameObject(Path.GetFileName(path));
                    prefab.m_placeholder = true;
                    prefab.m_asset = true;
                    PlayerHost.s_objects.Remove(prefab);
                    if (File.Exists(file + ".txt"))
                    {
                        foreach (string line in File.ReadAllLines(file + ".txt"))
                        {
                            string[] pair = line.Split(new char[] { ' ' }, 2);
                            prefab.transform.Find(pair[0]).gameObject.m_text = pair[1];
                        }
                    }
                    s_prefabs[path] = prefab;
                }
                return prefab;
            }
            // Unlike Unity, whose Load returns null for a missing file, this branch still returns
            // a blank 2x2 texture when no image file exists.
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                foreach (string ext in new string[] { ".png", ".jpg" })
                {
                    if (File.Exists(file + ext))
                    {
                        tex.LoadImage(File.ReadAllBytes(file + ext));
                    }
                }
                return Named(tex, path);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return ((GameObject)Load(path, typeof(GameObject))).GetComponent(type);
            }
            return Named((Object)Activator.CreateInstance(type, true), path);
        }

        private static Object Named(Object asset, string path)
        {
            asset.name = Path.GetFileName(path);
            return asset;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            // The operation is finished at once here, whereas Unity's unloading completes on a
            // later frame.
            op.isDone = true;
            return op;
        }
    }
}
