namespace Briderix.Mail
{
    /// <summary>
    /// None is zero, so an unset value means a direct connection.
    /// </summary>
    public enum ProxyType
    {
        None,
        Http,
        Socks4,
        Socks5
    }
}
