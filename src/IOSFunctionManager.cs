/// <summary>
/// Rank, sign-in, lottery and gift code stay hidden while an iOS store audit is on; otherwise all
/// are open. GameStart turns the audit on when the version config names an ads unit.
/// </summary>
public class IOSFunctionManager
{
    #region 单例实现
    private static IOSFunctionManager m_Instance = null;
    public static IOSFunctionManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new IOSFunctionManager();
            }

            return m_Instance;
        }
    }
    #endregion

    private bool m_IsIOSAudit = false;

    public void SetIOSAuditState(bool isAudit)
    {
        m_IsIOSAudit = isAudit;
    }

    public bool IsOpenRank
    {
        get { return !m_IsIOSAudit; }
    }

    public bool IsOpenSign
    {
        get { return !m_IsIOSAudit; }
    }

    public bool IsOpenLottery
    {
        get { return !m_IsIOSAudit; }
    }

    public bool IsOpenGiftCode
    {
        get { return !m_IsIOSAudit; }
    }
}
