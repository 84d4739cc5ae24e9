/*
 * Wraps one non-pooled SQL Server connection as an ISession. The constructor opens the connection
 * and CloseDatabase closes it; in between the session runs schema DDL, row queries, DataAdapter
 * updates and security administration over it. Nearly every command goes through DoExecuteSql,
 * which builds a SqlCommand on the shared DBConnection and current DBTransaction, runs it, and
 * turns SqlExceptions into clearer exceptions through InterpretException. The nested SqlServer
 * class does server-wide work (create, restore, back up, drop, list users and logins) through
 * short-lived sessions on the master database, always closed in finally blocks. DDL text builds up
 * in the inherited Buffer and is sent by Execute, so appended text must be executed before other
 * code uses the buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using static Dalsavik.Libraries.XAF.Database.Layout.Calculation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;

namespace Dalsavik.Libraries.DBILibrary.MSSql {
	using System.IO;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Collections;
	using Dalsavik.Libraries.Diagnostics;
	using UniqueConstraint = Dalsavik.Libraries.XAF.Database.Layout.UniqueConstraint;

	public class SqlClient : MSSqlSession, ISession {
		/// <summary>
		/// Passed as the DebugTimer category around DataAdapter updates in
		/// UpdateGivenRowsInSingleTable.
		/// </summary>
		private const string DBServiceDebugCategory = null;

		/// <summary>
		/// The one open connection for this session. It is set in the constructor and nulled by
		/// CloseDatabase, which is how a second CloseDatabase call knows there is nothing left to
		/// do.
		/// </summary>
		private System.Data.SqlClient.SqlConnection DBConnection;
		/// <summary>
		/// NewSqlCommand attaches this transaction to every command. It is non-null only between
		/// BeginTransaction and Commit/RollbackTransaction, and DoExecuteSql checks it to decide
		/// whether a DataAdapter fill needs a temporary transaction of its own.
		/// </summary>
		private System.Data.SqlClient.SqlTransaction DBTransaction;
		/// <summary>
		/// Server object supplied by whoever created the session. ConvertAndReturn uses it for
		/// column converters, and it is handed on to DBIDataSet instances and to master sessions.
		/// </summary>
		private IServer pServer = null;
		/// <summary>
		/// Connection settings this session was opened with. Its DBName is the database every DDL
		/// and lock statement targets. Its runtime type, MasterConnection or not, decides which
		/// database name InterpretException reports.
		/// </summary>
		private SqlClient.Connection ConnectionObject;

		/// <summary>
		/// A single schema instance, built with the default constructor, shared by every session
		/// opened on the master database; those sessions run only literal SQL.
		/// </summary>
		private static readonly DBI_Database MasterSchema = new DBI_Database();
		/// <summary>
		/// Cache for ServerVersion, filled on first use by querying the productversion server
		/// property.
		/// </summary>
		private System.Version pMSSqlServerVersion = null;
		/// <summary>
		/// Override for EffectiveDBServerVersion; while it is null, the real ServerVersion is used.
		/// </summary>
		private System.Version pEffectiveServerVersion = null;
		/// <summary>
		/// Cached answer of HasCustomized_DClosestValue. It is null until first asked, then fixed
		/// for the life of the session.
		/// </summary>
		private bool? pHasCustomized_DClosestValue = null;

		/// <summary>
		/// Backing field for ReferencedDBName.
		/// </summary>
		private string pReferencedDBName = null;

		/// <summary>
		/// Matches a line holding only GO, in any case, optionally followed by a -- comment.
		/// Multiline lets ^ and $ match at every line, so BuildBatchSpecificationListFromSqlScript
		/// can split a script into batches at those lines.
		/// </summary>
		private static Regex GOStatement = new Regex(@"^\s*GO\s*(--.*|)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
		// A function body ending with "end" is block structured; its dependencies are not examined
		private static readonly Regex BlockStructuredFunctionPattern = new Regex(GeneralKeyBuilder.I(@"^.*\bend\s*$"), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

		/// <summary>
		/// Cache for DBServerComputer. A null answer is not remembered, so the server is asked
		/// again on the next call.
		/// </summary>
		private string machinename = null;
		/// <summary>
		/// Set by SetSingleUserMode when the database had asynchronous statistics updates switched
		/// on. SetMultiUserMode switches them back on and clears this flag.
		/// </summary>
		private bool RenableAutoUpdateStatisticsAsync = false;
		/// <summary>
		/// While this is true SetSingleUserMode returns at once, so repeated LockExclusive calls
		/// send the ALTER only once; SetMultiUserMode clears it.
		/// </summary>
		private bool SingleUserModeOn = false; // The SQL connection has acquired the exclusive update lock

		/// <summary>
		/// Execute the accumulated command text and clear it.
		/// </summary>
		public override void Execute() {
			// The trailing line break ends the last appended statement. The buffer is cleared in
			// finally, so a failed statement is never resent with the next batch.
			Buffer.AppendLine();
			try {
				ExecuteCommand(new MSSqlLiteralCommandSpecification(Buffer.ToString()));
			} finally {
				Buffer.Length = 0;
			}
		}

		#region MSSql constants

		/// <summary>
		/// Enhanced error codes of MSSql
		/// </summary>
		public enum MSSqlServerErrors {
			/// <summary>
			/// Members are compared with SqlException.Number. InterpretException switches on
			/// several of them, and NoProcessOnPipe selects the login-failed text in
			/// SqlConnectException.
			/// </summary>
			ConnectionTimeout = -2,
			CannotConnectToSqlServerInstanceName = 0x1a,
			CannotConnectToSqlServerUnamed = 53,
			NoProcessOnPipe = 233, // Connection is possible, but login failed
			DatabaseDoesNotExist = 911,
			UserHasNoDatabasePermissions = 916,
			ConstraintViolation = 547, // e.g. ON DELETE fails
			DatabaseExists = 1801,
			CannotGetExclusiveAccess = 3101,
			CannotChangeDBStateWhenInUse = 5070,
			ViolationUniqueConstraint = 2627,
			CannotOpenBackupDevice = 3201,
			InvalidColumnReference = 4121,
			NoSysAdminRights = 15247,
			UserRaiseErrorWithMessage = 50000,
		}
		#endregion MSSql constants

		#region Server connection

		/// <summary>
		/// Identity of a server and database pair plus adjustable timeouts. SqlClient's constructor
		/// turns it into a connection string, and the SqlServer methods build MasterConnection
		/// copies from it to reach the master database of the same server.
		/// </summary>
		public class Connection : IConnectionInformation {
			public readonly string DBServer;
			public readonly string DBName;
			/// <summary>
			/// Command timeout copied into SqlClient.Timeout when a session opens; 120 seconds
			/// unless changed.
			/// </summary>
			public TimeSpan DBTimeout = new TimeSpan(0, 0, 120);
			/// <summary>
			/// Login timeout: 4 seconds by default, raised to 30 by the constructor for LocalDB and
			/// Azure servers.
			/// </summary>
			public TimeSpan DBConnectTimeout = new TimeSpan(0, 0, 4);
			public readonly string DBAttachFileName;
			private readonly AuthenticationCredentials DBCredentials;
			/// <summary>
			/// The attach file name is resolved once, here, by calling the delegate. A null
			/// delegate leaves DBAttachFileName null, and DefaultDataDirectory then yields null
			/// even for LocalDB.
			/// </summary>
			public Connection([Invariant]string dbServer, [Invariant]string dbName, [Invariant]GetDatabaseFileName getAttachFileName, AuthenticationCredentials credentials) {
				DBServer = dbServer;
				DBName = dbName;
				DBAttachFileName = getAttachFileName == null ? null : getAttachFileName();
				DBCredentials = credentials;
				// Both properties look only at DBServer, so this check has to stay after DBServer
				// is assigned.
				if (IsSqlLocalDBServer || IsSqlAzureDBServer) {
					DBConnectTimeout = new TimeSpan(0, 0, 30);
				}
			}
			public IServer CreateServer() {
				return new SqlServer();
			}
			/// <summary>
			/// Returns a new SqlClient.Connection based on this one with a new DBName string.
			/// </summary>
			/// <param name="dbname"></param>
			/// <param name="getAttachFileName"></param>
			/// <returns></returns>
			public SqlClient.Connection WithNewDBName(string dbname, [Invariant]GetDatabaseFileName getAttachFileName = null) {
				// Server, credentials and both timeouts carry over unchanged; only the database
				// name and the attach file change.
				return new SqlClient.Connection(DBServer, dbname, getAttachFileName, DBCredentials) { DBTimeout = DBTimeout, DBConnectTimeout = DBConnectTimeout };
			}
			/// <summary>
			/// Human-readable description of the database and server, capitalized.
			/// </summary>
			public virtual string DisplayName {
				get {
					return Strings.Format(KB.K("¯Database '{0}' on server '{1}'"), DBName, DBServer);
				}
			}
			/// <summary>
			/// Human-readable description of the database and server, lowercase.
			/// </summary>
			public virtual string DisplayNameLowercase {
				get {
					return Strings.Format(KB.K("database '{0}' on server '{1}'"), DBName, DBServer);
				}
			}
			/// <summary>
			/// Returns true if our current server is a SQL Express server operating in ClickOnce mode.
			/// </summary>
			public bool IsSqlLocalDBServer {
				get {
					return SqlClient.IsSqlLocalDBServer(DBServer);
				}
			}
			/// <summary>
			/// Returns true if our current server is a SQL Server Azure server
			/// </summary>
			public bool IsSqlAzureDBServer {
				get {
					return SqlClient.IsSqlAzureDBServer(DBServer);
				}
			}
			/// <summary>
			/// Non-null only for LocalDB, where it is a BACKUP folder beside the attach file. For
			/// example, an attach file c:\data\app.mdf gives c:\data\BACKUP.
			/// </summary>
			public string DefaultBackupDirectory {
				get {
					if (DefaultDataDirectory != null) {
						return Path.Combine(DefaultDataDirectory, "BACKUP"); // NOTLOCALIZABLE
					}
					return null;
				}
			}
			public string DefaultDataDirectory {
				get {
					// Other servers choose their own data paths, so callers fall back to server
					// properties when this returns null.
					if (!IsSqlLocalDBServer) {
						return null;
					}
					// We know it's a drive:\..\filename.mdf or drive:\..\instance.ldf string
					return Path.GetDirectoryName(DBAttachFileName);
				}
			}
			public AuthenticationCredentials Credentials {
				get {
					return DBCredentials;
				}
			}
			/// <summary>
			/// Returns a string that identifies this user to the backend dambase service
			/// </summary>
			public string UserIdentification {
				get {
					// SQL and Active Directory password logins are identified by the credential's
					// user name; every other method reports the application's own user name.
					switch (DBCredentials.Type) {
						case AuthenticationMethod.SQLPassword:
						case AuthenticationMethod.ActiveDirectoryPassword:
							return DBCredentials.Username;
						default:
							return Application.Instance.UserName;
					}
				}
			}
			/// <summary>
			/// Supplies the attach file path on demand; the Connection constructor calls it exactly
			/// once.
			/// </summary>
			public delegate string GetDatabaseFileName();
		} // Connection

		/// <summary>
		/// A Connection aimed at the master database of the same server. It is used for
		/// server-level commands such as CREATE, RESTORE and DROP DATABASE, which are not run from
		/// inside the target database.
		/// </summary>
		public class MasterConnection : Connection {
			public MasterConnection([Invariant]string dbServer, AuthenticationCredentials credentials)
				: base(dbServer, "master", null, credentials) {
			}
			/// <summary>
			/// Unlike the public constructor, this copy keeps the original's timeouts instead of
			/// the defaults.
			/// </summary>
			internal MasterConnection(Connection original)
				: base(original.DBServer, "master", null, original.Credentials) {
				DBTimeout = original.DBTimeout;
				DBConnectTimeout = original.DBConnectTimeout;
			}
			public override string DisplayName {
				get {
					return Strings.Format(KB.K("¯Master database on server '{0}'"), DBServer);
				}
			}
			public override string DisplayNameLowercase {
				get {
					return Strings.Format(KB.K("master database on server '{0}'"), DBServer);
				}
			}
		}

		public class SqlConnectException : GeneralException {
			/// <summary>
			/// Picks the message from the error number. 233 (NoProcessOnPipe) gives the
			/// login-failed text. Any other number except -1, with no backslash in DBName, gives
			/// the server-not-found text. -1, or a backslash in DBName, gives the instance-name
			/// text. For example, number 53 on database 'Sales' yields the not-found message.
			/// </summary>
			public SqlConnectException(Connection c, SqlException se)
				: base(se,
				se.Number == (int)SqlClient.MSSqlServerErrors.NoProcessOnPipe ?
					KB.K("Database server '{0}' is accessible, but the login failed; Check for an incorrect user name or password")
				: se.Number != -1
				&& c.DBName.IndexOf('\\') < 0 ?
					KB.K("Database server '{0}' was not found or was not accessible")
				:
					KB.K("Database server '{0}' instance name was not found or was not accessible")
				, c.DBServer) {
			}
		}

		/// <summary>
		/// SqlServer wrapper class to hold the unique SqlDbTypes-to-.NET-Types mapping table and other server mapping utilities.
		/// </summary>
		public class SqlServer : MSSqlServer, IServer {
			/// <summary>
			/// Generic method to open and return an SqlClient to a named database on a selected server.
			/// </summary>
			/// <returns>an ISession wrapping an SqlClient opened for the specified database.</returns>
			/// <param name="schema">The description of the database scehma.</param>
			/// <param name="connectInfo">Server and database information.</param>
			public ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
				// The SqlClient constructor opens the connection, so connection and version errors
				// surface here as SqlConnectException or GeneralException.
				return new SqlClient((Connection)connectInfo, this, schema);
			}
			/// <summary>
			/// Generic method to create a new database with all schema objects
			/// </summary>
			/// <returns>ISessionwrapping an SqlClient where all schama objects has been created</returns>
			/// <param name="schema">The description of the database schema</param>
			/// <param name="connectInfo">Information about the server and database</param>
			public ISession CreateDatabase(IConnectionInformation connectInfo, DBI_Database schema) {
				// The database is created through a master session. The new database is then
				// opened through its own session, which builds the schema.
				Connection c = (Connection)connectInfo;
				SqlClient masterSession = new SqlClient(new MasterConnection(c.DBServer, c.Credentials), this, SqlClient.MasterSchema);
				string SqlDBName = SqlIdentifier(c.DBName);
				string location = "";
				// Only an explicit attach file adds an ON clause naming the data file; without one
				// the server chooses file locations.
				if (!string.IsNullOrEmpty(c.DBAttachFileName)) {
					if (c.DefaultDataDirectory != null && c.IsSqlLocalDBServer) {
						// For LocalDB the data and backup folders are created on this machine
						// before the server is asked to place files there.
						Directory.CreateDirectory(c.DefaultDataDirectory);
						Directory.CreateDirectory(c.DefaultBackupDirectory);
					}
					location = Strings.IFormat(" ON ( NAME = {0}, FILENAME = '{1}')", SqlDBName, c.DBAttachFileName);
				}
				// Recorded so that InterpretException can name the target database, for example on
				// error 1801 when the name is already taken.
				masterSession.ReferencedDBName = c.DBName;
				masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("create database {0} {1} collate SQL_Latin1_General_CP1_CI_AS;", SqlDBName, location)));
				masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("alter database {0} SET COMPATIBILITY_LEVEL = 100;", SqlDBName))); // Use compatibility level 100 - SQl 2008
				SqlClient s = null;
				try {
					// The session is opened through Server.OpenSession, so the new database is
					// reached over its own connection rather than the master one.
					s = (SqlClient)masterSession.Server.OpenSession(connectInfo, schema);
					s.CreateDatabaseStructure(schema);
					return s;
				} catch (System.Exception e) {
					if (s != null) {
						s.CloseDatabase();
					}
					DBILibrary.Server.DeleteDatabaseAfterFailedCompletion(this, connectInfo, e);
					throw;
				} finally {
					masterSession.CloseDatabase();
				}
			}
			/// <summary>
			/// Generic method to create a new database from a backup set and return an ISession to the new database.
			/// In a ClickOnce environment (batabase server without specific pathnames) the restoreFileName should not include a directory path and is restricted
			/// to the system's backup directory.
			/// In standard environments, the restoreFileName may be a fully qualified file name (not relative) or a simple filename which will then be presumed to be in
			/// the system's backup directory.
			/// If a relative pathname that includes directories (and isn't a fully qualified file name), the database server will resolve it to the working directory of the
			/// database server - rather than definitely the device's current working directory even when the database server resides on the device that requested the operation.
			/// Therefore this should be a rare case - used only where there is a collaboration between the sender and receiver of the backup request.
			/// The restoreFileName may be enclosed in double-quote marks to permit non-standard characters in what it would otherwise consider a simple file name.
			/// 
			/// When the backupSet number is null, this method will reject a backup file set that has more than one member set. If the backupSet has a value (1-N)
			/// where N is the number of elements in the backup set, then that element of the backup set will be restored - being a specific (non-NULL) number indicates
			/// that you knew that the backup set contained more than one element and you told the restore which one you wanted. A backup set element number that refers to
			/// an element that isn't a FULL backup will also cause an error.
			/// </summary>
			/// <returns>an  ISession wrapping an SqlClient opened for the newly restored database.</returns>
			/// <param name="restoreFileNameOriginal">The name of the backup file to be restored.</param>
			/// <param name="backupNumber">The 1-based set number within the restore file to restore from - required if the file has multiple backup sets.</param>
			/// <param name="schema">The description of the telvalix database scehma.</param>
			/// <param name="connectInfo">Information about the server and database.</param>
			public ISession CreateDatabaseFromBackup(IConnectionInformation connectInfo, [Invariant]string restoreFileNameOriginal, int? backupNumber, DBI_Database schema) {
				Connection c = (Connection)connectInfo;
				// A twenty-minute command timeout, because a restore can run far longer than
				// ordinary commands.
				SqlClient masterSession = new SqlClient(new MasterConnection(c.DBServer, c.Credentials) { DBTimeout = new TimeSpan(0, 20, 0) } /* allow lots of time here */, this, SqlClient.MasterSchema);
				string restoreFileName = restoreFileNameOriginal;
				try {
					masterSession.ReferencedDBName = c.DBName;
					// The name is first tried in the form SQLBackupRestoreFileName gives it, which
					// may add .bak. If that or the header check fails for any reason, the name is
					// retried without adding an extension.
					try {
						restoreFileName = SqlClient.SQLBackupRestoreFileName(restoreFileNameOriginal);
						IdentifyRestoreBackupNumber(masterSession, restoreFileName, ref backupNumber, true);
					} catch (System.Exception) {
						restoreFileName = SqlClient.SQLBackupRestoreFileName(restoreFileNameOriginal, false);
						IdentifyRestoreBackupNumber(masterSession, restoreFileName, ref backupNumber, true);
					}

					// use WITH FILELISTONLY to identify our logical names
					DataTable filelist = masterSession.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(
						Strings.IFormat("RESTORE FILELISTONLY FROM DISK = {0} WITH FILE = {1}", SqlLiteral(restoreFileName), backupNumber.Value)
					)).Tables[0];
					// We place the files in the 'DBDefaultDataDirectory' path
					// and use the new Db name to construct file names, one for each type of file.
					string dataDir = masterSession.DBDefaultDataDirectory(c) + "\\" + new Regex(@"[\W]").Replace(c.DBName, "_"); // NOTLOCALIZABLE .mdf and _log.ldf appended here
					// Data and log files are counted separately so each gets its own target path.
					// For database 'My-DB' the files become My_DB.mdf, My_DB2.mdf, My_DB_log.ldf
					// and My_DB_log2.ldf in the default data directory, because every non-word
					// character in the name becomes an underscore.
					int dataNum = 0;
					int logNum = 0;
					StringBuilder restorecmd = new StringBuilder();
					// Each MOVE clause sends one logical file of the backup to a path derived from
					// the new database name, instead of the path stored in the backup.
					restorecmd.Append(Strings.IFormat("RESTORE DATABASE {0} FROM DISK = {1} WITH FILE = {2} ", SqlIdentifier(c.DBName), SqlLiteral(restoreFileName), backupNumber.Value));
					foreach (DataRow r in filelist.Rows) {
						string targetPath = dataDir;
						// Any Type other than D is treated as a log file.
						if ((string)r["Type"] == "D") { // NOTLOCALIZABLE
							if (++dataNum > 1) {
								targetPath += dataNum.ToString();
							}
							targetPath += ".mdf"; // NOTLOCALIZABLE
						} else {
							targetPath += "_log"; // NOTLOCALIZABLE
							if (++logNum > 1) {
								targetPath += logNum.ToString();
							}
							targetPath += ".ldf"; // NOTLOCALIZABLE
						}
						restorecmd.Append(Strings.IFormat(", MOVE {0} to {1}", SqlLiteral((string)r["LogicalName"]), SqlLiteral(targetPath))); // NOTLOCALIZABLE
					}
					// A restore goes ahead only with at least one data file and one log file;
					// otherwise nothing is sent to the server.
					if (dataNum == 0 || logNum == 0) {
						throw new GeneralException(KB.K("The backup file does not appear to contain any data to restore"));
					}
					masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(restorecmd.ToString()));
				} catch (System.Exception e) {
					// Restore errors get file, account and path context attached before being
					// rethrown; finally closes the master session either way.
					AddFilenameContext(masterSession, e, KB.K("Error occurred while trying to restore from file '{0}'{1}"), restoreFileName);
					throw;
				} finally {
					masterSession.CloseDatabase();
				}
				// Now the databse is in place, go get the actual session with our schema in it.
				return OpenSession(connectInfo, schema);
			}
			/// <summary>
			/// Used to identify the backupNumber to be restored.
			/// </summary>
			/// <param name="db"></param>
			/// <param name="restoreFileName"></param>
			/// <param name="backupNumber">On entry, the 1-based backup set number to restore(or null to indicate 'don't care'. On exit, the 1-based set number (in which case it will be non-null)</param>
			private void IdentifyRestoreBackupNumber(SqlClient db, [Invariant]string restoreFileName, ref int? backupNumber, bool dontProcessFilename = false) {
				// verify that the selected backup set is a database backup
				string realRestoreFilename = dontProcessFilename ? restoreFileName : SQLBackupRestoreFileName(restoreFileName);
				// HEADERONLY returns one row per backup set in the file, in position order, so set
				// N is row N-1.
				DataTable setlist = db.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(
					Strings.IFormat("RESTORE HEADERONLY FROM DISK = {0}", SqlLiteral(realRestoreFilename))
				)).Tables[0];
				// Only GeneralExceptions raised below get the listing of sets; a failure of the
				// HEADERONLY query itself propagates without it.
				try {
					if (setlist.Rows.Count == 0) {
						throw new GeneralException(KB.K("The backup file does not appear to contain a backup set"));
					}
					// With three sets in the file, null is rejected, 0 or 4 is rejected, and 2
					// selects the second row. With one set, null becomes 1.
					if (backupNumber.HasValue) {
						if ((backupNumber.Value <= 0) || (backupNumber.Value > setlist.Rows.Count)) {
							throw new GeneralException(KB.K("The number {0} selecting the backup set to restore must be between 1 and {1}"), backupNumber.Value, setlist.Rows.Count);
						}
					} else {
						if (setlist.Rows.Count > 1) {
							throw new GeneralException(KB.K("The backup file contains more than one backup set so a specific one must be selected"));
						}
						backupNumber = 1;
					}
					DataRow backupSetRow = setlist.Rows[backupNumber.Value - 1];
					if (backupSetRow["BackupType"] is DBNull) {
						// BackupType may be DbNull if it's of some wrong version.
						throw new GeneralException(KB.K("Backup set {0} in the backup file is not a recognized backup; it is possibly from a more recent version of Sql Server"), backupNumber.Value);
					}
					// Only BackupType 1 is accepted as a database backup; anything else is
					// reported together with the server's own type description.
					if ((int)IntegralTypeInfo.AsNativeType(backupSetRow["BackupType"], typeof(int)) != 1) {
						throw new GeneralException(KB.K("Backup set {0} in the backup file is type {1} ({2}), not a Database backup."), backupNumber.Value, backupSetRow["BackupType"], backupSetRow["BackupTypeDescription"]);
					}
				} catch (GeneralException e) {
					// Every set in the file is listed, so the caller can see which position to
					// pass as backupNumber.
					StringBuilder restorefiles = new StringBuilder(KB.K("The backup file contains the following backup sets:").Translate());
					for (int i = 0; i < setlist.Rows.Count; i++) {
						DataRow r = setlist.Rows[i];
						restorefiles.AppendLine();
						Strings.Append(restorefiles, KB.K("File {0}: [{1}] type {2} ({3}) started {4} on Sql Server version {5}.{6}.{7}"),
							r["Position"], r["BackupName"], r["BackupType"], r["BackupTypeDescription"], r["BackupStartDate"], r["SoftwareVersionMajor"], r["SoftwareVersionMinor"], r["SoftwareVersionBuild"]);
					}
					Exception.AddContext(e, new MessageExceptionContext(Translation.GeneralKeyBuilder.T(restorefiles.ToString())));
					throw;
				}
			}

			/// <summary>
			/// Generic method to overlay an existing database with the database from a backup set and return an ISession to the modified database.
			/// In a ClickOnce environment (batabase server without specific pathnames) the restoreFileName should not include a directory path and is restricted
			/// to the system's backup directory.
			/// In standard environments, the restoreFileName may be a fully qualified file name (not relative) or a simple filename which will then be presumed to be in
			/// the system's backup directory.
			/// When the backupSet number is null, this method will reject a backup file set that has more than one member set. If the backupSet has a value (1-N)
			/// where N is the number of elements in the backup set, then that element of the backup set will be restored - being a specific (non-NULL) number indicates
			/// that you knew that the backup set contained more than one element and you told the restore which one you wanted. A backup set element number that refers to
			/// an element that isn't a FULL backup will also cause an error.
			/// </summary>
			/// <returns>an  ISession wrapping an SqlClient opened for the newly restored database.</returns>
			/// <param name="restoreFileNameOriginal">The name of the backup file to be restored.</param>
			/// <param name="backupNumber">The 1-based set number within the restore file to restore from - required if the file has multiple backup sets.</param>
			/// <param name="schema">The description of the telvalix database scehma.</param>
			/// <param name="connectInfo">Information about the server and database.</param>
			public ISession RestoreOverExistingDatabase(IConnectionInformation connectInfo, [Invariant]string restoreFileNameOriginal, int? backupNumber, DBI_Database schema) {
				Connection c = (Connection)connectInfo;
				SqlClient masterSession = new SqlClient(new MasterConnection(c.DBServer, c.Credentials), this, SqlClient.MasterSchema);
				string restoreFileName = restoreFileNameOriginal;
				try {
					// Same two-step name resolution as CreateDatabaseFromBackup: first in the
					// processed form, then with no extension added.
					try {
						restoreFileName = SqlClient.SQLBackupRestoreFileName(restoreFileName);
						IdentifyRestoreBackupNumber(masterSession, restoreFileName, ref backupNumber, true);
					} catch (System.Exception) {
						restoreFileName = SqlClient.SQLBackupRestoreFileName(restoreFileNameOriginal, false);
						IdentifyRestoreBackupNumber(masterSession, restoreFileName, ref backupNumber, true);
					}
					// Set only after the backup set has been identified, so errors from the header
					// checks carry no target database name in InterpretException.
					masterSession.ReferencedDBName = c.DBName;
					// Unlike CreateDatabaseFromBackup, this keeps the existing database's file
					// layout: it uses WITH REPLACE instead of MOVE clauses and runs with the
					// default command timeout.
					masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(
						Strings.IFormat("RESTORE DATABASE {0} FROM DISK={1} WITH REPLACE, FILE = {2}", SqlIdentifier(c.DBName), SqlLiteral(restoreFileName), backupNumber.Value)
					));
				} catch (System.Exception e) {
					AddFilenameContext(masterSession, e, KB.K("Error occurred while trying to restore from file '{0}'{1}"), restoreFileName);
					throw;
				} finally {
					masterSession.CloseDatabase();
				}
				// Now the databse is back, go get the actual session with our schema in it.
				return OpenSession(connectInfo, schema);
			}
			/// <summary>
			/// Back up a database and save the backup in the containing database server's local disk.
			/// In a ClickOnce environment (batabase server without specific pathnames) the backupFileName should not include a directory path and is restricted
			/// to the system's backup directory.
			/// In standard environments, the backupFileName may be a fully qualified file name (not relative) or a simple filename which will then be presumed to be in
			/// the system's backup directory.
			/// If a relative pathname that includes directories (and isn't a fully qualified file name), the database server will resolve it to the working directory of the
			/// database server - rather than definitely the device's current working directory even when the database server resides on the device that requested the operation.
			/// Therefore this should be a rare case - used only where there is a collaboration between the sender and receiver of the backup request.
			/// The backupFileName may be enclosed in double-quote marks to permit non-standard characters in what it would otherwise consider a simple file name.
			/// </summary>
			/// <param name="backupFileName">The name of the file in which the backup is to be stored. May be a simple filename or a fully qualified path.</param>
			/// <param name="label">A name which is saved in the backup's media category.</param>
			/// <param name="connectInfo">Server and database information.</param>
			public void BackupDatabase(IConnectionInformation connectInfo, [Invariant]string backupFileName, [Invariant]string label, StringBuilder output = null) {
				Connection c = (Connection)connectInfo;
				// For LocalDB, a name that is not rooted is placed in the connection's BACKUP
				// folder, which is created first. Other servers resolve relative names themselves.
				if (c.IsSqlLocalDBServer && !Path.IsPathRooted(backupFileName)) {
					Directory.CreateDirectory(c.DefaultBackupDirectory);
					backupFileName = Path.Combine(c.DefaultBackupDirectory, backupFileName);
				}
				SqlClient masterSession = new SqlClient(new MasterConnection(c.DBServer, c.Credentials), this, SqlClient.MasterSchema);
				try {
					masterSession.ReferencedDBName = c.DBName;
					// FORMAT and INIT leave the file holding only this backup. A later restore
					// from it therefore finds a single set and needs no backupNumber. Any
					// informational messages the server raises are appended to output when it is
					// given.
					masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(
						Strings.IFormat("BACKUP DATABASE {0} TO DISK={1} WITH FORMAT, INIT, NAME=N{2}", SqlIdentifier(c.DBName), SqlLiteral(SQLBackupRestoreFileName(backupFileName)), SqlLiteral(label))),
						output);
				} catch (System.Exception e) {
					AddFilenameContext(masterSession, e, KB.K("Error occurred while trying to back up to file '{0}'{1}"), backupFileName);
					throw;
				} finally {
					masterSession.CloseDatabase();
				}
			}

			/// <summary>
			/// Generic method to delete a database from a server.
			/// </summary>
			/// <param name="connectInfo">Information about the server and database.</param>
			public void DeleteDatabase(IConnectionInformation connectInfo) {
				Connection c = (Connection)connectInfo;
				SqlClient masterSession = null;
				try {
					// Created inside the try, so if the connection fails masterSession stays null
					// and there is nothing to close.
					masterSession = new SqlClient(new MasterConnection(c.DBServer, c.Credentials), this, SqlClient.MasterSchema);
					masterSession.DeleteDatabase(c.DBName);
				} finally {
					if (masterSession != null) {
						masterSession.CloseDatabase();
					}
				}
			}

			/// <summary>
			/// Report the authentication types possible for a given database
			/// </summary>
			public Set<AuthenticationMethod> PermittedAuthenticationMethods(IConnectionInformation connectInfo, bool forLogins) {
				Set<AuthenticationMethod> result = new Set<AuthenticationMethod>();
				Connection conn = (Connection)connectInfo;
				SqlClient session = null;
				try {
					// Connects to the given database, not master, only to learn the engine edition
					// and security mode.
					session = new SqlClient(conn, this, SqlClient.MasterSchema);
					// Azure offers SQL password logins, and, for database users only, Active
					// Directory password and integrated methods too. A regular server always
					// allows Windows authentication and adds SQL passwords only when
					// IsIntegratedSecurityOnly reads 0. Any other edition yields an empty set.
					if (IsAzureSQLDatabase(session.EngineEdition)) {
						// Logins for Azure use SQL Server authentication
						result.Add(AuthenticationMethod.SQLPassword);
						if (!forLogins) {
							result.Add(AuthenticationMethod.ActiveDirectoryPassword);
							result.Add(AuthenticationMethod.ActiveDirectoryIntegrated);
						}
					} else if (IsRegularSQLDatabase(session.EngineEdition)) {
						result.Add(AuthenticationMethod.WindowsAuthentication);
						// A null result, from a failed property query, leaves SQL passwords out.
						int? IsIntegratedSecurityOnly = session.ServerPropertyAsInt("IsIntegratedSecurityOnly");
						if (IsIntegratedSecurityOnly.HasValue && IsIntegratedSecurityOnly.Value == 0) {
							result.Add(AuthenticationMethod.SQLPassword);
						}
					}
				} catch {
					throw;
				} finally {
					session?.CloseDatabase();
				}
				return result;
			}

			/// <summary>
			/// Add some extra context to exceptions thrown for file access - log file, backup file etc.
			/// </summary>
			/// <param name="session"></param>
			/// <param name="e"></param>
			/// <param name="messageFormatKey"></param>
			/// <param name="fileName"></param>
			private void AddFilenameContext(SqlClient session, System.Exception e, Key messageFormatKey, string fileName) {
				// Builds extra lines explaining where and under which account the server resolves
				// file names, then attaches them to the exception as the second format argument.
				StringBuilder moreInfo = new StringBuilder();
				SqlException se = null;

				// Walks e and its inner exceptions until the first SqlException. The iterator
				// assigns se before stepping on, so se ends as that exception, or null when there
				// is none.
				for (System.Exception innere = e; innere != null && se == null; se = innere as SqlException, innere = innere.InnerException) {
				};

				if (se != null) {
					string msg = se.Message;
					// Operating system error codes 2, 3 and 5 in the server's message become hints
					// about a missing file, a missing folder or missing permissions; more than one
					// hint can be appended.
					if (msg.IndexOf("Operating system error 2") >= 0) { // NOTLOCALIZABLE -- Sql server error tests regardless of our locale.
						moreInfo.Append(Environment.NewLine);
						moreInfo.Append(KB.K("File could not be found").Translate());
					}
					if (msg.IndexOf("Operating system error 3") >= 0) { // NOTLOCALIZABLE -- Sql server error tests regardless of our locale.
						moreInfo.Append(Environment.NewLine);
						moreInfo.Append(KB.K("A folder in the pathname does not exist").Translate());
					}
					if (msg.IndexOf("Operating system error 5") >= 0) { // NOTLOCALIZABLE -- Sql server error tests regardless of our locale.
						moreInfo.Append(Environment.NewLine);
						moreInfo.Append(KB.K("No permissions on file").Translate());
					}
				}
				moreInfo.Append(Environment.NewLine);
				// Each probe returns null when the server cannot answer, and a general sentence is
				// used in its place.
				string serverUserId = session.DBServerUserid();
				if (serverUserId == null) {
					moreInfo.Append(KB.K("All files are accessed using the userid of the SQL server").Translate());
				} else {
					moreInfo.Append(Strings.Format(KB.K("All files are accessed using the SQL service account '{0}'"), serverUserId));
				}
				moreInfo.Append(Environment.NewLine);
				string serverMachine = session.DBServerComputer();
				if (serverMachine == null) {
					moreInfo.Append(KB.K("All pathnames are relative to the database server's computer").Translate());
				} else {
					moreInfo.Append(Strings.Format(KB.K("Pathnames are relative to computer '{0}'"), serverMachine));
				}
				moreInfo.Append(Environment.NewLine);
				string backupPath = session.DBDefaultBackupDirectory();
				if (backupPath == null) {
					moreInfo.Append(KB.K("and its default backup path").Translate());
				} else {
					moreInfo.Append(Strings.Format(KB.K("and directory '{0}'"), backupPath));
				}
				moreInfo.Append(Environment.NewLine);
				moreInfo.Append(KB.K("Absolute pathname must have either '\\\\computer\\...' or a drive (e.g 'c:\\...' )").Translate());
				// messageFormatKey takes the file name as {0} and all the extra lines as {1}.
				Exception.AddContext(e, new MessageExceptionContext(messageFormatKey, fileName, moreInfo.ToString()));
			}

			#region DataLayer translation
			public System.Type DataColumnType(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo) {
				return MSSqlServer.DataColumnType(typeInfo);
			}
			public void DataColumnConverters(Dalsavik.Libraries.TypeInfo.TypeInfo vt, out FromDSType from, out ToDSType to) {
				MSSqlServer.GetConverters(vt, out from, out to);
			}
			/// <summary>
			/// Return an SQL expression text for a DB SQL DateTime datatype that rounds the given SQL expression to a new precision
			/// </summary>
			/// <param name="precision"></param>
			/// <param name="dateTimeExpression"></param>
			/// <returns>The rounding SQL expression or null if the precision given is not a date, time or datetime precision</returns>
			public static string DateTimeClosestValue(SqlClient sess, Dalsavik.Libraries.TypeInfo.TypeInfo precision, [Invariant]string dateTimeExpression) {
				// Builds SQL that rounds an expression to the precision's Epsilon. For a
				// one-minute TimeSpan (600000000 ticks) it gives dbo._DClosestTicks(x, 600000000)
				// when the session has the customized functions, and dbo._DClosestValue(x, 0,
				// 600000000) otherwise. A whole-day TimeSpan is cast to DATE and back instead. A
				// uint Epsilon counts divisions (type 2); any other Epsilon is treated as a
				// MonthSpan (type 1).
				long n;
				DateTimeTypeInfo t = precision as DateTimeTypeInfo;
				// A non-date precision returns null, so callers can tell there is no rounding to
				// apply. A null Epsilon means no rounding, and the expression comes back
				// unchanged.
				if (t == null) {
					return null;
				}
				if (t.Epsilon == null) {
					return dateTimeExpression;
				}
				string function;
				// sess may be null, in which case the generic dbo._DClosestValue form is always
				// used.
				if (sess?.HasCustomized_DClosestValue == true) {
					function = null;
					if (t.Epsilon is TimeSpan t1) {
						if (t1.Ticks == TimeSpan.TicksPerDay) {
							return Strings.IFormat("CAST(CAST({0} as DATE) as DATETIME)", dateTimeExpression); // Special case if it's a Date
						}
						function = "_DClosestTicks"; // dbo.<function>, etc.
						n = ((TimeSpan)t.Epsilon).Ticks;
					} else if (t.Epsilon is uint) {
						function = "_DClosestDivisions"; // dbo.<function>, etc.
						n = (uint)t.Epsilon;
					} else {
						function = "_DClosestMonths"; // dbo.<function>, etc.
						// An Epsilon that is neither TimeSpan nor uint is cast to MonthSpan, so
						// any other type throws InvalidCastException here.
						n = ((ValueTypes.MonthSpan)t.Epsilon).Ticks;
					}
					return Strings.IFormat("dbo.{0}({1}, {2})", function, dateTimeExpression, n);
				}
				int ftype;
				if (t.Epsilon is TimeSpan t2) {
					if (t2.Ticks == TimeSpan.TicksPerDay) {
						return Strings.IFormat("CAST(CAST({0} as DATE) as DATETIME)", dateTimeExpression); // Special case if it's a Date
					}
					ftype = 0;
					n = t2.Ticks;
				} else if (t.Epsilon is uint) {
					ftype = 2;
					n = (uint)t.Epsilon;
				} else {
					ftype = 1;
					n = ((ValueTypes.MonthSpan)t.Epsilon).Ticks;
				}
				return Strings.IFormat("dbo._DClosestValue({0}, {1}, {2})", dateTimeExpression, ftype, n);
			}
			#endregion DataLayer translation

			/// <summary>
			/// Opens a master session with default credentials and a two-second timeout, then maps
			/// each returned name to a Connection on the same server with default credentials.
			/// </summary>
			public static System.Collections.Generic.IEnumerable<Connection> ListDatabaseNames(string serverName) {
				MasterConnection connection = new MasterConnection(serverName, AuthenticationCredentials.Default);
				SqlClient session = new SqlClient(connection, connection.CreateServer(), SqlClient.MasterSchema);
				session.Timeout = new TimeSpan(0, 0, 2);
				try {
					// The databases are filtered on owner_sid. The result is a Select over the
					// rows of the filled table, so each Connection is built only as the sequence
					// is enumerated.
					return session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(
						Strings.IFormat("select name as DatabaseName from sys.databases where owner_sid <> 1")
						)).Tables[0].Rows.Cast<DataRow>().Select(row => new Connection(serverName, (string)row["DatabaseName"], null, AuthenticationCredentials.Default));
				} catch (SqlException e) {
					throw new GeneralException(e, KB.K("Unable to access list of TelvaLix databases on server '{0}', it is possible that you do not have permissions to examine the list"), serverName);
				} finally {
					session.CloseDatabase();
				}
			}
			/// <summary>
			/// One row of a user or login listing. Rows built from a failed lookup carry only Id,
			/// LoginName and AccessError.
			/// </summary>
			public class SecurityOnServerInformation {
				public readonly Guid Id;
				public readonly string LoginName;
				public readonly string DBUsername;
				public readonly bool IsSysAdmin;
				public readonly bool InUserRole;
				public readonly bool IsDBO;
				public readonly bool IsLoginManager;
				public readonly bool Enabled;
				public readonly AuthenticationMethod AuthenticationType;
				public readonly string AccessError;
				/// <summary>
				/// Shared by all instances and incremented atomically, so error rows get distinct
				/// Ids even when they are built on several threads.
				/// </summary>
				private static long Counter = 0;   // Counter for generating uniqueness for access errors

				private Guid PrincipalIdToGuid(ulong id) {
					// Writes the number as twelve decimal digits in the last Guid group; for
					// example, 5 gives {00000000-0000-0000-0000-000000000005}. Decimal digits are
					// valid hex, and any int principal id fits in twelve digits.
					return new Guid("{00000000-0000-0000-0000-" + id.ToString("000000000000") + "}");
				}
				/// <summary>
				/// Construct information for row describing a user
				/// </summary>
				/// <param name="loginName"></param>
				/// <param name="dbUserName"></param>
				/// <param name="authenticationType"></param>
				/// <param name="isSysAdmin"></param>
				/// <param name="inUserRole"></param>
				/// <param name="isDBO"></param>
				/// <param name="isLoginManager"></param>
				/// <param name="enabled"></param>
				public SecurityOnServerInformation(int id, string loginName, string dbUserName, AuthenticationMethod authenticationType, bool isSysAdmin, bool inUserRole, bool isDBO, bool isLoginManager, bool enabled) {
					Id = PrincipalIdToGuid((ulong)id);
					LoginName = loginName;
					DBUsername = dbUserName;
					IsSysAdmin = isSysAdmin;
					InUserRole = inUserRole;
					IsDBO = isDBO;
					IsLoginManager = isLoginManager;
					Enabled = enabled;
					AuthenticationType = authenticationType;
				}
				/// <summary>
				/// Construct information for row discussing a missing login on the server.
				/// </summary>
				/// <param name="loginName"></param>
				/// <param name="error"></param>
				public SecurityOnServerInformation(string loginName, System.Exception error) {
					// The counter value takes the place of a principal id, so every error row
					// still gets an Id.
					Id = PrincipalIdToGuid((ulong)Interlocked.Increment(ref Counter));
					LoginName = loginName;
					AccessError = Exception.FullMessage(error, false);
				}
			}
			/// <summary>
			/// Find all users of a database
			/// </summary>
			[SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQueriesForSecurityVulnerabilities", Justification = "This query has no concatenation of user strings - it cannot inject SQL commands")]
			public static System.Collections.Generic.IEnumerable<SecurityOnServerInformation> ListDatabaseUsers(SqlClient db, [Invariant]string roleName) {
				// Chooses a catalog query by engine edition and rejects unknown editions. In both
				// queries the role name is inserted at {0} as a SQL literal.
				string queryText; // NOTLOCALIZABLE -- SQL query defined here.
				if (IsRegularSQLDatabase(db.EngineEdition)) {
					// On a regular server the query joins server logins and syslogins to get login
					// names, sysadmin and securityadmin membership. A user counts as disabled when
					// its login is disabled or it has no database access.
					queryText = @"select
	dp.principal_id as 'principal_id'
	, dp.type as 'principals_type'
	, sl.loginname as 'syslogins_loginname'
	, dp.name as 'database_principal_name'
	, IS_SRVROLEMEMBER('securityadmin', sl.name) as 'IsLoginManager'
	, sl.sysAdmin as 'IsSysAdmin'
	, case when sp.is_disabled = 1 or su.hasdbaccess = 0
		then 1
		else 0
	  end as 'IsDisabled'
	, case when 
		exists (select drm.member_principal_id from sys.database_role_members as drm  where dp.principal_id = drm.member_principal_id and drm.role_principal_id in
			(select dp.principal_id from sys.database_principals as dp 
				where dp.name = {0} and dp.type = 'R')
		)
		then 1
		else 0
	  end as 'InRole'
	, case when 
		exists (select drm.member_principal_id from sys.database_role_members as drm  where dp.principal_id = drm.member_principal_id and drm.role_principal_id in
			(select dp.principal_id from sys.database_principals as dp 
				where dp.name = 'db_owner' and dp.type = 'R')
		)
		then 1
		else 0
	  end as 'IsDBO'
	from sys.database_principals as dp
	left join sys.server_principals as sp on sp.sid = dp.sid
	left join sys.syslogins as sl on sl.sid = dp.sid
	join sys.sysusers as su on su.sid = dp.sid
	where dp.type in ('E', 'S', 'U')
	";
				} else if (IsAzureSQLDatabase(db.EngineEdition)) {
					// Azure offers no server logins here, so the database principal name doubles
					// as the login name, IsSysAdmin is fixed at 0, and loginmanager membership
					// takes the place of securityadmin.
					queryText = @"select
	dp.principal_id as 'principal_id'
	, dp.type as 'principals_type'
	, dp.name as 'syslogins_loginname'
	, dp.name as 'database_principal_name'
	, IS_ROLEMEMBER('loginmanager', dp.name) as 'IsLoginManager'
	, 0 as 'IsSysAdmin'
	, case when su.hasdbaccess = 0
		then 1
		else 0
	  end as 'IsDisabled'
	, case when 
		exists (select drm.member_principal_id from sys.database_role_members as drm  where dp.principal_id = drm.member_principal_id and drm.role_principal_id in
			(select dp.principal_id from sys.database_principals as dp 
				where dp.name = {0} and dp.type = 'R')
		)
		then 1
		else 0
	end as 'InRole'
	, case when 
		exists (select drm.member_principal_id from sys.database_role_members as drm  where dp.principal_id = drm.member_principal_id and drm.role_principal_id in
			(select dp.principal_id from sys.database_principals as dp 
				where dp.name = 'db_owner' and dp.type = 'R')
		)
		then 1
		else 0
	  end as 'IsDBO'
	from sys.database_principals as dp
	join sys.sysusers as su on su.sid = dp.sid
	where dp.type in ('E', 'S')";
				}
				else {
					throw new GeneralException(KB.K("Unsupported SQL EngineEdition"));
				}
				// The caller's timeout is saved and restored in finally, so the two-second limit
				// applies only to this listing.
				TimeSpan savedTimeout = db.Timeout;
				db.Timeout = new TimeSpan(0, 0, 2);
				try {
					// Type S maps to SQL password, U to Windows, E to Active Directory password,
					// and anything else to Windows. A null IsDisabled counts as enabled.
					return db.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(Strings.IFormat(queryText, SqlLiteral(roleName))))
						.Tables[0].Rows.Cast<DataRow>().Select(row => new SecurityOnServerInformation(
							(int)row["principal_id"],
							row["syslogins_loginname"] == DBNull.Value ? null : (string)row["syslogins_loginname"],
							row["database_principal_name"] == DBNull.Value ? null : (string)row["database_principal_name"],
							(string)row["principals_type"] == "S" ? AuthenticationMethod.SQLPassword : ((string)row["principals_type"] == "U" ? AuthenticationMethod.WindowsAuthentication : ((string)row["principals_type"] == "E" ? AuthenticationMethod.ActiveDirectoryPassword : AuthenticationMethod.WindowsAuthentication)),
							row["IsSysAdmin"] != DBNull.Value && (int)row["IsSysAdmin"] == 1,
							(int)row["InRole"] == 1, (int)row["IsDBO"] == 1,
							row["IsLoginManager"] != DBNull.Value && (int)row["IsLoginManager"] == 1,
							row["IsDisabled"] == DBNull.Value || (int)row["IsDisabled"] == 0)
					);
				} catch (SqlException e) {
					throw new GeneralException(e, KB.K("Unable to list database users on database '{0}', it is possible that you do not have permissions to examine the list"), db.ConnectionInformation.DisplayName);
				} finally {
					db.Timeout = savedTimeout;
				}
			}

			/// <summary>
			/// Find all logins on a database server (no context to a specific database)
			/// </summary>
			[SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQueriesForSecurityVulnerabilities", Justification = "This query has no concatenation of user strings - it cannot inject SQL commands")]
			public static System.Collections.Generic.IEnumerable<SecurityOnServerInformation> ListDatabaseLogins(SqlClient db) {
				string queryText; // NOTLOCALIZABLE -- queries used here
				SqlClient masterSession = null;
				// Regular servers list logins from sys.server_principals over this connection.
				// Azure logins are read from sql_logins through a separate master session, which
				// finally closes.
				if (IsRegularSQLDatabase(db.EngineEdition)) {
					queryText = @"select
	sp.principal_id as 'principal_id'
	, sp.type as 'principals_type'
	, sl.loginname as 'syslogins_loginname'
	, sl.sysAdmin as 'IsSysAdmin'
	, sp.is_disabled as 'IsDisabled'
	, IS_SRVROLEMEMBER('securityadmin', sl.loginname) as 'IsLoginManager'
	from sys.server_principals as sp
	left join sys.syslogins as sl on sl.sid = sp.sid
	where sp.type in ('E', 'S', 'U')
	";
				} else if (IsAzureSQLDatabase(db.EngineEdition)) {
					// Azure logins are always associated with the master database
					masterSession = new SqlClient(new MasterConnection(db.ConnectionObject.DBServer, db.ConnectionObject.Credentials), db.Server, SqlClient.MasterSchema);
					queryText = @"select
	sp.principal_id as 'principal_id'
	, sp.type as 'principals_type'
	, sp.name as 'syslogins_loginname'
	, 0 as 'IsSysAdmin'
	, sp.is_disabled as 'IsDisabled'
	, IS_ROLEMEMBER('loginmanager', sp.name) as 'IsLoginManager'
	from sys.sql_logins as sp
	where sp.type in ('S')
";
				} else {
					throw new GeneralException(KB.K("Unsupported SQL EngineEdition"));
				}
				TimeSpan savedTimeout = db.Timeout;
				db.Timeout = new TimeSpan(0, 0, 2);
				try {
					DataSet result;
					if (masterSession != null) {
						result = masterSession.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(queryText));
					} else {
						result = db.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(queryText));
					}
					// is_disabled arrives as a bit, so it is read as bool here, unlike the integer
					// flag in the user listing. Logins always get a null database user name and
					// false role flags.
					return result.Tables[0].Rows.Cast<DataRow>().Select(row => new SecurityOnServerInformation(
							(int)row["principal_id"],
							row["syslogins_loginname"] == DBNull.Value ? null : (string)row["syslogins_loginname"], /* Sql Logins have no database user name */ null,
							(string)row["principals_type"] == "S" ? AuthenticationMethod.SQLPassword : ((string)row["principals_type"] == "U" ? AuthenticationMethod.WindowsAuthentication : ((string)row["principals_type"] == "E" ? AuthenticationMethod.ActiveDirectoryPassword : AuthenticationMethod.WindowsAuthentication)),
							row["IsSysAdmin"] != DBNull.Value && (int)row["IsSysAdmin"] == 1, /* Logins have no user role */ false, false,
							row["IsLoginManager"] != DBNull.Value && (int)row["IsLoginManager"] == 1,
							row["IsDisabled"] == DBNull.Value || !(bool)row["IsDisabled"])
					);
				} catch (SqlException e) {
					throw new GeneralException(e, KB.K("Unable to list database logins on database server '{0}', it is possible that you do not have permissions to examine the list"), db.ConnectionObject.DBServer);
				} finally {
					db.Timeout = savedTimeout;
					masterSession?.CloseDatabase();
				}
			}


			public SqlServer() {
			}
		} // class SqlServer
		#endregion Server connection

		#region SqlClient properties

		/// <summary>
		/// True when the server name starts with (localdb), compared without regard to case; a null
		/// name gives false.
		/// </summary>
		public static bool IsSqlLocalDBServer(string servername) {
			// LocalDB hijacks connections to do its own thing, starting up a new sqlserver to respond to a request - fine in the click-once environment, but not so in a network deployment.
			return servername != null && servername.StartsWith(GeneralKeyBuilder.I("(localdb)"), StringComparison.InvariantCultureIgnoreCase);
		}
		/// <summary>
		/// Recognizes Azure by the host-name suffix, compared without regard to case; a null name
		/// gives false.
		/// </summary>
		public static bool IsSqlAzureDBServer(string servername) {
			return servername != null && (servername.EndsWith(GeneralKeyBuilder.I(".database.windows.net"), StringComparison.InvariantCultureIgnoreCase)
				|| servername.EndsWith(GeneralKeyBuilder.I(".database.secure.windows.net"), StringComparison.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// Any failure, including a property the server does not know, yields null rather than an
		/// exception.
		/// </summary>
		public string ServerProperty([Invariant]string propertyName) {
			try {
				return (string)StringTypeInfo.AsNativeType(ExecuteCommandReturningScalar(SqlServer.SERVERPROPERTY_Text_TypeInfo, new MSSqlLiteralCommandSpecification(
					Strings.IFormat("select serverproperty('{0}')", propertyName))), typeof(string));
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Any failure yields null, including a value that cannot be converted to int.
		/// </summary>
		public int? ServerPropertyAsInt([Invariant]string propertyName) {
			try {
				return (int)IntegralTypeInfo.AsNativeType(ExecuteCommandReturningScalar(SqlServer.SERVERPROPERTY_Int_TypeInfo, new MSSqlLiteralCommandSpecification(
					Strings.IFormat("select serverproperty('{0}')", propertyName))), typeof(int));
			} catch {
				return null;
			}
		}

		/// <summary>
		/// The Server on which this session executes
		/// </summary>
		public IServer Server {
			get {
				return pServer;
			}
		}

		#region Database resolution
		/// <summary>
		/// Row change notifications; this session raises none.
		/// </summary>
		public event Session.RowChangedHandler RowChanged {
			add {
			}
			remove {
			}
		}
		/// <summary>
		/// The connection information for this session
		/// </summary>
		/// <returns></returns>
		public IConnectionInformation ConnectionInformation {
			get { return ConnectionObject; }
		}

		/// <summary>
		/// Identifies the Sql Server (version, edition and transport) used to access the current database.
		/// </summary>
		public string ServerIdentification {
			[SuppressMessage("Microsoft.Security", "CA2100")]
			get {
				// Each property read returns null on failure, so parts of the resulting string may
				// be empty.
				string serverVersion = ServerProperty("productversion"); // NOTLOCALIZABLE
				string serverLevel = ServerProperty("productlevel");
				string serverEdition = ServerProperty("edition");
				// The transport comes from a dynamic management view. If that query raises a
				// SqlException, the transport part is simply left out.
				try {
					string netTransport = (string)StringTypeInfo.AsNativeType(ExecuteCommandReturningScalar(new StringTypeInfo(0, 40, 0, true, false, false), new MSSqlLiteralCommandSpecification(
						"SELECT net_transport FROM sys.dm_exec_connections WHERE session_id = @@SPID;")), typeof(string));
					return Strings.IFormat("Microsoft SQL Version {0} {1} {2} using {3}", serverVersion, serverLevel, serverEdition, netTransport);
				} catch (SqlException) {
				}
				return Strings.IFormat("Microsoft SQL Version {0} {1} {2}", serverVersion, serverLevel, serverEdition);
			}
		}

		/// <summary>
		/// Transaction timeout associated with all updates done by a DBISession.
		/// </summary>
		public TimeSpan Timeout { get; set; }
		/// <summary>
		/// Default isolation level for implied transaction in operations.
		/// </summary>
		public IsolationLevel DefaultIsolationLevel { get; set; }

		/// <summary>
		/// Gets or sets a DBI_Database object instance that describes how the Dalsavik DBI abstraction layer sees the database objects.
		/// </summary>
		public DBI_Database Schema { get; set; }

		/// <summary>
		/// Version of the Server, where the session is connected to
		/// </summary>
		public System.Version ServerVersion {
			get {
				// Parsed once from productversion; for example, 15.0.2000.5 becomes Version(15, 0,
				// 2000, 5). The pattern expects four dot-separated numbers.
				if (pMSSqlServerVersion == null) {
					string sversion = ServerProperty("productversion");  // NOTLOCALIZABLE
					Regex vpattern = new Regex(@"(?<mainversion>\d+)\.(?<subversion>\d+)\.(?<build>\d+)\.(?<patch>\d+)"); // NOTLOCALIZABLE
					MatchCollection versions = vpattern.Matches(sversion);
					pMSSqlServerVersion = new System.Version(int.Parse(versions[0].Groups["mainversion"].Value), int.Parse(versions[0].Groups["subversion"].Value),  // NOTLOCALIZABLE
						int.Parse(versions[0].Groups["build"].Value), int.Parse(versions[0].Groups["patch"].Value));  // NOTLOCALIZABLE
				}
				return pMSSqlServerVersion;
			}
		}

		/// <summary>
		/// DeleteColumnIndex consults this rather than ServerVersion, so setting it lets a caller
		/// choose the index-dropping SQL used for another server version.
		/// </summary>
		public override System.Version EffectiveDBServerVersion {
			get {
				if (pEffectiveServerVersion == null) {
					pEffectiveServerVersion = ServerVersion;
				}
				return pEffectiveServerVersion;
			}
			set {
				pEffectiveServerVersion = value;
			}
		}

		/// <summary>
		/// True if the database defines the customized _DClosest rounding functions
		/// </summary>
		public bool HasCustomized_DClosestValue {
			get {
				// Probes only for dbo._DClosestDivisions as a scalar function, yet a true answer
				// makes DateTimeClosestValue call _DClosestTicks and _DClosestMonths by name as
				// well.
				if (!pHasCustomized_DClosestValue.HasValue) {
					pHasCustomized_DClosestValue = (bool)ExecuteCommandReturningScalar(BoolTypeInfo.NonNullUniverse, new SelectSpecification(
												new SqlExpression[] { MSSqlExpression.MSSqlLiteralExpression("object_id('dbo._DClosestDivisions', 'FN')", ObjectTypeInfo.Universe).IsNotNull() }, null, null));
				}
				return pHasCustomized_DClosestValue.Value;
			}
		}
		#endregion Database resolution

		#endregion SqlClient properties


		#region Constructors
		// Creates a SqlClient object which has a connection to an existing database
		public SqlClient(SqlClient.Connection connection, IServer server, DBI_Database schema) {
			// The connection is opened at the end of the constructor, so a constructed session
			// holds an open connection until CloseDatabase.
			pServer = server;
			Schema = schema;
			ConnectionObject = connection;
			Timeout = connection.DBTimeout;
			DefaultIsolationLevel = IsolationLevel.ReadCommitted;
			// TransactionOperationControl tracks whether PerformTransaction is already running,
			// which is how nested calls are recognized.
			TransactionOperationControl = new OperationControl();

			// Pooling is off, so closing a session ends its server connection instead of returning
			// it to a pool.
			SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
			sb.PacketSize = 4096;
			if (connection.Credentials.Type == AuthenticationMethod.WindowsAuthentication) {
				sb.IntegratedSecurity = true;
			} else {
				sb.IntegratedSecurity = false;
				switch (connection.Credentials.Type) {
					case AuthenticationMethod.SQLPassword:
						// A user id and password without integrated security is a SQL login; Mono does not implement setting Authentication.
						sb.UserID = connection.Credentials.Username;
						sb.Password = connection.Credentials.Password;
						sb.TrustServerCertificate = true; // The SQL server certificate will not generally be authenticatable from the client end - so don't bother trying.
						break;
					case AuthenticationMethod.ActiveDirectoryIntegrated:
						sb.Authentication = SqlAuthenticationMethod.ActiveDirectoryIntegrated;
						break;
					case AuthenticationMethod.ActiveDirectoryPassword:
						sb.Authentication = SqlAuthenticationMethod.ActiveDirectoryPassword;
						sb.UserID = connection.Credentials.Username;
						sb.Password = connection.Credentials.Password;
						break;
				}
			}
			// Azure connections are forced to TCP port 1433 with encryption and certificate
			// validation. This overrides the TrustServerCertificate setting made for SQL passwords
			// above.
			if (IsSqlAzureDBServer(connection.DBServer)) {
				// Cf https://learn.microsoft.com/en-us/azure/azure-sql/database/connect-query-content-reference-guide?view=azuresql#net-framework-using-the-.net-framework-data-provider-for-sql-server
				sb.Encrypt = true;
				sb.TrustServerCertificate = false;
				sb.ApplicationIntent = ApplicationIntent.ReadWrite;
				sb.MultiSubnetFailover = false;
				Timeout += new TimeSpan(0, 5, 0); // Allow a fairly long time to wait for Azure
				sb.DataSource = Strings.IFormat("tcp:{0},1433", connection.DBServer);
			} else {
				sb.DataSource = connection.DBServer;
			}
			sb.InitialCatalog = connection.DBName;
			sb.Pooling = false;
			sb.PersistSecurityInfo = false;
			sb.ConnectTimeout = connection.DBConnectTimeout.Seconds;
			DBConnection = new System.Data.SqlClient.SqlConnection(sb.ConnectionString);
			try {
				DBConnection.Open();
				// 9.0.3042.0 is the oldest accepted server version. An older server fails this
				// check after the connection is already open.
				System.Version minServerVersion = new System.Version(9, 0, 3042, 0);
				if (ServerVersion < minServerVersion) {
					throw new GeneralException(KB.K("SQL Server {0} is not compatible with this application. The server has version {1}, but this application requires version {2}, or greater"), connection.DBServer, ServerVersion.ToString(), GeneralKeyBuilder.I("SQL Server 2005 SP2 (version 9.00.3042.00)"));
				}
			} catch (SqlException e) {
				// Only SqlExceptions are wrapped; the GeneralException from the version check
				// passes through unchanged.
				throw new SqlConnectException(connection, e);
			}
		}
		#endregion Constructors

		#region DDL

		/// <summary>
		/// Drop the named typically database from the server
		/// </summary>
		/// <param name="dbname"></param>
		private void DeleteDatabase([Invariant]string dbname) {
			// Callers typically used a master session to this session is not talking to the database to be dropped.
			ReferencedDBName = dbname;
			// IF EXISTS makes dropping a missing database do nothing. The name is a string literal
			// in the test and an identifier in DROP.
			ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat(
					"\r\n\t\t\t\tif exists (select name from dbo.sysdatabases where name = {0})\r\n\t\t\t\t\tdrop database {1}", MSSqlServer.SqlLiteral(dbname), MSSqlServer.SqlIdentifier(dbname)
				)));
			// Cleared afterwards so that later errors on this master session are not blamed on the
			// dropped database. It stays set if the drop throws.
			ReferencedDBName = null;
		}

		/// <summary>
		/// Only InterpretException reads this, and only when the session's connection is a
		/// MasterConnection.
		/// </summary>
		private string ReferencedDBName { // The database name that we're intending to operate on - purely for error message enhancement
			get {
				return pReferencedDBName;
			}
			set {
				pReferencedDBName = value;
			}
		}

		/// <summary>
		/// Close the open connection so the client can be disposed.
		/// </summary>
		public void CloseDatabase() {
			// A second call is harmless: it finds a null connection and returns.
			if (DBConnection == null) {
				return;
			}
			// A pending transaction is rolled back, never committed, before the connection closes.
			if (DBTransaction != null) {
				RollbackTransaction();
			}
			DBConnection.Close();
			DBConnection = null;
		}
		#endregion DDL

		/// <summary>
		/// Unlike SqlServer.ListDatabaseNames, this uses the given connection's credentials and
		/// database, orders the result by name, and returns the filled table itself.
		/// </summary>
		public static DataTable ListDatabaseNames(Connection connection) {
			SqlClient session = new SqlClient(connection, connection.CreateServer(), MasterSchema);
			session.Timeout = new TimeSpan(0, 0, 2);
			try {
				return session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(
						Strings.IFormat("select name as DatabaseName from sys.databases where owner_sid <> 1 order by DatabaseName")
					)).Tables[0];
			} catch (SqlException e) {
				throw new GeneralException(e, KB.K("Unable to access list of TelvaLix databases on server '{0}', it is possible that you do not have permissions to examine the list"), connection.DBServer);
			} finally {
				session.CloseDatabase();
			}
		}

		#region Command Execution and Data query
		/// <summary>
		/// Splits a script at GO lines into one batch each, trimming whitespace and dropping empty
		/// pieces. For example, 'A\nGO\n\nGO\nB' gives two batches, A and B. The GO lines
		/// themselves are never sent.
		/// </summary>
		public static List<CommandBatchSpecification> BuildBatchSpecificationListFromSqlScript(string sqlStatements) {
			List<CommandBatchSpecification> batches = new List<CommandBatchSpecification>();
			MatchCollection matches = GOStatement.Matches(sqlStatements);
			int curbat = 0;
			foreach (Match m in matches) {
				string batch = sqlStatements.Substring(curbat, m.Index - curbat).Trim();
				if (batch.Length > 0) {
					CommandBatchSpecification spec = new CommandBatchSpecification();
					spec.Commands.Add(new MSSqlLiteralCommandSpecification(batch));

					batches.Add(spec);
				}
				// The next batch starts just after the matched GO line, including any trailing
				// comment on that line.
				curbat = m.Index + m.Length;
			}
			// The text after the last GO, or the whole script when there is no GO, becomes the
			// final batch.
			string finalbatch = sqlStatements.Substring(curbat, sqlStatements.Length - curbat).Trim();
			if (finalbatch.Length > 0) {
				CommandBatchSpecification spec = new CommandBatchSpecification();
				spec.Commands.Add(new MSSqlLiteralCommandSpecification(finalbatch));

				batches.Add(spec);
			}
			return batches;
		}
		/// <summary>
		/// Batches run in order on the same connection and stop at the first failure. Earlier
		/// batches stay applied unless they ran inside a caller's transaction.
		/// </summary>
		public void ExecuteCommandBatches(IEnumerable<CommandBatchSpecification> batches, StringBuilder captureInfoMessages = null) {
			foreach (CommandBatchSpecification batch in batches) {
				ExecuteCommandBatch(batch, captureInfoMessages);
			}
		}
		public void ExecuteCommandBatch(CommandBatchSpecification batch, StringBuilder captureInfoMessages = null) {
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, batch), cmd => cmd.ExecuteNonQuery(), usingDAFill: false, captureInfoMessages: captureInfoMessages);
		}

		public void ExecuteCommand(CommandSpecification command, StringBuilder captureInfoMessages = null) {
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, command),
				cmd=>cmd.ExecuteNonQuery(),
				usingDAFill: false,
				captureInfoMessages:captureInfoMessages);
		}

		/// <summary>
		/// Fill(0, 0, table) reads every row of the first result set into one new table.
		/// AcceptChangesDuringFill is false, so the rows stay in the Added state.
		/// </summary>
		public DataSet ExecuteCommandReturningTable(CommandSpecification command, StringBuilder captureInfoMessages = null) {
			DataSet ds = new DataSet();
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, command),
				cmd => new SqlDataAdapter(cmd) { AcceptChangesDuringFill = false }.Fill(0, 0, ds.Tables.Add()),
				usingDAFill: true,
				captureInfoMessages: captureInfoMessages);
			return ds;
		}
		/// <summary>
		/// Fill(ds) creates one table for each result set the batch returns.
		/// </summary>
		public DataSet ExecuteCommandBatchReturningTables(CommandBatchSpecification command, StringBuilder captureInfoMessages = null) {
			DataSet ds = new DataSet();
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, command),
				cmd => new SqlDataAdapter(cmd) { AcceptChangesDuringFill = false }.Fill(ds),
				usingDAFill: true,
				captureInfoMessages: captureInfoMessages);
			return ds;
		}

		/// <summary>
		/// Execute a command that returns an external built-in format value
		/// </summary>
		/// <param name="scalarType"></param>
		/// <param name="command"></param>
		/// <param name="captureInfoMessages"></param>
		/// <returns></returns>
		public object ExecuteCommandReturningScalar(Dalsavik.Libraries.TypeInfo.TypeInfo scalarType, CommandSpecification command, StringBuilder captureInfoMessages = null) {
			// ExecuteScalar gives null when there are no rows. That is mapped to DBNull, so
			// ConvertAndReturn sees only one form of 'no value'.
			object result = null;
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, command),
				cmd => result = cmd.ExecuteScalar(),
				usingDAFill: false,
				captureInfoMessages: captureInfoMessages);
			return ConvertAndReturn(scalarType, result ?? DBNull.Value);
		}
		/// <summary>
		/// Execute a batch that returns an external built-in format value as its last value
		/// </summary>
		/// <param name="scalarType"></param>
		/// <param name="command"></param>
		/// <param name="captureInfoMessages"></param>
		/// <returns></returns>
		public object ExecuteCommandBatchReturningScalar(Dalsavik.Libraries.TypeInfo.TypeInfo scalarType, CommandBatchSpecification command, StringBuilder captureInfoMessages = null) {
			object result = null;
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, command),
				cmd => result = cmd.ExecuteScalar(),
				usingDAFill: false,
				captureInfoMessages: captureInfoMessages);
			return ConvertAndReturn(scalarType, result ?? DBNull.Value);
		}
		private object ConvertAndReturn(Dalsavik.Libraries.TypeInfo.TypeInfo scalarType, object result) {
			object retVal;
			// ObjectTypeInfo.Universe returns the provider's value as it is, with DBNull turned
			// into null. Any other type goes through the server's converter for that type.
			if (scalarType == ObjectTypeInfo.Universe) {
				if (result != DBNull.Value) {
					retVal = result;
				} else {
					retVal = null;
				}
			} else {
				Dalsavik.Libraries.XAF.Database.Service.FromDSType fromDS;
				ToDSType toDS;
				Server.DataColumnConverters(scalarType, out fromDS, out toDS);
				retVal = fromDS(result);
			}
			return retVal;


		}

		private delegate void SetupSqlCommand(SqlCommand cmd);
		private delegate void ExecuteSqlCommand(SqlCommand cmd);

		/// <summary>
		/// Shared execution path: setup fills a fresh SqlCommand, exec runs it, and errors are
		/// enriched and translated. usingDAFill must be true whenever exec runs a SqlDataAdapter,
		/// so that the connection stays open afterwards.
		/// </summary>
		private void DoExecuteSql(SetupSqlCommand setup, ExecuteSqlCommand exec, bool usingDAFill, StringBuilder captureInfoMessages) {
			SqlCommand cmd = null;
			SqlInfoMessageEventHandler infoHandler = null;
			if (captureInfoMessages != null) {
				// The handler is attached only for this call and removed in finally, so messages
				// from other commands never reach the builder.
				infoHandler = (sender, e) => captureInfoMessages.Append(e.Message);
				DBConnection.InfoMessage += infoHandler;
			}
			try {
				// When the caller already holds a transaction, the fill joins it. Otherwise a
				// temporary transaction is rolled back right after the fill, so fills run outside
				// a transaction should only read.
				bool makeAdaptableTransaction = usingDAFill && DBTransaction == null;
				if (makeAdaptableTransaction) {
					// When the SqlDataAdapter completes, the only way it knows to NOT close the connection is that there is a transaction
					// so make one for it, rather than have troubles at the end when the dataadapter has forced the connection closed.
					BeginTransaction();
				}
				try {
					cmd = NewSqlCommand(null);
					setup(cmd);
					// An empty command text returns without touching the server; the finally
					// blocks still run.
					if (String.IsNullOrEmpty(cmd.CommandText)) {
						return;
					}
					exec(cmd);
				} finally {
					if (makeAdaptableTransaction) {
						RollbackTransaction();
					}
				}
			} catch (System.Exception e) {
				System.Exception newe = InterpretException(e, null);
				SqlException sqle = e as SqlException;
				if (sqle != null && sqle.LineNumber > 1) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("Error occurred at line {0}"), sqle.LineNumber));
				}
				// Context is added to the original exception e before any replacement from
				// InterpretException is thrown.
				if (cmd != null && !String.IsNullOrEmpty(cmd.CommandText)) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("Failed SQL command is: {0}"), cmd.CommandText));
				}
				if (newe != null) {
					throw newe;
				}
				throw;
			} finally {
				// The null check covers a connection that CloseDatabase has already released.
				if (infoHandler != null && DBConnection != null) {
					DBConnection.InfoMessage -= infoHandler;
				}
			}
		}

		/// <summary>
		/// Maps known SQL error numbers to clearer exceptions and checks concurrency failures. It
		/// returns e itself when nothing applies, so callers can always throw whatever it returns.
		/// </summary>
		private System.Exception InterpretException(System.Exception e, [Invariant]string filename) {
			// See the Microsoft(R) SQL Server(TM) 2000 Administators Guide "Error Code Interpretation" section for details
			SqlException sqle = e as SqlException;
			DBConcurrencyException dbce = e as DBConcurrencyException;
			if (sqle != null) {
				// On a master session the database being acted on is ReferencedDBName; otherwise
				// it is the connected database. Cases that need a name fall back to the original
				// exception when none is known.
				string databaseName = ((ConnectionObject is SqlClient.MasterConnection) ? ReferencedDBName : ConnectionObject.DBName);
				switch (sqle.Number) {
					case (int)MSSqlServerErrors.DatabaseExists: // Attaching a database with a same logical name as another one
						if (databaseName != null) {
							return new InterpretedDbException(InterpretedDbExceptionCodes.DatabaseExists, e,
								KB.K("A database with name '{0}' already exists on server {1}, please choose another name"), databaseName, ConnectionObject.DBServer);
						}
						break;
					case (int)MSSqlServerErrors.ViolationUniqueConstraint:
						// Looks up the violated constraint's table and columns by running more
						// queries on this same session.
						return BuildInterpretedUniqueConstraintViolationException(sqle);
					case (int)MSSqlServerErrors.ConstraintViolation:
						// At this time, we don't do any further beyond what's available and say it's a constraint violation e.g. foreign key reference
						return new InterpretedDbException(InterpretedDbExceptionCodes.ViolationForeignConstraint, e, Translation.GeneralKeyBuilder.T(e.Message));
					case (int)MSSqlServerErrors.CannotChangeDBStateWhenInUse:
						if (databaseName != null) {
							return new InterpretedDbException(InterpretedDbExceptionCodes.DatabaseInUse, e, KB.K("There are other users on database '{0}' on server '{1}'"), databaseName, ConnectionObject.DBServer);
						}
						break;
					case (int)MSSqlServerErrors.UserRaiseErrorWithMessage: {
							// This is a shortcut with a user-raised-error; the cost is that you can't write text in "{0}" format and include actual parameters
							string newMessage = e.Message;
							int index = e.Message.IndexOf('\r');	// We choose the cr because we can't count on cr/lf pairs and cr is needed anyway for proper display.
							if (index > 0) {
								// Trailing text is truncated.
								newMessage = newMessage.Substring(0, index);
							}
							// The text up to the first carriage return becomes the message; for
							// example, 'Stock too low\r\nmore' becomes 'Stock too low'. A message
							// that starts with a carriage return is kept whole. When the
							// application offers an IRaiseErrorTranslationKeyBuilder, that builder
							// makes the key.
							IRaiseErrorTranslationKeyBuilder ib = Application.Instance.QueryInterface<IRaiseErrorTranslationKeyBuilder>();
							return ib != null ?
								new GeneralException(ib.MakeKey(newMessage))
							 : new GeneralException(Translation.GeneralKeyBuilder.T(newMessage));
						}
					case (int)MSSqlServerErrors.DatabaseDoesNotExist:
						if (databaseName != null) {
							throw new GeneralException(e, KB.K("Database '{0}' does not exist on server '{1}'"), databaseName, ConnectionObject.DBServer);
						}
						break;
					case (int)MSSqlServerErrors.CannotOpenBackupDevice:
						// There's no way possible to determine if the error arises from a missing file, a disk problem or drive letter etc
						return new GeneralException(e, KB.K("Backup file could not be opened by server '{0}'"), ConnectionObject.DBServer);
					case (int)MSSqlServerErrors.UserHasNoDatabasePermissions:
						if (databaseName != null) {
							return new GeneralException(e, KB.K("SQL server '{1}' does not grant you sufficient permissions to access database '{0}'"), databaseName, ConnectionObject.DBServer);
						}
						break;
					case (int)MSSqlServerErrors.CannotGetExclusiveAccess:
						if (databaseName != null) {
							return new GeneralException(e, KB.K("Cannot get exclusive access to database '{0}' on server '{1}'"), databaseName, ConnectionObject.DBServer);
						}
						break;
					case (int)MSSqlServerErrors.NoSysAdminRights:
						return new GeneralException(e, KB.K("You require SQL SysAdmin rights to complete the operation"));
				}
				return e;
			}
			// Not all DB Concurrency Exceptions have .Row information added
			if (dbce != null && dbce.Row != null) {
				// Check for disappeared row _before_ allowing a failed concurrency check
				DBI_Table t = Schema.Tables[dbce.Row.Table.TableName];
				// A concurrency failure on a row that no longer exists is reported as a missing
				// row. For deleted rows the id is read from the Original version, since their
				// current values can no longer be read.
				if (t != null && CountRows(t, new SqlExpression(t.InternalId).Eq(SqlExpression.Constant(t.InternalIdColumn[dbce.Row, dbce.Row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default])), null) == 0) {
					return new GeneralException(e, KB.K("The row does not exist in the database"));
				}
			}
			return e;
		}
		/// <summary>
		/// Return the computername of the device running the SQL Service hosting the open database.
		/// </summary>
		/// <returns>The computer name or null if it cannot be determined</returns>
		public string DBServerComputer() {
			if (machinename != null) {
				return machinename;
			}
			return machinename = ServerProperty("MachineName");
		}
		/// <summary>
		/// Return the userid that the SQL service is running as.
		/// This is displayed in messages to the enduser where the server is expected to be interacting with files.
		/// </summary>
		/// <returns>The service account or null if it cannot be determined</returns>
		private string DBServerUserid() {
			try {
				// Reads the account of the service whose name begins 'SQL Server ('. Any error
				// gives null.
				return (string)StringTypeInfo.AsNativeType(ExecuteCommandReturningScalar(new StringTypeInfo(0, 260, 0, false, false, false),
					new MSSqlLiteralCommandSpecification("select service_account from sys.dm_server_services where servicename like 'SQL Server (%'")), typeof(string));
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Get the database server's default backup directory path. backups with relative paths are based on this directory.
		/// A fully-qualified Universal Naming Convention name (a computer name rather than a drive: prefix) is a reasonable response to this function.
		/// </summary>
		/// <returns></returns>
		public string DBDefaultBackupDirectory() {
			// LocalDB answers from the connection's own folder. Other servers that are not Azure
			// read the instance's BackupDirectory registry value through the server.
			if (ConnectionObject.DefaultBackupDirectory != null) {
				return ConnectionObject.DefaultBackupDirectory;
			}
			if (!IsAzureSQLDatabase(EngineEdition)) {
				try {
					// Get the registry value of the instance-specific BackupDirectory
					object altpath = DBInstanceReadRegistry(GeneralKeyBuilder.I(""), GeneralKeyBuilder.I("BackupDirectory"));
					if (altpath != null && altpath is string) {
						return (string)altpath;
					}
				} catch (System.Exception e) {
					return Dalsavik.Libraries.Exception.FullMessage(e, false);
				}
			}
			return ((KB.K("Server has no ability to provide this information"))).Translate();
		}
		/// <summary>
		/// Reads a value under the instance's SQL Server key in HKEY_LOCAL_MACHINE. An empty
		/// subpath reads directly under that key; otherwise a backslash and the subpath are
		/// appended. The value is returned as it is, or null when unset.
		/// </summary>
		private object DBInstanceReadRegistry([Invariant]string subpath, [Invariant]string key) {
			// xp_instance_regread can resolve pathnames such as N'Software\Microsoft\SQLServer\<keyname>' but Microsoft advises in BOL this is not a documented feature.
			return ExecuteCommandReturningScalar(ObjectTypeInfo.Universe, new MSSqlLiteralCommandSpecification(Strings.IFormat(@"
		DECLARE
			@instance varchar(100),
			@sqldir varchar(100),
			@key varchar(255),
			@result nvarchar(1000)

		EXEC master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE',
										N'SOFTWARE\Microsoft\Microsoft SQL Server\MSSQLSERVER{0}{1}',
										N'{2}',
										@result OUTPUT
		SELECT @result
			", subpath == "" ? "" : @"\", subpath, key))); // NOTLOCALIZABLE
		}
		private string DBDefaultDataDirectory(SqlClient.Connection destinationConnectInfo) {
			// If this is a ClickOnce instance, use our saved path, otherwise use the server's default data path,
			// or the directory of an already-existing MDF file.
			if (destinationConnectInfo.DefaultDataDirectory != null) {
				// An explicitly given directory wins.
				return destinationConnectInfo.DefaultDataDirectory;
			}
			// The InstanceDefaultDataPath property is used whenever it gives a value; null sends
			// the search on to the master database's files.
			string instanceDataPath = ServerProperty("InstanceDefaultDataPath");
			if (instanceDataPath != null) {
				return instanceDataPath;
			}
			// Otherwise, we attempt to use the same directory as another existing MDF file.
			return Path.GetDirectoryName((string)StringTypeInfo.AsNativeType(
				ExecuteCommandReturningScalar(new StringTypeInfo(0, 260, 0, false, false, false),
					new MSSqlLiteralCommandSpecification("SELECT TOP 1 filename FROM master.dbo.sysfiles")), typeof(string)));
		}
		/// <summary>
		/// Lock all writers out of the database
		/// </summary>
		public void LockExclusive(bool killConnections) {
			// Azure editions are refused before any ALTER is sent.
			if (IsAzureSQLDatabase(EngineEdition)) {
				throw new DatabaseLockExclusiveUnSupported();
			}
			// killConnections chooses ROLLBACK IMMEDIATE, which ends other sessions and rolls back
			// their work, instead of NO_WAIT, which fails at once if others are connected.
			SetSingleUserMode(killConnections);
		}
		/// <summary>
		/// Release a lock on the database allowing readers and writers to continue.
		/// </summary>
		public void LockShared() {
			SetMultiUserMode();
		}
		/// <summary>
		/// Release a lock on the database allowing readers and writers to continue.
		/// </summary>
		public void ReleaseLock() {
			SetMultiUserMode();
		}
		private void SetSingleUserMode(bool closeAllSessions) {
			if (SingleUserModeOn) {
				return;
			}
			string escapedSQLName = MSSqlServer.SqlLiteral(ConnectionObject.DBName);
			string escapedMSSQLName = MSSqlServer.SqlIdentifier(ConnectionObject.DBName);
			// The asynchronous statistics setting is read first and, when on, switched off before
			// SINGLE_USER, so that SetMultiUserMode can restore exactly the earlier setting.
			RenableAutoUpdateStatisticsAsync = (bool)BoolTypeInfo.AsNativeType(ExecuteCommandReturningScalar(BoolTypeInfo.NonNullUniverse,
				new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT is_auto_update_stats_async_on FROM sys.databases where name = {0}", escapedSQLName))), typeof(bool));
			if (RenableAutoUpdateStatisticsAsync) {
				ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("ALTER DATABASE {0} SET AUTO_UPDATE_STATISTICS_ASYNC OFF", escapedMSSQLName)));
			}
			try {
				ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("ALTER DATABASE {0} SET SINGLE_USER WITH {1}", escapedMSSQLName, closeAllSessions ? Translation.GeneralKeyBuilder.I("ROLLBACK IMMEDIATE") : Translation.GeneralKeyBuilder.I("NO_WAIT"))));
				// Set only after the ALTER succeeds, so a failed attempt can be tried again.
				SingleUserModeOn = true;
			} catch (System.Exception) {
				throw;
			}
		}
		private void SetMultiUserMode() {
			string escapedSQLName = MSSqlServer.SqlLiteral(ConnectionObject.DBName);
			string ecapedMSSQLName = MSSqlServer.SqlIdentifier(ConnectionObject.DBName);
			// Asynchronous statistics are switched back on only if this session switched them off.
			if (SingleUserModeOn && RenableAutoUpdateStatisticsAsync) {
				ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("ALTER DATABASE {0} SET AUTO_UPDATE_STATISTICS_ASYNC ON", ecapedMSSQLName)));
			}
			RenableAutoUpdateStatisticsAsync = false;
			// In case the administrator replaced the database from a backup while we were processing, reset ourselves to multi-user mode
			// if we are not in multi-user mode.
			string curUserAccess = (string)StringTypeInfo.AsNativeType(
				ExecuteCommandReturningScalar(MSSqlServer.NVARCHAR_MAX_NULLABLE_TypeInfo,
				new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT user_access_desc FROM sys.databases where name = {0} and user_access_desc = 'SINGLE_USER'", escapedSQLName))), typeof(string));
			try {
				// curUserAccess is non-null only while the database really is SINGLE_USER.
				// MULTI_USER is therefore sent only when needed, even if this session never set
				// single-user mode.
				if (curUserAccess != null) {
					ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("ALTER DATABASE {0} SET MULTI_USER", ecapedMSSQLName)));
				}
				SingleUserModeOn = false;
			} catch (System.Exception e) {
				// On failure the flag keeps its value, and the message names the database in its
				// literal-quoted form.
				throw new GeneralException(e, KB.K("TelvaLix database {0} is in SINGLE_USER mode, contact your SQL Administrator to put the database into MULTI_USER mode"), escapedSQLName);
			}
		}

		private SqlCommand NewSqlCommand(string sqlStatement) {
			SqlCommand cmd = new SqlCommand(sqlStatement, DBConnection, DBTransaction);
			// Every command gets the session Timeout in whole seconds, truncated; an Azure session
			// opened with the default 120 seconds gets 420.
			cmd.CommandTimeout = (int)Timeout.TotalSeconds;
			return cmd;
		}
		/// <summary>
		/// Prepare a (possibly qualified with path) filename for restore, which normally results in adding the .bak extension if there's no extension and its a rooted path name.
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		private static string SQLBackupRestoreFileName([Invariant]string filename, bool setExtension = true) {
			// Rules, in order: a double-quoted name is unquoted with doubled quotes collapsed, so
			// "a""b" gives a"b. A rooted name gets .bak when it has no extension. A name
			// containing a dot or backslash is kept. Invalid file-name characters are rejected.
			// Otherwise .bak is added, so nightly becomes nightly.bak. With setExtension false, no
			// extension is ever added.
			if (filename == null || filename == "") {
				throw new GeneralException(KB.K("A filename is required"));
			}
			if ((filename.Length > 1) && (filename[0] == '"') && (filename[filename.Length - 1] == '"')) {
				// Quoted variant
				return filename.Substring(1, filename.Length - 2).Replace(GeneralKeyBuilder.I("\"\""), "\"");
			}

			if (Path.IsPathRooted(filename) && setExtension) {
				if (!Path.HasExtension(filename)) {
					return Path.ChangeExtension(filename, GeneralKeyBuilder.I(".bak"));
				}
				return filename;
			}
			if (filename.IndexOfAny(new char[] { '.', '\\' }) >= 0) {
				// At least one '.' or '\' means can't be a database backup filename, so return given name as it is
				return filename;
			}
			if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) {
				// Use actual text with problem chars - user can't repeat this filename without quotes
				throw new GeneralException(KB.K("The filename contains characters not valid in file names")).WithContext(new MessageExceptionContext(Translation.GeneralKeyBuilder.T(filename)));
			}
			if (!setExtension) {
				return filename;
			}
			// Presume it's just a file name in the Backup default directory.
			return Path.ChangeExtension(filename, GeneralKeyBuilder.I(".bak"));
		}
		#endregion Command Execution and Data query

		#region Transaction support
		/// <summary>
		/// Overwrites DBTransaction, so callers check first: DoExecuteSql tests DBTransaction, and
		/// PerformTransaction tests for an operation in progress.
		/// </summary>
		private void BeginTransaction() {
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		private void BeginTransaction(IsolationLevel level) {
			DBTransaction = DBConnection.BeginTransaction(level);
		}

		/// <summary>
		/// Rollback a transaction
		/// </summary>
		/// <remarks>Typically, the caller will catch an exception, call this method, then rethrow the exception.  Therefore, this method should not throw, since it might mask the exception that we want to rethrow.</remarks>
		private void RollbackTransaction() {
			try {
				DBTransaction.Rollback();
			} catch {
			}
			// Cleared even when Rollback failed, so the session never reuses a failed transaction.
			DBTransaction = null;
		}

		private void CommitTransaction() {
			// If Commit throws, DBTransaction stays set, and the catch in PerformTransaction then
			// rolls it back.
			DBTransaction.Commit();
			DBTransaction = null;
		}

		public OperationControl TransactionOperationControl {
			get; private set;
		}

		/// <summary>
		/// Perform actions in an implicit transaction
		/// </summary>
		/// <param name="commitBeforeReturn">Indicates whether the transaction will be committed before this function returns or left pending.
		/// commitBeforeReturn==true is typically used to update database records, where making records in the database visible to other users is appropriate.
		/// commitBeforeReturn==false is typically used for read, or when we don't want to commit changes yet.</param>
		public void PerformTransaction(bool commitBeforeReturn, DBILibrary.Server.Transaction trans) {
			PerformTransaction(commitBeforeReturn, DefaultIsolationLevel, trans);
		}

		public void PerformTransaction(bool commitBeforeReturn, IsolationLevel level, DBILibrary.Server.Transaction trans) {
			// A nested call that does not commit simply runs inside the outer transaction; a
			// nested call that would commit is refused.
			if (TransactionOperationControl.OperationInProgress) {
				// No support for committing nested transactions because we're not sure what behaviour the caller expects.
				if (commitBeforeReturn) {
					throw new GeneralException(KB.K("Nested transactions are not supported"));
				} else {
					trans();
					return;
				}
			}
			// The transaction begins before the operation is registered. On any exception it is
			// rolled back and the operation marked failed, and then the exception continues.
			BeginTransaction(level);
			using (OperationControl.Operation op = TransactionOperationControl.NewControlledOperation()) {
				try {
					trans();
					CommitTransaction();
				} catch {
					RollbackTransaction();
					op.Fail();
					throw;
				}
			}
		}
		#endregion Transaction support

		#region Server Insert/Update/Query
		/// <summary>
		/// Builds numRows new records for table and for each variant base table beneath it. First,
		/// one template row per table is made in a separate defaults dataset: from the stored
		/// default record when the table has defaults, otherwise from a fresh id and current times.
		/// Each new row then copies its template and gets new ids and links from
		/// setupNewRowColumns.
		/// </summary>
		public DBIDataSet New(DBI_Table table, int numRows) {
			DBIDataSet basen = new DBIDataSet(table.Database, Server);
			// Constraints stay off while rows are filled in step by step: a derived row is added
			// before its base-record link is set.
			basen.EnforceConstraints = false;

			// we need to load the Default table of a newly constructed database table into a template dataset where we can pick
			// values from before we actually add any new records to the result dataset.
			DBIDataSet defaults = new DBIDataSet(table.Database, Server);
			defaults.EnforceConstraints = false;
			object saltValue = null;
			DataRow derivedRow = null;
			DBI_Table derivedTable = null;
			// Walks from table towards its most basic variant table; derivedRow and derivedTable
			// always refer to the previous, more derived step.
			for (DBI_Table t = table; t != null; t = t.VariantBaseTable) {
				SqlExpression idexpr = null;	// Logic used to identify variants - on default table, all rows have NULL for FKREF
				t.EnsureDataTableExists(defaults);
				if (t.HasDefaults) {
					// Create a basic row from the defaults
					SqlExpression[] columns = new SqlExpression[t.Columns.Count];
					// Columns whose times the server sets or reads take the current server time
					// instead of the stored default.
					for (int i = t.Columns.Count; --i >= 0;) {
						if (t.Columns[i].ServerSetsDateTime || t.Columns[i].ServerGetsDateTime) {
							columns[i] = SqlExpression.Now(t.Columns[i].EffectiveType).As(t.Columns[i].Name);
							continue;
						}
						columns[i] = new SqlExpression(new DBI_Path(t.Default.Columns[i]));
					}
					// when we are not the first, include only the active default verison record associated with the generated base record
					if (derivedRow != null) {
						// For example, if B is A's base table, A's default row names a default
						// record of B in VariantBaseRecordIDColumn, and only that record is read
						// from B's default table.
						idexpr = new SqlExpression(t.Default.InternalId).Eq((SqlExpression)(Guid)derivedTable.VariantBaseRecordIDColumn[derivedRow]);
					}
					SelectSpecification q = new SelectSpecification(t.Default, columns, idexpr, null);
					// We do not use the row type because new rows by definition have no "core data" in 'table'
					Query(defaults, q, t, null);
				} else {
					// Create a basic row with its default values populated from our type's back end capabilities
					DataTable dt = t.GetDataTable(defaults);
					DataRow r = dt.NewRow();
					// Without stored defaults, the template row gets a fresh id and, for
					// server-timestamped columns, the local time rounded to the column's
					// precision.
					t.InternalIdColumn[r] = GetNewId(t.Id.EffectiveType);
					for (int i = t.Columns.Count; --i >= 0;) {
						if (t.Columns[i].ServerSetsDateTime || t.Columns[i].ServerGetsDateTime) {
							t.Columns[i][r] = t.Columns[i].EffectiveType.ClosestValueTo(DateTime.Now);
						}
					}
					dt.Rows.Add(r);
				}
				// Each table in the chain with SaltValueText overwrites saltValue, so the most
				// basic such table decides the salt for every new row.
				if (t.SaltValueText != null) {
					saltValue = t.FixedSaltValue;
				}
				derivedTable = t;
				derivedRow = defaults.Tables[t.Name].Rows[0];	// we always put exactly 1 record in the defaults dataset
			}
			// now, create numRows more records directly into the real result dataset
			for (int n = 0; n < numRows; n++) {
				// start the variant stuff again
				derivedRow = null;
				derivedTable = null;
				// Each new record repeats the whole chain walk, so every variant table gets one
				// row per record and the links form a fresh chain.
				for (DBI_Table t = table; t != null; t = t.VariantBaseTable) {
					t.EnsureDataTableExists(basen);
					DataRow r2add;
					DataTable tbl = t.GetDataTable(basen);
					r2add = tbl.NewRow();
					// Copy from the defaults dataset the row appropriate for type 't'
					DataRow defrow = defaults.Tables[t.Name].Rows[0];
					for (int i = r2add.Table.Columns.Count; --i >= 0;) {
						string cname = r2add.Table.Columns[i].ColumnName; // NOTLOCALIZABLE internal database column name
						// Values are copied by column name, so every column of the result table
						// must also exist in the defaults table.
						r2add[cname] = defrow[cname];
					}
					setupNewRowColumns(t, r2add, derivedTable, derivedRow, saltValue);
					tbl.Rows.Add(r2add);
					derivedRow = r2add;
					derivedTable = t;
				}
			}
			return basen;
		}
		/// <summary>
		/// Reads the rows rowFilter selects along with their variant base rows, then gives the
		/// first row of each table a new id, salt and links, so saving the dataset inserts a copy.
		/// Only Rows[0] of each table is re-keyed, so the filter is expected to select a single
		/// record. The rows keep the Added state from the fill.
		/// </summary>
		public DBIDataSet Clone(DBI_Table table, SqlExpression rowFilter) {
			SelectSpecification q = new SelectSpecification(table, null, rowFilter, null);
			DBIDataSet ds = new DBIDataSet(table.Database, Server);
			ds.EnforceConstraints = false;
			Query(ds, q, table, table.VariantBasePaths);
			object saltValue = null;
			DataRow derivedRow = null;
			DBI_Table derivedTable = null;
			for (DBI_Table t = table; t != null; t = t.VariantBaseTable) {
				// track back saltvalue
				if (t.SaltValueText != null) {
					saltValue = t.FixedSaltValue;
				}

				// Set up the new identities of the copied row
				DataRow r2add = t.GetDataTable(ds).Rows[0];
				setupNewRowColumns(t, r2add, derivedTable, derivedRow, saltValue);
				derivedRow = r2add;
				derivedTable = t;
			}
			return ds;
		}
		/// <summary>
		/// Returns a data set containing the results of the given query.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="rowFilter"></param>
		/// <param name="columns"></param>
		/// <param name="linkPaths"></param>
		/// <returns></returns>
		public DBIDataSet View(DBI_Table table, SqlExpression rowFilter, SqlExpression[] columns, DBI_PathToRow[] linkPaths) {
			// AcceptChanges turns the filled rows from Added into Unchanged, so later edits show
			// up as modifications rather than new rows.
			DBIDataSet ds = new DBIDataSet(table.Database, Server);
			ds.EnforceConstraints = false;
			Query(ds, new SelectSpecification(table, columns, rowFilter, null), table, linkPaths);
			ds.AcceptChanges();
			return ds;
		}
		/// <summary>
		/// This count's rows considering the possibility that the table specified is in fact a view.
		/// </summary>
		/// <param name="dbit"></param>
		/// <param name="filter"></param>
		/// <param name="countDistinctWhat"></param>
		/// <returns></returns>
		public uint CountRows(DBI_Table dbit, SqlExpression filter, SqlExpression countDistinctWhat) {
			// When countDistinctWhat is given it is counted with DISTINCT; otherwise all rows of
			// dbit that pass filter are counted. The scalar is converted to uint.
			CommandBatchSpecificationWithRowBinding batch = new CommandBatchSpecificationWithRowBinding(dbit);
			SqlExpression column2Count = countDistinctWhat == null ? SqlExpression.CountRows(dbit) : countDistinctWhat.Count(true);
			batch.Commands.Add(new SelectSpecification(new SqlExpression[] { column2Count }, filter, null));
			uint result = 0;
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, batch), cmd => result = (uint)IntegralTypeInfo.AsNativeType(cmd.ExecuteScalar(), typeof(uint)), false, null);
			return result;
		}

		/// <summary>
		/// Update records in the set of rows provided n ASSUMPTION: 'dbit' is used for all of them.
		/// </summary>
		/// <param name="dbit"></param>
		/// <param name="rows">Modified rows sequence</param>
		/// <param name="options"></param>
		/// <returns>Number of rows affected</returns>
		public int UpdateGivenRowsInSingleTable(DBI_Table dbit, DataRow[] rows, DBILibrary.Server.UpdateOptions options) {
			// Nothing is sent for an empty array. Otherwise every row must belong to the same
			// DBIDataTable as rows[0].
			if (rows.Length == 0) {
				return 0;
			}
			DBIDataTable dt = (DBIDataTable)rows[0].Table;
			List<DBI_Column> columnsToMatch = new List<DBI_Column>();
			// Normal matching compares every column of the data table in the WHERE clause, so a
			// row that someone else changed since it was read matches nothing. Other options match
			// on the internal id alone.
			if (options == DBILibrary.Server.UpdateOptions.Normal) {
				for (int i = dt.Columns.Count; --i >= 0;) {
					columnsToMatch.Add(dbit.Columns[dt.Columns[i].ColumnName]);
				}
			} else {
				columnsToMatch.Add(dbit.InternalIdColumn);
			}

			SqlDataAdapter da = new SqlDataAdapter();
			MSSqlUnparser mssu = new MSSqlUnparser(this);
			da.AcceptChangesDuringUpdate = false;

			// identify the columns to update; extraneous columns in the DataSet
			// would appear to be changed and unecessary work would
			// get done on the server end...so we choose our update columns
			List<DBI_Column> update1 = new List<DBI_Column>();
			List<DBI_Column> update1and2 = new List<DBI_Column>();

			// update1 feeds UPDATE and holds only plain stored columns with no Value, leaving out
			// base-linkage columns and the id. update1and2 feeds INSERT and also keeps those, so
			// inserts set ids and links that updates never touch.
			foreach (DataColumn c1 in dt.Columns) {
				DBI_Column cdb1 = dbit.Columns[c1.ColumnName];
				if (cdb1 != null && cdb1.LinkageType != DBI_Relation.LinkageTypes.Derived && IsStoredSqlColumn(cdb1)) {
					update1and2.Add(cdb1);
					// FKREF updates are handled elsewhere
					if (cdb1.LinkageType != DBI_Relation.LinkageTypes.Base &&
					   cdb1 != dbit.InternalIdColumn) {
						if (cdb1.Value == null) {
							update1.Add(cdb1);
						}
					}
				}
			}
			CommandBatchSpecificationWithRowBinding batch = new CommandBatchSpecificationWithRowBinding(dbit);
			SqlExpression[] v1 = new SqlExpression[update1.Count];
			for (int i = update1.Count; --i >= 0;) {
				v1[i] = MSSqlExpression.Parameter(batch.CreateChangedValueParameter(update1[i]));
			}
			UpdateSpecification update = new UpdateSpecification(dbit, update1.ToArray(), v1, BuildRecordSelectionFilter(columnsToMatch, batch));
			batch.Commands.Add(update);

			da.UpdateCommand = NewSqlCommand(null);
			mssu.SetupDataAdapterCommand(da.UpdateCommand, batch);

			// Prepare the insert
			CommandBatchSpecificationWithRowBinding batch2 = new CommandBatchSpecificationWithRowBinding(dbit);
			SqlExpression[] v = new SqlExpression[update1and2.Count];
			for (int i = update1and2.Count; --i >= 0;) {
				// Server-timestamped columns get the server's current time on insert instead of a
				// client value.
				if (update1and2[i].ServerSetsDateTime) {
					v[i] = SqlExpression.Now(update1and2[i].EffectiveType);
				} else {
					v[i] = MSSqlExpression.Parameter(batch2.CreateChangedValueParameter(update1and2[i]));
				}
			}
			InsertSpecification insert = new InsertSpecification(dbit, update1and2.ToArray(), new SelectSpecification(null, v, null, null));
			batch2.Commands.Add(insert);
			da.InsertCommand = NewSqlCommand(null);
			mssu.SetupDataAdapterCommand(da.InsertCommand, batch2);

			// Prepare the delete
			CommandBatchSpecificationWithRowBinding batch3 = new CommandBatchSpecificationWithRowBinding(dbit);
			// DELETE uses the same original-value filter as UPDATE.
			DeleteSpecification delete = new DeleteSpecification(dbit, BuildRecordSelectionFilter(columnsToMatch, batch3));
			batch3.Commands.Add(delete);
			da.DeleteCommand = NewSqlCommand(null);
			mssu.SetupDataAdapterCommand(da.DeleteCommand, batch3);

			// Update it
			da.TableMappings.Add("Table", dbit.Name); // NOTLOCALIZABLE
			// RowUpdated rethrows any row error with the failing row attached as context.
			da.RowUpdated += new SqlRowUpdatedEventHandler(RowUpdated);
			da.ContinueUpdateOnError = true;
			try {
				using (new DebugTimer("SQL update", DBServiceDebugCategory)) {
					// Returns the number of rows the adapter reports as changed.
					// AcceptChangesDuringUpdate is false, so row states are left for the caller to
					// accept.
					return da.Update(rows);
				}
			} catch (System.Exception e) {
				System.Exception newe = InterpretException(e, null);
				if (newe != null) {
					throw newe;
				}
				throw;
			}
		}

		private void RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e) {
			// This is raised for each row as it is updated; attach the row to any error.
			if (e.Errors != null) {
				Exception.AddContext(e.Errors, new DbExceptionContext(e.Row));
				throw e.Errors;
			}
		}
		private void setupNewRowColumns(DBI_Table currTable, DataRow currRow, DBI_Table derivedTable, DataRow derivedRow, object rowSaltValue) {

			// A new id is always assigned. The salt is shared from rowSaltValue when the chain has
			// a fixed one, and otherwise generated afresh for each row.
			SetReadOnlyColumn(currRow, currTable.InternalIdColumn, GetNewId(currTable.Id.EffectiveType));
			if (currTable.SaltColumn != null) {
				if (rowSaltValue == null) {
					rowSaltValue = GetNewId(currTable.SaltColumn.EffectiveType);
				}
				SetReadOnlyColumn(currRow, currTable.SaltColumn, rowSaltValue);
			}

			// Don't set up the column hosting a context FKREF unless there's a base derived row
			if (derivedRow != null) {
				// The more derived row points at this row through its VariantBaseRecordIDColumn.
				// If this table keeps a back-reference column for that derived table, that column
				// points back.
				SetReadOnlyColumn(derivedRow, derivedTable.VariantBaseRecordIDColumn, currRow[currTable.InternalIdColumn.Name]);
				DBI_Column refColumnInDerivedRow = currTable.VariantDerivedRecordIDColumns[derivedTable];
				if (refColumnInDerivedRow != null) {
					SetReadOnlyColumn(currRow, refColumnInDerivedRow, derivedRow[derivedTable.InternalIdColumn.Name]);
				}
			}
		}
		/// <summary>
		/// Set a read-only column in the row provided to the value provided.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <param name="val"></param>
		private static void SetReadOnlyColumn(DataRow row, DBI_Column col, object val) {
			// ReadOnly is lifted for this one assignment and then restored, so generated ids can
			// be written into columns that users cannot edit.
			DataColumn spare = row.Table.Columns[col.Name];
			bool rdOnlyColumn = spare.ReadOnly; // get column properties
			row.BeginEdit(); // get edit mode
			spare.ReadOnly = false; // (possibly) make it writable
			col[row] = val;       // update the column
			spare.ReadOnly = rdOnlyColumn; // restore state
			row.EndEdit(); // close editing
		}
		private void Query(DBIDataSet ds, SelectSpecification t, DBI_Table outputTable, DBI_PathToRow[] paths) {
			// RTables must list the target tables in the same order as the SELECTs in batch,
			// because the adapter fills result sets into the given tables by position.
			System.Collections.Generic.List<DataTable> RTables = new System.Collections.Generic.List<DataTable>();
			outputTable.EnsureDataTableExists(ds);
			RTables.Add(outputTable.GetDataTable(ds));
			CommandBatchSpecification batch = new CommandBatchSpecification();
			batch.Commands.Add(t);
			if (paths != null) {
				foreach (DBI_PathToRow path in paths) {
					// For each link path, rows of the path's far table are added when its first
					// referenced column matches a value of the first referencing column under the
					// main query's filter and grouping.
					DBI_Column col1 = path.FirstReferencingColumn;
					DBI_Column col2 = path.FirstReferencedColumn;
					DBI_PathToRow path2 = path.AllButFirstLink;
					DBI_Table t2 = path2.ReferencedTable;

					// identify the columns that must be selected for the linkjoin
					SqlExpression[] e2 = new SqlExpression[t2.Fields.Count];
					SqlExpression nnfilter = null;	// we may have to sieve out link-rows that don't match anything
					for (int i = t2.Fields.Count; --i >= 0;) {
						e2[i] = new SqlExpression(new DBI_Path(path2, (DBI_Column)t2.Fields[i]));
						// On compound paths, rows whose id along the path is null are filtered out
						// so they are not joined in.
						if (path2.IsCompound && t2.Fields[i].Equals(t2.InternalIdColumn)) {
							// we do not consider null FKREF's to be 'references' for the purpose of joining in extra rows
							nnfilter = new SqlExpression(new DBI_Path(path2, (DBI_Column)t2.Fields[i])).IsNotNull();
						}
					}
					// create the filter that determines which records will supply additional records to the querry
					SqlExpression joinsArg = SqlExpression.And(nnfilter, new SqlExpression(new DBI_Path(col2))
								   .In(new SelectSpecification(new SqlExpression[] { new SqlExpression(new DBI_Path(col1)) }, t.Filter, t.Grouping).SetDistinct(true)));
					// encode the additional query (among the collection of queries referring to different tables
					batch.Commands.Add(new SelectSpecification(col2.Table, e2, joinsArg, null));
					t2.EnsureDataTableExists(ds);
					RTables.Add(t2.GetDataTable(ds));
				}
			}
			DoExecuteSql(cmd => new MSSqlUnparser(this).SetupDirectCommand(cmd, batch), cmd =>
				new SqlDataAdapter(cmd) { AcceptChangesDuringFill = false }.Fill(0, 0, RTables.ToArray()), true, null);
		}
		private SqlExpression BuildRecordSelectionFilter(IEnumerable<DBI_Column> columnsToMatch, CommandBatchSpecificationWithRowBinding batch) {
			SqlExpression filter = null;
			foreach (DBI_Column col in columnsToMatch) {
				// we exclude link columns, computed columns and long fields - there really isn't a proper way to compare these.
				System.Data.SqlDbType type = Dalsavik.Libraries.XAF.Database.Service.MSSql.MSSqlServer.SqlDbType(col.EffectiveType);
				if (col.LinkageType != DBI_Relation.LinkageTypes.Base
				   && col.LinkageType != DBI_Relation.LinkageTypes.Derived
					&& IsStoredSqlColumn(col)
				   && type != System.Data.SqlDbType.Image
				   && type != System.Data.SqlDbType.Text
				   && type != System.Data.SqlDbType.NText) {
					SqlExpression val = MSSqlExpression.Parameter(batch.CreateOriginalValueParameter(col));
					SqlExpression pred = new SqlExpression(new DBI_Path(col)).Eq(val);
					if (col.EffectiveType.AllowNull) {
						pred = pred.Or(new SqlExpression(new DBI_Path(col)).IsNull().And(val.IsNull()));
					}
					filter = SqlExpression.And(filter, pred);
				}
			}
			return filter;
		}
		public uint CountRowsMatchingOriginalValues(DataRow row, IEnumerable<DBI_Column> givenColumnsToCompare) {
			// The table is taken from any one element, so all given columns must belong to the
			// same table.
			Set<DBI_Column> columnsToCompare = new Set<DBI_Column>(givenColumnsToCompare);
			DBI_Table dbit = columnsToCompare.AnyElement.Table;
			CommandBatchSpecificationWithRowBinding batch = new CommandBatchSpecificationWithRowBinding(dbit);
			batch.Commands.Add(new SelectSpecification(new SqlExpression[] { SqlExpression.CountRows(dbit) }, BuildRecordSelectionFilter(columnsToCompare, batch), null));
			uint result = 0;
			DoExecuteSql(cmd => {
				new MSSqlUnparser(this).SetupDirectCommand(cmd, batch);
				MSSqlUnparser.SetBoundRow(row, cmd, batch); /* swaps in specific current data values for ?current? and ?orig? overridden parameters */ },
				cmd => result = (uint)IntegralTypeInfo.AsNativeType(cmd.ExecuteScalar(), typeof(uint)), false, null);
			return result;
		}
		public uint CountNonDeletedRows(DBI_Table dbit) {
			// Tables that delete by hiding count only rows whose hidden marker is null; all other
			// tables count every row.
			return CountRows(dbit, dbit.DeleteMethod == DBI_Table.DeleteMethods.Hide ? new SqlExpression(dbit.PathToHiddenColumn).IsNull() : null, null);
		}
		/// <summary>
		/// Extract the parameters provided to the error message identified by the given exception given it's actual message
		/// </summary>
		/// <param name="se"></param>
		/// <returns></returns>
		private string[] ExtractErrorMessageParameters(SqlException se) {
			// Reads the US English template for the error number, plus the template in the
			// application's culture when that culture differs and the template exists, so the
			// decomposer can pull the inserted values out of a message in either language.
			string msgSpec = (string)StringTypeInfo.AsNativeType(ExecuteCommandReturningScalar(MessageTextType,
					new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT text from sys.messages where language_id = {0} and message_id = {1}", usEnglishLCID, se.Errors[0].Number))), typeof(string));
			XAF.Database.Service.MsgDecomposer decomposer;
			if (Application.InstanceMessageCultureInfo.LCID != usEnglishLCID) {
				string localMsgSpec = (string)StringTypeInfo.AsNativeType(ExecuteCommandReturningScalar(MessageTextType,
					new MSSqlLiteralCommandSpecification(Strings.IFormat("SELECT text from sys.messages where language_id = {0} and message_id = {1}", Application.InstanceMessageCultureInfo.LCID, se.Errors[0].Number))), typeof(string));
				if (localMsgSpec != null) {
					decomposer = new XAF.Database.Service.MSSql.MSSqlMsgDecomposer(msgSpec, localMsgSpec);
				} else {
					decomposer = null;
				}
			} else {
				decomposer = null;
			}

			if (decomposer == null) {
				decomposer = new XAF.Database.Service.MSSql.MSSqlMsgDecomposer(msgSpec);
			}
			// Only the first error in the exception is examined.
			return decomposer.GetParameters(se.Errors[0].Message);
		}
		/// <summary>
		/// LCID of US English, used to look up the base message template.
		/// </summary>
		const int usEnglishLCID = 1033;
		private static readonly Dalsavik.Libraries.TypeInfo.TypeInfo CountType = new IntegralTypeInfo(false, 0, Int32.MaxValue);
		/// <summary>
		/// Type used to read sys.messages text, up to 2048 characters.
		/// </summary>
		private static readonly Dalsavik.Libraries.TypeInfo.TypeInfo MessageTextType = new StringTypeInfo(0, 2048, UInt32.MaxValue, true, false, false);
		private System.Exception BuildInterpretedUniqueConstraintViolationException(SqlException se) {
			string[] details = ExtractErrorMessageParameters(se);
			// The second extracted value is taken as the constraint name. Fewer than three values,
			// or no matching constraint columns, return the original exception.
			if (details.Length >= 3) {
				string ixname = details[1];
				DataSet col_name = ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification(
					Strings.IFormat("SELECT TABLE_NAME, COLUMN_NAME from INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE where CONSTRAINT_NAME = {0}", MSSqlServer.SqlLiteral(ixname))));
				if (col_name.Tables.Count == 1 && col_name.Tables[0].Rows.Count > 0) {
					// The table name comes from the first row; every row supplies one column name.
					string tablename = (string)(col_name.Tables[0].Rows[0]["TABLE_NAME"]);
					string[] colnames = new string[col_name.Tables[0].Rows.Count];
					for (int column = 0; column < col_name.Tables[0].Rows.Count; ++column) {
						colnames[column] = (string)(col_name.Tables[0].Rows[column]["COLUMN_NAME"]);
					}
					return new ColumnRelatedDBException(InterpretedDbExceptionCodes.ViolationUniqueConstraint, tablename, colnames, se, KB.K("Unique Constraint Violation"));
				}
			}
			return se;
		}
		#endregion Server Insert/Update/Query

		private void CreateDatabaseStructure(DBI_Database givenDB) {
			// When the schema names a locking principal, a role with that name, owned by dbo, is
			// created first.
			if (givenDB.SqlLockingPrincipal != null) {
				Execute(Strings.IFormat("create role {0} authorization [dbo]", MSSqlServer.SqlIdentifier(givenDB.SqlLockingPrincipal)));
			}
			// The base pass runs first. The overrides below make it skip queried tables, so those
			// are created here as views once their dependencies exist.
			base.CreateDatabaseStructure(givenDB);

			// The order of definition is indeterminate here so the views are constructed by examining views with all-defined dependencies
			// this is basically a deconvolution algorithm with the assumption that no loops must exist (looped dependencies means a modeling problems exists)

			// objects already defined
			Set<IDBI_DependencyObject> schemaObjects = new Set<IDBI_DependencyObject>();
			// objects not yet defined, with the objects each depends on
			Dictionary<IDBI_DependencyObject, Set<IDBI_DependencyObject>> waitingObjects = new Dictionary<IDBI_DependencyObject, Set<IDBI_DependencyObject>>();
			// add nonqueried tables and their columns presumably defined
			foreach (DBI_Table t in givenDB.Tables) {
				// Plain tables and their columns already exist after the base pass, so they count
				// as satisfied dependencies.
				if (t.SqlQueryText == null) {
					schemaObjects.AddUnique(t);
					foreach (DBI_Column c in t.Columns) {
						schemaObjects.AddUnique(c);
					}
				}
			}

			// and the variables, made with the tables
			foreach (DBI_Variable v in givenDB.Variables)
				schemaObjects.AddUnique(v);

			// gather queried tables, their columns and the dependencies required to create them
			foreach (DBI_Table t in givenDB.Tables) {
				if (t.SqlQueryText != null) {
					Set<IDBI_DependencyObject> dependencies = new Set<IDBI_DependencyObject>();
					dependencies.UnionWith(t.DependencyObjectImplementation.Dependencies.Objects);
					dependencies.UnionWith(t.DependencyObjectImplementation.References);
					foreach (DBI_Column c in t.Columns) {
						dependencies.UnionWith(c.DependencyObjectImplementation.Dependencies.Objects);
						dependencies.UnionWith(c.DependencyObjectImplementation.References);
					}
					// Only dependencies not yet defined remain. The view's own columns are removed
					// as well, so a view never waits for itself.
					dependencies.ExceptWith(schemaObjects);
					// a view linking to itself (a tree's ParentID) does not wait for itself
					dependencies.Remove(t);
					dependencies.ExceptWith(t.Columns.Cast<IDBI_DependencyObject>());
					// table is to be waited for
					waitingObjects[t] = dependencies;
				}
			}
			// gather extension objects

			foreach (Dalsavik.Libraries.XAF.Database.Layout.ExtensionObject o in givenDB.ExtensionObjects) {
				IDBI_DependencyObject depobj = (o as IDBI_DependencyObject);
				if (depobj != null) {
					Set<IDBI_DependencyObject> dependencies = new Set<IDBI_DependencyObject>();
					// Block-structured function bodies are not examined for dependencies
					// Triggers and procedures wait only for the procedures they refer to
					if (!(o is DBI_Function func && (BlockStructuredFunctionPattern.IsMatch(func.Body)))) {
						var theObjects = depobj.DependencyObjectImplementation.Dependencies.Objects.Concat(depobj.DependencyObjectImplementation.References);
						if (o is DBI_Trigger || o is DBI_Procedure) {
							theObjects = theObjects.Where(d => d is DBI_Procedure);
						}
						dependencies.UnionWith(theObjects);
						dependencies.ExceptWith(schemaObjects);
					}
					// object is to be waited for
					waitingObjects[depobj] = dependencies;
				}
			}
			Set<IDBI_DependencyObject> newlydefined = new Set<IDBI_DependencyObject>();
			// Each pass creates every object with no remaining dependencies. For example, if view
			// A uses view B and B uses only tables, pass one creates B, pass two creates A, and
			// pass three creates nothing, which ends the loop.
			do {
				// search for objects that can be created
				newlydefined.Clear();
				foreach (KeyValuePair<IDBI_DependencyObject, Set<IDBI_DependencyObject>> p in waitingObjects) {
					if (p.Value.Count <= 0) {
						newlydefined.AddUnique(p.Key);
						Dalsavik.Libraries.XAF.Database.Layout.ExtensionObject x = p.Key as Dalsavik.Libraries.XAF.Database.Layout.ExtensionObject;
						DBI_Table t = p.Key as DBI_Table;
						if (x != null) {
							CreateExtensionObject(x);
						} else if (t != null) {
							CreateView(t);
							foreach (DBI_Column c in t.Columns) {
								newlydefined.AddUnique(c);
							}
						} else {
							throw new InvalidCastException("Unknown IDBI_DependencyObject object type");
						}
					}
				}
				// Stop waiting for anything we just created
				foreach (IDBI_DependencyObject o in newlydefined) {
					// Removals happen after the enumeration because a Dictionary cannot change
					// while it is being enumerated.
					waitingObjects.Remove(o);
				}
				// Remove all references to recently created objects also
				foreach (KeyValuePair<IDBI_DependencyObject, Set<IDBI_DependencyObject>> p in waitingObjects) {
					p.Value.ExceptWith(newlydefined);
				}
				// keep going until we're out of objects
			} while (newlydefined.Count > 0);
			// There are looped dependencies
			if (waitingObjects.Count > 0) {
				// Anything still waiting is part of a cycle or depends on an object that was never
				// defined; views A and B that use each other would both remain here.
				throw new System.Exception("Cannot create database objects because of looped dependencies");
			}
			// Indexes are built last, once every table exists.
			CreateColumnIndex(givenDB);
		}

		#region DDL

		/// <summary>
		/// Accepts stored columns and columns whose Value is hosted on the client; only columns
		/// hosted anywhere else are left out of DDL.
		/// </summary>
		private bool IsSqlColumn(DBI_Column c) {
			return IsStoredSqlColumn(c) || c.Value.Hosting == HostingOptions.Client;
		}
		/// <summary>
		/// is this a column stored in the SQL Server database rather than a computed one?
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>

		private bool IsStoredSqlColumn(DBI_Column c) {
			return c.Value == null || c.Value.Hosting == HostingOptions.Server;
		}

		/// <summary>
		/// CraeteVariable creates a table location for an arbitrary constant subexpression
		/// </summary>
		/// <param name="v"></param>
		public void AddVariable(DBI_Variable v) {
			CreateVariable(v);
		}
		/// <summary>
		/// This function is same as the inherited DBSession.CreatePrimaryTableWithUniqueConstraints()
		/// accept this will not execute a table definition for a locally queried table.
		/// </summary>
		protected override void CreatePrimaryTableWithUniqueConstraints(Table t) {
			// queried tables are defined as views
			if (((DBI_Table)t).SqlQueryText != null) {
				return;
			}
			base.CreatePrimaryTableWithUniqueConstraints(t);
		}
		/// <summary>
		/// This function is same as the inherited DBSession.CreateForeignReferencesFromTable() accept this
		/// will not execute a table definition for a locally queried table.
		/// </summary>
		protected override void CreateForeignReferencesFromTable(Table t) {
			if (((DBI_Table)t).SqlQueryText != null) {
				return;
			}
			base.CreateForeignReferencesFromTable(t);
		}
		/// <summary>
		/// This function name is the same as the inherited DBSession.CreateForeignConstraint,
		/// except it won't create a constraint involving columns that are not SQL columns.
		/// </summary>
		/// <param name="fc"></param>
		public void CreateForeignConstraint(ForeignConstraint fc) {
			// If any field on either side is not a SQL column, the whole constraint is skipped, so
			// no partial constraint reaches the server.
			foreach (Field extraexperience in fc.ConstrainedFields) {
				if (!IsSqlColumn((DBI_Column)extraexperience)) {
					return;
				}
			}
			foreach (Field extraexperience in fc.Target.ConstrainedFields) {
				if (!IsSqlColumn((DBI_Column)extraexperience)) {
					return;
				}
			}
			base.CreateForeignConstraint(fc);
		}

		/// <summary>
		/// This function is same as the inherited DBSession.CreateUniqueConstraint() accept this
		/// will not create a constraint involving columns that are not SQL columns.
		/// </summary>
		public void CreateUniqueConstraint(UniqueConstraint uc) {
			// If the constrained fields are argumenst of a function or the properties of computed columns then the uniqueness can't be understood by the database engine.
			foreach (Field extraexperience in uc.ConstrainedFields) {
				if (!IsSqlColumn((DBI_Column)extraexperience)) {
					return;
				}
			}
			base.CreateUniqueConstraint(uc);
		}

		/// <summary>
		/// This function creates a database table, its default table and records, references and indexes,
		/// or a view for a queried table.
		/// </summary>
		/// <param name="t"></param>
		public void CreateTable(DBI_Table t) {
			// The default table gets the same table and foreign-reference treatment as the main
			// table, and its default records are inserted before any foreign references exist.
			if (t.SqlQueryText == null) {
				CreatePrimaryTableWithUniqueConstraints(t);
				if (t.HasDefaults) {
					CreatePrimaryTableWithUniqueConstraints(t.Default);
					CreateDefaultRecords(t);
				}
				CreateForeignReferencesFromTable(t);
				if (t.HasDefaults) {
					CreateForeignReferencesFromTable(t.Default);
				}
				CreateColumnIndex(t);
			} else {
				CreateView(t);
			}
		}

		/// <summary>
		/// Build the view for a queried table from its query text
		/// </summary>
		public void CreateView(DBI_Table t) {
			// Builds 'create view dbo.name (columns) as query;' in the session buffer. Each field
			// is preceded by a comma, a line break and a tab. Removing three characters assumes a
			// two-character line break and leaves the tab before the first name.
			StringBuilder cols = new StringBuilder();
			foreach (Field f in t.Fields) {
				cols.AppendLine(",");
				cols.Append("\t");
				cols.Append(MSSqlServer.SqlIdentifier(f));
			}
			cols.Remove(0, 3); // remove the leading separator
			Append(Strings.IFormat("create view dbo.{0} ({1})", MSSqlServer.SqlIdentifier(t), cols.ToString()));
			Newline(1);
			Append("as");
			Newline(1);
			Append(Strings.IFormat("{0};", t.SqlQueryText));
			Execute();
		}
		/// <summary>
		/// Create the requested column with appropriate default values, its referential integrity constraints, and nulling or default value issues addressed.
		/// </summary>
		/// <param name="c"></param>
		public void CreateColumnWithConstraintsAndDefaults(DBI_Column c) {
			// Columns that are not SQL columns get no DDL at all.
			if (!IsSqlColumn(c)) {
				return;
			}
			DBI_Column c3 = null;
			// create the column itself with minimal definition
			CreateColumnWithoutConstraints(c);
			// Now create the matching column in the default table
			if (c.Table.HasDefaults) {
				CreateColumnWithoutConstraints(c3 = c.Table.Default.Columns[c.Name]);
			}
			// A derived foreign key is filled in for existing data. The default row is pointed at
			// a real default record, every row gets a fresh NEWID(), matching rows are inserted
			// into the last base table in the path, and each earlier table gets linking rows
			// before the column is finalized.
			if (c.FConstrainedBy != null && c.FConstrainedBy.LinkageType == ForeignConstraint.LinkageTypes.Derived) {
				// set up the default record
				DBI_PathToRow[] targetTablePathFromHere = c.Table.VariantBasePaths;
				if (c.Table.HasDefaults) {
					object defaultRow = CreateDefaultRecord(targetTablePathFromHere[0].ReferencedTable.InternalIdColumn.Table); // always use the 'real' default row for the start of the chain
					Execute(Strings.IFormat("UPDATE dbo.{0} SET {1} = {2};",
					   MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(c.Table)), MSSqlServer.SqlIdentifier(c), IdLiteral(defaultRow)));
				}

				// create child rows associated with all other rows
				Execute(Strings.IFormat("UPDATE dbo.{0} SET {1} = NEWID()", MSSqlServer.SqlIdentifier(c.Table), MSSqlServer.SqlIdentifier(c)));
				DBI_Column c2 = targetTablePathFromHere[targetTablePathFromHere.Length - 1].ReferencedTable.InternalIdColumn;
				// Insert our children into the downstream table beneath, and point our direct children rows there using the table beneath.
				Execute(Strings.IFormat("INSERT INTO dbo.{0} ({1}) SELECT {2} from dbo.{3}",
					MSSqlServer.SqlIdentifier(c2.Table), MSSqlServer.SqlIdentifier(c2), MSSqlServer.SqlIdentifier(c), MSSqlServer.SqlIdentifier(c.Table)));
				// We're only really creating rows for new fk-references, not entire hierarchies
				for (int i = targetTablePathFromHere.Length; --i >= 1;) {
					// Walks the path backwards from its end to its second link; a two-link path
					// runs this once. The loop inserts rows into the earlier link's table that
					// carry the column's value, then repoints the column at those rows.
					DBI_Column c4 = targetTablePathFromHere[i - 1].ReferencedTable.InternalIdColumn;
					DBI_Column c5 = targetTablePathFromHere[i].LastReferencingColumn;
					Execute(Strings.IFormat("INSERT INTO dbo.{0} ({1}, {2}) SELECT NEWID(), {3} from dbo.{4}",
						MSSqlServer.SqlIdentifier(c4.Table), MSSqlServer.SqlIdentifier(c4), MSSqlServer.SqlIdentifier(c5), MSSqlServer.SqlIdentifier(c), MSSqlServer.SqlIdentifier(c.Table)));
					Execute(Strings.IFormat("UPDATE dbo.{0} SET {1} = dbo.{2}.{3} FROM dbo.{0} JOIN dbo.{2} ON dbo.{2}.{4} = dbo.{0}.{1}",
						MSSqlServer.SqlIdentifier(c.Table), MSSqlServer.SqlIdentifier(c), MSSqlServer.SqlIdentifier(c4.Table), MSSqlServer.SqlIdentifier(c4), MSSqlServer.SqlIdentifier(c5)));
				}
				FinalizeColumnType(c);
			}

			// add the FK reference constraint -- this include those from delegate columns
			if (c.FConstrainedBy != null) {
				CreateForeignConstraint(c.FConstrainedBy);
			}
			if (c3 != null && c3.FConstrainedBy != null) {
				CreateForeignConstraint(c3.FConstrainedBy);
			}
			// add the Unique constraint
			if (c.UConstrainedBy != null) {
				CreateUniqueConstraint(c.UConstrainedBy);
				// its main reference is now defined, so add any pending foreign constraints
				foreach (var foreignKey in c.UConstrainedBy.References) {
					CreateForeignConstraint(foreignKey);
				}
			}
			if (c3 != null && c3.UConstrainedBy != null) {
				// Do again for the default column
				CreateUniqueConstraint(c3.UConstrainedBy);
				foreach (var foreignKey in c3.UConstrainedBy.References) {
					CreateForeignConstraint(foreignKey);
				}
			}
			// The index is created last, after the column and its constraints exist.
			CreateColumnIndex(c);
		}
		/// <summary>
		/// After a column has been created enough so that we know that it's OK (at least initially) to NOT allow NULLS we perform this operation.
		/// (For example, a column may be created as part of a 1::N or 1:M association that is established over multiple upgrade steps).
		/// The column's index is dropped and re-created around the change.
		/// </summary>
		/// <param name="c"></param>

		public void FinalizeColumnType(DBI_Column c) {
			if (!IsSqlColumn(c)) {
				return;
			}
			DeleteColumnIndex(c);
			base.FinalizeColumnType(c);
			CreateColumnIndex(c);
		}
		/// <summary>
		/// Replace a column with a computed column defined by the given SQL expression.
		/// </summary>
		/// <param name="c"></param>

		public void ChangeToComputedColumn(DBI_Column c, [Invariant]string expression) {
			// The index is dropped first, because the server will not drop a column that an index
			// uses. The stored values are lost and replaced by the computed expression.
			DeleteColumnIndex(c);
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} DROP COLUMN {1}", MSSqlServer.SqlIdentifier(c.Table), MSSqlServer.SqlIdentifier(c.Name)));
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} ADD {1} AS {2}", MSSqlServer.SqlIdentifier(c.Table), MSSqlServer.SqlIdentifier(c.Name), expression));
			CreateColumnIndex(c);
		}

		/// <summary>
		/// Create indexes for all relevant columns
		/// </summary>
		/// <param name="schema"></param>
		private void CreateColumnIndex(DBI_Database schema) {
			foreach (DBI_Table t in schema.Tables) {
				CreateColumnIndex(t);
			}
		}
		private void CreateColumnIndex(DBI_Table t) {
			// We can't index queried columns - indexing is only supported on tables,
			// and queried tables are actually views, not tables,
			if (t.IsDefaultTable || t.SqlQueryText != null) {
				return;
			}
			foreach (DBI_Column c in t.Columns) {
				CreateColumnIndex(c);
			}
		}
		/// <summary>
		/// Create an index for the column give it deserves one.
		/// </summary>
		/// <param name="c"></param>
		private void CreateColumnIndex(DBI_Column c) {
			// We don't create indexes for queried tables or default tables
			if (c.Table.IsDefaultTable || c.Table.SqlQueryText != null) {
				return;
			}
			// The index takes the column's identifier as its name. Only stored columns for which
			// ShouldIndex is true get one.
			if (c.ShouldIndex() && IsStoredSqlColumn(c)) {
				Execute(Strings.IFormat("CREATE INDEX {0} ON dbo.{1} ({0})",
					MSSqlServer.SqlIdentifier(c), MSSqlServer.SqlIdentifier(c.Table)));
			}
		}

		/// <summary>
		/// Delete all indexes and re-create all column indicies
		/// </summary>
		/// <param name="schema"></param>

		public void CreateAllColumnIndexes(DBI_Database schema) {
			// Dropping first keeps CREATE INDEX from failing on an index that already has the same
			// name.
			DeleteColumnIndex(schema);
			CreateColumnIndex(schema);
		}

		/// <summary>
		/// Create the trigger on the server
		/// </summary>
		/// <param name="t"></param>
		public void CreateTrigger(DBI_Trigger t) {
			// The body is appended straight after the name, so it must supply the rest of the
			// statement, such as the ON clause and the AS part. The same holds for functions and
			// procedures below.
			Append("CREATE TRIGGER dbo.");
			Append(MSSqlServer.SqlIdentifier(t));
			Append(t.Body);
			Append(";");
			Execute();
		}
		/// <summary>
		/// Create the function on the server
		/// </summary>
		/// <param name="f"></param>
		public void CreateFunction(DBI_Function f) {
			Append("CREATE FUNCTION dbo.");
			Append(MSSqlServer.SqlIdentifier(f));
			Append(f.Body);
			Append(";");
			Execute();
		}
		/// <summary>
		/// Create the stored procedure on the server
		/// </summary>
		/// <param name="sp"></param>

		public void CreateStoredProcedure(DBI_Procedure sp) {
			Append("CREATE PROCEDURE dbo.");
			Append(MSSqlServer.SqlIdentifier(sp));
			Append(sp.Body);
			Append(";");
			Execute();
		}

		public void CreateExtensionObject(Dalsavik.Libraries.XAF.Database.Layout.ExtensionObject x) {
			// Dispatches on the runtime type; an unknown kind of extension object raises an error
			// naming its class.
			DBI_Trigger t = x as DBI_Trigger;
			DBI_Function f = x as DBI_Function;
			DBI_Procedure s = x as DBI_Procedure;
			if (t != null) {
				CreateTrigger(t);
			} else if (f != null) {
				CreateFunction(f);
			} else if (s != null) {
				CreateStoredProcedure(s);
			} else {
				throw new GeneralException(KB.K("Cannot create extension object of unknown class '{0}'"), x.Classname);
			}
		}
		/// <summary>
		/// Utility routine to redefine a column's properties on the server
		/// </summary>
		/// <param name="c"></param>
		/// <param name="sqlColumnDefinitionText"></param>
		public void SetServerSideColumnDefinition(DBI_Column c, string sqlColumnDefinitionText) {
			// The column is dropped and added again, so its existing values are discarded; its
			// index is then rebuilt.
			base.DeleteColumn(c);
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} ADD {1} {2};", MSSqlServer.SqlIdentifier(c.Container.OwnerTable), MSSqlServer.SqlIdentifier(c), sqlColumnDefinitionText));
			CreateColumnIndex(c);
		}
		#endregion DDL

		#region DDD
		public void DeleteVariable(DBI_Variable v) {
			base.DeleteVariable(v);
		}
		/// <summary>
		/// This method deletes the database table entirely.
		/// </summary>
		/// <param name="t"></param>
		public void DeleteTable(DBI_Table t) {
			// Default records are removed before the default table itself is dropped.
			if (t.SqlQueryText == null) {
				DeletePrimaryTable(t);
				if (t.HasDefaults) {
					DeleteTableDefaultRecords(t);
					DeletePrimaryTable(t.Default);
				}
			} else {
				Execute(Strings.IFormat("DROP VIEW dbo.{0}", MSSqlServer.SqlIdentifier(t)));
			}
		}

		/// <summary>
		/// This methods deletes a column with its index, and also its column in the default table.
		/// </summary>
		/// <param name="c"></param>

		public void DeleteColumn(DBI_Column c) {
			if (!IsSqlColumn(c)) {
				return;
			}
			// The index goes first, because the server will not drop an indexed column.
			DeleteColumnIndex(c);

			base.DeleteColumn(c);
			if (c.Table.HasDefaults) {
				base.DeleteColumn(c.Table.Default.Columns[c.Name]);
			}
		}

		/// <summary>
		/// Remove any unique constraints associated with this column and its default table column.
		/// </summary>
		/// <param name="c"></param>
		public void DeleteColumnUniqueConstraints(DBI_Column c) {
			if (!IsSqlColumn(c)) {
				return;
			}
			base.DeleteColumnUniqueConstraints(c);
			if (c.Table.HasDefaults) {
				base.DeleteColumnUniqueConstraints(c.Table.Default.Columns[c.Name]);
			}
		}
		/// <summary>
		/// Remove the foreign constraints constraining this column and its default table column.
		/// </summary>
		/// <param name="c"></param>

		public void DeleteColumnConstrainingForeignConstraints(DBI_Column c) {
			if (!IsSqlColumn(c)) {
				return;
			}
			base.DeleteColumnConstrainingForeignConstraints(c);
			if (c.Table.HasDefaults) {
				base.DeleteColumnConstrainingForeignConstraints(c.Table.Default.Columns[c.Name]);
			}
		}
		/// <summary>
		/// Remove the foreign constraints referencing this column and its default table column.
		/// </summary>
		/// <param name="c"></param>

		public void DeleteColumnReferencingForeignConstraints(DBI_Column c) {
			if (!IsSqlColumn(c)) {
				return;
			}
			base.DeleteColumnReferencingForeignConstraints(c);
			if (c.Table.HasDefaults) {
				base.DeleteColumnReferencingForeignConstraints(c.Table.Default.Columns[c.Name]);
			}
		}

		/// <summary>
		/// Drop all indexes we know about for a schema
		/// </summary>
		/// <param name="schema"></param>
		private void DeleteColumnIndex(DBI_Database schema) {
			foreach (DBI_Table t in schema.Tables) {
				DeleteColumnIndex(t);
			}
		}

		/// <summary>
		/// Delete all column indices for a given table
		/// </summary>
		/// <param name="t"></param>
		private void DeleteColumnIndex(DBI_Table t) {
			// We can't index queried columns - indexing is only supported on tables,
			// and queried tables are actually views, not tables,
			if (t.IsDefaultTable || t.SqlQueryText != null) {
				return;
			}
			foreach (DBI_Column c in t.Columns) {
				DeleteColumnIndex(c);
			}
		}

		/// <summary>
		/// Delete a column index given that the logic that uses it has changed
		/// </summary>
		/// <param name="c"></param>

		public void DeleteColumnIndex(DBI_Column c) {
			// We don't have to do anythign with queried tables (or their defaults) - indexes are not allowed there.
			if (c.Table.IsDefaultTable || c.Table.SqlQueryText != null) {
				return;
			}
			if (IsStoredSqlColumn(c)) {
				// Drop all single-column non-primary indexes on the column, not just the ones put there at schema build time
				string indexFilterPredicate = EffectiveDBServerVersion < new System.Version(10, 0, 0, 0) ? GeneralKeyBuilder.I("1=1") : GeneralKeyBuilder.I("ndxs.has_filter = 0");
				// On servers from version 10 on, filtered indexes are kept by testing has_filter;
				// for older versions a predicate that is always true is used. The query
				// concatenates one DROP INDEX statement per matching index with FOR XML PATH and
				// runs them through sp_executesql. Only single-column indexes in dbo on this
				// column that are neither primary keys nor unique constraints are dropped, and
				// nothing runs when none match.
				Execute(Strings.IFormat(@"
					declare @cmd nvarchar(max);
					-- drop non primary indexes on {0}.{1}
					set @cmd = (select distinct ' DROP INDEX [' + ndxs.name + '] ON dbo.[' + '{0}' + ']'
						from sys.indexes as ndxs
						join sys.index_columns as icols on icols.object_id = ndxs.object_id
						join sys.tables as tables on tables.object_id = ndxs.object_id
						join sys.columns as tcols on tcols.object_id = ndxs.object_id
						join sys.schemas as schemas on schemas.schema_id = tables.schema_id
						where tables.name = '{0}'
								and tcols.name = '{1}'
								and tcols.column_id = icols.column_id
								and icols.index_id = ndxs.index_id
								and ndxs.is_primary_key = 0
								and ndxs.is_unique_constraint = 0
								and {2}
								and (select count(*) from sys.index_columns as ccols where ccols.object_id = ndxs.object_id and ccols.index_id = ndxs.index_id) = 1
								and schemas.name = 'dbo'
						for xml path(''), TYPE).value('.','varchar(max)')
					if @cmd is not null exec sp_executesql @cmd;", c.Container.OwnerTable.Name, c.Name, indexFilterPredicate));
			}
		}

		/// <summary>
		/// Drop the trigger from the server.
		/// </summary>
		/// <param name="t"></param>

		protected void DeleteTrigger(DBI_Trigger t) {
			Append("DROP TRIGGER dbo.");
			Append(MSSqlServer.SqlIdentifier(t));
			Append(";");
			Execute();
		}

		/// <summary>
		/// Drop the function from the server.
		/// </summary>
		/// <param name="f"></param>

		protected void DeleteFunction(DBI_Function f) {
			Append("DROP FUNCTION dbo.");
			Append(MSSqlServer.SqlIdentifier(f));
			Append(";");
			Execute();
		}

		/// <summary>
		/// Drop the stored procedure from the server.
		/// </summary>
		/// <param name="sp"></param>

		protected void DeleteProcedure(DBI_Procedure sp) {
			Append("DROP PROCEDURE dbo.");
			Append(MSSqlServer.SqlIdentifier(sp));
			Append(";");
			Execute();
		}

		public void DeleteExtensionObject(Dalsavik.Libraries.XAF.Database.Layout.ExtensionObject x) {
			DBI_Trigger t = x as DBI_Trigger;
			DBI_Function f = x as DBI_Function;
			DBI_Procedure s = x as DBI_Procedure;
			if (t != null) {
				DeleteTrigger(t);
			} else if (f != null) {
				DeleteFunction(f);
			} else if (s != null) {
				DeleteProcedure(s);
			} else {
				throw new GeneralException(KB.K("Cannot delete extension object of unknown class '{0}'"), x.Classname);
			}
		}
		#endregion DDD


		#region SqlUser Management

		/// <summary>
		/// Returns true if the user in our session has ALTER ANY USER in the current database
		/// </summary>
		/// <returns></returns>
		public bool CanManageUserCredentials() {
			try {
				// A null securable with class database checks the current database. Any error
				// means no.
				return UserHasPermission(securable: null, securable_class: GeneralKeyBuilder.I("database"), permission: GeneralKeyBuilder.I("ALTER ANY USER")); // server or database principal
			} catch (System.Exception) {
				return false;
			}
		}

		/// <summary>
		/// Returns true if the user can see the database users defined -
		/// </summary>
		/// <returns></returns>
		public bool CanViewUserCredentials() {
			try {
				// Checks VIEW DATABASE STATE on the database this connection is using.
				return UserHasPermission(securable: DBConnection.Database, securable_class: GeneralKeyBuilder.I("DATABASE"), permission: GeneralKeyBuilder.I("VIEW DATABASE STATE")); // server or database principal
			} catch (System.Exception) {
				return false;
			}
		}
		/// <summary>
		/// Given a (new) SQL credential, finish the job of installing the current 'login' as a database user.
		/// NOTE: When SQLServer crates a password-protected login, the user is generally forced to change their password 
		/// the next time they sign in - unless the flag CHECK_POLICY=OFF. Since there's no way to turn this off in the wizard
		/// there's no way to accomplish this currently via TelvaLix.
		/// </summary>
		/// <returns></returns>
		public void CreateUserCredential(AuthenticationCredentials credential, [Invariant]string loginCredential, [Invariant]string roleNameToAddTo) {
			// THIS CODE matches CreateUserLogin
			StringBuilder sql = new StringBuilder();
			// Regular servers map a user onto an existing server login. Azure creates a contained
			// user with its own password, or an external-provider user for integrated Active
			// Directory. Either way, the new user is then added to the role.
			if (IsRegularSQLDatabase(EngineEdition)) {
				switch (credential.Type) {
					case AuthenticationMethod.WindowsAuthentication:
					case AuthenticationMethod.SQLPassword:
						sql.Append(Strings.IFormat("CREATE USER {0} FROM LOGIN {1} WITH DEFAULT_SCHEMA = [dbo];", MSSqlServer.SqlIdentifier(credential.Username), MSSqlServer.SqlIdentifier(loginCredential)));
						break;
					default:
						throw new NotImplementedException("CreateUserCredential on SQL Server");
				}
			} else if (IsAzureSQLDatabase(EngineEdition)) {
				switch (credential.Type) {
					case AuthenticationMethod.ActiveDirectoryPassword:
					case AuthenticationMethod.SQLPassword:
						sql.Append(Strings.IFormat("CREATE USER {0} WITH PASSWORD = {1};", MSSqlServer.SqlIdentifier(credential.Username), MSSqlServer.SqlLiteral(credential.Password)));
						break;
					case AuthenticationMethod.ActiveDirectoryIntegrated:
						sql.Append(Strings.IFormat("CREATE USER {0} FROM EXTERNAL PROVIDER WITH DEFAULT_SCHEMA = [dbo];", MSSqlServer.SqlIdentifier(credential.Username)));
						break;
					default:
						throw new NotImplementedException("CreateUserCredential on SQL Azure");
				}
			} else {
				throw new NotImplementedException();
			}
			ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
			AddUserToRole(credential, roleNameToAddTo);
		}
		private void AddUserToRole(AuthenticationCredentials credential, string roleNameToAddTo) {
			StringBuilder sql = new StringBuilder();
			// Regular servers use sp_addrolemember; Azure uses ALTER ROLE ADD MEMBER.
			if (IsRegularSQLDatabase(EngineEdition)) {
				sql.Append(Strings.IFormat("exec sp_addrolemember @rolename = {0}, @membername={1};", MSSqlServer.SqlIdentifier(roleNameToAddTo), MSSqlServer.SqlIdentifier(credential.Username)));
			} else if (IsAzureSQLDatabase(EngineEdition)) {
				sql.Append(Strings.IFormat("ALTER ROLE {0} ADD MEMBER {1};", MSSqlServer.SqlIdentifier(roleNameToAddTo), MSSqlServer.SqlIdentifier(credential.Username)));
			} else {
				throw new NotImplementedException();
			}
			ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
		}

		/// <summary>
		/// Drop a user already existing in this database
		/// Further logins may well be present in the server and can't be deleted from within the database.
		/// </summary>
		public void DeleteUserCredential(AuthenticationCredentials credential) {
			StringBuilder sql = new StringBuilder();
			if (IsRegularSQLDatabase(EngineEdition) || IsAzureSQLDatabase(EngineEdition)) {
				sql.Append(Strings.IFormat("DROP USER {0};", MSSqlServer.SqlIdentifier(credential.Username)));
			} else {
				throw new NotImplementedException();
			}
			ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
		}

		/// <summary>
		/// Returns true if the user in our session has ALTER ANY LOGIN in the server of this database
		/// </summary>
		/// <returns></returns>
		public bool CanManageUserLogins() {
			try {
				// Regular servers check ALTER ANY LOGIN at server level. Azure checks whether the
				// session's user name is a member of loginmanager inside master. Any error,
				// including a failure to open master, returns false.
				if (IsRegularSQLDatabase(EngineEdition)) {
					return UserHasPermission(securable: ConnectionObject.DBServer, securable_class: GeneralKeyBuilder.I("server"), permission: GeneralKeyBuilder.I("ALTER ANY LOGIN")); // server or database principal
				} else if (IsAzureSQLDatabase(EngineEdition)) {
					// Azure logins can only be managed from the master database
					SqlClient masterSession = null;
					try {
						masterSession = new SqlClient(new MasterConnection(ConnectionObject), Server, MasterSchema);
						return masterSession.IsRoleMember(GeneralKeyBuilder.I("loginmanager"), ConnectionObject.Credentials.Username);
					} catch {
						throw;
					} finally {
						masterSession?.CloseDatabase();
					}
				}
				return false;
			} catch (System.Exception) {
				return false;
			}
		}

		/// <summary>
		/// Returns true if the user can see the database logins at the database or server level
		/// </summary>
		/// <returns></returns>
		public bool CanViewUserLogins() {
			try {
				// With both securable and class null, the permission is checked at server level.
				return UserHasPermission(securable: null, securable_class: null, permission: GeneralKeyBuilder.I("VIEW SERVER STATE")); // server or database principal
			} catch (System.Exception) {
				return false;
			}
		}

		public bool CanDropDatabase() {
			try {
				// Either ALTER ANY DATABASE on the server or CONTROL on the current database is
				// enough. Editions that are not regular always get false.
				if (IsRegularSQLDatabase(EngineEdition)) {
					return UserHasPermission(securable: ConnectionObject.DBServer, securable_class: GeneralKeyBuilder.I("server"), permission: GeneralKeyBuilder.I("ALTER ANY DATABASE")) ||
						UserHasPermission(securable: null, securable_class: GeneralKeyBuilder.I("database"), permission: GeneralKeyBuilder.I("CONTROL")); // server or database principal
				}
				return false;
			} catch (System.Exception) {
				return false;
			}
		}
		/// <summary>
		/// Create a new login on the target server (maps to a specific database)
		/// </summary>
		/// <returns></returns>
		public void CreateUserLogin(AuthenticationCredentials credential) {
			// THIS CODE matches CreateUserCredential
			StringBuilder sql = new StringBuilder();
			// Azure logins are created through a temporary master session, after which the method
			// returns early. Regular servers run the statement on this session.
			if (IsRegularSQLDatabase(EngineEdition)) {
				switch (credential.Type) {
					case AuthenticationMethod.WindowsAuthentication:
						sql.Append(Strings.IFormat("CREATE LOGIN {0} FROM WINDOWS", MSSqlServer.SqlIdentifier(credential.Username)));
						break;
					case AuthenticationMethod.SQLPassword:
						sql.Append(Strings.IFormat("CREATE LOGIN {0} WITH PASSWORD = {1}", MSSqlServer.SqlIdentifier(credential.Username), MSSqlServer.SqlLiteral(credential.Password)));
						break;
					default:
						throw new NotImplementedException("CreateUserCredential on SQL Server");
				}
			} else if (IsAzureSQLDatabase(EngineEdition)) {
				// Azure logins can only be managed from the master database.
				SqlClient masterSession = null;
				try {
					masterSession = new SqlClient(new MasterConnection(ConnectionObject), Server, MasterSchema);
					sql.Append(Strings.IFormat("CREATE LOGIN {0} WITH PASSWORD = {1}", MSSqlServer.SqlIdentifier(credential.Username), MSSqlServer.SqlLiteral(credential.Password)));
					masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
				} catch {
					throw;
				} finally {
					masterSession?.CloseDatabase();
				}
				return;
			} else {
				throw new NotImplementedException();
			}
			ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
		}

		/// <summary>
		/// Drop a login already existing on the server of this database
		/// </summary>
		public void DeleteUserLogin(AuthenticationCredentials credential) {
			StringBuilder sql = new StringBuilder();
			if (IsRegularSQLDatabase(EngineEdition)) {
				sql.Append(Strings.IFormat("DROP LOGIN {0}", MSSqlServer.SqlIdentifier(credential.Username)));
			} else if (IsAzureSQLDatabase(EngineEdition)) {
				// Azure logins can only be managed from the master database.
				SqlClient masterSession = null;
				try {
					masterSession = new SqlClient(new MasterConnection(ConnectionObject), Server, MasterSchema);
					sql.Append(Strings.IFormat("DROP LOGIN {0}", MSSqlServer.SqlIdentifier(credential.Username)));
					masterSession.ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
				} catch {
					throw;
				} finally {
					masterSession?.CloseDatabase();
				}
				return;
			} else {
				throw new NotImplementedException();
			}
			ExecuteCommand(new MSSqlLiteralCommandSpecification(sql.ToString()));
		}

		private bool UserHasPermission([Invariant]string securable, [Invariant]string securable_class, [Invariant]string permission) {
			bool hasPermission = false;
			// https://technet.microsoft.com/en-us/library/ms189802(v=sql.105)
			try {
				MSSqlLiteralCommandSpecification checkuser = new MSSqlLiteralCommandSpecification(
					Strings.IFormat("SELECT HAS_PERMS_BY_NAME({0},{1},{2})",
						securable == null ? "NULL" : MSSqlServer.SqlLiteral(securable),
						securable_class == null ? "NULL" : MSSqlServer.SqlLiteral(securable_class),
						MSSqlServer.SqlLiteral(permission)));
				// HAS_PERMS_BY_NAME answers 1, 0 or NULL. Only 1 counts as having the permission,
				// and any error counts as not having it.
				int? result = (int?)IntegralTypeInfo.AsNativeType(ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo,
					checkuser), typeof(int?));
				hasPermission = result.HasValue && result.Value == 1;
			} catch (System.Exception) {
				// We don't even have permission to query the permission we want and won't have the permission in any case.
				hasPermission = false;
			}
			return hasPermission;
		}
		private bool IsRoleMember([Invariant] string role, [Invariant] string principal) {
			bool isRoleMember = false;
			// https://learn.microsoft.com/en-us/sql/relational-databases/security/authentication-access/database-level-roles
			try {
				MSSqlLiteralCommandSpecification checkuser = new MSSqlLiteralCommandSpecification(
					Strings.IFormat(@"SELECT 1
							FROM sys.database_principals AS U
							JOIN sys.database_role_members AS R ON U.principal_id = R.member_principal_id
							JOIN sys.database_principals AS RNames
							ON r.role_principal_id = RNames.principal_id
							WHERE {0} = RNAmes.name AND {1} = u.Name",
						MSSqlServer.SqlLiteral(role), MSSqlServer.SqlLiteral(principal)));
				// The query yields 1 when a matching membership row exists and no row otherwise,
				// which arrives as null, so HasValue alone gives the answer.
				isRoleMember = ((int?)IntegralTypeInfo.AsNativeType(ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo,
					checkuser), typeof(int?))).HasValue;
			} catch (System.Exception) {
				// We don't even have permission to query the membership and won't have the permission in any case.
				isRoleMember = false;
			}
			return isRoleMember;
		}

		#endregion SqlUser Management

		#region Server edition
		/// <summary>
		/// https://technet.microsoft.com/en-us/library/ee336261.aspx - 1 or 2 ?= MSDE .. "persional or desktop data engine"
		/// https://msdn.microsoft.com/en-us/library/microsoft.sqlserver.management.common.databaseengineedition.aspx
		/// https://technet.microsoft.com/en-us/library/ms174396.aspx 2014
		/// </summary>
		public enum EngineEditions { 
			UnableToDetermine = 0, // Some unknown error
			PersonalOrDesktopEngine = 1, // MSDE (now Sql Express with limits on the feature set) (Sql7, Sql 2005, Sql 2008)
			Standard = 2, // Full support for OLTP (and OLAP?) (Sql 2005, Sql 2008)
			Enterprise = 3, // FUll support for everything(Sql 2005, Sql 2008)
			Express = 4, // Limits on the database size, processor cores, RAM used etc -- the replacement for MSDE
			SQLDatabase = 5, // Azure Sql Database
			SQLDataWarehouse = 6, // Azure Sql Data Warehouse
			MaxKnownEdition = SQLDataWarehouse, /* The highest edition value we know about */
		}

		public EngineEditions EngineEdition {
			get {
				// Queried once and cached. A null answer, or a number above MaxKnownEdition,
				// becomes UnableToDetermine.
				if (!pEngineEdition.HasValue) {
					MSSqlLiteralCommandSpecification engineEdition = new MSSqlLiteralCommandSpecification(GeneralKeyBuilder.I("SELECT CONVERT(INT, SERVERPROPERTY('EngineEdition'))"));
					int? editionNumber = (int?)IntegralTypeInfo.AsNativeType(ExecuteCommandReturningScalar(MSSqlServer.SERVERPROPERTY_Text_TypeInfo, engineEdition), typeof(int?));
					if (editionNumber.HasValue && editionNumber.Value <= (int)EngineEditions.MaxKnownEdition) {
						pEngineEdition = (EngineEditions)editionNumber;
					} else {
						pEngineEdition = EngineEditions.UnableToDetermine;
					}
				}
				return pEngineEdition.Value;
			}
		}
		private EngineEditions? pEngineEdition = null;

		public static bool IsRegularSQLDatabase(EngineEditions edition) {
			// Every value below SQLDatabase counts as regular, including UnableToDetermine, so an
			// unknown edition takes the on-premises code paths.
			return (int)edition < (int)EngineEditions.SQLDatabase;
		}
		public static bool IsAzureSQLDatabase(EngineEditions edition) {
			// Only SQLDatabase counts. SQLDataWarehouse is neither regular nor Azure here, so
			// methods that branch on edition reject it or answer false.
			return edition == EngineEditions.SQLDatabase;
		}
		#endregion
	}
}
