using UnityEngine;

/// <summary>
/// Loads the game's packaged assets by name and folder. The game ships no asset bundles, so each
/// asset is read from Resources at "path/name"; that load is immediate, so progress is whole as
/// soon as Init has found the assets.
/// </summary>
public class DownloadManager : MonoBehaviour
{
    #region Instance
    private static DownloadManager m_Instance = null;
    public static DownloadManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    #endregion

    public event CommonVoidDelegate UpdateProgressEvent;

    private float m_DownloadProgress = 0f;
    /// <summary>
    /// 0..1
    /// </summary>
    public float DownloadProgress
    {
        get { return m_DownloadProgress; }
    }

    void Awake()
    {
        m_Instance = this;
    }

    /// <summary>
    /// False when the packaged config tables are missing (DefineConfig, the first one read).
    /// </summary>
    public bool Init()
    {
        if (LoadAssetByBundle<TextAsset>(RES_DEF.XML_DEFINE_CONFIG, RES_DEF.RESPATH_CONFIG_DATA) == null)
        {
            return false;
        }

        m_DownloadProgress = 1f;
        if (UpdateProgressEvent != null)
        {
            UpdateProgressEvent();
        }
        return true;
    }

    public T LoadAssetByBundle<T>(string name, string path) where T : UnityEngine.Object
    {
        return Resources.Load(path + "/" + name, typeof(T)) as T;
    }
}
