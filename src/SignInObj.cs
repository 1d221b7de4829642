/*
 * Drives one day cell of a sign-in calendar owned by a SignView. Init reads the registration date
 * and the current server date from the activity manager's sign data. UpdateSign then decides a
 * display type for the day (today, past unsigned, signed, or not available) and sets the matching
 * markers, mask and reward icon. Clicks on the cell or its mask report the day and a state code
 * back to SignView through RefreshButton, using the same codes 1 to 4 as the type constants. Days
 * in the current server month are checked against daylist, and days in other months against
 * dayBeforelist.
 */
using UnityEngine;
using System.Collections.Generic;
public class SignInObj : IGroup
{
    private GameObject m_ObjSigned;

    private UILabel m_LblDay;

    private UISprite m_SprIcon;

    private GameObject m_ObjMark;

    private SignView m_Sign;

    private GameObject m_ObjMask;

    private UISprite m_SprSelect;

    private GameObject m_ObjRepair;

    /// <summary>
    /// Day of month this cell currently shows; it is set in UpdateSign and read by both click
    /// handlers.
    /// </summary>
    private int day;

    public int resignDay;

    private GameObject m_ObjToday;

    private int yearLogin;

    private int monthLogin;

    private int dayLogin;

    /// <summary>
    /// Current server date parts; together with the registration date parts above, they decide
    /// which days can be signed or re-signed.
    /// </summary>
    int SignDay;

    int SignYear;

    int SignMonth;

    /// <summary>
    /// Display state chosen by the two Check methods, with values 1-4 matching the codes sent to
    /// RefreshButton.
    /// </summary>
    int type = TYPE_AFTERTODAY;

    private const int TYPE_TODAY = 1;

    private const int TYPE_BEFOREDAY = 2;

    private const int TYPE_SIGNEDDAY = 3;

    private const int TYPE_AFTERTODAY = 4;

