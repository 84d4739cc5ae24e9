/*
 * Builds a completed schema copy through the version handler and passes the whole copy to the
 * session, which creates the column indexes in one call. The step holds no state of its own.
 */
using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Upgrade operations that adds indexes to any existing foreign constraint columns.
    /// </summary>
    public class CreateAllColumnIndexesUpgradeStep : DataUpgradeStep {
        public CreateAllColumnIndexesUpgradeStep() {
        }

        public override void Perform(System.Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
            DBI_Database ddb= new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            session.CreateAllColumnIndexes(ddb);
        }
    }
}
