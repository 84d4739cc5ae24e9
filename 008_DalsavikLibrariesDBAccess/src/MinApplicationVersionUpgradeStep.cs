using Dalsavik.Libraries.DBILibrary;
using System;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// This class specifies an upgrade step that contains a MinApplicationVersionRequired variable.
	/// </summary>
	public abstract class MinApplicationVersionUpgradeStep : UpgradeStep {
		/// <summary>
		/// Construct the object.
		/// variable - name of the variable in the database that holds the value of the minimum application version required
		/// version - the application version required to perform an upgrade step
		/// </summary>
		public MinApplicationVersionUpgradeStep(DBI_Variable variable, Version version) {
			// The base constructor is parameterless here, so this step carries the base's default
			// version range; only the required application version and its variable are added.
			AppVersion = version;
			AppVariable = variable;
		}
		//! A field that stores a minimum application version required to perform an upgrade step
		public readonly Version AppVersion;
		//! A field that stores a name of the variable in the database that holds the value of the minimum application version required
		public readonly DBI_Variable AppVariable;
	}
}