    /// <summary>
    /// Month last passed to UpdateSign; OnClickResign compares it with SignMonth to pick which day
    /// list applies.
    /// </summary>
    private int ClickMonth = 9;
    protected override void Init(IControlContiner ownerContainer)
    {
        m_Sign = ownerContainer as SignView;

        m_ObjToday = GetChild("today");
        m_ObjSigned = GetChild("signed");
        m_LblDay = GetChild<UILabel>("day");
        m_SprIcon = GetChild<UISprite>("icon");
        m_ObjMark = GetChild("Sprite");
        m_SprSelect = GetChild<UISprite>("select");
        m_ObjMask = GetChild("mask");
        m_ObjRepair = GetChild("repair");
        UIEventListener.Get(m_ObjMask).onClick += OnClickMask;

        UIEventListener.Get(m_UIGameObj).onClick += OnClickResign;
        // The date parts are parsed from the sign data only here, so the cell keeps the dates that
        // held when it was initialised.
        monthLogin = int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.regTime));
        dayLogin = int.Parse(CommonHelper.GetDay(GamePlayer.Instance.GetActivityManager().m_SignData.regTime));

        SignDay = int.Parse(CommonHelper.GetDay(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
        SignYear = int.Parse(CommonHelper.GetYear(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
        yearLogin = int.Parse(CommonHelper.GetYear(GamePlayer.Instance.GetActivityManager().m_SignData.regTime));
        SignMonth = int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
    }

    public void UpdateSign(SignInDesc desc, int year, int month)
    {
        Show();
        // Every indicator is reset first, because a cell is reused for different days and months.
        m_ObjToday.SetActive(false);
        m_ObjRepair.SetActive(false);
        m_SprIcon.gameObject.SetActive(true);
        m_LblDay.color = new Color(0.902f, 0.745f, 0.627f);
        ClickMonth = month;
        day = desc.m_day;

        // The mask and reward icon are set before the type check, so a signed type can then hide
        // the icon in favour of the mark.
        RefreshItem(desc,month);
        m_ObjSigned.SetActive(false);
        // The server's current month uses daylist through CheckSignDayType, and any other month
        // uses dayBeforelist.
        if (month == SignMonth)
        {
            CheckSignDayType(desc.m_day);
        }
        else
        {
            CheckSignDayPreviousType(year, desc.m_month, desc.m_day);
        }

        m_UIGameObj.name = desc.m_day.ToString();
        m_LblDay.text = desc.m_day.ToString();
        m_ObjMark.SetActive(false);
        m_SprSelect.color = new Color(1, 1, 1, 0f);
        // TYPE_TODAY also checks this cell's toggle, TYPE_SIGNEDDAY swaps the reward icon for the
        // mark, TYPE_BEFOREDAY shows the re-sign marker, and TYPE_AFTERTODAY leaves the cell
        // plain.
        if (type == TYPE_TODAY)
        {
            m_ObjToday.SetActive(true);
            m_UIGameObj.GetComponent<UIToggle>().value = true;
            m_LblDay.color = Color.white;
        }
        else if (type == TYPE_SIGNEDDAY)
        {
            m_ObjMark.SetActive(true);
            m_SprIcon.gameObject.SetActive(false);
        }
        else if (type == TYPE_BEFOREDAY)
        {
            m_ObjRepair.SetActive(true);
        }
    }

    void RefreshItem(SignInDesc desc,int month)
    {
        m_ObjMask.SetActive(false);
        // The mask covers days before registration. For example, after registering on March 10, a
        // March cell for day 5 or any February cell is masked, while March 10 onward is not.
        if (SignYear < yearLogin)
        {
            m_ObjMask.SetActive(true);
        }
        else if (month == 1)
        {
            if (yearLogin >= SignYear && (month < monthLogin || (month == monthLogin && desc.m_day < dayLogin)))
            {
                m_ObjMask.SetActive(true);
            }
        }
        else if (month < monthLogin)
        {
            m_ObjMask.SetActive(true);
        }
        else if (desc.m_day < dayLogin && month == monthLogin)
        {
            m_ObjMask.SetActive(true);
        }
        // An item id of 0 picks a fixed icon by award type 1, 2 or 3, and any other type leaves
        // the previous icon. A nonzero id is used directly as the sprite name.
        int awardItemID = XmlHelper.GetIntValue(desc.m_award, 0);
        int awardType = XmlHelper.GetIntValue(desc.m_award, 1);
        if (awardItemID == 0)
        {
            if (awardType == 2)
            {
                UIHelper.SetItemIcon(m_SprIcon, "icon_gold");
            }
            else if (awardType == 1)
            {
                UIHelper.SetItemIcon(m_SprIcon, "icon_zuanshi");
            }
            else if (awardType == 3)
            {
                UIHelper.SetItemIcon(m_SprIcon, "10003");
            }
        }
        else
        {
            UIHelper.SetItemIcon(m_SprIcon, awardItemID.ToString()); 
        }
    }

    private void OnClickMask(GameObject obj)
    {
        // Clicks on the mask report code 4, the not-available state.
        m_Sign.RefreshButton(day, 4);
    }
    //选择日期
    void OnClickResign(GameObject obj)
    {
        List<int> list = GamePlayer.Instance.GetActivityManager().m_SignData.daylist;
        List<int> Before1list = GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist;
        // Codes sent: 1 for today unsigned, 2 for a past day not signed, 3 for signed, 4 for not
        // available. For example, with server day 15 in this month, day 10 missing from daylist
        // gives 2, day 15 found in it gives 3, and day 20 gives 4.
        if (SignMonth == ClickMonth)
        {
            if (day < SignDay)
            {
                if (!list.Contains(day))
                {
                    m_Sign.RefreshButton(day, 2);
                }
                else
                {
                    m_Sign.RefreshButton(day, 3);
                }
            }
            else if (day == SignDay)
            {
                if (list.Contains(day))
                {
                    m_Sign.RefreshButton(day, 3);
                }
                else
                {
                    m_Sign.RefreshButton(day, 1);
                }
            }
            else
            {
                m_Sign.RefreshButton(day, 4);
            }
        }

        else if (ClickMonth == monthLogin)
        {
            if (day < dayLogin)
            {
                m_Sign.RefreshButton(day, 4);
            }
            else if (Before1list.Contains(day))
            {
                m_Sign.RefreshButton(day, 3);
            }
            else
            {
                m_Sign.RefreshButton(day, 2);
            }
        }
        else if (ClickMonth < monthLogin)
        {
            m_Sign.RefreshButton(day, 4);
        }
        else
        {
            if (Before1list.Contains(day))
            {
                m_Sign.RefreshButton(day, 3);
            }
            else
            {
                m_Sign.RefreshButton(day, 2);
            }
        }
    }

    void CheckSignDayType(int day)
    {
        List<int> list = GamePlayer.Instance.GetActivityManager().m_SignData.daylist;
        // In the current month, today is highlighted whether signed or not.
        if (day == SignDay)
        {
            m_ObjSigned.SetActive(true);
            m_ObjToday.SetActive(true);
            m_LblDay.color = Color.white;
            if (list.Contains(day))
            {
                type = TYPE_SIGNEDDAY;
                // A signed today also runs the click handler, so SignView receives code 3 for it
                // without a user click.
                OnClickResign(m_UIGameObj);
            }
            else
            {
                type = TYPE_TODAY;
            }
        }
        else if (day > SignDay)
        {
            type = TYPE_AFTERTODAY;
        }
        else if (day < SignDay)
        {
            if (list.Contains(day))
            {
                type = TYPE_SIGNEDDAY;
            }
            else
            {
                type = TYPE_BEFOREDAY;
            }
        }
    }

    void CheckSignDayPreviousType(int year, int month, int day)
    {
        List<int> list1 = GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist;
        // Outside the current month, a day found in dayBeforelist counts as signed whatever its
        // year or month. Earlier years can be re-signed only from the registration year on.
        if (list1.Contains(day))
        {
            type = TYPE_SIGNEDDAY;
        }
        else if (year < SignYear)
        {
            if (year >= yearLogin)
            {
                type = TYPE_BEFOREDAY;
            }
            else
            {
                type = TYPE_AFTERTODAY;
            }
        }
        else if (month < monthLogin)
        {
            type = TYPE_AFTERTODAY;
        }
        else if (monthLogin == month)
        {
            // In the registration month, days before registration are not available and later days
            // can be re-signed.
            if (day < dayLogin)
            {
                type = TYPE_AFTERTODAY;
            }
            else
            {
                type = TYPE_BEFOREDAY;
            }
        }
        else
        {
            type = TYPE_BEFOREDAY;
        }
    }

    public void HideData()
    {
        // Deactivates the cell object directly, which UpdateSign undoes by calling Show.
        m_UIGameObj.SetActive(false);
    }
}
