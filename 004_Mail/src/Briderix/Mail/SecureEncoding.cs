using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security;

namespace Briderix.Mail
{
    /// <summary>
    /// None is zero, so an unset value means neither signing nor encryption.
    /// </summary>
    public enum SecureEncoding
    {
        None,
        Encrypted,
        Signed,
        SignedDetached
    }
}
