using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Licensing facts of this release of the TelvaLix database code.
	/// </summary>
	public static class Licensing {
		/// <summary>
		/// The date this release is deemed to have been released on, which subscription licenses must cover: the day this
		/// assembly was built, so no license is taken to cover a release it may not.
		/// </summary>
		public static DateTime DeemedReleaseDate => System.IO.File.GetLastWriteTime(typeof(Licensing).Assembly.Location).Date;
		/// <summary>
		/// The licences of TelvaLix and its modules. The main licence is application 1 (the oldest databases hold no
		/// licences and are deemed to have that one); it counts the organization's users, the Requests licence its requestors.
		/// </summary>
		public static readonly LicenseDefinition TelvaLix = new LicenseDefinition(1, "TelvaLix", KB.K("The TelvaLix license"), KB.K("users"));
		public static readonly LicenseDefinition WorkOrderLabor = new LicenseDefinition(2, "Work Order Labor", KB.K("The Work Order Labor license"), null);
		public static readonly LicenseDefinition Requests = new LicenseDefinition(3, "Requests", KB.K("The Requests license"), KB.K("requestors"));
		public static readonly LicenseDefinition Inventory = new LicenseDefinition(4, "Inventory", KB.K("The Inventory license"), null);
		public static readonly LicenseDefinition ScheduledMaintenance = new LicenseDefinition(5, "Scheduled Maintenance", KB.K("The Scheduled Maintenance license"), null);
		public static readonly LicenseDefinition Purchasing = new LicenseDefinition(6, "Purchasing", KB.K("The Purchasing license"), null);
		public static readonly LicenseDefinition Accounting = new LicenseDefinition(7, "Accounting", KB.K("The Accounting license"), null);
		public static readonly LicenseDefinition Web = new LicenseDefinition(8, "Web", KB.K("The Web license"), null);
		public static readonly LicenseDefinition WebRequests = new LicenseDefinition(9, "Web Requests", KB.K("The Web Requests license"), null);
		public static readonly LicenseDefinition ServiceAsWindowsService = new LicenseDefinition(10, "Service as Windows Service", KB.K("The Service as Windows Service license"), null);
		/// <summary>
		/// The items of an organization its licences count: its users for the TelvaLix licence and its requestors for the
		/// Requests licence (hidden ones not counted); the other licences count nothing.
		/// </summary>
		public class MBLicensedObjectSet : ILicensedObjectSet {
			readonly DBClient DB;
			public MBLicensedObjectSet(DBClient db) {
				DB = db;
			}
			public int? CountedItemsCount(int applicationID) {
				if (applicationID == TelvaLix.LicensingApplicationID)
					return (int)DB.CountNonDeletedRows(dsMB.Schema.T.User);
				if (applicationID == Requests.LicensingApplicationID)
					return (int)DB.CountNonDeletedRows(dsMB.Schema.T.Requestor);
				return null;
			}
			public Key CountedItemName(int applicationID) {
				return applicationID == TelvaLix.LicensingApplicationID ? KB.K("user") : applicationID == Requests.LicensingApplicationID ? KB.K("requestor") : null;
			}
			public Key CountedItemsName(int applicationID) {
				return applicationID == TelvaLix.LicensingApplicationID ? TelvaLix.CountedItemsName : applicationID == Requests.LicensingApplicationID ? Requests.CountedItemsName : null;
			}
		}
	}
}
