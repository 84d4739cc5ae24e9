using System;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Upgrade step that creates a builtin database function
	/// </summary>
	public class BuiltinFunctionCreateUpgradeStep : UpgradeStep {
		/// <summary>
		/// Passed unchanged to the builtin function library, which chooses the SQL to run.
		/// </summary>
		readonly private string FunctionName;
		/// <summary>
		/// An upgrade step to create the named builtin function
		/// </summary>
		/// <param name="functionName"></param>
		public BuiltinFunctionCreateUpgradeStep([Invariant]string functionName) {
			FunctionName = functionName;
		}

		#region Functions referenced as upgrade steps
		/// <summary>
		/// Reverse is empty, so stepping back over this upgrade leaves the created function in the
		/// database.
		/// </summary>
		[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Not needed")]
		public override void Reverse(Version startingVersion, DBI_Database schema) {
		}
		[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Needed for compatibility")]
		public override void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
			// The function body comes from MSSqlSession.BuiltinDatabaseFunctions, so this step
			// always creates whatever definition that library currently holds for FunctionName,
			// not one frozen at this schema version.
			session.ExecuteCommand(new MSSqlLiteralCommandSpecification(MSSqlSession.BuiltinDatabaseFunctions.CreateCommand(FunctionName)), null);
		}
		#endregion
	}
	/// <summary>
	/// Upgrade step that alters an existing builtin database function
	/// </summary>
	public class BuiltinFunctionUpdateUpgradeStep : DataUpgradeStep {
		readonly private string FunctionName;
		/// <summary>
		/// An upgrade step to alter the named builtin function
		/// </summary>
		/// <param name="functionName"></param>
		public BuiltinFunctionUpdateUpgradeStep([Invariant]string functionName) {
			FunctionName = functionName;
		}

		#region Functions referenced as upgrade steps
		/// <summary>
		/// Reversal does not restore the previous function body; the altered definition stays in
		/// place.
		/// </summary>
		[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Not needed")]
		public override void Reverse(Version startingVersion, DBI_Database schema) {
		}
		[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Needed for compatibility")]
		public override void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
			// Alter requires the function to already exist; use BuiltinFunctionCreateUpgradeStep
			// for a function first introduced in this upgrade.
			session.ExecuteCommand(new MSSqlLiteralCommandSpecification(MSSqlSession.BuiltinDatabaseFunctions.Alter(FunctionName)), null);
		}
		#endregion
	}
}
