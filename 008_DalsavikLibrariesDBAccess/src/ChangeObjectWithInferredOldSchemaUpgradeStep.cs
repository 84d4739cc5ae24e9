using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Base class a schema upgrade step operation that changes a column's definition.
    /// </summary>
    public abstract class ChangeObjectWithInferredOldSchemaUpgradeStep : SchemaUpgradeStep {
        /// <summary>
        /// Holds the column copied out of the current schema during Reverse; Perform then rebuilds
        /// the column from it.
        /// </summary>
        protected DBI_Database SchemaSubset;// construct in inheriting classes to avoid serializing until needed

        protected abstract void ChangeObjectAndUpdateSchema(ISession session, DBI_Database schema, DBVersionHandler handler);

        protected ChangeObjectWithInferredOldSchemaUpgradeStep() {
        }
        /// <summary>
        /// Lazily creates the subset and returns the same instance on later calls until Cleanup
        /// clears it.
        /// </summary>
        protected DBI_Database MakeSchemaSubset() {
            if (SchemaSubset== null)
                SchemaSubset= new DBI_Database();
            return SchemaSubset;
        }

        /// <summary>
        /// Sealed so the subset is always released after the change, whatever the derived step
        /// does.
        /// </summary>
        public sealed override void Perform(System.Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
            ChangeObjectAndUpdateSchema(session, schema, handler);
            Cleanup();
        }

        private void Cleanup() {
            SchemaSubset= null;
        }

        /// <summary>
        /// Discards any schema subset collected earlier; inheriting classes call this from their own overrides.
        /// </summary>
        /// <param name="startingVersion"></param>
        /// <param name="schema"></param>
        public override void Reverse(System.Version startingVersion, DBI_Database schema) {
            // Clears any subset left from an earlier Perform before a new reversal fills it again.
            Cleanup();
        }
    }

}
