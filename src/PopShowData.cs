using System.Collections.Generic;

/// <summary>
/// Content of a prize pop-up; PrizePopView reads ObjectDatas[0] as the List of AwardData to show.
/// </summary>
public class PopShowData
{
    public List<object> ObjectDatas = new List<object>();
}
