/*
 * Defines an internal class with no fields and an empty parameterless constructor.
 */
namespace Briderix.Mail
{
    class EmbeddedLicense
    {
        public EmbeddedLicense()
        {
        }
    }
}
