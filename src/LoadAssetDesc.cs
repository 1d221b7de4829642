/*
 * Turns XML text into an array of asset load descriptions, one for each LoadAssetDesc element
 * directly under the root element named by RES_DEF.ASSET_DATA, copying five attributes of each
 * into a new object.
 */
using System.Collections.Generic;
using System.Xml;

public class LoadAssetDesc
{
    public string m_name;
    public string m_assetType;
    public string m_bundle;
    public string m_module;
    public bool m_cache;

    public static LoadAssetDesc[] Parse(string xmlText)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlText);
        
        // The XPath runs from the document node, so it matches only a top-level element; a missing
        // root gives null, while a root with no entries gives an empty array.
        XmlNode root = xmlDoc.SelectSingleNode(RES_DEF.ASSET_DATA);
        if (root == null) return null;

        List<LoadAssetDesc> listDesc = new List<LoadAssetDesc>();
        XmlNodeList listNode = root.SelectNodes("LoadAssetDesc");
        for (int i = 0; i < listNode.Count; ++i)
        {
            XmlElement element = listNode[i] as XmlElement;
            if (element == null) continue;

            LoadAssetDesc desc = new LoadAssetDesc();
            desc.m_name = element.GetAttribute("name");
            desc.m_assetType = element.GetAttribute("assetType");
            desc.m_bundle = element.GetAttribute("bundle");
            desc.m_module = element.GetAttribute("module");
            desc.m_cache = XmlHelper.Str2Bool(element.GetAttribute("cache"));

            listDesc.Add(desc);
        }

        return listDesc.ToArray();
    }
}
