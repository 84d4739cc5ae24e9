namespace Briderix.Mail
{
    /// <summary>
    /// Sha1 is member zero and therefore the default.
    /// </summary>
    public enum DigestAlgorithm
    {
        Sha1,
        Md5,
        Sha256
    }
}
