using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// Base class a schema upgrade step operation that changes a column's NOT NULL-nullability.
    /// </summary>
    public class SetColumnRequiredUpgradeStep : ChangeObjectWithInferredOldSchemaUpgradeStep {
        protected readonly string QualifiedColumnName;

        public SetColumnRequiredUpgradeStep([Invariant]string qualifiedColumnName) {
            QualifiedColumnName= qualifiedColumnName;
        }

        /// <summary>
        /// Changes the nullability of a column to nullable.
        /// </summary>
        /// <param name="startingVersion">The old version to get the real schema of the object</param>
        /// <param name="schema">The schema to set the old column object on</param>
        public override void Reverse(System.Version startingVersion, DBI_Database schema) {
            base.Reverse(startingVersion, schema);
            // Column is taken before copying so the relaxed version stays in the schema and the
            // copy keeps the required one.
            DBI_Column column= (DBI_Column)schema.QualifiedFieldOrVariable(QualifiedColumnName);
            CopyColumnFromSchema(schema, QualifiedColumnName, MakeSchemaSubset());
            // A computed column is made nullable by wrapping its expression in a case with no
            // else, which yields null when the condition fails; its hosting options are kept
            // across the rewrite.
            if (column.Value != null) {
                Calculation.HostingOptions hosting = column.Value.Hosting;
                column.Value = new Calculation(column, Strings.IFormat("(case when current_date > 0 then ({0}) end)", column.Value.Contents));
                column.Value.Hosting = hosting;
            } else column.WriteType = column.WriteType.UnionCompatible(NullTypeInfo.Universe);
            column.ReadType= column.ReadType.UnionCompatible(NullTypeInfo.Universe);
        }

        /// <summary>
        /// Replaces the relaxed column with the copy saved during Reverse, then applies its
        /// required type to the database.
        /// </summary>
        protected override void ChangeObjectAndUpdateSchema(ISession session, DBI_Database schema, DBVersionHandler handler) {
            RemoveColumnFromSchema(schema, QualifiedColumnName, null);
            AddColumnToSchema(schema, QualifiedColumnName, SchemaSubset);
            DBI_Database ddb= new DBI_Database();
            handler.CompleteDBIForSchemaOperations(ddb, schema);
            session.FinalizeColumnType((DBI_Column)ddb.QualifiedFieldOrVariable(QualifiedColumnName));
        }
    }
}
