namespace Briderix.Mail
{
    /// <summary>
    /// SevenBit is zero and therefore the default.
    /// </summary>
    public enum TransferEncoding
    {
        SevenBit,
        EightBit,
        Binary,
        QuotedPrintable,
        Base64,
        Uuencode,
        None
    }
}
