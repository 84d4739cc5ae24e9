using System;

namespace Briderix.Mail
{
    /// <summary>
    /// Exception thrown when there is a problem calling the license plugin
    /// </summary>
    [Serializable]
    internal class LicensePluginException : BriderixLicenseException
    {
        /// <summary>
        /// The message passes through unchanged and no cause is kept.
        /// </summary>
        internal LicensePluginException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Exception thrown when the license cannot be verified due to an unexpected error.
    /// </summary>
    [Serializable]
    internal class LicenseVerificationException : LicenseInvalidException
    {
        /// <summary>
        /// Derives from LicenseInvalidException, so handlers for invalid licenses also catch this;
        /// the given message follows a fixed prefix.
        /// </summary>
        internal LicenseVerificationException(string message)
            : base("The license could could not be verified: " + message)
        { }
    }

    /// <summary>
    /// Exception thrown when an error occurs loading the developer license file
    /// </summary>
    [Serializable]
    internal class LicenseBadDeveloperFileException : BriderixLicenseException
    {
        /// <summary>
        /// The path is quoted inside the message, and the load failure is kept as the inner
        /// exception that the message points to.
        /// </summary>
        internal LicenseBadDeveloperFileException(string filepath, Exception e)
            : base("The developer license file ('"+ filepath +"') could not be loaded. See the inner exception for more information.", e)
        { }
    }
}
