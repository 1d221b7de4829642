/// <summary>
/// 皮肤配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One skin row from a SkinConfig document. attrType and attrValue stay strings, id and mainType
/// become ints, and res and noLoopRes are split into string arrays.
/// </summary>
public class SkinDesc
{
    #region 私有数据
    /// <summary>
    /// 属性类型
    /// </summary>
    public string m_attrType;
    /// <summary>
    /// 属性值
    /// </summary>
    public string m_attrValue;
    /// <summary>
    /// 简介
    /// </summary>
    public string m_desc;
    /// <summary>
    /// 道具ID
    /// </summary>
    public int m_id;
    /// <summary>
    /// 主类型
    /// </summary>
    public int m_mainType;
    /// <summary>
    /// 名称
    /// </summary>
    public string m_name;
    /// <summary>
    /// 不循环播放动作
    /// </summary>
    public string[] m_noLoopRes;
    /// <summary>
    /// 资源
    /// </summary>
    public string[] m_res;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public SkinDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a wrong root name. Otherwise it walks the direct SkinDesc children in order
    /// and builds one object for each.
    /// </summary>
    static public SkinDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("SkinConfig");
        if (node == null)
        {
            return null;
        }
        List<SkinDesc> dataList = new List<SkinDesc>();
        XmlNodeList nodeList = node.SelectNodes("SkinDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            SkinDesc obj = new SkinDesc();
            // Unlike ItemDesc, attrType and attrValue are not converted to numbers here.
            obj.m_attrType = xmlElm.GetAttribute("attrType");
            obj.m_attrValue = xmlElm.GetAttribute("attrValue");
            obj.m_desc = xmlElm.GetAttribute("desc");
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_mainType = XmlHelper.Str2Int(xmlElm.GetAttribute("mainType"));
            obj.m_name = xmlElm.GetAttribute("name");
            // Str2StrArray splits noLoopRes and res independently, and nothing checks that names
            // in noLoopRes also appear in res.
            obj.m_noLoopRes = XmlHelper.Str2StrArray(xmlElm.GetAttribute("noLoopRes"));
            obj.m_res = XmlHelper.Str2StrArray(xmlElm.GetAttribute("res"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
