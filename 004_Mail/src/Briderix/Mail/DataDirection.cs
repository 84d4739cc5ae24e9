namespace Briderix.Mail
{
    /// <summary>
    /// In is the first member, so a default value means incoming data.
    /// </summary>
    public enum DataDirection
    {
        In,
        Out
    }
}
