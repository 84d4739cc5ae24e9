/*
 * Adds missing unique constraints for Base-linkage inheritance columns. It builds a completed copy
 * of the schema and walks each table's constraints. When it finds the first Base-linkage foreign
 * constraint, it takes that constraint's first constrained column. If that column carries a unique
 * constraint that the matching column in the passed schema lacks, the session creates it. Reverse
 * does nothing.
 */
using Dalsavik.Libraries.DBILibrary;
using System;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
    public class AddBaseLinkageUniqueConstraintUpgradeStep : SchemaUpgradeStep {
        public override void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
            DBI_Database ddb = new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            foreach (DBI_Table table in ddb.Tables) {
                foreach (Constraint constraint in table.Constraints) {
                    // Only the first Base-linkage foreign constraint of each table is checked,
                    // because both branches below break out of the constraint loop.
                    if (constraint is ForeignConstraint && (constraint as ForeignConstraint).LinkageType == ForeignConstraint.LinkageTypes.Base) {
                        DBI_Column column = (constraint as ForeignConstraint).ConstrainedFields[0] as DBI_Column;
                        if (column.UConstrainedBy != null) {// unique constraints of inherited tables
                            // A default table is looked up in schema under its main table's name.
                            DBI_Table ddbComplete = (column.Table.IsDefaultTable) ? column.Table.Main : column.Table;
                            if (schema.Tables[ddbComplete.Name].Fields[column.Name].UConstrainedBy == null)
                                session.CreateUniqueConstraint(column.UConstrainedBy);
                            break;
                        } break;
                    }
                }
            }
        }

        public override void Reverse(Version startingVersion, DBI_Database schema) {
        }
    }
}
