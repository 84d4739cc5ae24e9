namespace Briderix.Mail
{
    /// <summary>
    /// Empty is zero and therefore the default.
    /// </summary>
    public enum PopMessageInfo
    {
        Empty,
        BodyLines,
        Message
    }
}
