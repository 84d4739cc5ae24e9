using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Schema upgrade step operation that changes a column's definition.
    /// </summary>
    public class ChangeColumnUpgradeStep : ChangeObjectUpgradeStep {
        private readonly string QualifiedColumnName;

        public ChangeColumnUpgradeStep(GetOldSchema schemaProvider, [Invariant]string qualifiedColumnName) : base(schemaProvider) {
            QualifiedColumnName= qualifiedColumnName;
        }

        /// <summary>
        /// Changes all of the column's attributes, wholesale.
        /// </summary>
        /// <param name="startingVersion">The old version to get the real schema of the object</param>
        /// <param name="schema">The schema to set the old column object on</param>
        public override void Reverse(System.Version startingVersion, DBI_Database schema) {
            // Clears any subset from a previous run before collecting the current definition.
            base.Reverse(startingVersion, schema);
            // Moves the newer column into the subset so Perform can put it back wholesale.
            RemoveColumnFromSchema(schema, QualifiedColumnName, MakeSchemaSubset());
            AddColumnToSchema(schema, QualifiedColumnName, GetPrototypeSchema());
        }

        /// <summary>
        /// Relies on Reverse having filled SchemaSubset; with no subset there is no definition to
        /// add back.
        /// </summary>
        protected override void ChangeObjectAndUpdateSchema(ISession session, DBI_Database schema, DBVersionHandler handler) {
            RemoveColumnFromSchema(schema, QualifiedColumnName, null);
            AddColumnToSchema(schema, QualifiedColumnName, SchemaSubset);
            DBI_Database ddb= new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            DBI_Column column= (DBI_Column)ddb.QualifiedFieldOrVariable(QualifiedColumnName);
            // The default table keeps its own copy of the column, so its type is finalized too or
            // the two would disagree.
            session.FinalizeColumnType(column);
            if (column.Table.HasDefaults) {
                session.FinalizeColumnType(column.Table.Default.Columns[column.Name]);
            }
        }
    }
}
