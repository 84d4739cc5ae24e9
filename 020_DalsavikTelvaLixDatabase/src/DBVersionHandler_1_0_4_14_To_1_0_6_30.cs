using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Revision 1.0.4.14->1.0.6.30 upgrade for the style 1 PC versions.
	/// </summary>
	/// <remarks>
	/// Refactored for TelvaLix.
	/// </remarks>
	public class DBVersionHandler_1_0_4_14_To_1_0_6_30 : DBVersionHandler_1_0_2_44_To_1_0_4_13 {
		/// <summary>
		/// Initializes the DBVersionHandler_1_0_4_14_To_1_0_6_30 object.
		/// </summary>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		public DBVersionHandler_1_0_4_14_To_1_0_6_30(Version firstExpiredVersion)
			: base(new Version(1, 0, 4, 14), firstExpiredVersion) {
		}

		/// <summary>
		/// Revision 1.0.4.14->1.0.6.30 upgrade for the style 1 PC versions.
		/// </summary>
		/// <remarks>
		/// This version is *not* public it should generally not be used - it is a class from which the next version of the handler is created and needs user-visibility for that alone.
		/// It should not be publicized as something that anyone else should ever waste their time using/deriving from.
		/// </remarks>
		/// <param name="firstVersion">The value to use for the <see cref="DBVersionHandler.FirstVersion"/> property.</param>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		protected DBVersionHandler_1_0_4_14_To_1_0_6_30(Version firstVersion, Version firstExpiredVersion)
			: base(firstVersion, firstExpiredVersion) {
		}

        /// <summary>
        /// Save the database backup date/time in various history tables.
        /// </summary>
        /// <remarks>
        /// It is assumed that the backup occurred just before insertion of this history record.
        /// </remarks>
        /// <param name="db">The DBClient to use for history storage.</param>
        /// <param name="backupName">The abstract name of the backup device</param>
        /// <param name="backupDateTime">
        /// <para>
        /// The time that the backup completed.
        /// </para>
        /// <para>
        /// If <c>null</c> no backup date is recorded; this is volatile by virtue of presumably being in a transaction that holds the history row insert lock while the compound database backup is happening.
        /// </para>
        /// </param>
        /// <param name="statement">The SQL statement used to start the database backup (used for history only).</param>
        /// <param name="errText">An empty string if the backup succeeded or the error text describing why not.</param>
        protected override void LocalLogBackup(DBClient db, string backupName, DateTime? backupDateTime, string statement, string errText) {
            // The statement and its error text go into history whether or not the backup
            // succeeded; the backup date is written only when one is supplied.
            LocalLogHistory(db, statement, errText);
            if (backupDateTime != null) {
                using (dsUpgrade_1_0_4_14_To_1_0_8_1 ds1 = new dsUpgrade_1_0_4_14_To_1_0_8_1(db.Session.Server)) {
                    // Only the BackupFileName row whose FileName equals backupName is edited; if
                    // no such row exists nothing is updated and no row is created.
                    var r1 = db.EditSingleRow(ds1, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.BackupFileName,
                        new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.BackupFileName.F.FileName).Eq(backupName));
                    if (r1 != null) {
                        dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.BackupFileName.F.LastBackupDate[r1] = backupDateTime.Value;
                        r1.EndEdit();
                        // Update runs only after EndEdit, so the new LastBackupDate is part of the
                        // row that gets written.
                        db.Update(ds1, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the DefaultPermissions typically used by this version of the Handler.
        /// </summary>
        /// <remarks>
        /// It is expected that this will be used for all future versions of the handler to make sure all 
        /// the permissions that version 1 supported are available/assigned.
        /// </remarks>
		protected virtual new void SetDefaultPermissions(HandlePermissionPattern handler) {
			// Super-user rights
			handler("Action.Administration", false);
		}

        /// <summary>
        /// Loads the permissions granted to the given user, adding the IT administrator permissions for a Windows administrator.
        /// </summary>
        protected override void LocalLoadPermissions(DBClient db, System.Guid currentUserID, HandlePermissionPattern handler) {
			// The user's permission rows and the IT administrator grants below are all reported
			// through the same handler, in this order.
			using (dsUpgrade_1_0_4_14_To_1_0_8_1 pds = new dsUpgrade_1_0_4_14_To_1_0_8_1(db.Session.Server)) {
				pds.DataSetName = GeneralKeyBuilder.I("Security.LoadPermissions.dsPerms");
				db.ViewAdditionalRows(pds, dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.UserPermission, new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.UserPermission.F.UserID).Eq(currentUserID));
				// Defaults are applied before the stored rows, so a stored grant for the same
				// pattern comes later and overrides a default revoke.
				SetDefaultPermissions(handler);
				foreach (dsUpgrade_1_0_4_14_To_1_0_8_1.UserPermissionRow r1 in pds.T.UserPermission.Rows) {
					// Patterns are passed in lower case, which lets callers compare them without
					// regard to the case stored in the table.
					handler(r1.F.PermissionPathPattern.ToLower(), true);
				}
			}
            // A Windows administrator also gets every permission of the IT administrator rights
            // set, whatever rows the user has in the database.
            if (Dalsavik.Libraries.Application.LoggedInUserActsAs(System.Security.Principal.WindowsBuiltInRole.Administrator)) { 
			    TelvaLix.Database.Security.RightSet rightSet = new TelvaLix.Database.Security.RightSet(dsMB.Schema, SecurityCreation.RightSetLocation);
			    foreach (var v in rightSet.RolesAndPermissionsFor(TelvaLix.Database.Security.RightSet.ITAdminUser)) {
				    foreach(string s in new TelvaLix.Database.Security.RightSet.RolePermissionStrings(v.Permission))
					    handler(s, true);
			    }
            }
        }

        /// <summary>
        /// Returns the UserID of the current user.
        /// </summary>
        /// <returns>The GUID of the current UserName</returns>
        protected override System.Guid LocalIdentifyUser(DBClient db) {
            // The user name must have the form SCOPE\USER, for example "Site\Jane" splits into
            // "site" and "jane"; any other number of backslashes is rejected.
            string fullName = Dalsavik.Libraries.Application.Instance.UserName;
            using (dsUpgrade_1_0_4_14_To_1_0_8_1 uds = new dsUpgrade_1_0_4_14_To_1_0_8_1(db.Session.Server)) {
                uds.DataSetName = GeneralKeyBuilder.I("DBVersionHandler30.IdentifyUser.dsUser");
                string[] id = fullName.ToLower().Split('\\');
                if (id.Length != 2) {
                    throw new GeneralException(KB.K("The name of the current user \"{0}\" is not in the expected form \"SCOPE\\USER\""), fullName);
                }
                // Only users with a null Hidden value are matched. The name must match
                // case-insensitively, and the scope must match or be null, so a row with no scope
                // matches any domain.
                db.ViewAdditionalRows(uds,
                    dsUpgrade_1_0_4_14_To_1_0_8_1.Schema.T.User,
                    new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.Hidden).IsNull().And(
                    new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.UserName).Lower().Eq(SqlExpression.Constant(id[1])).And(
                    new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.ScopeName).Lower().Eq(SqlExpression.Constant(id[0])).Or(new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.ScopeName).IsNull()))),
                    new SqlExpression[] {
                        new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.Id),
                        new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.UserName),
                        new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.ScopeName),
                        new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.Hidden)
                    }, null);
                // One row is taken as the user. When there are several, a single row with a
                // non-null scope (an exact scope match) wins over rows with no scope. No rows, or
                // an ambiguous set, falls through.
                switch (uds.T.User.Rows.Count) {
                    case 1:
                        return ((dsUpgrade_1_0_4_14_To_1_0_8_1.UserRow)uds.T.User.Rows[0]).F.Id;
                    default:
                        System.Data.DataRow[] row = uds.T.User.Select(
                            new ColumnExpressionUnparser().UnParse(new SqlExpression(dsUpgrade_1_0_4_14_To_1_0_8_1.Path.T.User.F.ScopeName).IsNotNull())
                            );
                        if (row.Length == 1) {
                            return ((dsUpgrade_1_0_4_14_To_1_0_8_1.UserRow)row[0]).F.Id;
                        }
                        break;
                    case 0:
                        break;
                }
                // An unregistered Windows administrator gets a fresh random ID so the upgrade can
                // go on. That ID matches no UserPermission rows, so permissions then come only
                // from the IT administrator grants.
                if (Dalsavik.Libraries.Application.LoggedInUserActsAs(System.Security.Principal.WindowsBuiltInRole.Administrator)) {
                    return System.Guid.NewGuid();
                }
                throw new GeneralException(KB.K("The current user \"{0}\" is not a registered user in this TelvaLix organization"), fullName);
            }
        }

        /// <summary>
        /// Verify they have DatabaseUpgrade as authorization.
        /// </summary>
        /// <exception cref="GeneralException">If they don't they are out of luck.</exception>
        protected override void LocalVerifyUpgradePermission(Dalsavik.Libraries.DBAccess.DBClient db, Guid currentUserID) {
            // Permissions are granted by default-then-override, so the flag is set by the last
            // matching pattern. A later revoke for the same pattern cancels an earlier grant.
            bool upgradeAllowed = false;
            LoadPermissions(db, currentUserID,
                delegate(string pattern, bool grant) {
                    // "*.*" is compared with the default comparison, which is case-sensitive,
                    // while the other two patterns ignore case.
                    if (pattern.Equals(GeneralKeyBuilder.I("action.*"), StringComparison.CurrentCultureIgnoreCase) 
                        || pattern.Equals(GeneralKeyBuilder.I("*.*")) 
                        || pattern.Equals(GeneralKeyBuilder.I("action.upgradedatabase"), StringComparison.CurrentCultureIgnoreCase))
                        upgradeAllowed = grant;
                });
            if (!upgradeAllowed) {
                throw new GeneralException(KB.K("To upgrade you must have 'Action.UpgradeDatabase' permission on this database"));
            }
        }
    }
}
