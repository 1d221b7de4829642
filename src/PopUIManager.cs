using System.Collections.Generic;
using netData;

/// <summary>
/// 弹窗管理
/// Opens the shared pop-up views by sending each its event with the payload it reads. Text keys
/// are translated here, since the pop-up views show their text as given.
/// </summary>
public class PopUIManager
{
    private static PopUIManager m_Instance = null;

    public static PopUIManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new PopUIManager();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Day and month both 66 make PrizePopView show its "got" title in place of the text title.
    /// </summary>
    private const int AWARD_GET_MARK = 66;

    /// <summary>
    /// Message with one button that runs sureCallBack.
    /// </summary>
    public void ShowMode(string key, CommonObjectDelegate sureCallBack)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<ModePopView>(LogicEventType.PopMode, UIHelper.GetLanguageText(key), sureCallBack, null);
    }

    /// <summary>
    /// Buttons keep the captions the dialog already shows.
    /// </summary>
    public void ShowDialog(string key, CommonObjectDelegate sureCallBack)
    {
        ShowDialog(key, sureCallBack, null);
    }

    /// <summary>
    /// args fill the placeholders of the text.
    /// </summary>
    public void ShowDialog(string key, CommonObjectDelegate sureCallBack, CommonObjectDelegate cancelCallBack, params object[] args)
    {
        SendDialog(UIHelper.GetLanguageText(key, args), string.Empty, string.Empty, sureCallBack, null, cancelCallBack);
    }

    public void ShowDialog(string key, string sureKey, string cancelKey, CommonObjectDelegate sureCallBack)
    {
        ShowDialog(key, sureKey, cancelKey, sureCallBack, null, null);
    }

    public void ShowDialog(string key, string sureKey, string cancelKey, CommonObjectDelegate sureCallBack, object[] sureArgs, CommonObjectDelegate cancelCallBack)
    {
        SendDialog(UIHelper.GetLanguageText(key), UIHelper.GetLanguageText(sureKey), UIHelper.GetLanguageText(cancelKey), sureCallBack, sureArgs, cancelCallBack);
    }

    private void SendDialog(string text, string sureText, string cancelText, CommonObjectDelegate sureCallBack, object[] sureArgs, CommonObjectDelegate cancelCallBack)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<DialogPopView>(LogicEventType.PopDialog, text, sureText, cancelText, sureCallBack, sureArgs, cancelCallBack, null);
    }

    public void ShowMask(string key, params object[] args)
    {
        ShowDirectMask(UIHelper.GetLanguageText(key, args));
    }

    /// <summary>
    /// Shows text as given, without translation.
    /// </summary>
    public void ShowDirectMask(string text)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<MaskPopView>(LogicEventType.PopMask, text);
    }

    public void ShowFloat(string key, params object[] args)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<FloatPopView>(LogicEventType.PopFloat, UIHelper.GetLanguageText(key, args));
    }

    /// <summary>
    /// The prompt of a refused log-in: log in with a phone or a 2144 account, on the login
    /// connection (isLogin).
    /// </summary>
    public void ShowInput(string content, string hint)
    {
        ShowInput(content, hint, null, (int)InputType.AddPlayer, true, null);
    }

    public void ShowInput(string content, string hint, CommonObjectDelegate callBack, int inputType)
    {
        ShowInput(content, hint, callBack, inputType, false, null);
    }

    /// <summary>
    /// content is the phone number or account the panel of inputType starts from; InputPopView
    /// reads it at [0], the type at [1] and isLogin at [3].
    /// </summary>
    public void ShowInput(string content, string hint, CommonObjectDelegate callBack, int inputType, bool isLogin, object[] args)
    {
        LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, content, inputType, hint, isLogin, callBack, args);
    }

    /// <summary>
    /// Shows awards just received.
    /// </summary>
    public void PopPrizeByAwardData(List<AwardData> awardList)
    {
        SendPrize(awardList, null, false, AWARD_GET_MARK, AWARD_GET_MARK);
    }

    /// <summary>
    /// Each award is "tempID#type#num". With canGet, the claim button asks for the box of day and
    /// month.
    /// </summary>
    public void PopPrizeShowByAwardStrArray(string[] awards, string title, bool canGet, int day, int month)
    {
        List<AwardData> awardList = new List<AwardData>();
        for (int i = 0; i < awards.Length; i++)
        {
            AwardData award = new AwardData();
            award.tempID = XmlHelper.GetIntValue(awards[i], 0);
            award.type = XmlHelper.GetIntValue(awards[i], 1);
            award.num = XmlHelper.GetIntValue(awards[i], 2);
            awardList.Add(award);
        }
        SendPrize(awardList, title, canGet, day, month);
    }

    private void SendPrize(List<AwardData> awardList, string title, bool canGet, int day, int month)
    {
        PopShowData data = new PopShowData();
        data.ObjectDatas.Add(awardList);
        LogicEventDispatcher.Instance.SendLogicEventForce<PrizePopView>(LogicEventType.PrizePop_View, data, title, canGet, day, month);
    }
}
