/*
 * Turns one column into a computed column. The sealed Perform in the base class runs
 * ChangeObjectAndUpdateSchema and then clears SchemaSubset. The column is removed from schema and
 * re-added from the SchemaSubset that the inherited reversal filled. A completed schema copy is
 * then built, and the session converts the column using the stored expression. Reverse only runs
 * the nullable reversal of SetColumnRequiredUpgradeStep.
 */
using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Base class a schema upgrade step operation that changes a column to a computed column, does a reversal that may need better logic.
    /// </summary>
    public class ChangeToComputedColumnUpgradeStep : SetColumnRequiredUpgradeStep {
        private readonly string ComputedExpression;

        public ChangeToComputedColumnUpgradeStep([Invariant]string qualifiedColumnName, [Invariant]string computedExpression) : base(qualifiedColumnName) {
            ComputedExpression= computedExpression;
        }
        public override void Reverse(Version startingVersion, DBI_Database schema) {
            base.Reverse(startingVersion, schema);
        }

        protected override void ChangeObjectAndUpdateSchema(ISession session, DBI_Database schema, DBVersionHandler handler) {
            RemoveColumnFromSchema(schema, QualifiedColumnName, null);
            AddColumnToSchema(schema, QualifiedColumnName, SchemaSubset);
            DBI_Database ddb= new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            // The column passed to the session comes from the completed copy ddb, not from schema
            // itself.
            session.ChangeToComputedColumn((DBI_Column)ddb.QualifiedFieldOrVariable(QualifiedColumnName), ComputedExpression);
        }
    }
}
