using System;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// Knows how to operate on a database whose version lies in [FirstVersion, FirstExpiredVersion).
	/// Each public operation is done by the handler for CurrentVersion: this one, or the one CreatePreviousHandler gives
	/// (recursively) for older versions. The Local* operations of this class work on the tables and variables of the current schema,
	/// found by name; the rest are those of the previous handler.
	/// </summary>
	public class DBVersionHandler {
		public delegate void HandlePermissionPattern([Invariant]string pattern, bool grant);
		/// <summary>
		/// The handler for the current database version, which holds DBVersion, DBServerVersion and the minimum application versions as variables.
		/// </summary>
		public DBVersionHandler()
			: this(UpgradeStep.ZeroMinimumInitialVersion, UpgradeStep.InfiniteMaximumInitialVersion) {
		}
		/// <summary>
		/// The handler for the current database version, handing the operations it does not do itself to the handler createPreviousHandler gives.
		/// </summary>
		public DBVersionHandler(Func<Version, DBVersionHandler> createPreviousHandler)
			: this() {
			PreviousHandlerCreator = createPreviousHandler;
		}
		private readonly Func<Version, DBVersionHandler> PreviousHandlerCreator;
		protected DBVersionHandler(Version firstVersion, Version firstExpiredVersion) {
			FirstVersion = firstVersion;
			FirstExpiredVersion = firstExpiredVersion;
		}
		public Version FirstVersion { get; private set; }
		public Version FirstExpiredVersion { get; private set; }
		public Version CurrentVersion { get; set; }

		/// <summary>
		/// Create the handler for the versions before FirstVersion, or null if there are none.
		/// </summary>
		protected virtual DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return PreviousHandlerCreator?.Invoke(firstExpiredVersion);
		}
		private DBVersionHandler pPreviousHandler;
		private DBVersionHandler PreviousHandler {
			get {
				if (pPreviousHandler == null) {
					pPreviousHandler = CreatePreviousHandler(FirstVersion);
					if (pPreviousHandler == null)
						throw new GeneralException(KB.K("There is no handler for database version {0}"), CurrentVersion);
				}
				pPreviousHandler.CurrentVersion = CurrentVersion;
				return pPreviousHandler;
			}
		}
		/// <summary>
		/// The handler whose version range holds CurrentVersion.
		/// </summary>
		private DBVersionHandler Handler {
			get {
				return CurrentVersion == null || CurrentVersion >= FirstVersion ? this : PreviousHandler.Handler;
			}
		}

		#region Public operations
		public void LoadDBVersion(DBClient db) {
			CurrentVersion = Handler.LocalLoadDBVersion(db);
		}
		public void StoreDBVersion(DBClient db) {
			Handler.LocalStoreDBVersion(db);
		}
		public Version GetDBServerVersion(DBClient db) {
			return Handler.LocalGetDBServerVersion(db);
		}
		public void StoreDBServerVersion(DBClient db, Version serverVersion) {
			Handler.LocalStoreDBServerVersion(db, serverVersion);
		}
		public Version GetMinAppVersion(DBClient db, DBI_Variable minAppVersionVariable) {
			return Handler.LocalGetMinAppVersion(db, minAppVersionVariable);
		}
		public void LogHistory(DBClient db, [Translated]string subject, [Translated]string text = null) {
			Handler.LocalLogHistory(db, subject, text);
		}
		public void LogBackup(DBClient db, string backupName, DateTime? backupDateTime, string statement, string errText) {
			Handler.LocalLogBackup(db, backupName, backupDateTime, statement, errText);
		}
		public List<Licensing.License> GetLicenses(DBClient db) {
			return Handler.LocalGetLicenses(db);
		}
		public Guid IdentifyUser(DBClient db) {
			return Handler.LocalIdentifyUser(db);
		}
		public void VerifyUpgradePermission(DBClient db, Guid currentUserID) {
			Handler.LocalVerifyUpgradePermission(db, currentUserID);
		}
		public void LoadPermissions(DBClient db, Guid currentUserID, HandlePermissionPattern handler) {
			Handler.LocalLoadPermissions(db, currentUserID, handler);
		}
		/// <summary>
		/// With applyAdminAccess (the logged-in user's own permissions), a Windows administrator is also granted Action.Administration.
		/// </summary>
		public void LoadPermissions(DBClient db, Guid currentUserID, bool applyAdminAccess, HandlePermissionPattern handler) {
			LoadPermissions(db, currentUserID, handler);
			if (applyAdminAccess && Application.LoggedInUserActsAs(System.Security.Principal.WindowsBuiltInRole.Administrator))
				handler(GeneralKeyBuilder.I("action.administration"), true);
		}
		public IDisposable GetUnfetteredDatabaseAccess(DBClient db) {
			return Handler.LocalGetUnfetteredDatabaseAccess(db);
		}
		/// <summary>
		/// Complete schema from inputSchema the way the database of CurrentVersion was built.
		/// </summary>
		public void CompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			Handler.LocalCompleteDBIForSchemaOperations(schema, inputSchema);
		}
		#endregion

		#region Operations for the versions of this handler
		protected virtual Version LocalLoadDBVersion(DBClient db) {
			return new Version((string)GetVariable(db, db.Schema.Variables[GeneralKeyBuilder.I("DBVersion")]));
		}
		protected virtual void LocalStoreDBVersion(DBClient db) {
			SetVariable(db, db.Schema.Variables[GeneralKeyBuilder.I("DBVersion")], CurrentVersion.ToString());
		}
		protected virtual Version LocalGetDBServerVersion(DBClient db) {
			return new Version((string)GetVariable(db, db.Schema.Variables[GeneralKeyBuilder.I("DBServerVersion")]));
		}
		protected virtual void LocalStoreDBServerVersion(DBClient db, Version serverVersion) {
			SetVariable(db, db.Schema.Variables[GeneralKeyBuilder.I("DBServerVersion")], serverVersion.ToString());
		}
		protected virtual Version LocalGetMinAppVersion(DBClient db, DBI_Variable minAppVersionVariable) {
			// With no variable to read, any application version is accepted.
			if (minAppVersionVariable == null)
				return new Version(0, 0, 0, 0);
			return new Version((string)GetVariable(db, minAppVersionVariable));
		}
		protected virtual void LocalLogHistory(DBClient db, [Translated]string subject, [Translated]string text) {
			DBI_Table t = db.Schema.Tables["DatabaseHistory"];
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				DataRow r = db.AddNewRowAndBases(ds, t);
				t.Columns["Subject"][r] = subject;
				if (text != null)
					t.Columns["Description"][r] = text;
				r.EndEdit();
				db.Update(ds, 0);
			}
		}
		protected virtual void LocalLogBackup(DBClient db, string backupName, DateTime? backupDateTime, string statement, string errText) {
			PreviousHandler.LocalLogBackup(db, backupName, backupDateTime, statement, errText);
		}
		protected virtual List<Licensing.License> LocalGetLicenses(DBClient db) {
			var licenses = new List<Licensing.License>();
			DBI_Table t = db.Schema.Tables["License"];
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				db.ViewAdditionalRows(ds, t);
				foreach (DataRow s in t.GetDataTable(ds).Rows) {
					var l = new Licensing.License((string)t.Columns["License"][s]);
					// The licence decoded from the key must agree with the one its columns record.
					var k = new Licensing.License((int)t.Columns["ApplicationID"][s], (DateTime?)t.Columns["Expiry"][s], (Licensing.License.ExpiryModels)(short)t.Columns["ExpiryModel"][s], (uint)(long)t.Columns["LicenseCount"][s], (Licensing.License.LicenseModels)(short)t.Columns["LicenseModel"][s], (uint)(long)t.Columns["LicenseID"][s]);
					try {
						l.Match(k);
					}
					catch (System.Exception e) {
						throw new GeneralException(e, KB.K("License key {0} record for application {1} contains inconsistent data"), t.Columns["License"][s], k.ApplicationID);
					}
					licenses.Add(l);
				}
			}
			return licenses;
		}
		protected virtual Guid LocalIdentifyUser(DBClient db) {
			string id = Application.Instance.UserName;
			DBI_Table t = db.Schema.Tables["User"];
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				// The credential is unique among the users not hidden, and compared without regard to case.
				SqlExpression credential = new SqlExpression(new DBI_Path(t.Columns["AuthenticationCredential"])), hidden = new SqlExpression(new DBI_Path(t.Columns["Hidden"]));
				db.ViewAdditionalRows(ds, t, hidden.IsNull().And(credential.Lower().Eq(SqlExpression.Constant(id.ToLower()))),
					new SqlExpression[] { new SqlExpression(new DBI_Path(t.InternalIdColumn)), credential, hidden }, null);
				DataRowCollection rows = t.GetDataTable(ds).Rows;
				if (rows.Count == 1)
					return (Guid)t.InternalIdColumn[rows[0]];
			}
			throw new GeneralException(KB.K("The current user \"{0}\" is not a registered user of this database"), id);
		}
		protected virtual void LocalVerifyUpgradePermission(DBClient db, Guid currentUserID) {
			PreviousHandler.LocalVerifyUpgradePermission(db, currentUserID);
		}
		protected virtual void LocalLoadPermissions(DBClient db, Guid currentUserID, HandlePermissionPattern handler) {
			DBI_Table t = db.Schema.Tables["UserPermission"];
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				db.ViewAdditionalRows(ds, t, new SqlExpression(new DBI_Path(t.Columns["UserID"])).Eq(SqlExpression.Constant(currentUserID)));
				foreach (DataRow r in t.GetDataTable(ds).Rows)
					handler(((string)t.Columns["PermissionPathPattern"][r]).ToLower(), true);
			}
		}
		protected virtual IDisposable LocalGetUnfetteredDatabaseAccess(DBClient db) {
			return PreviousHandler.LocalGetUnfetteredDatabaseAccess(db);
		}
		protected virtual void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, true, true);
		}
		#endregion

		private static object GetVariable(DBClient db, DBI_Variable v) {
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				((XAFClient)db).ViewAdditionalVariables(ds, v);
				return ds.DataVariables[v.Name].Value;
			}
		}
		private static void SetVariable(DBClient db, DBI_Variable v, object value) {
			using (XAFDataSet ds = XAFDataSet.New(db.Schema, (XAFClient)db)) {
				((XAFClient)db).EditVariable(ds, v);
				ds.DataVariables[v.Name].Value = value;
				db.Update(ds);
			}
		}
	}
	/// <summary>
	/// The services of an application that works on one database connection at a time.
	/// </summary>
	public interface IApplicationWithSingleDatabaseConnection : IApplicationInterfaceGroup {
		XAFClient Session { get; }
		DBVersionHandler VersionHandler { get; }
		Guid UserRecordID { get; }
		bool IsAnonymousLogin { get; }
	}
}
