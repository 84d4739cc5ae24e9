using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Base class a schema upgrade step operation that changes a column's definition.
    /// </summary>
    public abstract class ChangeObjectUpgradeStep : SchemaUpgradeStep {
        /// <summary>
        /// Delegate that rebuilds the earlier schema description; Reverse in derived steps reads
        /// the old column definition from it.
        /// </summary>
        protected readonly GetOldSchema GetPrototypeSchema;
        protected DBI_Database SchemaSubset;// construct in inheriting classes to avoid serializing until needed

        protected abstract void ChangeObjectAndUpdateSchema(ISession session, DBI_Database schema, DBVersionHandler handler);

        protected ChangeObjectUpgradeStep(GetOldSchema schemaProvider) {
            GetPrototypeSchema= schemaProvider;
        }
        /// <summary>
        /// Lazily creates the subset so it is only built when a Reverse needs it, and reused if
        /// called again.
        /// </summary>
        protected DBI_Database MakeSchemaSubset() {
            if (SchemaSubset== null)
                SchemaSubset= new DBI_Database();
            return SchemaSubset;
        }

        /// <summary>
        /// Sealed so every step clears its collected subset after performing the change; subclasses
        /// override ChangeObjectAndUpdateSchema instead.
        /// </summary>
        public sealed override void Perform(System.Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
            ChangeObjectAndUpdateSchema(session, schema, handler);
            Cleanup();
        }

        private void Cleanup() {
            // Dropping the subset after use means a later Perform or Reverse starts from a fresh
            // one.
            SchemaSubset= null;
        }

        /// <summary>
        /// Discards any schema subset collected earlier; inheriting classes call this from their own overrides.
        /// </summary>
        /// <param name="startingVersion"></param>
        /// <param name="schema"></param>
        public override void Reverse(System.Version startingVersion, DBI_Database schema) {
            Cleanup();
        }
    }

}
