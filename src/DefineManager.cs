using System.Collections.Generic;

/// <summary>
/// Client switches read from the DefineConfig table (DefineDesc rows of key and value). Keys used:
/// "IsDebug" ("1"/"true" turns on logging and the fps counter) and "2144QQShareImgUrl" (image
/// of QQ shares).
/// </summary>
public class DefineManager
{
    #region 单例实现
    private static DefineManager m_Instance = null;
    public static DefineManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new DefineManager();
            }

            return m_Instance;
        }
    }
    #endregion

    private Dictionary<string, string> m_DefineDic = new Dictionary<string, string>();

    /// <summary>
    /// Runs again on every config load, so the table is read afresh. False when the table is
    /// missing or has no DefineConfig root; the first row of a repeated key is kept.
    /// </summary>
    public bool ParseDefineConfig()
    {
        m_DefineDic.Clear();
        string xmlText = ResourcesManager.Instance.LoadConfigXML(RES_DEF.XML_DEFINE_CONFIG);
        if (string.IsNullOrEmpty(xmlText))
        {
            return false;
        }

        DefineDesc[] data = DefineDesc.Parse(xmlText);
        if (data == null)
        {
            return false;
        }

        for (int i = 0; i < data.Length; i++)
        {
            if (m_DefineDic.ContainsKey(data[i].m_key))
            {
                Debuger.LogWarning("DefineManager: repeated key@" + data[i].m_key);
                continue;
            }
            m_DefineDic.Add(data[i].m_key, data[i].m_value);
        }
        return true;
    }

    public bool IsDebug()
    {
        string value;
        return m_DefineDic.TryGetValue("IsDebug", out value) && XmlHelper.Str2Bool(value);
    }

    public string Get2144QQShareImgUrl()
    {
        string value;
        m_DefineDic.TryGetValue("2144QQShareImgUrl", out value);
        return value ?? string.Empty;
    }
}
