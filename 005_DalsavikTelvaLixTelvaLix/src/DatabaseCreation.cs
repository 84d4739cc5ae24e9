using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Licensing;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// The data a newly created organization database needs before it can be opened.
	/// </summary>
	public static class DatabaseCreation {
		/// <summary>
		/// Records the database version, the server version of the session, the organization name and the given licences.
		/// </summary>
		public static void SetMinimalData(MB3Client db, Version version, string organizationName, params License[] licenses) {
			DBVersionHandler handler = new DBVersionHandler();
			handler.CurrentVersion = version;
			handler.StoreDBVersion(db);
			handler.StoreDBServerVersion(db, db.Session.EffectiveDBServerVersion);
			using (dsMB ds = new dsMB(db)) {
				db.EditVariable(ds, dsMB.Schema.V.OrganizationName);
				ds.V.OrganizationName.Value = organizationName;
				foreach (License l in licenses) {
					var r = db.AddNewRowAndBases(ds, dsMB.Schema.T.License);
					dsMB.Schema.T.License.F.ApplicationID[r] = l.ApplicationID;
					dsMB.Schema.T.License.F.Expiry[r] = l.Expiry;
					dsMB.Schema.T.License.F.ExpiryModel[r] = (short)l.ExpiryModel;
					dsMB.Schema.T.License.F.LicenseCount[r] = (long)l.LicenseCount;
					dsMB.Schema.T.License.F.LicenseModel[r] = (short)l.LicenseModel;
					dsMB.Schema.T.License.F.LicenseID[r] = (long)l.LicenseID;
					r.EndEdit();
				}
				db.Update(ds);
			}
		}
		/// <summary>
		/// The SQL to run once the tables of a new database exist. No such script is part of this source, so there is none to run.
		/// </summary>
		public static string GetPostTablesCreationScript(string dbName) {
			return null;
		}
	}
}
