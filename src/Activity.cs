/*
 * Holds one activity entry as a read-only snapshot: the constructor copies every field from an
 * ActivityData record once, and the getters only return those copies, so later changes to the
 * record are not seen here.
 */
using System;
using netData;
/// <summary>
/// 当前活动详情
/// </summary>
public class Activity
{
    private long id;

    private string name;

    private int type;

    private bool hot;

    private int order;

    private String remarks;

    private String tabsUrl;

    private String tabsText;

    private String describeUrl;

    private String describeText;

    private int jumpType;

    private int startTime;

    private int endTime;

    /// <summary>
    /// Several source fields arrive under other names and are mapped here: yqlUrl and yqlText feed
    /// the tabs pair, mxlUrl and mxlText the describe pair, and jtype, stime and etime the jump
    /// type and the start and end times.
    /// </summary>
    public Activity(ActivityData data)
    {
        id = data.id;
        name = data.name;
        type = data.type;
        hot = data.hot;
        order = data.order;
        remarks = data.remarks;
        tabsUrl = data.yqlUrl;
        tabsText = data.yqlText;
        describeUrl = data.mxlUrl;
        describeText = data.mxlText;
        jumpType = data.jtype;
        startTime = data.stime;
        endTime = data.etime;
    }

    public long Id
    {
        get { return id; }
    }

    public string Name
    {
        get { return name; }
    }

    public int Type
    {
        get { return type; }
    }

    public bool Hot
    {
        get { return hot; }
    }

    public int Order
    {
        get { return order; }
    }

    public String Remarks
    {
        get { return remarks; }
    }

    public String TabsUrl
    {
        get { return tabsUrl; }
    }

    public String TabsText
    {
        get { return tabsText; }
    }

    public String DescribeUrl
    {
        get { return describeUrl; }
    }

    public String DescribeText
    {
        get { return describeText; }
    }

    public int JumpType
    {
        get { return jumpType; }
    }

    public int StartTime
    {
        get { return startTime; }
    }

    public int EndTime
    {
        get { return endTime; }
    }
}
