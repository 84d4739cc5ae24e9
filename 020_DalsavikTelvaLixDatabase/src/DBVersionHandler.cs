using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Strings = Dalsavik.Libraries.Strings;
using Exception = System.Exception;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Shared local implementations for every 1.0.0.x handler. Subclasses only pass their first
	/// version and, where needed, override user identification, permissions or variable access.
	/// </summary>
	public abstract class DBVersionHandler1_0_0_X : DBVersionHandler {
		public DBVersionHandler1_0_0_X(Version firstVersion, Version firstExpiredVersion) : base(firstVersion, firstExpiredVersion) {
		}

		/// <summary>
		/// The DBVersion variable must hold a version string. A non-string value fails the cast,
		/// and a malformed one fails the Version constructor.
		/// </summary>
		protected override Version LocalLoadDBVersion(DBClient db) {
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				return new Version((string)GetVariableValue(db, ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.V.DBVersion));
			}
		}
		protected override void LocalStoreDBVersion(DBClient db) {
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				// Loads only the variables row named DBVersion before assigning. This way the
				// assignment and Update act on the row read from the database.
				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.VariablesTable.F.Name)).Eq(SqlExpression.Constant(dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.V.DBVersion.Name)));
				ds.V.DBVersion.Value = CurrentVersion.ToString();
				db.Update(ds, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
			}
		}
		protected override Version LocalGetDBServerVersion(DBClient db) {
			return new Version(0, 0, 0, 0);
		}
		/// <summary>
		/// Adds one history row per call, writing it through its own dataset and Update.
		/// </summary>
		protected override void LocalLogHistory(DBClient db, [Translated]string subject, [Translated]string text) {
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				DataRow r = db.AddNewRowAndBases(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.DatabaseHistory);
				dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.DatabaseHistory.F.Subject[r] = subject;
				// Description is set only for non-null text, so a null text leaves that column at
				// whatever the new row starts with.
				if (text != null)
					dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.DatabaseHistory.F.Description[r] = text;
				// Ends the row edit so the values are committed to the row before Update sends it.
				r.EndEdit();
				db.Update(ds, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
			}
		}
		/// <summary>
		/// Each stored row holds the license key plus the same facts in separate columns. Both are
		/// turned into License objects and checked against each other with Match.
		/// </summary>
		protected override List<Dalsavik.Libraries.Licensing.License> LocalGetLicenses(DBClient db) {
			List<Dalsavik.Libraries.Licensing.License> licenses = new List<License>();
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.License);
				foreach (dsUpgrade_1_0_0_1_To_1_0_4_13.LicenseRow s in ds.T.License.Rows) {
					Dalsavik.Libraries.Licensing.License l = new Dalsavik.Libraries.Licensing.License(s.F.License);
					// Expiry is read through the schema field indexer and cast to DateTime?, so a
					// missing expiry reaches the constructor as null.
					Dalsavik.Libraries.Licensing.License k = new Dalsavik.Libraries.Licensing.License(s.F.ApplicationID, (DateTime?)dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.License.F.Expiry[s], (Dalsavik.Libraries.Licensing.License.ExpiryModels)s.F.ExpiryModel, (uint)s.F.LicenseCount, (Dalsavik.Libraries.Licensing.License.LicenseModels)s.F.LicenseModel, (uint)s.F.LicenseID);
					try {
						l.Match(k);
					}
					catch (Exception e) {
						// Any Match failure becomes a GeneralException naming the key and
						// application. One bad row aborts the whole list.
						throw new GeneralException(e, KB.K("License key {0} record for application {1} contains inconsistent data"), s.F.License, s.F.ApplicationID);
					}
					// The license built from the key string is the one returned; the column-built
					// copy only serves the consistency check.
					licenses.Add(l);
				}
			}
			return licenses;
		}
		protected override Version LocalGetMinAppVersion(DBClient db, DBI_Variable minAppVersionVariable) {
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				// Without a minimum-version variable there is no restriction, reported as 0.0.0.0.
				if (minAppVersionVariable == null)
					return new Version(0, 0, 0, 0);
				return new Version((string)GetVariableValue(db, ds, minAppVersionVariable));
			}
		}

		/// <summary>
		/// Matches the login name case-insensitively against visible, non-group users via a quoted
		/// SQL literal. For example, "Ann" becomes "ann" and matches a user row named "ANN".
		/// </summary>
		protected override System.Guid LocalIdentifyUser(DBClient db) {
			string id = Application.Instance.UserName;
			DataSet ds = db.Session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT id, name FROM [user] WHERE IsGroup = 0 AND LOWER(name) = {0} AND hidden IS NULL", MSSqlServer.SqlLiteral(id.ToLower()))));
			// Exactly one row is accepted; zero or several matches fall through to the exception.
			if (ds.Tables[0].Rows.Count == 1)
				return (System.Guid)(ds.Tables[0].Rows[0]["ID"]);
			throw new GeneralException(KB.K("The current user \"{0}\" is not a registered user of this TelvaLix organization"), id);
		}

		protected virtual object GetVariableValue(DBClient db, dsUpgrade_1_0_0_1_To_1_0_4_13 ds, DBI_Variable v) {
			ds.EnsureDataVariableExists(v);
			db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.VariablesTable.F.Name)).Eq(SqlExpression.Constant(v.Name)));
			return ds.DataVariables[v.Name].Value;
		}

		/// <summary>
		/// The callback assigns a flag on each matching pattern, so the last matching pattern
		/// delivered wins. For example, the default "action.*" true sets both flags. A later
		/// explicit "action.upgradedatabase" false then clears upgradeAllowed. Patterns such as
		/// "table.*.*" match nothing here.
		/// </summary>
		protected override void LocalVerifyUpgradePermission(DBClient db, Guid currentUserID) {
			bool upgradeAllowed = false;
			bool adminAllowed = false;
			LoadPermissions(db, currentUserID, true, delegate(string pattern, bool grant) {
				if (pattern == GeneralKeyBuilder.I("action.*") || pattern == GeneralKeyBuilder.I("*.*")) {
					upgradeAllowed = grant;
					adminAllowed = grant;
				}
				else if (pattern == GeneralKeyBuilder.I("action.upgradedatabase") || pattern == GeneralKeyBuilder.I("*.upgradedatabase"))
					upgradeAllowed = grant;
				else if (pattern == GeneralKeyBuilder.I("action.administration") || pattern == GeneralKeyBuilder.I("*.administration"))
					adminAllowed = grant;
			});
			// Upgrade permission is checked before administration, so when both are missing only
			// the first message appears.
			if (!upgradeAllowed)
				throw new GeneralException(KB.K("To upgrade you must have 'Action.UpgradeDatabase' permission on this database"));
			if (!adminAllowed)
				throw new GeneralException(KB.K("To upgrade you must have 'Action.Administration' permission on this database"));
		}
		/// <summary>
		/// Delivery order is defaults, then every visible group the user acts as, then the user's
		/// own rows. Callers that overwrite on each pattern therefore give the user's explicit
		/// entries the final say.
		/// </summary>
		protected override void LocalLoadPermissions(DBClient db, Guid currentUserID, HandlePermissionPattern handler) {
			DataSet roles = db.Session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(GeneralKeyBuilder.I("SELECT id, name FROM [user] WHERE IsGroup = 1 AND hidden IS NULL")));

			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				ds.DataSetName = GeneralKeyBuilder.I("Security.LoadPermissions.dsPerms");
				// All permission rows are loaded once here and filtered in memory by
				// LoadUserPermissions for each group and user.
				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.Permission);
				///
				/// Default permissions that typically come from the security "group 0"
				///
				handler(GeneralKeyBuilder.I("Table.*.*").ToLower(), true);
				// Defaults are lowercased because pattern consumers compare exact lowercase
				// strings.
				handler(GeneralKeyBuilder.I("Action.*").ToLower(), true);
				///
				/// Additional permissions cumulative from user-roles assigned
				///
				foreach (DataRow r in roles.Tables[0].Rows) {
					// Group membership is decided by the application's role test on the group
					// name, not by data in the database.
					if (Application.LoggedInUserActsAs((string)r["Name"]))
						LoadUserPermissions(ds, (Guid)r["ID"], handler);
				}
				///
				/// Additional explicit permissions for the user
				///
				LoadUserPermissions(ds, currentUserID, handler);
			}
		}

		/// <summary>
		/// Selects the in-memory permission rows for one user ID, sorted by pattern. The patterns
		/// are lowercased before the callback sees them, so for a last-wins consumer the order
		/// within one user matters.
		/// </summary>
		protected static void LoadUserPermissions(dsUpgrade_1_0_0_1_To_1_0_4_13 dsPerms, Guid userID, HandlePermissionPattern handler) {
			DataRow[] r = dsPerms.T.Permission.Select(new ColumnExpressionUnparser().UnParse(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.Permission.F.UserID).Eq(userID)), new ColumnExpressionUnparser().UnParse(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.Permission.F.PermissionPathPattern)));
			foreach (dsUpgrade_1_0_0_1_To_1_0_4_13.PermissionRow pr in r)
				handler(pr.F.PermissionPathPattern.ToLower(), pr.F.Grant);
		}
		/// <summary>
		/// No extra access step is taken for these versions; the returned object only needs
		/// disposing.
		/// </summary>
		protected override IDisposable LocalGetUnfetteredDatabaseAccess(DBClient db) {
			return new UnfetteredDatabaseAccessNoAction();
		}
	}

	/// <summary>
	/// A class that describes the differences between version 1.0.0.0 and its predecessor.
	/// </summary>
	public class DBVersionHandler_1_0_0_0_To_1_0_0_0 : DBVersionHandler1_0_0_X {
		public DBVersionHandler_1_0_0_0_To_1_0_0_0(Version firstExpiredVersion) : base(new Version(1, 0, 0, 0), firstExpiredVersion) {
		}
		protected override void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, false, false);
		}
		/// <summary>
		/// Null ends the predecessor chain.
		/// </summary>
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return null;
		}

		/// <summary>
		/// Only Windows administrators are accepted, and they are mapped to whichever single ID the
		/// unordered TOP 1 query returns.
		/// </summary>
		protected override Guid LocalIdentifyUser(DBClient db) {
			string id = Application.Instance.UserName;
			if (Application.LoggedInUserActsAs(WindowsBuiltInRole.Administrator))
				return (Guid)IdTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(IdTypeInfo.Universe, new MSSqlLiteralCommandSpecification("SELECT TOP 1 ID from [User]")), typeof(System.Guid));
			throw new GeneralException(KB.K("The current user \"{0}\" is not permitted to access this TelvaLix organization"), id);
		}

		/// <summary>
		/// Non-administrators receive no patterns at all, so the inherited upgrade check throws for
		/// them.
		/// </summary>
		protected override void LocalLoadPermissions(DBClient db, Guid currentUserID, HandlePermissionPattern handler) {
			///
			/// Default permissions that typically come from the security "group 0" after the DB is upgraded
			///
			if (Application.LoggedInUserActsAs(WindowsBuiltInRole.Administrator)) {
				handler("table.*.*", true);
				handler("action.*", true);
			}
		}

		/// <summary>
		/// No license table is read; one fixed standard subscription license is reported instead.
		/// </summary>
		protected override List<Dalsavik.Libraries.Licensing.License> LocalGetLicenses(DBClient db) {
			return new List<Dalsavik.Libraries.Licensing.License>(new License[] { new License(1, Licensing.DeemedReleaseDate, License.ExpiryModels.Subscription, 1, License.LicenseModels.Standard, 0) });
		}

		/// <summary>
		/// Reads the raw stored value with literal SQL. A byte[] value is handed to the
		/// dataset-based base reader. A string is returned as is when the variable accepts strings,
		/// or parsed as a Guid when it accepts Guids. Anything else throws.
		/// </summary>
		protected override object GetVariableValue(DBClient db, dsUpgrade_1_0_0_1_To_1_0_4_13 ds, DBI_Variable v) {
			object r = db.Session.ExecuteCommandReturningScalar(ObjectTypeInfo.Universe, new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT [Value] from __Variables WHERE [Name] = {0}", MSSqlServer.SqlLiteral(v.Name))));
			if (r is byte[])
				return base.GetVariableValue(db, ds, v);
			else if (r is string) {
				if (r == null || v.EffectiveType.GenericAcceptedNativeType(typeof(string)))
					return r;
				else if (v.EffectiveType.GenericAcceptedNativeType(typeof(System.Guid)))
					return new System.Guid((string)r);
			}
			throw new GeneralException(KB.K("DBVersionHandler_1_0_0_0_To_1_0_0_0 cannot handle variable {0} of type {1} stored as {2}"), v.Name, v.EffectiveType.ToString(), r.GetType());
		}
	}

	/// <summary>
	/// A class that describes the differences between version 1.0.0.1 and earlier.
	/// </summary>
	public class DBVersionHandler_1_0_0_1_To_1_0_0_288 : DBVersionHandler1_0_0_X {
		public DBVersionHandler_1_0_0_1_To_1_0_0_288(Version firstExpiredVersion) : base(new Version(1, 0, 0, 1), firstExpiredVersion) {
		}
		protected override void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, false, false);
		}
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_0_0_To_1_0_0_0(firstExpiredVersion);
		}
	}

	/// <summary>
	/// A class that describes the differences between version 1.0.0.289 and earlier.
	/// </summary>
	public class DBVersionHandler_1_0_0_289_To_1_0_0_372 : DBVersionHandler1_0_0_X {
		public DBVersionHandler_1_0_0_289_To_1_0_0_372(Version firstExpiredVersion) : base(new Version(1, 0, 0, 289), firstExpiredVersion) {
		}
		protected override void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, true, false);
		}
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_0_1_To_1_0_0_288(firstExpiredVersion);
		}
	}

	/// <summary>
	/// A class that describes the differences between version 1.0.0.373 and earlier.
	/// </summary>
	public class DBVersionHandler_1_0_0_373_To_1_0_0_389 : DBVersionHandler1_0_0_X {
		public DBVersionHandler_1_0_0_373_To_1_0_0_389(Version firstExpiredVersion) : base(new Version(1, 0, 0, 373), firstExpiredVersion) {
		}
		protected override void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, true, true);
		}
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_0_289_To_1_0_0_372(firstExpiredVersion);
		}
	}
	/// <summary>
	/// Starts at 1.0.0.390. The protected constructor lets derived handlers supply a later first
	/// version while reusing this user and permission logic.
	/// </summary>
	public class DBVersionHandler_1_0_0_390_To_1_0_2_43 : DBVersionHandler1_0_0_X {
		public DBVersionHandler_1_0_0_390_To_1_0_2_43(Version firstExpiredVersion) : base(new Version(1, 0, 0, 390), firstExpiredVersion) {
		}
		protected DBVersionHandler_1_0_0_390_To_1_0_2_43(Version firstVersion, Version firstExpiredVersion) : base(firstVersion, firstExpiredVersion) {
		}
		protected override void LocalCompleteDBIForSchemaOperations(DBI_Database schema, DBI_Database inputSchema) {
			schema.CompleteDBIForSchemaOperations(inputSchema, true, true);
		}
		/// <summary>
		/// Expects the login in SCOPE\USER form. For example, "CORP\Ann" is split into "corp" and
		/// "ann", then matched against visible non-group users named "ann" whose scope is "corp" or
		/// null.
		/// </summary>
		protected override Guid LocalIdentifyUser(DBClient db) {
			string id = Application.Instance.UserName;
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				ds.DataSetName = GeneralKeyBuilder.I("DBVersionHandler30.IdentifyUser.dsUser");
				string[] parts = id.ToLower().Split('\\');
				// A name without a backslash, or with more than one, is rejected before any query
				// runs.
				if (parts.Length != 2)
					throw new GeneralException(KB.K("The name of the current user \"{0}\" is not in the expected form \"SCOPE\\USER\""), id);

				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.User,
					new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.IsGroup).IsFalse()
						.And(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Hidden).IsNull())
						.And(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.UserName).Lower().Eq(SqlExpression.Constant(parts[1])))
						.And(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName).Lower().Eq(SqlExpression.Constant(parts[0])).Or(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName).IsNull())),
					new SqlExpression[] {
						new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Id)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.UserName)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Hidden)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.IsGroup)
					}, null);
				switch (ds.T.User.Rows.Count) {
				case 1:
					return (ds.T.User.Rows[0] as dsUpgrade_1_0_0_1_To_1_0_4_13.UserRow).F.Id;
				default:
					// With several matches, the single row carrying a scope wins. For example,
					// "ann" in scope "corp" plus "ann" with no scope resolves to the scoped row.
					// Two scoped rows, or none, fall through to the exception.
					DataRow[] match = ds.T.User.Select(new ColumnExpressionUnparser().UnParse(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName).IsNotNull()));
					if (match.Length == 1)
						return (match[0] as dsUpgrade_1_0_0_1_To_1_0_4_13.UserRow).F.Id;
					break;
				case 0:
					break;
				}
			}
			throw new GeneralException(KB.K("The current user \"{0}\" is not a registered user in this TelvaLix organization"), id);
		}
		
		/// <summary>
		/// Loads visible group rows and all permission rows into one dataset. Patterns are then
		/// delivered as defaults, then each group the user acts as, then the user's own entries.
		/// </summary>
		protected override void LocalLoadPermissions(DBClient db, Guid currentUserID, HandlePermissionPattern handler) {
			using (dsUpgrade_1_0_0_1_To_1_0_4_13 ds = new dsUpgrade_1_0_0_1_To_1_0_4_13(db.Session.Server)) {
				ds.DataSetName = GeneralKeyBuilder.I("Security.LoadPermissions.dsPerms");
				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.User,
					new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.IsGroup).IsTrue().And(new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Hidden).IsNull()),
					new SqlExpression[] {
						new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Id)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.UserName)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.Hidden)
						, new SqlExpression(dsUpgrade_1_0_0_1_To_1_0_4_13.Path.T.User.F.IsGroup)
					}, null);
				db.ViewAdditionalRows(ds, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.Permission);
				SetDefaultPermissions(handler);
				///
				/// Additional permissions cumulative from user-roles assigned
				///
				foreach (dsUpgrade_1_0_0_1_To_1_0_4_13.UserRow u in ds.T.User.Rows) {
					// The group is tested as SCOPE\NAME. A null scope concatenates as empty,
					// giving "\NAME".
					if (Application.LoggedInUserActsAs(u.F.ScopeName + '\\' + u.F.UserName))
						LoadUserPermissions(ds, u.F.Id, handler);
				}
				///
				/// Additional explicit permissions for the user
				///
				LoadUserPermissions(ds, currentUserID, handler);
			}
		}

		/// <summary>
		/// Virtual so derived handlers can replace the baseline patterns given before any group or
		/// user entries.
		/// </summary>
		protected virtual void SetDefaultPermissions(HandlePermissionPattern handler) {
			///
			/// Default permissions that typically come from the security "group 0"
			///
			handler(GeneralKeyBuilder.I("Table.*.*").ToLower(), true);
			handler(GeneralKeyBuilder.I("Action.*").ToLower(), true);
		}


		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_0_373_To_1_0_0_389(firstExpiredVersion);
		}
	}
}
