/*
 * Gives the SQL login or application user running this code administrative rights in the
 * application's own user tables, once SQL Server confirms that login holds CONTROL on the
 * database. AsUtilityTool opens its own connection, reads the schema version, takes an
 * administration session, logs the attempt, checks CONTROL, does the work, logs completion with
 * the details and closes the database. AsCreateAfterRestore runs the same work on a connection and
 * version handler the caller already holds, without the permission check or the history entries.
 * DoBreakIn picks one of four routines from the database's current schema version. Each routine
 * runs inside one transaction, finds or creates the matching user row and grants it
 * administration, returning a text account of what it changed.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;

namespace Dalsavik.TelvaLix.Database {
	public class BreakIn {
		readonly string ContactCode;

		public BreakIn(string contactCode) {
			ContactCode = contactCode;
		}

		/// <summary>
		/// The steps run in a fixed order: the session must exist before the history entry and the
		/// permission query can run, and the CONTROL check comes before any user data is read or
		/// written.
		/// </summary>
		public void AsUtilityTool(MB3Client.ConnectionDefinition connect, bool forceCreate) {
			var db = new MB3Client(connect);

			var versionHandler = MBUpgrader.UpgradeInformation.CheckDBVersion(db, Libraries.VersionInfo.ProductVersion, new Version(1, 0, 1, 0), null, GeneralKeyBuilder.I("User BreakIn"));
			// We must logon in order to have permission to do this
			db.ObtainSession((int)DBClient.ObtainReasons.AdministrationSession);
			// Log the attempt.
			versionHandler.LogHistory(db, Strings.Format(KB.K("MBUtility BreakIn command attempt by {0}"), Application.Instance.UserName));
			// Verify that the user holds CONTROL permission on the database.
			int? permissionRows = (int?)IntegralTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(
					MSSqlServer.COUNT_TypeInfo,
					new MSSqlLiteralCommandSpecification("select count(*) from fn_my_permissions(null, 'DATABASE') where permission_name = 'CONTROL'")
				), typeof(int?));
			// A null scalar and a count of zero are both refused, so a login with no CONTROL row
			// stops here, after the attempt has already been logged.
			if (!permissionRows.HasValue || permissionRows.Value == 0) {
				throw new GeneralException(KB.K("You may only attempt BreakIn if you have (somehow) been granted CONTROL rights in SQL on this database"));
			}

			// The routine's text is passed to the completion entry as its details.
			string actionDetails = DoBreakIn(db, versionHandler, forceCreate);

			// Log the completion.
			versionHandler.LogHistory(db, Strings.Format(KB.K("MBUtility BreakIn command completed by {0}"), Application.Instance.UserName), actionDetails);
			db.CloseDatabase();
		}

		/// <summary>
		/// Always runs unforced, so it only undeletes or grants rights to an existing matching user
		/// and never creates one; the caller owns the connection and receives the details text.
		/// </summary>
		public string AsCreateAfterRestore(XAFClient db, DBVersionHandler versionHandler) {
			return DoBreakIn(db, versionHandler, false);
		}

		readonly string findDomain = GeneralKeyBuilder.I(@"
										DECLARE @domain varchar(128)
										DECLARE @key varchar(128)
										SET @key = 'SYSTEM\ControlSet001\Services\Tcpip\Parameters\'
										EXEC master..xp_regread @rootkey='HKEY_LOCAL_MACHINE', @key=@key,@value_name='Domain',@value=@Domain OUTPUT
										Select Case when @Domain is null then Convert(nvarchar(128),SERVERPROPERTY('MachineName')) else DEFAULT_DOMAIN() end
									");
		string DoBreakIn(XAFClient db, DBVersionHandler versionHandler, bool forceCreate) {
			if (versionHandler.CurrentVersion < new Version(1, 0, 4, 0)) {
				return BreakIn_1_0_1_0(db, versionHandler, forceCreate);
			}
			if (versionHandler.CurrentVersion >= new Version(1, 0, 4, 0) && versionHandler.CurrentVersion < new Version(1, 0, 4, 14)) {
				throw new NotSupportedException();
			}
			if (versionHandler.CurrentVersion >= new Version(1, 0, 4, 14) && versionHandler.CurrentVersion < new Version(1, 0, 10, 16)) {
				return BreakIn_1_0_4_14(db, versionHandler, forceCreate);
			}
			if (versionHandler.CurrentVersion < new Version(1, 1, 4, 2)) {
				return BreakIn_1_0_10_16(db, versionHandler, forceCreate);
			}
			return BreakIn_1_1_4_2(db, versionHandler, forceCreate);
		}

		/// <summary>
		/// This oldest routine takes the name from Application.Instance.UserName rather than the
		/// SQL login. It grants rights through a Permission row whose path pattern is
		/// Action.Administration, and it adds no Contact row.
		/// </summary>
		string BreakIn_1_0_1_0(XAFClient db, DBVersionHandler versionHandler, bool forceCreate) {
			StringBuilder actionDetails = new StringBuilder();
			// We perform all our work in a single transaction.
			db.PerformTransaction(true, delegate {
				using (dsPermission_1_0_0_1_To_1_0_4_13 ds = new dsPermission_1_0_0_1_To_1_0_4_13(db)) {
					// For example, "SCOPE\Name" becomes ["scope", "name"]. A name with no
					// backslash gives one part and one with two backslashes gives three parts;
					// both throw.
					string[] userName = Application.Instance.UserName.ToLower().Split('\\');
					if (userName.Length != 2) {
						throw new GeneralException(KB.K("The name of the current user \"{0}\" is not in the expected form \"SCOPE\\USER\""), Application.Instance.UserName);
					}

					// Loads every User row whose name matches case-insensitively and whose scope
					// either matches or is null, so unscoped rows with the same name are
					// candidates too.
					db.ViewOnlyRows(ds, dsPermission_1_0_0_1_To_1_0_4_13.Schema.T.User, new SqlExpression(dsPermission_1_0_0_1_To_1_0_4_13.Path.T.User.F.UserName).Lower().Eq(SqlExpression.Constant(userName[1]))
						.And(
							new SqlExpression(dsPermission_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName).Lower().Eq(SqlExpression.Constant(userName[0])).Or(
								new SqlExpression(dsPermission_1_0_0_1_To_1_0_4_13.Path.T.User.F.ScopeName).IsNull()
							)
						), null, null);

					// currentRow is the row the loop picks; deletedRow is set only when forcing.
					dsPermission_1_0_0_1_To_1_0_4_13.UserRow currentRow = null;
					dsPermission_1_0_0_1_To_1_0_4_13.UserRow deletedRow = null;

					// Rows are compared pairwise in load order. Take an unscoped live row U
					// followed by a scoped live row S: U is taken first, then S replaces it
					// because it is scoped. If S comes before U, S stays.
					foreach (dsPermission_1_0_0_1_To_1_0_4_13.UserRow r in ds.T.User.Rows) {
						// When forcing, this ends up as the last live scoped row in load order. An
						// unscoped live row is never chosen here, so it is left visible.
						if (forceCreate && r.F.ScopeName != null && !r.F.Hidden.HasValue) {
							deletedRow = r;
						}

						if (currentRow == null) {
							currentRow = r;
							continue;
						}
						// First looks for the one that isn't deleted.
						if (currentRow.F.Hidden.HasValue && !r.F.Hidden.HasValue) {
							currentRow = r;
							continue;
						}
						if (currentRow.F.Hidden.HasValue) {
							// Both are deleted; prefer the one deleted more recently.
							if (r.F.Hidden.HasValue && r.F.Hidden.Value > currentRow.F.Hidden.Value) {
								currentRow = r;
								continue;
							}
						} else if (currentRow.F.ScopeName == null && r.F.ScopeName != null) {
							// currentRow is not deleted; a scoped match prevails over an unscoped one.
							currentRow = r;
						}
					}

					if (forceCreate) {
						if (ContactCode == null) {
							throw new GeneralException(KB.K("A User record and associated Contact record must be created but the ContactCode option was not provided"));
						}
						if (deletedRow != null) {
							// Hiding sets Hidden to now. The change is written at once, and
							// AcceptChanges then marks the row unchanged in the dataset before the
							// new row is added.
							deletedRow.F.Hidden = DateTime.Now;
							actionDetails.AppendLine();
							actionDetails.AppendLine(Strings.Format(KB.K("Deleted the user record for User '{0}', Scope '{1}'"), deletedRow.F.UserName, deletedRow.F.ScopeName));
							db.Update(ds, UpdateOptions.Normal);
							deletedRow.AcceptChanges();
						}
						// The new row uses the lowercased scope and user parts. ContactCode is
						// checked above but is not stored anywhere in this schema.
						currentRow = (dsPermission_1_0_0_1_To_1_0_4_13.UserRow)db.AddNewRowAndBases(ds, dsPermission_1_0_0_1_To_1_0_4_13.Schema.T.User);
						currentRow.F.UserName = userName[1];
						currentRow.F.ScopeName = userName[0];
						currentRow.F.IsGroup = false;
						actionDetails.AppendLine(Strings.Format(KB.K("Created a user record for User '{0}', Scope '{1}'"), userName[1], userName[0]));
					} else if (currentRow != null) {
						// Undelete the user (if deleted).
						if (currentRow.F.Hidden.HasValue) {
							// Clearing Hidden is what undeletes the row; the change is saved by
							// the Update below.
							currentRow.F.Hidden = null;
							if (currentRow.F.ScopeName == null) {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', null Scope"), currentRow.F.UserName));
							} else {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
							}
						} else {
							// A live existing row is itself unchanged; only the permission step
							// below alters its rights.
							actionDetails.AppendLine(Strings.Format(KB.K("Modified permissions on existing user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
						}
					}
					// Create (if needed) a permission to administer and make sure it is granted
					if (currentRow != null) {
						// Reuses the permission only when exactly one row matches. Any other
						// count, including zero, adds a new granted row.
						db.ViewAdditionalRows(ds, dsPermission_1_0_0_1_To_1_0_4_13.Schema.T.Permission, new SqlExpression(dsPermission_1_0_0_1_To_1_0_4_13.Path.T.Permission.F.UserID).Eq(SqlExpression.Constant(currentRow.F.Id)).And(new SqlExpression(dsPermission_1_0_0_1_To_1_0_4_13.Path.T.Permission.F.PermissionPathPattern).Eq(SqlExpression.Constant("Action.Administration"))));
						if (ds.T.Permission.Rows.Count == 1) {
							// The permission already exists; make sure it is granted
							((dsPermission_1_0_0_1_To_1_0_4_13.PermissionRow)ds.T.Permission.Rows[0]).F.Grant = true;
						} else {
							dsPermission_1_0_0_1_To_1_0_4_13.PermissionRow row = (dsPermission_1_0_0_1_To_1_0_4_13.PermissionRow)db.AddNewRowAndBases(ds, dsPermission_1_0_0_1_To_1_0_4_13.Schema.T.Permission);
							row.F.Grant = true;
							row.F.UserID = currentRow.F.Id;
							row.F.PermissionPathPattern = GeneralKeyBuilder.I("Action.Administration");
						}
						// One Update saves the user insert or undelete together with the
						// permission change inside the transaction.
						db.Update(ds, UpdateOptions.Normal);
					}
				}
			});
			return actionDetails.ToString();
		}

		string BreakIn_1_0_4_14(XAFClient db, DBVersionHandler versionHandler, bool forceCreate) {
			StringBuilder actionDetails = new StringBuilder();
			// We perform all our work in a single transaction.
			db.PerformTransaction(true, delegate {
				using (dsBreakIn_1_0_4_14 ds = new dsBreakIn_1_0_4_14(db)) {
					// Find the default domain of the server
					// The server's domain or machine name, from the findDomain query.
					string domain = (string)StringTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification(findDomain)), typeof(string));
					// The login string is split on its backslash exactly as in the older routine,
					// and it must have exactly two parts.
					string userName = (string)StringTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification("select Suser_Sname()")), typeof(string));
					string[] user = userName.ToLower().Split('\\');
					if (user.Length != 2) {
						throw new GeneralException(KB.K("The name of the current user \"{0}\" is not in the expected form \"SCOPE\\USER\""), Application.Instance.UserName);
					}
					db.ViewOnlyRows(ds, dsBreakIn_1_0_4_14.Schema.T.User, new SqlExpression(dsBreakIn_1_0_4_14.Path.T.User.F.UserName).Lower().Eq(SqlExpression.Constant(user[1]))
							.And(
								new SqlExpression(dsBreakIn_1_0_4_14.Path.T.User.F.ScopeName).Lower().Eq(SqlExpression.Constant(user[0])).Or(
									new SqlExpression(dsBreakIn_1_0_4_14.Path.T.User.F.ScopeName).IsNull()
								)
							), null, null);

					dsBreakIn_1_0_4_14.UserRow currentRow = null;
					dsBreakIn_1_0_4_14.UserRow deletedRow = null;

					foreach (dsBreakIn_1_0_4_14.UserRow r in ds.T.User.Rows) {
						if (forceCreate && r.F.ScopeName != null && !r.F.Hidden.HasValue) {
							deletedRow = r;
						}

						if (currentRow == null) {
							currentRow = r;
							continue;
						}
						// First looks for the one that isn't deleted.
						if (currentRow.F.Hidden.HasValue && !r.F.Hidden.HasValue) {
							currentRow = r;
							continue;
						}
						if (currentRow.F.Hidden.HasValue) {
							// Both are deleted; prefer the one deleted more recently.
							if (r.F.Hidden.HasValue && r.F.Hidden.Value > currentRow.F.Hidden.Value) {
								currentRow = r;
								continue;
							}
						} else if (currentRow.F.ScopeName == null && r.F.ScopeName != null) {
							// currentRow is not deleted; a scoped match prevails over an unscoped one.
							currentRow = r;
						}
					}

					if (forceCreate) {
						if (ContactCode == null) {
							throw new GeneralException(KB.K("A User record and associated Contact record must be created but the ContactCode option was not provided"));
						}
						if (deletedRow != null) {
							deletedRow.F.Hidden = DateTime.Now;
							actionDetails.AppendLine();
							actionDetails.AppendLine(Strings.Format(KB.K("Deleted the user record for User '{0}', Scope '{1}'"), deletedRow.F.UserName, deletedRow.F.ScopeName));
							db.Update(ds, UpdateOptions.Normal);
							deletedRow.AcceptChanges();
						}
						currentRow = (dsBreakIn_1_0_4_14.UserRow)db.AddNewRowAndBases(ds, dsBreakIn_1_0_4_14.Schema.T.User);
						currentRow.F.UserName = user[1];
						// forceCreate is true inside this branch, so the scope is the login's
						// lowercased scope part.
						currentRow.F.ScopeName = forceCreate ? user[0] : (string.Compare(user[0], domain, true) == 0 ? null : user[0]);
						// The Contact row takes ContactCode, and its Id links the new user through
						// ContactID.
						dsBreakIn_1_0_4_14.ContactRow cic = (dsBreakIn_1_0_4_14.ContactRow)db.AddNewRowAndBases(ds, dsBreakIn_1_0_4_14.Schema.T.Contact);
						cic.F.Code = ContactCode;
						currentRow.F.ContactID = cic.F.Id;
						actionDetails.AppendLine(Strings.Format(KB.K("Created a user record for User '{0}', Scope '{1}', Contact Code '{2}'"), user[1], user[0], ContactCode));
					} else if (currentRow != null) {
						// Undelete the user (if deleted).
						if (currentRow.F.Hidden.HasValue) {
							currentRow.F.Hidden = null;
							if (currentRow.F.ScopeName == null) {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', null Scope"), currentRow.F.UserName));
							} else {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
							}
						} else {
							actionDetails.AppendLine(Strings.Format(KB.K("Modified permissions on existing user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
						}
					}
					// Create(if needed) a userrole to give administrative rights
					if (currentRow != null) {
						// Loads the user's existing UserRole rows into the dataset before the
						// grant call, which receives the dataset and the user's Id.
						db.ViewAdditionalRows(ds, dsBreakIn_1_0_4_14.Schema.T.UserRole, new SqlExpression(dsBreakIn_1_0_4_14.Path.T.UserRole.F.UserID).Eq(SqlExpression.Constant(currentRow.F.Id)));
						SecurityCreation.GrantBreakInAccess_1_0_4_14(ds, currentRow.F.Id, SecurityCreation.RightSetLocation);
						// Saves the user, the contact and the role changes together inside the
						// transaction.
						db.Update(ds, UpdateOptions.Normal);
					}
				}
			});
			return actionDetails.ToString();
		}

		string BreakIn_1_0_10_16(XAFClient db, DBVersionHandler versionHandler, bool forceCreate) {
			StringBuilder actionDetails = new StringBuilder();
			// We perform all our work in a single transaction.
			db.PerformTransaction(true, delegate {
				using (dsBreakIn_1_0_10_16 ds = new dsBreakIn_1_0_10_16(db)) {
					// Find the default domain of the server
					string domain = (string)StringTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification(findDomain)), typeof(string));
					string userName = (string)StringTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification("select Suser_Sname()")), typeof(string));
					string[] user = userName.ToLower().Split('\\');
					if (user.Length != 2) {
						throw new GeneralException(KB.K("The name of the current user \"{0}\" is not in the expected form \"SCOPE\\USER\""), Application.Instance.UserName);
					}
					db.ViewOnlyRows(ds, dsBreakIn_1_0_10_16.Schema.T.User, new SqlExpression(dsBreakIn_1_0_10_16.Path.T.User.F.UserName).Lower().Eq(SqlExpression.Constant(user[1]))
							.And(
								new SqlExpression(dsBreakIn_1_0_10_16.Path.T.User.F.ScopeName).Lower().Eq(SqlExpression.Constant(user[0])).Or(
									new SqlExpression(dsBreakIn_1_0_10_16.Path.T.User.F.ScopeName).IsNull()
								)
							), null, null);

					dsBreakIn_1_0_10_16.UserRow currentRow = null;
					dsBreakIn_1_0_10_16.UserRow deletedRow = null;

					// Uses the same pairwise preference as the older routines: a live row beats a
					// hidden one, a more recently hidden row beats an older one, and a scoped live
					// row beats an unscoped one.
					foreach (dsBreakIn_1_0_10_16.UserRow r in ds.T.User.Rows) {
						if (forceCreate && r.F.ScopeName != null && !r.F.Hidden.HasValue) {
							deletedRow = r;
						}

						if (currentRow == null) {
							currentRow = r;
							continue;
						}
						// First looks for the one that isn't deleted.
						if (currentRow.F.Hidden.HasValue && !r.F.Hidden.HasValue) {
							currentRow = r;
							continue;
						}
						if (currentRow.F.Hidden.HasValue) {
							// Both are deleted; prefer the one deleted more recently.
							if (r.F.Hidden.HasValue && r.F.Hidden.Value > currentRow.F.Hidden.Value) {
								currentRow = r;
								continue;
							}
						} else if (currentRow.F.ScopeName == null && r.F.ScopeName != null) {
							// currentRow is not deleted; a scoped match prevails over an unscoped one.
							currentRow = r;
						}
					}

					if (forceCreate) {
						if (ContactCode == null) {
							throw new GeneralException(KB.K("A User record and associated Contact record must be created but the ContactCode option was not provided"));
						}
						// The previous live scoped row is hidden and saved before the replacement
						// row is added.
						if (deletedRow != null) {
							deletedRow.F.Hidden = DateTime.Now;
							actionDetails.AppendLine();
							actionDetails.AppendLine(Strings.Format(KB.K("Deleted the user record for User '{0}', Scope '{1}'"), deletedRow.F.UserName, deletedRow.F.ScopeName));
							db.Update(ds, UpdateOptions.Normal);
							deletedRow.AcceptChanges();
						}
						// The new user gets the lowercased user part and, as forceCreate holds
						// here, the scope part.
						currentRow = (dsBreakIn_1_0_10_16.UserRow)db.AddNewRowAndBases(ds, dsBreakIn_1_0_10_16.Schema.T.User);
						currentRow.F.UserName = user[1];
						currentRow.F.ScopeName = forceCreate ? user[0] : (string.Compare(user[0], domain, true) == 0 ? null : user[0]);
						dsBreakIn_1_0_10_16.ContactRow cic = (dsBreakIn_1_0_10_16.ContactRow)db.AddNewRowAndBases(ds, dsBreakIn_1_0_10_16.Schema.T.Contact);
						cic.F.Code = ContactCode;
						currentRow.F.ContactID = cic.F.Id;
						actionDetails.AppendLine(Strings.Format(KB.K("Created a user record for User '{0}', Scope '{1}', Contact Code '{2}'"), user[1], user[0], ContactCode));
					} else if (currentRow != null) {
						// Undelete the user (if deleted).
						if (currentRow.F.Hidden.HasValue) {
							currentRow.F.Hidden = null;
							if (currentRow.F.ScopeName == null) {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', null Scope"), currentRow.F.UserName));
							} else {
								actionDetails.AppendLine(Strings.Format(KB.K("Undeleted a user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
							}
						} else {
							actionDetails.AppendLine(Strings.Format(KB.K("Modified permissions on existing user record for User '{0}', Scope '{1}'"), currentRow.F.UserName, currentRow.F.ScopeName));
						}
					}
					// Create(if needed) a userrole to give administrative rights
					if (currentRow != null) {
						// The user's UserRole rows are loaded before the grant so the helper works
						// with what already exists.
						db.ViewAdditionalRows(ds, dsBreakIn_1_0_10_16.Schema.T.UserRole, new SqlExpression(dsBreakIn_1_0_10_16.Path.T.UserRole.F.UserID).Eq(SqlExpression.Constant(currentRow.F.Id)));
						SecurityCreation.GrantBreakInAccess_1_0_10_16(ds, currentRow.F.Id, SecurityCreation.RightSetLocation);
						db.Update(ds, UpdateOptions.Normal);
					}
				}
			});
			return actionDetails.ToString();
		}

		/// <summary>
		/// Handles schemas that name a user by its AuthenticationCredential (the login, "SCOPE\USER").
		/// </summary>
		string BreakIn_1_1_4_2(XAFClient db, DBVersionHandler versionHandler, bool forceCreate) {
			// Lines describing each action taken, returned once the transaction delegate finishes.
			StringBuilder actionDetails = new StringBuilder();
			// Alias for the dsMB schema tables used throughout this routine.
			var T = dsMB.Schema.T;
			// We perform all our work in a single transaction.
			db.PerformTransaction(true, delegate {
				using (dsMB ds = new dsMB(db)) {
					// A principal is saved before the user or role that is a variant of it.
					ds.EnsureDataTableExists(T.Principal, T.Contact);
					string userName = (string)StringTypeInfo.AsNativeType(db.Session.ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification("select Suser_Sname()")), typeof(string));
					// Matches the whole login against AuthenticationCredential case-insensitively
					// and fetches only the listed columns.
					db.ViewOnlyRows(ds, T.User, new SqlExpression(new DBI_Path(T.User.F.AuthenticationCredential)).Lower().Eq(SqlExpression.Constant(userName.ToLower())),
						new[] { T.User.F.Id, T.User.F.AuthenticationCredential, T.User.F.Hidden, T.User.F.ContactID, T.User.F.Desc, T.User.F.Comment }.Select(c => new SqlExpression(new DBI_Path(c))).ToArray(), null);
					// The one not deleted, else the one deleted most recently.
					DataRow currentRow = T.User.GetDataTable(ds).Rows.Cast<DataRow>().OrderBy(r => (DateTime?)T.User.F.Hidden[r] ?? DateTime.MaxValue).LastOrDefault();
					if (forceCreate) {
						if (ContactCode == null) {
							throw new GeneralException(KB.K("A User record and associated Contact record must be created but the ContactCode option was not provided"));
						}
						// The chosen row is hidden only if it is live; there is no scope test
						// here.
						if (currentRow != null && T.User.F.Hidden[currentRow] == null) {
							T.User.F.Hidden[currentRow] = DateTime.Now;
							actionDetails.AppendLine(Strings.Format(KB.K("Deleted the user record for '{0}'"), T.User.F.AuthenticationCredential[currentRow]));
							db.Update(ds, UpdateOptions.Normal);
							currentRow.AcceptChanges();
						}
						// The Contact row is added first so its Id can be copied into the new
						// user's ContactID.
						DataRow cic = db.AddNewRowAndBases(ds, T.Contact);
						T.Contact.F.Code[cic] = ContactCode;
						currentRow = db.AddNewRowAndBases(ds, T.User);
						T.User.F.AuthenticationCredential[currentRow] = userName;
						T.User.F.ContactID[currentRow] = T.Contact.F.Id[cic];
						actionDetails.AppendLine(Strings.Format(KB.K("Created a user record for '{0}', Contact Code '{1}'"), userName, ContactCode));
					} else if (currentRow != null) {
						// The message is picked before Hidden is cleared, so it still reflects
						// whether the row was deleted.
						actionDetails.AppendLine(Strings.Format(T.User.F.Hidden[currentRow] != null ? KB.K("Undeleted a user record for '{0}'") : KB.K("Modified permissions on existing user record for '{0}'"), T.User.F.AuthenticationCredential[currentRow]));
						T.User.F.Hidden[currentRow] = null;
					}
					// Create(if needed) a userrole to give administrative rights
					if (currentRow != null) {
						db.ViewAdditionalRows(ds, T.UserRole, new SqlExpression(new DBI_Path(T.UserRole.F.UserID)).Eq(SqlExpression.Constant(T.User.F.Id[currentRow])));
						// The user's Id is cast to Guid for the grant helper, after the user's
						// existing UserRole rows have been loaded.
						SecurityCreation.GrantBreakInAccess_1_1_4_2(ds, (Guid)T.User.F.Id[currentRow], SecurityCreation.RightSetLocation);
						db.Update(ds, UpdateOptions.Normal);
					}
				}
			});
			return actionDetails.ToString();
		}
	}
}
