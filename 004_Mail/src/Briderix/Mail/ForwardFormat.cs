namespace Briderix.Mail
{
    /// <summary>
    /// Alternative is member zero and therefore the default.
    /// </summary>
    public enum ForwardFormat
    {
        Alternative,
        Attachment,
        Standard,
        Redirect
    }
}
