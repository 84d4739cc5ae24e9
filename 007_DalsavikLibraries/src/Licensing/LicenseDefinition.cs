using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Licensing
{
	/// <summary>
	/// Describes the licenses of one licensed application: the application ID their keys carry, and the texts used to
	/// describe what the license limits.
	/// </summary>
	public class LicenseDefinition
	{
		public readonly int LicensingApplicationID;
		public readonly string LicensingApplicationName;
		/// <summary>
		/// Names what imposes the limit, as in "{0} limits the number of {1} to {2}".
		/// </summary>
		public readonly Key LicenseOriginText;
		/// <summary>
		/// Names the counted items in the plural.
		/// </summary>
		public readonly Key CountedItemsName;
		public LicenseDefinition(int licensingApplicationID, [Invariant] string licensingApplicationName, Key licenseOriginText, Key countedItemsName)
		{
			LicensingApplicationID = licensingApplicationID;
			LicensingApplicationName = licensingApplicationName;
			LicenseOriginText = licenseOriginText;
			CountedItemsName = countedItemsName;
		}
	}
}
