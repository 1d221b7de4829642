/*
 * Holds one leaderboard entry copied field by field from a netData RankData message, plus the
 * RankDesc config row looked up by its dan. The constructor and UpdateData apply the same mapping,
 * so an entry can be built once and refreshed in place.
 */
using netData;

public class Rank
{
    private int m_PlayerRank;                    //排名
    private string m_Cid;                        //cid
    private string m_Name;                       //名字
    private int m_Dan;                           //段位
    private int m_Area;                          //区域
    private int m_Lv;                            //等级
    private string m_iconUrl;                    //头像地址
    private int m_Sex;                           //性别
    private RankDesc m_BaseData;                 //基础数据（根据段位从配置表获取）

    /// <summary>
    /// 消息建立
    /// </summary>
    /// <param name="data"></param>
    public Rank(RankData data)
    {
        m_Sex = data.sex;
        // Lv is filled from the message's value field.
        m_Lv = data.value;
        m_Dan = data.dan;
        m_Cid = data.cid;
        m_Area = data.region;
        m_Name = data.name;
        m_PlayerRank = data.rank;
        m_iconUrl = data.iconUrl;

        // BaseData is looked up by dan, so it follows the dan in the message; UpdateData repeats
        // the lookup for the same reason.
        m_BaseData = DataManager.Instance.RankDescContainer.GetData(data.dan);
    }

    public int PlayerRank
    {
        get { return m_PlayerRank; }
    }

    public string Cid
    {
        get { return m_Cid; }
    }

    public string Name
    {
        get { return m_Name; }
    }

    public int Dan
    {
        get { return m_Dan; }
    }

    public int Area
    {
        get { return m_Area; }
    }

    public int Lv
    {
        get { return m_Lv; }
    }

    public string IconUrl { get { return m_iconUrl; } }

    public int Sex
    {
        get { return m_Sex; }
    }

    public RankDesc BaseData { get { return m_BaseData; } }

    /// <summary>
    /// Overwrites every field using the constructor's mapping, so a cached entry stays consistent
    /// with new data; when adding a field, change both methods together.
    /// </summary>
    public void UpdateData(RankData data)
    {
        m_Sex = data.sex;
        m_Lv = data.value;
        m_Dan = data.dan;
        m_Cid = data.cid;
        m_Area = data.region;
        m_Name = data.name;
        m_PlayerRank = data.rank;
        m_iconUrl = data.iconUrl;
        m_BaseData = DataManager.Instance.RankDescContainer.GetData(data.dan);
    }
}
