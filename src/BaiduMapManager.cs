/*
 * Stores the player's location as province name, location type and coordinates. One Init overload
 * takes a region id directly. The other reads a location result table, announces that location
 * finished, normalises the province through the province config and sends the region id and
 * coordinates to the server.
 */
using System;
using System.Collections;

/// <summary>
/// 百度Map工具类
/// </summary>
public class BaiduMapManager
{
    public string m_Province;
    public int m_LocType;
    public double m_Latitude;
    public double m_Lontitude;

    public BaiduMapManager()
    {
    }

    public void Init(int region)
    {
        // Region 0 stands for no known region and shows the localised unknown-area text instead of
        // a lookup.
        if (region == 0)
        {
            m_Province = UIHelper.GetLanguageText("UnknownArea");
        }
        else
        {
            m_Province = DataManager.Instance.ProvincialContainer.GetProvinceById(region);
        }
    }

    public void Init(Hashtable ht)
    {
        m_Province = GetStringData(ht, "province");
        m_LocType = GetIntData(ht, "locType");
        m_Latitude = GetDoubleData(ht, "latitude");
        m_Lontitude = GetDoubleData(ht, "lontitude");

        Debuger.LogWarning("Location LocType : " + m_LocType);
        Debuger.LogWarning("Location m_weidu : " + m_Latitude);
        Debuger.LogWarning("Location m_jingdu : " + m_Lontitude);
        // The event fires before the province is normalised below, so listeners at that moment
        // still see the raw name from the table.
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.BaiduLocationFinished);

        // Name to code and back to name, so m_Province ends up in the config's own spelling; the
        // same regionId is what the server receives.
        int regionId = DataManager.Instance.ProvincialContainer.GetProvinceCodeByName(m_Province);
        Debuger.LogWarning("ProvinceConfig  Get Region id : " + regionId);
        m_Province = DataManager.Instance.ProvincialContainer.GetProvinceById(regionId);
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendLocationData(regionId,m_Latitude,m_Lontitude);
    }

    #region 私有函数

    private int GetIntData(Hashtable ht, string key)
    {
        // A missing or unparsable value yields Int32.MaxValue rather than 0, so it stays distinct
        // from a real zero; GetDoubleData does the same with Double.MaxValue.
        int res = Int32.MaxValue;
        if (ht.ContainsKey(key) && Int32.TryParse(ht[key].ToString(), out res))
        {
            return res;
        }
        else
        {
            Debuger.LogWarning("string to int is failed : " + key);
            return Int32.MaxValue;
        }
    }

    private string GetStringData(Hashtable ht, string key)
    {
        if (ht.ContainsKey(key))
        {
            return ht[key].ToString();
        }

        return string.Empty;
    }

    private double GetDoubleData(Hashtable ht, string key)
    {
        double res = Double.MaxValue;
        if (ht.ContainsKey(key) && double.TryParse(ht[key].ToString(), out res))
        {
            return res;
        }
        else
        {
            Debuger.LogWarning("string to double is failed : " + key);
            return Double.MaxValue;
        }
    }
    #endregion
}
