using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Anything that carries the connection definition of an organization.
	/// </summary>
	public interface IMBConnectionParameters {
		MB3Client.ConnectionDefinition Connection {
			get;
		}
	}
	/// <summary>
	/// The organization's session: an XAFClient on the dsMB schema of a TelvaLix database.
	/// </summary>
	public class MB3Client : XAFClient {
		/// <summary>
		/// A table of state history records: each row moves the record that its link names to a new state.
		/// </summary>
		public class StateHistoryTable {
			public StateHistoryTable(DBI_Path linkToRecord, DBI_Path state) {
				LinkToRecord = linkToRecord;
				State = state;
			}
			public readonly DBI_Path LinkToRecord;
			public readonly DBI_Path State;
			public DBI_Table HistoryTable { get { return LinkToRecord.Table; } }
		}
		public static readonly StateHistoryTable WorkOrderHistoryTable = new StateHistoryTable(dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID, dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderStateID);
		public MB3Client(ConnectionDefinition connection)
			: base(connection) {
		}
		public MB3Client(ConnectionDefinition connection, ISession existingSession)
			: base(connection, existingSession) {
		}
		/// <summary>
		/// Back the database up to the given file (on the database server), record the backup in the BackupFileName table and
		/// log it (or its failure) in the database history through the version handler.
		/// </summary>
		public void BackupDatabase([Invariant]string fileName) {
			var output = new StringBuilder();
			var handler = MBUpgrader.UpgradeInformation.CreateCurrentVersionHandler(this);
			string subject = Strings.Format(KB.K("Database backup to '{0}'"), fileName);
			try {
				Server.BackupDatabase(Session.ConnectionInformation, fileName, Session.ConnectionInformation.DisplayName, output);
			}
			catch (System.Exception e) {
				handler.LogBackup(this, fileName, null, subject, Dalsavik.Libraries.Exception.FullMessage(e, false));
				throw;
			}
			DateTime backupDate = DateTime.Now;
			using (var ds = new dsMB(this)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.BackupFileName);
				var row = (dsMB.BackupFileNameRow)EditSingleRow(ds, dsMB.Schema.T.BackupFileName, new SqlExpression(dsMB.Path.T.BackupFileName.F.FileName).Eq(SqlExpression.Constant(fileName)))
					?? ds.T.BackupFileName.AddNewBackupFileNameRow();
				row.F.FileName = fileName;
				row.F.LastBackupDate = backupDate;
				row.F.Message = output.ToString();
				Update(ds);
			}
			handler.LogBackup(this, fileName, backupDate, subject, output.ToString());
		}
		/// <summary>
		/// Where a TelvaLix database is: server, database name and the credentials to log in with.
		/// </summary>
		public class ConnectionDefinition : DBClient.Connection, IMBConnectionParameters {
			public readonly string DBServer;
			public readonly string DBName;
			public readonly AuthenticationCredentials DBCredentials;
			public ConnectionDefinition([Invariant]string dbServer, [Invariant]string dbName, AuthenticationCredentials credentials = null)
				: base(new SqlClient.Connection(dbServer, dbName, null, credentials ?? AuthenticationCredentials.Default), dsMB.Schema) {
				DBServer = dbServer;
				DBName = dbName;
				DBCredentials = credentials ?? AuthenticationCredentials.Default;
			}
			public ConnectionDefinition Connection => this;
		}
		/// <summary>
		/// A ConnectionDefinition with the way the user prefers to open the organization.
		/// </summary>
		public class MBConnectionDefinition : ConnectionDefinition {
			public readonly DatabaseEnums.ApplicationModeID ApplicationMode;
			public readonly bool CompactBrowsers;
			public MBConnectionDefinition(DatabaseEnums.ApplicationModeID applicationMode, bool compactBrowsers, [Invariant]string dbServer, [Invariant]string dbName, AuthenticationCredentials credentials = null)
				: base(dbServer, dbName, credentials) {
				ApplicationMode = applicationMode;
				CompactBrowsers = compactBrowsers;
			}
			internal MBConnectionDefinition(dsSavedOrganizations.OrganizationsRow row)
				: this((DatabaseEnums.ApplicationModeID)row.F.PreferredApplicationMode, row.F.CompactBrowsers ?? false, row.F.DataBaseServer, row.F.DataBaseName,
					new AuthenticationCredentials((AuthenticationMethod)row.F.CredentialsAuthenticationMethod, row.F.CredentialsUsername, OptionSupport.DecryptCredentialsPassword(row.F.CredentialsPassword))) {
			}
		}
		/// <summary>
		/// The saved organizations of the start form, each known by a save name (the text of its Id in the store).
		/// </summary>
		public class SavedConnectionDefinitions {
			private readonly TelvaLixNamedOrganizationStorage Storage;
			// A name given to Save for a new organization maps to the Id the store gave it.
			private readonly Dictionary<string, Guid?> SavedIds = new Dictionary<string, Guid?>();
			public SavedConnectionDefinitions()
				: this(new TelvaLixNamedOrganizationStorage(new SavedOrganizationSession.Connection())) {
			}
			public SavedConnectionDefinitions(TelvaLixNamedOrganizationStorage storage) {
				Storage = storage;
			}
			private Guid? Id([Invariant]string saveName) {
				return SavedIds.TryGetValue(saveName, out Guid? id) ? id : Guid.Parse(saveName);
			}
			public IEnumerable<string> GetConnectionNames() {
				foreach (NamedOrganization o in Storage.GetOrganizationNames())
					yield return o.Id.ToString();
			}
			public MBConnectionDefinition Load([Invariant]string saveName, out string displayName) {
				NamedOrganization o = Storage.Load(Id(saveName));
				displayName = o?.DisplayName;
				return o?.ConnectionDefinition;
			}
			/// <summary>
			/// Adds the organization, or replaces the one saved under the same name.
			/// </summary>
			public void Save([Invariant]string saveName, MBConnectionDefinition connection, string displayName) {
				NamedOrganization old = Storage.Load(Id(saveName));
				var o = new NamedOrganization(displayName, connection);
				SavedIds[saveName] = (old == null ? Storage.Save(o) : Storage.Replace(old, o)).Id;
			}
			public void DeleteSavedConnection([Invariant]string saveName) {
				Storage.Delete(Storage.Load(Id(saveName)));
				SavedIds.Remove(saveName);
			}
			public bool IsPreferredOrganizationName([Invariant]string saveName) {
				Guid? preferred = Storage.PreferredOrganizationId;
				return preferred != null && preferred == Id(saveName);
			}
			public string PreferredOrganizationName {
				get {
					return Storage.PreferredOrganizationId?.ToString();
				}
				set {
					Storage.PreferredOrganizationId = value == null ? null : Id(value);
				}
			}
			/// <summary>
			/// The display name of the organization last opened; the store keeps no variable for it, so it lasts as long as this object.
			/// </summary>
			public string LastSelectedOrganizationName {
				get;
				set;
			}
		}
		/// <summary>
		/// Support for the command-line options that name an organization.
		/// </summary>
		public static class OptionSupport {
			/// <summary>
			/// The connection named by a saved organization, with the server and database name replaced by those given explicitly;
			/// without an organization name, the server and database name given explicitly.
			/// </summary>
			public static ConnectionDefinition ResolveSavedOrganization(StringValueOption organizationName, StringValueOption dataBaseServer, StringValueOption dataBaseName, out string originalOrganizationName) {
				originalOrganizationName = null;
				MBConnectionDefinition saved = null;
				if (organizationName.ExplicitlySet) {
					List<NamedOrganization> found = new TelvaLixNamedOrganizationStorage(new SavedOrganizationSession.Connection()).GetOrganizationNames(organizationName.Value);
					if (found.Count == 0)
						throw new GeneralException(KB.K("There is no saved organization named '{0}'"), organizationName.Value);
					originalOrganizationName = found[0].DisplayName;
					saved = found[0].ConnectionDefinition;
				}
				return new ConnectionDefinition(dataBaseServer.ExplicitlySet ? dataBaseServer.Value : saved.DBServer, dataBaseName.ExplicitlySet ? dataBaseName.Value : saved.DBName, saved?.DBCredentials);
			}
			/// <summary>
			/// Saved passwords are encrypted for the current user (the result is base-64 text); null stays null.
			/// </summary>
			public static string EncryptCredentialsPassword([Invariant]string password) {
				return password == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
			}
			public static string DecryptCredentialsPassword([Invariant]string encryptedPassword) {
				return encryptedPassword == null ? null : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(encryptedPassword), null, DataProtectionScope.CurrentUser));
			}
		}
	}
}
