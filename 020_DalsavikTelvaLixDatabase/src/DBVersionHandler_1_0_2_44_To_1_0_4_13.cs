using System;

using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Revision 1.0.2.44->1.0.4.13 upgrade for the style 1 PC versions.
	/// </summary>
	/// <remarks>
	/// Refactored for TelvaLix.
	/// </remarks>
	public class DBVersionHandler_1_0_2_44_To_1_0_4_13 : DBVersionHandler_1_0_0_390_To_1_0_2_43 {
        /// <summary>
        /// Initializes the DBVersionHandler_1_0_2_44_To_1_0_4_13 object.
        /// </summary>
        /// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
        public DBVersionHandler_1_0_2_44_To_1_0_4_13(Version firstExpiredVersion)
			: base(new Version(1, 0, 2, 44), firstExpiredVersion) {
		}

        /// <summary>
        /// Revision 1.0.2.44->1.0.4.13 upgrade for the style 1 PC versions.
        /// </summary>
        /// <remarks>
        /// This version is *not* public it should generally not be used - it is a class from which the next version of the handler is created and needs user-visibility for that alone.
        /// It should not be publicized as something that anyone else should ever waste their time using/deriving from.
        /// </remarks>
        /// <param name="firstVersion">The value to use for the <see cref="DBVersionHandler.FirstVersion"/> property.</param>
        /// <param name="firstExpiredVersion">The value to use for the <see cref="DBVersionHandler.FirstExpiredVersion"/> property.</param>
        protected DBVersionHandler_1_0_2_44_To_1_0_4_13(Version firstVersion, Version firstExpiredVersion)
			: base(firstVersion, firstExpiredVersion) {
		}

		/// <summary>
		/// Grants the full set of default permissions for the functionality available in version 1.
		/// </summary>
		/// <param name="handler">
		/// The method to call for each permission to be assigned/revoked to the installing user.
		/// </param>
		/// <remarks>
		/// <para>
		/// This routine has been provided for the intercept point to allow derived handlers the opportunity to modify the default permissions granted to this user.
		/// </para>
		/// <para>
		/// It is expected that this will be used for all future versions of the handler to make sure all the permissions that version 1 supported are available/assigned.
		/// </para>
		/// </remarks>
		protected override void SetDefaultPermissions(DBVersionHandler.HandlePermissionPattern handler) {
			// The base grants come first, so the Administration revoke applied after them gets the
			// final say for that pattern.
			base.SetDefaultPermissions(handler);
			// Super-user rights
			handler("Action.Administration", false);
		}

		/// <summary>
		/// Create the <see cref="DBVersionHandler"/> to handle my previous relationship..
		/// </summary>
		/// <remarks>
		/// Immediate descendents of handlers that do not mutate themselves must implement this otherwise an infinite recursion results.
		/// </remarks>
		protected override DBVersionHandler CreatePreviousHandler(Version firstExpiredVersion) {
			// Each handler returns the handler one step back in the chain, so a database older
			// than this handler's first version is passed down one range at a time.
			return new DBVersionHandler_1_0_0_390_To_1_0_2_43(firstExpiredVersion);
		}
	}
}
