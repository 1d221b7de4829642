/*
 * Loads game assets by folder and name and keeps a name-keyed dictionary of objects handed to it,
 * such as downloaded textures. Most loaders build a path with GetAssetName and read it with
 * Resources.Load. LoadAssetByBundle checks the dictionary first and otherwise asks DownloadManager
 * for a bundle asset, while LoadAssetOTA reads only the dictionary. Instance is created on first
 * access, and the dictionary lives as long as it does, until entries are removed or
 * UnloadAllAssets clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

public class ResourcesManager
{
    private Dictionary<string, UnityEngine.Object> m_ResourcesDic;
	public ResourcesManager()
	{
        m_ResourcesDic = new Dictionary<string, UnityEngine.Object>();
	}

    #region Instance
    private static ResourcesManager _Instance = null;
    public static ResourcesManager Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new ResourcesManager();
            }
            return _Instance;
        }
    }
    #endregion


	/// <summary>
    /// 缓存远端资源
    /// </summary>
    /// <param name="name"></param>
    /// <param name="res"></param>
    public void CacheResources(string name, UnityEngine.Object res)
    {
        // A second object under an existing name is not stored; the first one is kept and an error
        // is logged.
        if (!m_ResourcesDic.ContainsKey(name))
        {
            m_ResourcesDic.Add(name, res);
        }
        else
        {
            Debuger.LogError(name + " : has loaded...");
        }
    }

    public bool IsExsitRes(string name)
    {
        return m_ResourcesDic.ContainsKey(name);
    }

    public string GetClientConfig()
    {
        TextAsset textAsset = LoadInternalAsset<TextAsset>(RES_DEF.XML_CLIENT_CONFIG);
        if(textAsset != null)
        {
            // The asset holds gzip-compressed bytes, which are inflated and read as UTF-8 text; if
            // the asset is missing the caller gets an empty string rather than null.
            byte[] bytes = UnEncryptionBinary(textAsset.bytes);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        return string.Empty;
    }

    /// <summary>
    /// 读取配置数据
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public string LoadConfigXML(string name)
    {
            // With encryption false, LoadXMLAsset returns the asset's text as it is, without
            // inflating it.
            bool encryption = false;
            return LoadXMLAsset(name, RES_DEF.RESPATH_CONFIG_DATA, encryption);
    }

/// <summary>
    /// 加载XML
    /// </summary>
    /// <param name="name"></param>
    /// <param name="path"></param>
    /// <param name="encryption"></param>
    /// <returns></returns>
    private string LoadXMLAsset(string name, string path, bool encryption)
    {
        TextAsset asset = LoadAssetByBundle<TextAsset>(name, path);
        if (asset != null)
        {
            if (encryption)
            {
                byte[] bytes = UnEncryptionBinary(asset.bytes);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            
            return asset.text;
        }
        return string.Empty;
    }

    
  

    #region Template
    /// <summary>
    /// 创建人模
    /// </summary>
    /// <param name="name"></param>
    /// <param name="path"></param>
    /// <returns></returns>
    public GameObject CreatePrefab(string name, string path = RES_DEF.RESPATH_PREFABS)
    {
        GameObject templateObj = LoadPrefab(name, path);
        if (templateObj == null)
        {
            Debuger.LogWarning(string.Format("ResourcesManager create prefab failed. Load prefab {0}/{1}", path, name));
            return null;
        }
        // The loaded prefab is only a template; each call returns a new scene copy, or null when
        // the prefab is missing.
        return GameObject.Instantiate(templateObj) as GameObject;
    }

    #endregion

    #region UI
    /// <summary>
    /// 读取UI模板
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public GameObject LoadUIPrefab(string name)
    {
        return LoadPrefab(name, RES_DEF.RESPATH_UI_View);
    }

    public GameObject LoadUIAtlas(string name)
    {
        return LoadPrefab(name, RES_DEF.RESPATH_UI_ATLAS);
    }

    public Texture2D LoadUITexture(string name)
    {
        return LoadTexture(name, RES_DEF.RESPATH_UI_TEXTURE);
    }

    public Material LoadUIMaterial(string name)
    {
        return LoadAsset<Material>(name, RES_DEF.RESPATH_UI_MATERIAL);
    }

    #endregion

    #region Mat

    public Texture2D LoadTexture(string name, string path)
    {
        return LoadAsset<Texture2D>(name, path);
    }

    public Sprite LoadSpriteFromPrefab(string name)
    {
        // Expects the prefab under Sprite to carry a SpriteRenderer and returns that renderer's
        // sprite.
        return LoadPrefab(name, RES_DEF.RESPATH_SPRITE).GetComponent<SpriteRenderer>().sprite;
    }

    public GameObject LoadPrefab(string name, string path)
    {
        return LoadAsset<GameObject>(name, path);
    }
    #endregion

    #region Audio

    public AudioClip LoadAudio(string name)
    {
        return LoadAsset<AudioClip>(name, RES_DEF.RESPATH_AUDIO);
    }

    #endregion

    #region asset

    public T LoadAsset<T>(string name, string path) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        string loadPath = GetAssetName(name, path);
        UnityEngine.Object o = null;

            // This path reads only from Resources and never consults the memory dictionary.
            o = LoadInternalAsset<T>(loadPath);

        if (o == null)
        {
            Debuger.LogWarning("ResourcesManager: load asset is not exist. loadPath@" + loadPath);
        }
        return o as T;
    }

    private T LoadAssetByBundle<T>(string name, string path) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        string loadPath = GetAssetName(name, path);
        UnityEngine.Object o = null;

        // 内存
        if (!m_ResourcesDic.TryGetValue(loadPath, out o))
        {
            // package 使用包文件形式
            o = DownloadManager.Instance.LoadAssetByBundle<T>(name, path);
        }

        if (o == null)
        {
            Debuger.LogWarning("ResourcesManager: load asset is not exist. loadPath@" + loadPath);
        }
        return o as T;
    }

    private T LoadInternalAsset<T>(string loadPath) where T : UnityEngine.Object
    {

        return Resources.Load(loadPath, typeof(T)) as T;
    }

    /// <summary>
    /// Returns null and logs a warning when the name was never cached, for instance before its
    /// download completes.
    /// </summary>
    public T LoadAssetOTA<T>(string name) where T : UnityEngine.Object
    {
        UnityEngine.Object o = null;
        // 内存
        if (!m_ResourcesDic.TryGetValue(name, out o))
        {
            Debuger.LogWarning("It not exist in air. You must be download first: " + name);
        }

        return o as T;
    }

    private string GetAssetName(string name, string path)
    {
        // For example, name click with path Audio gives Audio/click; a null or empty path yields
        // the name alone.
        return string.IsNullOrEmpty(path) ? name : path + "/" + name;
    }
    #endregion

    #region Encryption
    /// <summary>
    /// Inflates gzip data by reading 4096-byte chunks into a growing stream until Read returns
    /// zero, then returns all the bytes collected.
    /// </summary>
    private byte[] UnEncryptionBinary(byte[] data)
    {
        MemoryStream o = new MemoryStream();
        GZipInputStream inflater = new GZipInputStream(new MemoryStream(data));
        byte[] buffer = new byte[4096];
        while (true)
        {
            int read = inflater.Read(buffer, 0, buffer.Length);

            if (read <= 0)
            {
                break;
            }

            o.Write(buffer, 0, read);
        }

        return o.ToArray();
    }



    public UnityEngine.Object GetResObj(string loadPath)
    {
        UnityEngine.Object o = null;
        m_ResourcesDic.TryGetValue(loadPath, out o);
        return o;
    }

    public void RemoveResource(string name)
    {
        if (m_ResourcesDic.ContainsKey(name))
        {
            m_ResourcesDic[name] = null;
            m_ResourcesDic.Remove(name);
        }
    }
    #endregion

    /// <summary>
    /// 清空资源
    /// </summary>
    public void UnloadAllAssets()
    {
        // Entries are cleared first so the dictionary no longer holds references and
        // Resources.UnloadUnusedAssets can release those objects; a full garbage collection
        // follows.
        m_ResourcesDic.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
