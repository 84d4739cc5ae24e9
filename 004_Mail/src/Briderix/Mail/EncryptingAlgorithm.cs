namespace Briderix.Mail
{
    /// <summary>
    /// Aes128 is member zero and therefore the default.
    /// </summary>
    public enum EncryptingAlgorithm
    {
        Aes128,
        Aes192,
        Aes256,
        Rc2_40,
        Rc2_64,
        Rc2_128,
        Des,
        TripleDes,
        Rc4
    }
}
