using System;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// Finalizes the stored type of a table column, using the column definition from the schema being upgraded to.
	/// </summary>
	public class SetColumnNullabilityUpgradeStep : DataUpgradeStep {
		private readonly string QualifiedColumnName;
		public SetColumnNullabilityUpgradeStep([Invariant]string qualifiedColumnName) {
			QualifiedColumnName = qualifiedColumnName;
		}
		/// <summary>
		/// Builds a fresh database description from the target schema rather than reading the live
		/// session, so the column definition is the one being upgraded to.
		/// </summary>
		public override void Perform(System.Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
			DBI_Database OrignalDbi_New = new DBI_Database();
			// Must run before the lookup below, since the new description is empty until the
			// handler completes it from the schema.
			handler.CompleteDBIForSchemaOperations(OrignalDbi_New, schema);
			// The cast assumes the qualified name resolves to a column; a variable or other field
			// type would throw here.
			DBI_Column finalColumnSchema = (DBI_Column)OrignalDbi_New.QualifiedFieldOrVariable(QualifiedColumnName);
			// Lookup by column name in "current" database (this depends on the schema version upgraded-to being a valid schema at this upgrade step).
			if (finalColumnSchema.Value != null && finalColumnSchema.Value.Hosting != Calculation.HostingOptions.Cached)
				// we don't know how to do this for things that don't really live in the database!
				return;
			// Don't use ColumnsInTable since it would cache it without the modifications we need to make
			session.FinalizeColumnType(finalColumnSchema);
		}
	}
}
