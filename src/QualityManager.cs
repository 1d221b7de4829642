using UnityEngine;

/// <summary>
/// Picture quality chosen in the settings page, kept in PlayerPrefs. Before any choice it reads
/// Medium, the lowest real level.
/// </summary>
public class QualityManager
{
    #region 单例实现
    private static QualityManager m_Instance = null;
    public static QualityManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new QualityManager();
            }

            return m_Instance;
        }
    }
    #endregion

    private const string QUALITY_KEY = "QualityLevel";

    private QUALITY_LEVEL m_QualityLevel = QUALITY_LEVEL.Medium;
    public QUALITY_LEVEL QualityLevel
    {
        get { return m_QualityLevel; }
        set
        {
            m_QualityLevel = value;
            PlayerPrefs.SetInt(QUALITY_KEY, (int)value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Reads the saved level; called once at start, before any component exists.
    /// </summary>
    public void InitQuality()
    {
        m_QualityLevel = (QUALITY_LEVEL)PlayerPrefs.GetInt(QUALITY_KEY, (int)QUALITY_LEVEL.Medium);
    }
}
