using System;
using System.Collections;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// Base for upgrade steps that edit a schema in place. Every Remove* helper takes an optional
	/// extraction schema: when it is non-null, the removed item, plus the columns and constraints
	/// it depends on or that depend on it, is copied there before removal.
	/// </summary>
	public abstract class SchemaUpgradeStep : UpgradeStep {
		protected static void RemoveTableFromSchema(DBI_Database schema, string tableName, DBI_Database extractSchema) {
			DBI_Table table = schema.Tables[tableName];
			if (extractSchema != null)
				// copy the table only into the extraction schema
				AddTableToSchemaWithoutConstraints(extractSchema, tableName, schema);
			// remove external constraints
			for (int i = table.Constraints.Count; --i >= 0; ) {
				DBI_Relation constraint = table.Constraints[i] as DBI_Relation;
				if (constraint != null)
					RemoveForeignConstraintFromSchema(schema, constraint, extractSchema);
			}
			// Foreign constraints go first, then unique ones. Removing a unique constraint also
			// removes every foreign constraint that still references it, so this order leaves
			// fewer references for that cascade.
			for (int i = table.Constraints.Count; --i >= 0; ) {
				UniqueConstraint constraint = table.Constraints[i] as UniqueConstraint;
				if (constraint != null)
					RemoveUniqueConstraintFromSchema(schema, constraint, extractSchema);
			}
			table.Container.Remove(table);
		}

		/// <summary>
		/// Copies a column, and the constraints it takes part in, into the extraction schema
		/// without touching the source schema.
		/// </summary>
		protected static void CopyColumnFromSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database extractSchema) {
			DBI_Column column = (DBI_Column)schema.QualifiedFieldOrVariable(qualifiedColumnName);
			if (extractSchema != null) {
				extractSchema.Tables.Add(column.Table.Name);
				// Copy column into extraction schema with empty table, do not copy constraints
				AddColumnToSchemaWithoutConstraints(extractSchema, qualifiedColumnName, schema);
			}
			// Copy all foreign constraint dependencies into the expanded schema
			if (column.FConstrainedBy != null)
				AddForeignConstraintAndFieldsToExtractionSchema(extractSchema, (DBI_Relation)column.FConstrainedBy, schema);
			if (column.UConstrainedBy != null)
				AddUniqueConstraintAndFieldsToExtractionSchema(extractSchema, column.UConstrainedBy, schema);
		}

		/// <summary>
		/// Removes a column. Dependency links from tables, columns, variables and extension objects
		/// are cut first, then constraints, and the column itself last.
		/// </summary>
		protected static void RemoveColumnFromSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database extractSchema) {
			DBI_Column column = (DBI_Column)schema.QualifiedFieldOrVariable(qualifiedColumnName);
			// remove dependencies on this column
			foreach (DBI_Table table in schema.Tables) {
				// A dependency is cut whenever the object depends on the column itself.
				if (table.DependencyObjectImplementation.Dependencies.Contains(column))
					table.DependencyObjectImplementation.RemoveDependency(column, null);
				foreach (DBI_Column c in table.Fields) {
					if (c.DependencyObjectImplementation.Dependencies.Contains(column))
						c.DependencyObjectImplementation.RemoveDependency(column, null);
				}
			}
			foreach (DBI_Variable v in schema.Variables) {
				if (v.DependencyObjectImplementation.Dependencies.Contains(column))
					v.DependencyObjectImplementation.RemoveDependency(column, null);
			}
			foreach (ExtensionObject e in schema.ExtensionObjects) {
				IDBI_DependencyObject dep = e as IDBI_DependencyObject;
				if (dep != null && dep.DependencyObjectImplementation.Dependencies.Contains(column))
					dep.DependencyObjectImplementation.RemoveDependency(column, null);
			}
			if (extractSchema != null) {
				// The table is added empty and only the removed column is merged into it, so the
				// extraction schema holds just what was taken out.
				extractSchema.Tables.Add(column.Table.Name);
				// copy column into extraction schema with empty table, do not copy constraints
				AddColumnToSchemaWithoutConstraints(extractSchema, qualifiedColumnName, schema);
			}
			// remove all external constraints
			if (column.FConstrainedBy != null)
				RemoveForeignConstraintFromSchema(schema, (DBI_Relation)column.FConstrainedBy, extractSchema);
			if (column.UConstrainedBy != null)
				RemoveUniqueConstraintFromSchema(schema, column.UConstrainedBy, extractSchema);
			column.Container.Remove(column);
		}

		protected static void RemoveVariableFromSchema(DBI_Database schema, string variableName, DBI_Database extractSchema) {
			DBI_Variable variable = schema.Variables[variableName];
			if (extractSchema != null)
				// copy variable into extraction schema
				AddVariableToSchema(extractSchema, variableName, schema);
			variable.Container.Remove(variable);
		}

		protected static void RemoveExtensionObjectFromSchema(DBI_Database schema, string extensionName, DBI_Database extractSchema) {
			ExtensionObject extension = schema.ExtensionObjects[extensionName];
			if (extractSchema != null)
				// copy extension into extraction schema
				AddExtensionObjectToSchema(extractSchema, extensionName, schema);
			extension.Container.Remove(extension);
		}

		protected static void RemoveUniqueConstraintFromSchema(DBI_Database schema, UniqueConstraint constraint, DBI_Database extractSchema) {
			if (extractSchema != null)
				// include unique constraint in extracted schema
				AddUniqueConstraintAndFieldsToExtractionSchema(extractSchema, constraint, schema);
			// Each referencing foreign constraint is removed before the unique constraint itself.
			// Iterating backwards tolerates the References list shrinking as those removals run.
			for (int i = constraint.References.Count; --i >= 0; ) {
				RemoveForeignConstraintFromSchema(schema, (DBI_Relation)constraint.References[i], extractSchema);
			}
			constraint.Container.Remove(constraint);
		}

		protected static void RemoveForeignConstraintFromSchema(DBI_Database schema, DBI_Relation constraint, DBI_Database extractSchema) {
			if (extractSchema != null)
				// include foreign constraint in extracted schema
				AddForeignConstraintAndFieldsToExtractionSchema(extractSchema, constraint, schema);
			// sever the reference to the unique constraint
			constraint.Target = null;
			constraint.Container.Remove(constraint);
		}

		/// <summary>
		/// Callback that supplies the schema as it was before the upgrade.
		/// </summary>
		public delegate DBI_Database GetOldSchema();
		/// <summary>
		/// Copies a table from sourceSchema. Foreign constraints are copied only when both ends
		/// already exist in the target; missing ends are skipped silently.
		/// </summary>
		protected static void AddTableToSchema(DBI_Database schema, string tableName, DBI_Database sourceSchema) {
			Table table = sourceSchema.Tables[tableName];
			// copy the table only
			AddTableToSchemaWithoutConstraints(schema, tableName, sourceSchema);
			// include foreign constraints only for which we also copy the dependent table
			for (int i = table.Constraints.Count; --i >= 0; ) {
				DBI_Relation constraint = table.Constraints[i] as DBI_Relation;
				// Self-referencing relations are skipped here. The unique-constraint pass below
				// copies them through References once the target key exists.
				if (constraint != null && constraint.Target.Container.Owner != table)
					AddForeignConstraintToSchema(schema, constraint, sourceSchema);
			}
			for (int i = table.Constraints.Count; --i >= 0; ) {
				UniqueConstraint constraint = table.Constraints[i] as UniqueConstraint;
				if (constraint != null)
					AddUniqueConstraintToSchema(schema, constraint, sourceSchema);
			}
		}

		private static Table AddTableToSchemaWithoutConstraints(DBI_Database schema, string tableName, DBI_Database sourceSchema) {
			Table table = schema.Tables.Add(tableName);
			// MergeFrom runs before MergeFromAfterConstraints; the second stage is meant to follow
			// constraint setup. No constraints are copied here, though.
			table.MergeFrom(sourceSchema.Tables[tableName], null);
			table.MergeFromAfterConstraints(sourceSchema.Tables[tableName]);
			return table;
		}

		/// <summary>
		/// Creates the table with the source table's id name only; its columns are added later, one
		/// at a time.
		/// </summary>
		private static Table AddEmptyTableToSchema(DBI_Database schema, string tableName, DBI_Database sourceSchema) {
			Table table = schema.Tables.Add(tableName);
			table.SetIdName(sourceSchema.Tables[tableName].Id.Name);
			return table;
		}
		protected static void AddColumnToSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database sourceSchema) {
			Field field = sourceSchema.QualifiedFieldOrVariable(qualifiedColumnName);
			// Copy column into extraction schema with empty table, do not copy constraints
			AddColumnToSchemaWithoutConstraints(schema, qualifiedColumnName, sourceSchema);
			// Copy all foreign constraint dependencies into the expanded schema
			if (field.FConstrainedBy != null)
				AddForeignConstraintToSchema(schema, (DBI_Relation)field.FConstrainedBy, sourceSchema);
			if (field.UConstrainedBy != null)
				AddUniqueConstraintToSchema(schema, field.UConstrainedBy, sourceSchema);
		}

		private static DBI_Column AddColumnToSchemaWithoutConstraints(DBI_Database schema, string qualifiedColumnName, DBI_Database sourceSchema) {
			DBI_Column originalColumn = (DBI_Column)sourceSchema.ReferenceQualifiedFieldOrVariable(qualifiedColumnName);
			// A RefOnly result means the name was only resolved as a reference, not found as a
			// real column, so the copy is refused.
			if (originalColumn.RefOnly)
				throw new GeneralException(KB.K("Column '{0}' does not exist in source schema"), qualifiedColumnName);
			// ReferenceQualifiedFieldOrVariable gives a reference-only column in the target.
			// Adding it by name to its table makes it real before the merge.
			DBI_Column newColumn = (DBI_Column)schema.ReferenceQualifiedFieldOrVariable(qualifiedColumnName);
			newColumn.Table.Columns.Add(newColumn.Name);
			newColumn.MergeFrom(originalColumn, null);
			newColumn.MergeFromAfterConstraints(originalColumn);
			return newColumn;
		}

		protected static void AddVariableToSchema(DBI_Database schema, string variableName, DBI_Database sourceSchema) {
			DBI_Value originalValue = sourceSchema.Variables[variableName];
			DBI_Value newValue = schema.Variables.Add(variableName);
			newValue.MergeFrom(originalValue, null);
			newValue.MergeFromAfterConstraints(originalValue);
		}

		protected static void AddExtensionObjectToSchema(DBI_Database schema, string extensionName, DBI_Database sourceSchema) {
			ExtensionObject originalExtension = sourceSchema.ExtensionObjects[extensionName];
			ExtensionObject newExtension = schema.ExtensionObjects.Add(extensionName, originalExtension.Classname);
			newExtension.MergeFrom(originalExtension, null);
		}

		protected static void AddUniqueConstraintToSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database sourceSchema) {
			Field field = sourceSchema.QualifiedFieldOrVariable(qualifiedColumnName);
			AddUniqueConstraintToSchema(schema, field.UConstrainedBy, sourceSchema);
		}

		protected static void AddUniqueConstraintToSchema(DBI_Database schema, UniqueConstraint constraint, DBI_Database sourceSchema) {
			// Returns quietly when the owning table is not in the target schema, so callers can
			// copy constraints whose tables were never brought over.
			Table table = schema.Tables[constraint.Container.Owner.Name];
			if (table == null)
				// doesn't exist in target schema
				return;
			// Implicit unique constraints, such as a primary key, are not recreated here; only
			// their referencing foreign constraints are copied.
			if (constraint.Explicit) {
				// need to make an explicit copy
				ArrayList fields = new ArrayList();
				for (int i = 0; i < constraint.ConstrainedFields.Count; ++i) {
					Field field = table.Fields[constraint.ConstrainedFields[i].Name];
					// If any constrained field is missing, the whole constraint is skipped rather
					// than created with only some of its columns.
					if (field == null)
						// doesn't exist in target schema
						return;
					fields.Add(field);
				}
				UniqueConstraint newConstraint = table.Constraints.AddUnique(constraint.Unique, constraint.WhereAttribute, fields);
				newConstraint.Name = constraint.Name;
			}
			// Copy all foreign constraint dependencies into the expanded schema
			for (int i = constraint.References.Count; --i >= 0; ) {
				AddForeignConstraintToSchema(schema, (DBI_Relation)constraint.References[i], sourceSchema);
			}
		}

		/// <summary>
		/// Extraction variant: unlike AddUniqueConstraintToSchema it creates missing tables and
		/// columns instead of skipping the constraint.
		/// </summary>
		protected static void AddUniqueConstraintAndFieldsToExtractionSchema(DBI_Database schema, UniqueConstraint constraint, DBI_Database sourceSchema) {
			if (constraint.Explicit) {
				// need to make an explicit copy
				// we create the table if it is not there as we will need to add an explicit copy of this constraint here
				Table table = AddEmptyTableToSchema(schema, constraint.Container.Owner.Name, sourceSchema);
				ArrayList fields = new ArrayList();
				for (int i = 0; i < constraint.ConstrainedFields.Count; ++i) {
					fields.Add(AddColumnToSchemaWithoutConstraints(schema, constraint.ConstrainedFields[i].FullName, sourceSchema));
				}
				UniqueConstraint newConstraint = table.Constraints.AddUnique(constraint.Unique, constraint.WhereAttribute, fields);
				newConstraint.Name = constraint.Name;
			}
			// include all dependent foreign constraints and fields
			for (int i = constraint.References.Count; --i >= 0; ) {
				AddForeignConstraintAndFieldsToExtractionSchema(schema, (DBI_Relation)constraint.References[i], sourceSchema);
			}
		}

		protected static void AddForeignConstraintToSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database sourceSchema) {
			Field field = sourceSchema.QualifiedFieldOrVariable(qualifiedColumnName);
			AddForeignConstraintToSchema(schema, (DBI_Relation)field.FConstrainedBy, sourceSchema);
		}
		/// <summary>
		/// Both tables and all constrained fields must already exist in the target, otherwise
		/// nothing is added.
		/// </summary>
		protected static void AddForeignConstraintToSchema(DBI_Database schema, DBI_Relation constraint, DBI_Database sourceSchema) {
			Table table = schema.Tables[constraint.Container.Owner.Name];
			Table referencedTable = schema.Tables[constraint.Target.Container.Owner.Name];
			if (table == null || referencedTable == null)
				// doesn't exist in target schema
				return;
			DBI_Relation newConstraint;
			// For a primary-key target, only the first constrained field is used and the relation
			// points at the referenced table. Otherwise fields are paired by index with the target
			// constraint's fields.
			if (constraint.Target.IsPrimary) {
				Field field = table.Fields[constraint.ConstrainedFields[0].Name];
				if (field == null)
					// doesn't exist in target schema
					return;
				ArrayList fields = new ArrayList();
				fields.Add(field);
				// we don't need to give it a name as we append an explicit copy to the schema
				newConstraint = (DBI_Relation)table.Constraints.AddForeign(((ForeignConstraint)constraint).LinkageType, fields, referencedTable);
			} else {
				ArrayList referencedFields = new ArrayList();
				ArrayList fields = new ArrayList();
				for (int i = 0; i < constraint.ConstrainedFields.Count; ++i) {
					Field referencedField = referencedTable.Fields[constraint.Target.ConstrainedFields[i].Name];
					if (referencedField == null)
						// doesn't exist in target schema
						return;
					referencedFields.Add(referencedField);

					Field field = table.Fields[constraint.ConstrainedFields[i].Name];
					if (field == null)
						// doesn't exist in target schema
						return;
					fields.Add(field);
				}
				// we don't need to give it a name as we append an explicit copy to the schema
				newConstraint = (DBI_Relation)table.Constraints.AddForeign(((ForeignConstraint)constraint).LinkageType, fields, referencedFields);
			}
			// Copies the remaining relation attributes onto the newly built constraint.
			newConstraint.MergeFrom(constraint);
		}

		protected static void AddForeignConstraintAndFieldsToExtractionSchema(DBI_Database schema, DBI_Relation constraint, DBI_Database sourceSchema) {
			Table table = AddEmptyTableToSchema(schema, constraint.Container.Owner.Name, sourceSchema);
			// We also need to create the referenced table even though we are going to add in the reference to the target unique constraint later
			Table referencedTable = AddEmptyTableToSchema(schema, constraint.Target.Container.Owner.Name, sourceSchema);

			// Now that the tables exist in the target schema, we can add the foreign constraint
			DBI_Relation newConstraint;
			if (constraint.Target.IsPrimary) {
				ArrayList fields = new ArrayList();
				// Columns are added as bare names only; their definitions are not merged from the
				// source here.
				fields.Add(table.Fields.Add(constraint.ConstrainedFields[0].Name));
				// we don't need to give it a name as we append an explicit copy to the schema
				newConstraint = (DBI_Relation)table.Constraints.AddForeign(((ForeignConstraint)constraint).LinkageType, fields, referencedTable);
			} else {
				ArrayList referencedFields = new ArrayList();
				ArrayList fields = new ArrayList();
				for (int i = 0; i < constraint.ConstrainedFields.Count; ++i) {
					referencedFields.Add(referencedTable.Fields.Add(constraint.Target.ConstrainedFields[i].Name));
					fields.Add(table.Fields.Add(constraint.ConstrainedFields[i].Name));
				}
				// we don't need to give it a name as we append an explicit copy to the schema
				newConstraint = (DBI_Relation)table.Constraints.AddForeign(((ForeignConstraint)constraint).LinkageType, fields, referencedFields);
			}
			newConstraint.MergeFrom(constraint);
		}

		/// <summary>
		/// A change is done as remove-then-add, so the old definition (and its constraints) can go
		/// to extractSchema and the new one, with its constraints, comes from sourceSchema.
		/// </summary>
		protected static void ChangeColumnInSchema(DBI_Database schema, string qualifiedColumnName, DBI_Database sourceSchema, DBI_Database extractSchema) {
			RemoveColumnFromSchema(schema, qualifiedColumnName, extractSchema);
			AddColumnToSchema(schema, qualifiedColumnName, sourceSchema);
		}

	}
}
