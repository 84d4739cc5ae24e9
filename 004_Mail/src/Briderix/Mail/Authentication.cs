using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Briderix.Mail
{
    public enum Authentication
    {
        /// <summary>
        /// Zero is kept explicit so a default-initialised value means no authentication.
        /// </summary>
        None = 0,

        Auto,
        Apop,
        CramMD5,
        Login,
        Plain,
        ClearText,
        GssApi,
        Ntlm,
        OAuth2
    }
}
