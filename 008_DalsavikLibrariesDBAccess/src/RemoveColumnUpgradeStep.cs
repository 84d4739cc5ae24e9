/*
 * Drops one column, named by its qualified name, from the database and from the tracked schema.
 * Perform resolves the column in a completed schema copy. It then deletes the foreign constraints
 * referencing the column, those it constrains, and its unique constraints, and only then the
 * column itself. Reverse re-adds the column from the schema the provider returns.
 */
using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Schema upgrade step operation that removes a column along with its constraints.
    /// </summary>
    public class RemoveColumnUpgradeStep : RemoveObjectUpgradeStep {
        private readonly string QualifiedColumnName;

        public RemoveColumnUpgradeStep(GetOldSchema schemaProvider, [Invariant]string qualifiedColumnName) : base(schemaProvider) {
            QualifiedColumnName= qualifiedColumnName;
        }

        public override void Reverse(System.Version startingVersion, DBI_Database schema) {
            AddColumnToSchema(schema, QualifiedColumnName, GetPrototypeSchema());
        }

        public override void Perform(System.Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
            DBI_Database ddb= new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            DBI_Column column= (DBI_Column)ddb.QualifiedFieldOrVariable(QualifiedColumnName);
            session.DeleteColumnReferencingForeignConstraints(column);
            session.DeleteColumnConstrainingForeignConstraints(column);
            session.DeleteColumnUniqueConstraints(column);
            session.DeleteColumn(column);
            // schema is updated only after the database changes.
            RemoveColumnFromSchema(schema, QualifiedColumnName, null);
        }
    }
}
