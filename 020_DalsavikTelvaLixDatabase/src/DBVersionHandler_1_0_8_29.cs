using System;

using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Handles upgrade from 1.0.8.29
	/// </summary>
	/// <remarks>
	/// Refactored for TelvaLix.
	/// </remarks>
	public class DBVersionHandler_1_0_8_29 : DBVersionHandler_1_0_8_2_To_1_0_8_28 {
		/// <summary>
		/// Handles upgrade from 1.0.8.29
		/// </summary>
		/// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
		public DBVersionHandler_1_0_8_29(Version firstExpiredVersion)
			: base(new Version(1, 0, 8, 29), firstExpiredVersion) {
		}

		/// <summary>
		/// Create the <see cref="DBVersionHandler"/> to handle my previous relationship..
		/// </summary>
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			return new DBVersionHandler_1_0_8_2_To_1_0_8_28(firstExpiredVersion);
		}

		/// <summary>
		/// Pause the service using the service configuration stored in the database, falling back on the older way of locating the service.
		/// </summary>
		protected override IDisposable LocalGetUnfetteredDatabaseAccess(DBClient db) {
			IDisposable pauser = null;
			try {
				// This pauses the service using the configuration the database holds for it. The
				// cast requires db to be an XAFClient, and an invalid cast is caught below like
				// any other failure.
				pauser = new PauseTelvaLixService(new Dalsavik.TelvaLix.Database.Service.TelvaLixServiceConfiguration((XAFClient)db, null));
			}
			catch (Exception) {
				// If building that configuration or pausing the service fails for any reason, it
				// falls back to the older lookup of the service name and machine in database
				// variables.
				pauser = base.LocalGetUnfetteredDatabaseAccess(db);
			}
			return pauser;
		}
	}
}
