/// <summary>
/// Server address. A struct, so an unassigned field or local is usable field by field.
/// </summary>
public struct NetworkAdresss
{
    public string ip;
    public int port;
    public string url;

    /// <summary>
    /// An address needs an ip and a port; the url is not checked.
    /// </summary>
    public bool Valid()
    {
        return !string.IsNullOrEmpty(ip) && port != 0;
    }

    public override string ToString()
    {
        return ip + ":" + port;
    }
}
