/*
 * Loads avatar entries from FaceConfig keyed by string id. GetPhoto maps an id to its resource
 * code, and GetLocalPhotoList copies every entry out.
 */
using System.Collections.Generic;

public class FaceDescContainer : DescContianer
{
    private Dictionary<string, FaceDesc> m_FaceDescDic;

    public string GetPhoto(string id)
    {
        FaceDesc faceDesc = null;
        m_FaceDescDic.TryGetValue(id, out faceDesc);
        // An unknown id gives an empty string instead of null.
        if (faceDesc != null)
        {
            return faceDesc.m_resCode;
        }
        else
        {
            return string.Empty;
        }
    }

    public List<FaceDesc> GetLocalPhotoList()
    {
        // Builds a fresh list on each call, so callers can change it without touching the
        // dictionary; entries follow the dictionary's enumeration order.
        List<FaceDesc> tempList = new List<FaceDesc>();
        foreach (KeyValuePair<string, FaceDesc> keyValue in m_FaceDescDic)
        {
            tempList.Add(keyValue.Value);
        }
        return tempList;
    }

    public override void Load()
    {
        m_FaceDescDic = new Dictionary<string, FaceDesc>();
        string xmlText = ResourcesManager.Instance.LoadConfigXML("FaceConfig");
        FaceDesc[] data = FaceDesc.Parse(xmlText);
        for (int i = 0; i < data.Length; i++)
        {
            // A repeated id is logged as an error and the first entry is kept.
            if (!m_FaceDescDic.ContainsKey(data[i].m_id))
            {
                m_FaceDescDic.Add(data[i].m_id, data[i]);
            }
            else
            {
                Debuger.LogError("FaceConfig id repeated: " + data[i].m_id);
            }
        }
    }
}
