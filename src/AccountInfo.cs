/// <summary>
/// Parses one stored login record. If field 0 is "1", it is a mobile login and field 1 fills uid;
/// otherwise fields 1, 2 and 3 fill account, uid and token.
/// </summary>
public class AccountInfo
{
	public string uid;

	public string token;

	public string account;

	public ELoginWay m_LoginWay;

	public AccountInfo(string data)
	{
		if (XmlHelper.GetStrValue(data, 0) == "1")
		{
			this.m_LoginWay = ELoginWay.Mobile;
			this.uid = XmlHelper.GetStrValue(data, 1);
		}
		else
		{
			this.m_LoginWay = ELoginWay.Account;
			this.account = XmlHelper.GetStrValue(data, 1);
			this.uid = XmlHelper.GetStrValue(data, 2);
			this.token = XmlHelper.GetStrValue(data, 3);
		}
	}
}
