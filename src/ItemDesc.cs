/// <summary>
/// 道具配置实体类
/// </summary>
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One item row from an ItemConfig document. Numeric and flag attributes are converted, while text
/// and source fields such as dropSource, groupSource and resCode stay raw strings.
/// </summary>
public class ItemDesc
{
    #region 私有数据
    /// <summary>
    /// 属性类型
    /// </summary>
    public int m_attrType;
    /// <summary>
    /// 属性值
    /// </summary>
    public int m_attrValue;
    /// <summary>
    /// 可否出售
    /// </summary>
    public bool m_canSell;
    /// <summary>
    /// 可否使用
    /// </summary>
    public bool m_canUse;
    /// <summary>
    /// 描述
    /// </summary>
    public string m_desc;
    /// <summary>
    /// 掉落源
    /// </summary>
    public string m_dropSource;
    /// <summary>
    /// 分组ID
    /// </summary>
    public string m_groupSource;
    /// <summary>
    /// 道具Id
    /// </summary>
    public int m_id;
    /// <summary>
    /// 主类型
    /// </summary>
    public int m_mainType;
    /// <summary>
    /// 叠加上限
    /// </summary>
    public int m_maxNum;
    /// <summary>
    /// 名称
    /// </summary>
    public string m_name;
    /// <summary>
    /// 性别需求
    /// </summary>
    public int m_reqSex;
    /// <summary>
    /// 储存编码
    /// </summary>
    public string m_resCode;
    /// <summary>
    /// 卖出价格
    /// </summary>
    public int m_sellPrice;
    /// <summary>
    /// 子类型
    /// </summary>
    public int m_subType;
    /// <summary>
    /// 使用说明
    /// </summary>
    public string m_usage;
    /// <summary>
    /// 使用对象
    /// </summary>
    public int m_useObj;
    /// <summary>
    /// 道具价值：物品为1的物品为可用于兑换
    /// </summary>
    public int m_value;
    #endregion



    #region 构造析构

    /// <summary>
    /// 构造函数
    /// </summary>
    public ItemDesc()
    {
    }
    #endregion

    #region 静态方法
    /// <summary>
    /// Walks only the direct ItemDesc children of an ItemConfig root. The output array keeps
    /// document order and does not check that m_id is unique.
    /// </summary>
    static public ItemDesc[] Parse(string xmlText)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        // LoadXml throws XmlException on malformed text, so a broken file stops the whole parse
        // instead of skipping one item.
        doc.LoadXml(xmlText);
        // The XPath is evaluated from the document node, so it matches only a root element named
        // ItemConfig, not one nested deeper.
        XmlNode node = doc.SelectSingleNode("ItemConfig");
        if (node == null)
        {
            // A wrong root gives null, while a correct root with no items gives an empty array, so
            // callers must handle both.
            return null;
        }
        List<ItemDesc> dataList = new List<ItemDesc>();
        XmlNodeList nodeList = node.SelectNodes("ItemDesc");
        for (int i=0;i<nodeList.Count;i++)
        {
            XmlElement xmlElm = nodeList[i] as XmlElement;
            if (xmlElm == null)
            {
                continue;
            }
            // Each element gets a fresh object, so no values carry over from the previous item.
            ItemDesc obj = new ItemDesc();
            obj.m_attrType = XmlHelper.Str2Int(xmlElm.GetAttribute("attrType"));
            obj.m_attrValue = XmlHelper.Str2Int(xmlElm.GetAttribute("attrValue"));
            // canSell and canUse go through Str2Bool, and that helper decides which text counts as
            // true.
            obj.m_canSell = XmlHelper.Str2Bool(xmlElm.GetAttribute("canSell"));
            obj.m_canUse = XmlHelper.Str2Bool(xmlElm.GetAttribute("canUse"));
            obj.m_desc = xmlElm.GetAttribute("desc");
            obj.m_dropSource = xmlElm.GetAttribute("dropSource");
            // groupSource is kept as a string, unlike the int fields around it.
            obj.m_groupSource = xmlElm.GetAttribute("groupSource");
            obj.m_id = XmlHelper.Str2Int(xmlElm.GetAttribute("id"));
            obj.m_mainType = XmlHelper.Str2Int(xmlElm.GetAttribute("mainType"));
            obj.m_maxNum = XmlHelper.Str2Int(xmlElm.GetAttribute("maxNum"));
            obj.m_name = xmlElm.GetAttribute("name");
            obj.m_reqSex = XmlHelper.Str2Int(xmlElm.GetAttribute("reqSex"));
            obj.m_resCode = xmlElm.GetAttribute("resCode");
            obj.m_sellPrice = XmlHelper.Str2Int(xmlElm.GetAttribute("sellPrice"));
            obj.m_subType = XmlHelper.Str2Int(xmlElm.GetAttribute("subType"));
            obj.m_usage = xmlElm.GetAttribute("usage");
            obj.m_useObj = XmlHelper.Str2Int(xmlElm.GetAttribute("useObj"));
            obj.m_value = XmlHelper.Str2Int(xmlElm.GetAttribute("value"));
            dataList.Add(obj);
        }
        return dataList.ToArray();
    }
    #endregion
}
