/*
 * Declares one read-only Enabled flag for implementers to report.
 */
namespace Dalsavik.Libraries.Licensing
{
    public interface ILicenseFeature
    {
        bool Enabled {
            get;
        }
    }
}
