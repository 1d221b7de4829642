/*
 * Holds one player's profile for friend lists: built from UserData, or created empty and filled
 * from the local player through SetPlayer.
 */
using netData;
public class User
{
    public string m_Cid;

    public string m_Name;

    public int m_Sex;  //性别

    public int m_Lv;

    public int m_Duan;

    public int m_Region;

    public int m_OffTime;
    public bool m_IsInteract;    //是否包含互动

    public int m_KillNum;

    public string m_IconUrl;    //头像地址
    public bool m_IsNew;  //是不是为新增玩家
    public User(UserData data)
    {
        m_Cid = data.cid;
        m_Name = data.name;
        m_Sex = data.sex;
        m_Lv = data.lv;
        m_Duan = data.dan;
        m_Region = data.region;
        m_OffTime = data.offTime;
        m_IsInteract = data.isInteract;
        m_KillNum = data.killNum;
        m_IconUrl = data.iconUrl;
        m_IsNew = data.isNew;        
    }

    public User()
    {
        
    }
    /// <summary>
    /// 设置玩家信息
    /// </summary>
    public void  SetPlayer()
    {
        // Only name, level, region, icon and cid are copied; m_Sex, m_Duan, m_KillNum, m_OffTime
        // and the two flags keep what they held before, which for a new User are the defaults.
        m_Name = GamePlayer.Instance.Name;
        m_Lv = GamePlayer.Instance.Lv;
        m_Region = GamePlayer.Instance.Region;
        m_IconUrl = GamePlayer.Instance.IconUrl;
        m_Cid = GamePlayer.Instance.Cid;
    }
}
