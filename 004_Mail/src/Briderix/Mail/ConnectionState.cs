namespace Briderix.Mail
{
    /// <summary>
    /// ConnectedAndSecure is a separate value so callers can tell that encryption is in place, not
    /// only that a connection exists.
    /// </summary>
    public enum ConnectionState
    {
        Closed,
        Connected,
        ConnectedAndSecure
    }
}
