using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Handles upgrade between 1.0.6.31 -> 1.0.8.1
	/// </summary>
	/// <remarks>
	/// Refactored for TelvaLix.
	/// </remarks>
	public class DBVersionHandler_1_0_6_31_To_1_0_8_1 : DBVersionHandler_1_0_4_14_To_1_0_6_30 {
		/// <summary>
		/// Handles upgrade between 1.0.6.31 -> 1.0.8.1
		/// </summary>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		public DBVersionHandler_1_0_6_31_To_1_0_8_1(Version firstExpiredVersion)
			: base(new Version(1, 0, 6, 31), firstExpiredVersion) {
		}

		/// <summary>
		/// Handles upgrade between 1.0.6.31 -> 1.0.8.1
		/// </summary>
		/// <param name="firstVersion">The value to use for the <see cref="DBVersionHandler.FirstVersion"/> property.</param>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		protected DBVersionHandler_1_0_6_31_To_1_0_8_1(Version firstVersion, Version firstExpiredVersion)
			: base(firstVersion, firstExpiredVersion) {
		}

		/// <summary>
		/// The service machine and name come from two database variables. Both are created in the
		/// dataset first, so the lookup by name below finds an entry even if the query returns no
		/// rows.
		/// </summary>
		protected override IDisposable LocalGetUnfetteredDatabaseAccess(DBClient db) {
			StaticServiceConfiguration serviceConfiguration;
			using (dsUpgrade_1_0_8_2 uds = new dsUpgrade_1_0_8_2(db.Session.Server)) {
				uds.EnsureDataVariableExists(dsUpgrade_1_0_8_2.Schema.V.ATRServiceMachineName, dsUpgrade_1_0_8_2.Schema.V.ATRServiceName);
				db.ViewAdditionalRows(uds, dsUpgrade_1_0_8_2.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_8_2.Schema.VariablesTable.F.Name)).Eq(dsUpgrade_1_0_8_2.Schema.V.ATRServiceMachineName.Name));
				db.ViewAdditionalRows(uds, dsUpgrade_1_0_8_2.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_8_2.Schema.VariablesTable.F.Name)).Eq(dsUpgrade_1_0_8_2.Schema.V.ATRServiceName.Name));
				// The variable values are cast straight to string, so a null value becomes a null
				// machine or service name in the configuration.
				serviceConfiguration = new StaticServiceConfiguration((string)uds.DataVariables[dsUpgrade_1_0_8_2.Schema.V.ATRServiceMachineName.Name].Value, (string)uds.DataVariables[dsUpgrade_1_0_8_2.Schema.V.ATRServiceName.Name].Value);
			}
            // The returned object keeps the service paused until it is disposed, so the caller
            // must dispose it when the upgrade ends.
            return new PauseTelvaLixService(serviceConfiguration);
		}

		/// <summary>
		/// Create the <see cref="DBVersionHandler"/> to handle my previous relationship..
		/// </summary>
		/// <remarks>
		/// Immediate descendents of handlers that do not mutate themselves must implement this otherwise an infinite recursion results.
		/// </remarks>
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_4_14_To_1_0_6_30(firstExpiredVersion);
		}
	}

	/// <summary>
	/// Table creation and minor changes relative to version 1.0.8.1
	/// </summary>
	/// <remarks>
	/// Started 29 April 2005 by refactoring 1.0.8.1-1.0.8.28 UpgradeDatabase component.
	/// </remarks>
	public class DBVersionHandler_1_0_8_2_To_1_0_8_28 : DBVersionHandler_1_0_6_31_To_1_0_8_1 {
		/// <summary>
		/// Handles upgrade between 1.0.8.2 -> 1.0.8.28
		/// </summary>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		public DBVersionHandler_1_0_8_2_To_1_0_8_28(Version firstExpiredVersion)
			: base(new Version(1, 0, 8, 2), firstExpiredVersion) {
		}

		/// <summary>
		/// Handles upgrade between 1.0.8.2 -> 1.0.8.28
		/// </summary>
		/// <param name="firstVersion">The value to use for the <see cref="DBVersionHandler.FirstVersion"/> property.</param>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		protected DBVersionHandler_1_0_8_2_To_1_0_8_28(Version firstVersion, Version firstExpiredVersion)
			: base(firstVersion, firstExpiredVersion) {
		}

		/// <summary>
		/// Create the <see cref="DBVersionHandler"/> to handle my previous relationship..
		/// </summary>
		/// <remarks>
		/// Immediate descendents of handlers that do not mutate themselves must implement this otherwise an infinite recursion results.
		/// </remarks>
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_6_31_To_1_0_8_1(firstExpiredVersion);
		}

		/// <summary>
		/// Obtain the database server version that the database has properties credited to.
		/// </summary>
		/// <returns>The server version for the target database.</returns>
		protected override Version LocalGetDBServerVersion(DBClient db) {
			using (dsUpgrade_1_0_8_2 uds = new dsUpgrade_1_0_8_2(db.Session.Server)) {
				// The variable is created in the dataset first, so the lookup by name below finds
				// an entry even if no row is stored.
				uds.EnsureDataVariableExists(dsUpgrade_1_0_8_2.Schema.V.DBServerVersion);
				db.ViewAdditionalRows(uds, dsUpgrade_1_0_8_2.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_8_2.Schema.VariablesTable.F.Name)).Eq(dsUpgrade_1_0_8_2.Schema.V.DBServerVersion.Name));
				// The Version string constructor throws if the stored text is null, empty or not
				// in dotted-number form such as "9.0.1399".
				return new Version((string)uds.DataVariables[dsUpgrade_1_0_8_2.Schema.V.DBServerVersion.Name].Value);
			}
		}

		/// <summary>
		/// Update the DatabaseServerVersion to the new/current database server version.
		/// </summary>
		/// <remarks>
		/// The intent of this is that upgrading the database server itself should be allowed without affecting the database version record
		/// </remarks>
		protected override void LocalStoreDBServerVersion(DBClient db, Version serverVersion) {
			using (dsUpgrade_1_0_8_2 uds = new dsUpgrade_1_0_8_2(db.Session.Server)) {
				// Only the existing DBServerVersion row is loaded and changed; the database
				// version record is left alone.
				db.ViewAdditionalRows(uds, dsUpgrade_1_0_8_2.Schema.VariablesTable, new SqlExpression(new DBI_Path(dsUpgrade_1_0_8_2.Schema.VariablesTable.F.Name)).Eq(dsUpgrade_1_0_8_2.Schema.V.DBServerVersion.Name));
				// The version is stored as its full dotted text, so it reads back through the
				// Version string constructor in LocalGetDBServerVersion.
				uds.V.DBServerVersion.Value = serverVersion.ToString();
				db.Update(uds, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
			}
		}

	}
}
