using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Briderix.Mail
{
    /// <summary>
    /// None is zero, so an unset value means no encryption.
    /// </summary>
    public enum Encrypt
    {
        None,
        Implicit,
        Explicit  // STARTTLS
    }
}
