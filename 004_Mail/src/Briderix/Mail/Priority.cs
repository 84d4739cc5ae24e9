namespace Briderix.Mail
{
    /// <summary>
    /// None is zero, distinct from Normal.
    /// </summary>
    public enum Priority
    {
        None,
        Highest,
        High,
        Normal,
        Low,
        Lowest
    }
}
