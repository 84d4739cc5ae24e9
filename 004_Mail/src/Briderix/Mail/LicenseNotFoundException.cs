/*
 * Defines a serializable license exception whose message appends the missing file's path to fixed
 * text.
 */
using System;

namespace Briderix.Mail
{
    [Serializable]
    internal class LicenseNotFoundException : BriderixLicenseException
    {
        internal LicenseNotFoundException(string path) : base("The license file could not be found: " + path)
        {
        }
    }
}
