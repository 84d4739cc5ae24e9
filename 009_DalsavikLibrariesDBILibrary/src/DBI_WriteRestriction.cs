using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// One restriction attached to a column. It holds the path to the flag, the denial message, the
	/// table the restriction derives from, and the builder that turns the flag value into a
	/// permitting condition.
	/// </summary>
	public class DBI_WriteRestriction {
		private DBI_WriteRestriction(PermittingExpressionBuilderDelegate builder, DBI_Path pathToFlag, Key denialMessage, DBI_Table derivedTable) {
			PathToFlag = pathToFlag;
			DenialMessage = denialMessage;
			DerivedTable = derivedTable;
			PermittingExpressionBuilder = builder;
		}
		private static readonly PermittingExpressionBuilderDelegate DefaultPermittingExpressionBuilder = delegate(SqlExpression pathExpr) {
			// Useful for expressions created by building a path to emulate simple non-softdelete DELETE or UPDATE restrictions on a table.
			// We write the expression as follows to be robust (in case the selected expression ever gets unexpectedly nulled).
			return pathExpr.IsFalse().Not();
		};
		/// <summary>
		/// The message is formatted once with the flag path's key. The flag path is the only
		/// restricted path, so the restriction lands on the flag's own column.
		/// </summary>
		public static void RestrictDelete(PermittingExpressionBuilderDelegate builder, DBI_Path fullPathToFlag, Key messageFormat) {
			// We tag the column being deleted with a new constraint.
			// The test of the column will NOT be with the column's values as we will need a different path value for the non-deleted value and we cannot tell what the non-deleted value can be.
			RestrictSpecific(builder, fullPathToFlag, GeneralKeyBuilder.T(Strings.Format(Application.InstanceMessageCultureInfo, messageFormat, fullPathToFlag.Key())), fullPathToFlag/*just as a place to hold the test value*/);
		}
		public static void RestrictSpecific(DBI_Path fullPathToFlag, Key denialMessage, params DBI_Path[] restrictedPaths) {
			RestrictSpecific(new PermittingExpressionBuilderDelegate(DefaultPermittingExpressionBuilder), fullPathToFlag, denialMessage, restrictedPaths);
		}
		public static void RestrictSpecific(DBI_Path linkageToPathToFlag, DBI_Path pathToFlag, Key denialMessage, params DBI_Path[] restrictedPaths) {
			// The full flag path is the linkage's path to the referenced row, followed by
			// pathToFlag.
			RestrictSpecific(new PermittingExpressionBuilderDelegate(DefaultPermittingExpressionBuilder), new DBI_Path(linkageToPathToFlag.PathToReferencedRow, pathToFlag), denialMessage, restrictedPaths);
		}
		public static void RestrictSpecific(PermittingExpressionBuilderDelegate builder, DBI_Path fullPathToFlag, Key denialMessage, params DBI_Path[] restrictedPaths) {
			// We tag the column being restricted with a new constraint.
			DBI_Table derivedTable = fullPathToFlag.Table;
			// Each restricted path gets its own restriction object. An empty list adds nothing.
			for (int i = restrictedPaths.Length; --i >= 0; ) {
				DBI_Path referencedPath = restrictedPaths[i];
				DBI_Column column = referencedPath.ReferencedColumn;
				// Important to construct the path from the selected value (a nulled link in the path to the restricted column means we do not need to test the flag)
				DBI_Path valuesFromFlagPath = DBI_Path.NewFromAssuredPath(column.Table.PathToVariantIndirectDerived(fullPathToFlag.Table), fullPathToFlag);
				column.AddWriteRestriction(new DBI_WriteRestriction(builder, valuesFromFlagPath, denialMessage, derivedTable));
			}
		}
		public static void RestrictAllBut(DBI_Path fullPathToFlag, Key denialMessage, params DBI_Path[] allowedPaths) {
			RestrictAllBut(new PermittingExpressionBuilderDelegate(DefaultPermittingExpressionBuilder), fullPathToFlag, denialMessage, allowedPaths);
		}
		public static void RestrictAllBut(DBI_Path linkageToPathToFlag, DBI_Path pathToFlag, Key denialMessage, params DBI_Path[] allowedPaths) {
			RestrictAllBut(new PermittingExpressionBuilderDelegate(DefaultPermittingExpressionBuilder), new DBI_Path(linkageToPathToFlag.PathToReferencedRow, pathToFlag), denialMessage, allowedPaths);
		}
		public static void RestrictAllBut(PermittingExpressionBuilderDelegate builder, DBI_Path fullPathToFlag, Key denialMessage, params DBI_Path[] allowedPaths) {
			// We tag the column being restricted with a new constraint.
			DBI_Table derivedTable = fullPathToFlag.Table;
			// Duplicates in allowedPaths are harmless. Paths are matched against this set.
			Set<DBI_Path> allowedSet = new Set<DBI_Path>(allowedPaths);
			// Everything relating to creating the signal apply to the path/column of the flag until we get to deciding whether they are all signalled or all allowed.
			// We take advantage of DBI_Path's ability to find our POSITION in a sequence of calls or variant tables and columns based on the path, and externalize it
			// as well as ability to construct a relationship "path".
			DBI_Table currTable = fullPathToFlag.Table;
			DBI_Path ownerFlag = fullPathToFlag;
			DBI_PathToRow pathAssumingAllowedSignalFlag = new DBI_PathToRow(currTable); // syntactically correct for the base table always :-)
			for (;;) {
				int icft = currTable.Columns.Count; // List-valued Columns can grow with Table definition.
				while (--icft >= 0) {
					DBI_Column c = currTable.Columns[icft];
					switch (c.LinkageType) {
					// Reaching break adds no restriction to these linkage types.
					case DBI_Relation.LinkageTypes.Derived:
					case DBI_Relation.LinkageTypes.Base:
					case DBI_Relation.LinkageTypes.Readonly:
						// These are these only columns we "never allow" to be updated via any paths
						break;
					default:
						if (!c.IsWriteable)
							// It won't be updated, so don't restrict it
							continue;
						// The path is built from the flag's table, so allowed paths must be given
						// relative to fullPathToFlag.Table, even for columns of base tables.
						if (allowedSet.Contains(new DBI_Path(pathAssumingAllowedSignalFlag, c)))
							// It is specifically allowed
							break;
						c.AddWriteRestriction(new DBI_WriteRestriction(builder, ownerFlag, denialMessage, derivedTable));
						break;
					}
				}
				// Walks up the variant base chain and restricts each base table's columns in turn.
				// It stops when a table has no VariantBaseTable.
				DBI_Table nextTable = currTable.VariantBaseTable;
				if (nextTable == null)
					break;
				// Xform from flag in currTable to flag in nextTable; must never be null by the logic in Table.IsTableUpdatable
				ownerFlag = DBI_Path.NewFromAssuredPath(nextTable.PathToVariantIndirectDerived(currTable), ownerFlag);
				// Xform from currTable to nextTable
				pathAssumingAllowedSignalFlag = DBI_PathToRow.NewFromAssuredPath(pathAssumingAllowedSignalFlag, currTable.VariantBasePaths[0]);
				currTable = nextTable;
			}
		}
		// Returns a flag indicating if dependentTable (or a table in the variant refinement chain of dependentTable) is the same table the restriction references.
		// If the result is true, we know that the restriction test can rely on data in the database within the scope of the changes being effected.
		public bool IsRestrictionApplicableBasedOnDerivation(DBI_Path referencePath) {
			// It matches if the referenced table is DerivedTable. Otherwise it drops the last
			// link, but only while that link goes through the VariantBaseRecordIDColumn. A simple
			// path that does not match gives false.
			for (;;) {
				if (referencePath.ReferencedTable == DerivedTable) // something derived FROM the same table as the one to which the restriction flag belongs
					return true;
				if (referencePath.IsSimple)
					return false;
				referencePath = referencePath.AllButLastLink;
				if (referencePath.ReferencedColumn != referencePath.ReferencedTable.VariantBaseRecordIDColumn)
					return false;
			}
		}
		public readonly DBI_Path PathToFlag;
		public readonly Key DenialMessage;
		public readonly DBI_Table DerivedTable;	// Used to identify the table the restriction is derived from
		public readonly PermittingExpressionBuilderDelegate PermittingExpressionBuilder;
		/// <summary>
		/// Takes the expression for the flag value and returns the condition under which the write
		/// is permitted.
		/// </summary>
		public delegate SqlExpression PermittingExpressionBuilderDelegate(SqlExpression pathExpr);
	}
}
