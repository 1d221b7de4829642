/// <summary>
/// 神秘商城配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One mystery-store row from a StoreConfig document. dropSource is split into an int array, and
/// every other field except name and desc is an int.
/// </summary>
public class StoreDesc
{
    #region 私有数据
    /// <summary>
    /// 道具ID
    /// </summary>
    public int m_id;
    /// <summary>
    /// 名称
    /// </summary>
    public string m_name;
    /// <summary>
    /// 描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// 掉落源
    /// </summary>
    public int[] m_dropSource;
    /// <summary>
    /// 储存编码
    /// </summary>
    public int m_resCode;
    /// <summary>
    /// 开始日期
    /// </summary>
    public int m_open;
    /// <summary>
    /// 排序
    /// </summary>
    public int m_order;
    #endregion

    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public StoreDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Returns null for a root not named StoreConfig. Otherwise it returns one object per direct
    /// StoreDesc child, in document order, not in m_order order.
    /// </summary>
    static public StoreDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlText);
        XmlNode node = doc.SelectSingleNode("StoreConfig");
        if (node == null)
        {
            return null;
        }
        List<StoreDesc> dataList = new List<StoreDesc>();
        XmlNodeList nodeList = node.SelectNodes("StoreDesc");
        for (int i = 0; i < nodeList.Count; i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            StoreDesc obj = new StoreDesc();
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_name = xmlElm.GetAttribute("name");
            obj.m_desc = xmlElm.GetAttribute("desc");
            // Str2IntArray splits and converts dropSource, so the field is numeric here, unlike
            // ItemDesc where it stays a string.
            obj.m_dropSource = XmlHelper.Str2IntArray(xmlElm.GetAttribute("dropSource"));
            obj.m_resCode = XmlHelper.Str2Int(xmlElm.GetAttribute("resCode"));
            obj.m_open = XmlHelper.Str2Int(xmlElm.GetAttribute("open"));
            // order is read, but the parser does not sort by it, so callers must sort if they need
            // to.
            obj.m_order = XmlHelper.Str2Int(xmlElm.GetAttribute("order"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
