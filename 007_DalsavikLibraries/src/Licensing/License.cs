using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Licensing
{
	/// <summary>
	/// A license: the application it licenses, until when, how many counted items it allows, and the licensee's license ID.
	/// </summary>
	public class License
	{
		public enum ExpiryModels
		{
			Never,
			Subscription
		}
		public enum LicenseModels
		{
			Standard
		}
		public readonly int ApplicationID;
		public readonly DateTime? Expiry;
		public readonly ExpiryModels ExpiryModel;
		public readonly uint LicenseCount;
		public readonly LicenseModels LicenseModel;
		public readonly uint LicenseID;
		/// <summary>
		/// The key text the license was read from (null for one made from its terms).
		/// </summary>
		public readonly string LicenseKey;
		public License(int applicationID, DateTime? expiry, ExpiryModels expiryModel, uint licenseCount, LicenseModels licenseModel, uint licenseID)
		{
			ApplicationID = applicationID;
			Expiry = expiry;
			ExpiryModel = expiryModel;
			LicenseCount = licenseCount;
			LicenseModel = licenseModel;
			LicenseID = licenseID;
		}
		/// <summary>
		/// The license a license key stands for. Keys are written in the product's own format, which this library does not read,
		/// so every key is refused.
		/// </summary>
		public License([Invariant] string key)
		{
			LicenseKey = key;
			throw new GeneralException(KB.K("License key '{0}' cannot be read"), key);
		}
		/// <summary>
		/// Throw unless <paramref name="other"/> licenses exactly the same.
		/// </summary>
		public void Match(License other)
		{
			if (ApplicationID != other.ApplicationID || Expiry != other.Expiry || ExpiryModel != other.ExpiryModel || LicenseCount != other.LicenseCount || LicenseModel != other.LicenseModel || LicenseID != other.LicenseID)
				throw new GeneralException(KB.K("The license for application {0} does not match the license key"), ApplicationID);
		}
	}
	/// <summary>
	/// The items of a licensed application that count against its licenses' limits.
	/// </summary>
	public interface ILicensedObjectSet
	{
		/// <summary>
		/// The number of items counted against licenses of the application, or null if none are counted.
		/// </summary>
		int? CountedItemsCount(int applicationID);
		Key CountedItemName(int applicationID);
		Key CountedItemsName(int applicationID);
	}
	/// <summary>
	/// A license judged against the licensee's license ID, today's date and the number of items it counts.
	/// </summary>
	public class AnalyzedLicense
	{
		public readonly License License;
		/// <summary>Days until the license expires (negative once expired), or null if it does not expire.</summary>
		public readonly int? DaysToExpiry;
		/// <summary>Null if the license does not expire.</summary>
		public readonly bool? Expired;
		public readonly GeneralException ExpiryMessage;
		/// <summary>Null when no license ID is expected.</summary>
		public readonly bool? InvalidLicenseId;
		public readonly GeneralException LicenseIdMessage;
		public readonly int? CountedItemsCount;
		public readonly Key CountedItemName;
		public readonly Key CountedItemsName;
		/// <summary>Null when the counted items are unknown.</summary>
		public readonly bool? CountLimitExceeded;
		public readonly GeneralException CountLimitMessage;
		public AnalyzedLicense(License license, int? licenseId, ILicensedObjectSet objects)
		{
			License = license;
			if (license.ExpiryModel != License.ExpiryModels.Never && license.Expiry.HasValue) {
				DaysToExpiry = (license.Expiry.Value.Date - DateTime.Today).Days;
				Expired = DaysToExpiry < 0;
				ExpiryMessage = Expired.Value
					? new GeneralException(KB.K("The license for application {0} expired on {1}"), license.ApplicationID, license.Expiry.Value.ToShortDateString())
					: new GeneralException(KB.K("The license for application {0} expires in {1} {1.IsOne ? day : days }"), license.ApplicationID, DaysToExpiry.Value);
			}
			if (licenseId.HasValue) {
				InvalidLicenseId = license.LicenseID != licenseId.Value;
				LicenseIdMessage = new GeneralException(KB.K("The license for application {0} has license ID {1} but {2} was expected"), license.ApplicationID, license.LicenseID, licenseId.Value);
			}
			if (objects != null) {
				CountedItemsCount = objects.CountedItemsCount(license.ApplicationID);
				CountedItemName = objects.CountedItemName(license.ApplicationID);
				CountedItemsName = objects.CountedItemsName(license.ApplicationID);
			}
			if (UsesCount && CountedItemsCount.HasValue) {
				CountLimitExceeded = CountedItemsCount.Value > license.LicenseCount;
				CountLimitMessage = LicenseCountExceededException.NewLimitAlreadyExceeded(KB.K("The license"), CountedItemsName, license.LicenseCount, (uint)CountedItemsCount.Value);
			}
		}
		/// <summary>
		/// A license with a count of zero does not limit the number of items.
		/// </summary>
		public bool UsesCount { get { return License.LicenseCount != 0; } }
		public bool IsValidLicense { get { return Expired != true && InvalidLicenseId != true && CountLimitExceeded != true; } }
	}
	/// <summary>
	/// A further requirement on a license: the check returns why the license fails it, or null if it meets it.
	/// </summary>
	public class SpecialLicenseRequirement
	{
		public delegate GeneralException Check(AnalyzedLicense license);
		public readonly Check Verify;
		public SpecialLicenseRequirement(Check verify)
		{
			Verify = verify;
		}
	}
	/// <summary>
	/// Judges the licenses against what the application and its features require.
	/// </summary>
	public static class LicenseManager
	{
		/// <summary>
		/// The valid license expiring last (a license that never expires is best), or if none is valid the first one; null if there are none.
		/// </summary>
		public static AnalyzedLicense BestLicense(IEnumerable<AnalyzedLicense> licenses)
		{
			return licenses.OrderByDescending(l => l.IsValidLicense).ThenByDescending(l => l.DaysToExpiry ?? int.MaxValue).FirstOrDefault();
		}
		/// <summary>
		/// Why the best license for the requirement fails it, or null if it meets it. A count over the limit fails a
		/// requirement only if that is fatal for it; otherwise it is noted in <paramref name="messages"/>.
		/// </summary>
		static System.Exception Unmet(LicenseRequirement requirement, IEnumerable<AnalyzedLicense> licenses, StringBuilder messages)
		{
			AnalyzedLicense best = BestLicense(licenses.Where(l => l.License.ApplicationID == requirement.Definition.LicensingApplicationID));
			if (best == null)
				return new NoLicenseException();
			if (best.InvalidLicenseId == true)
				return best.LicenseIdMessage;
			if (best.Expired == true)
				return best.ExpiryMessage;
			if (best.CountLimitExceeded == true) {
				var overLimit = LicenseCountExceededException.NewLimitAlreadyExceeded(requirement.Definition, best.License.LicenseCount, (uint)best.CountedItemsCount.Value);
				if (requirement.OverLimitFatal)
					return overLimit;
				messages.AppendLine(overLimit.Message);
			}
			return requirement.SpecialRequirement.Verify(best);
		}
		/// <summary>
		/// Throw unless every requirement of <paramref name="requiredLicenses"/> in at least one of its rows is met, then enable each
		/// feature whose required licenses are all met. Licenses expiring within <paramref name="expiryWarningDays"/> are noted in <paramref name="messages"/>.
		/// </summary>
		public static void CheckLicensesAndEnableFeatures(LicenseRequirement[][] requiredLicenses, ILicenseEnabledFeature[] features, ILicensedObjectSet licensedObjects, IEnumerable<License> licenses, int? licenseId, int expiryWarningDays, StringBuilder messages)
		{
			List<AnalyzedLicense> analyzed = licenses.Select(l => new AnalyzedLicense(l, licenseId, licensedObjects)).ToList();
			foreach (AnalyzedLicense l in analyzed)
				if (l.IsValidLicense && l.DaysToExpiry <= expiryWarningDays)
					messages.AppendLine(l.ExpiryMessage.Message);
			System.Exception unmet = null;
			foreach (LicenseRequirement[] row in requiredLicenses) {
				unmet = row.Select(r => Unmet(r, analyzed, messages)).FirstOrDefault(e => e != null);
				if (unmet == null)
					break;
			}
			if (unmet != null)
				throw unmet;
			foreach (ILicenseEnabledFeature f in features)
				if (f.RequiredLicenses.All(r => Unmet(r, analyzed, new StringBuilder()) == null))
					f.EnableFeature();
		}
	}
}
