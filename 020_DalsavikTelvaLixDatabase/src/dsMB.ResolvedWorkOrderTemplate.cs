/*
 * Gives typed access to the columns of the resolved work order template table and to the fields
 * and related rows of each of its rows. The table's column accessor looks up every column once by
 * name. Each row lazily builds its own accessor. On every read, that accessor goes back through
 * the table's column accessor to fetch the raw value, then converts it to the property's .NET type
 * through the schema column's effective type. Writes skip that conversion and store the value
 * straight into the column for the row. Parent and child rows are found by handing the row to the
 * column definitions under Path.T.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///Typed DataSet for the ResolvedWorkOrderTemplateDataTable table.
	///</summary>
	public partial class dsMB : XAFDataSet {

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class ResolvedWorkOrderTemplateDataTable : DBIDataTable {

			internal partial class FAccessor {
				/// <summary>
				/// Each column is looked up by name once, and later reads use these references
				/// instead of a string lookup. A name missing from Columns yields null here,
				/// because the collection's name indexer returns null, so the failure only shows
				/// when that field is first used. A column that exists but is not a DBIDataColumn
				/// throws InvalidCastException at once.
				/// </summary>
				public FAccessor(ResolvedWorkOrderTemplateDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					WorkOrderTemplateID = (DBIDataColumn)(t.Columns["WorkOrderTemplateID"]);
					ResolvedWorkOrderTemplateID = (DBIDataColumn)(t.Columns["ResolvedWorkOrderTemplateID"]);
					Duration = (DBIDataColumn)(t.Columns["Duration"]);
					Subject = (DBIDataColumn)(t.Columns["Subject"]);
					Description = (DBIDataColumn)(t.Columns["Description"]);
					ClosingComment = (DBIDataColumn)(t.Columns["ClosingComment"]);
					WorkOrderExpenseModelID = (DBIDataColumn)(t.Columns["WorkOrderExpenseModelID"]);
					WorkCategoryID = (DBIDataColumn)(t.Columns["WorkCategoryID"]);
					AccessCodeID = (DBIDataColumn)(t.Columns["AccessCodeID"]);
					ProjectID = (DBIDataColumn)(t.Columns["ProjectID"]);
					WorkOrderPriorityID = (DBIDataColumn)(t.Columns["WorkOrderPriorityID"]);
					CloseCodeID = (DBIDataColumn)(t.Columns["CloseCodeID"]);
					Downtime = (DBIDataColumn)(t.Columns["Downtime"]);
					SelectPrintFlag = (DBIDataColumn)(t.Columns["SelectPrintFlag"]);
					GenerateLeadTime = (DBIDataColumn)(t.Columns["GenerateLeadTime"]);
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class ResolvedWorkOrderTemplateRow : DataRow {

			/// <summary>
			/// Created on first use of F and kept for the row's lifetime. It holds no column
			/// references itself, because it reads the table's F afresh on every property access.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Only reachable with a DataRowBuilder, which DataTable supplies when it makes a new
			/// row, so rows come from the table rather than from outside code.
			/// </summary>
			internal ResolvedWorkOrderTemplateRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Finds the template row that this row's WorkOrderTemplateID refers to, by handing
			/// this row to the matching column definition under Path.T and casting the result to
			/// the parent's typed row.
			/// </summary>
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
					return (WorkOrderTemplateRow)Path.T.ResolvedWorkOrderTemplate.F.WorkOrderTemplateID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Self-reference: the parent is another row of this same table, named by this row's
			/// ResolvedWorkOrderTemplateID.
			/// </summary>
			public ResolvedWorkOrderTemplateRow ResolvedWorkOrderTemplateIDParentRow {
				get {
					return (ResolvedWorkOrderTemplateRow)Path.T.ResolvedWorkOrderTemplate.F.ResolvedWorkOrderTemplateID.GetParentRow(this);
				}
			}

			/// <summary>
			/// The expense model, category, access code, project, priority and close code parents
			/// follow the same pattern. Their ID properties are Nullable in the row accessor, so a
			/// row may carry no value for them.
			/// </summary>
			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow {
				get {
					return (WorkOrderExpenseModelRow)Path.T.ResolvedWorkOrderTemplate.F.WorkOrderExpenseModelID.GetParentRow(this);
				}
			}

			public WorkCategoryRow WorkCategoryIDParentRow {
				get {
					return (WorkCategoryRow)Path.T.ResolvedWorkOrderTemplate.F.WorkCategoryID.GetParentRow(this);
				}
			}

			public AccessCodeRow AccessCodeIDParentRow {
				get {
					return (AccessCodeRow)Path.T.ResolvedWorkOrderTemplate.F.AccessCodeID.GetParentRow(this);
				}
			}

			public ProjectRow ProjectIDParentRow {
				get {
					return (ProjectRow)Path.T.ResolvedWorkOrderTemplate.F.ProjectID.GetParentRow(this);
				}
			}

			public WorkOrderPriorityRow WorkOrderPriorityIDParentRow {
				get {
					return (WorkOrderPriorityRow)Path.T.ResolvedWorkOrderTemplate.F.WorkOrderPriorityID.GetParentRow(this);
				}
			}

			public CloseCodeRow CloseCodeIDParentRow {
				get {
					return (CloseCodeRow)Path.T.ResolvedWorkOrderTemplate.F.CloseCodeID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Reverse of ResolvedWorkOrderTemplateIDParentRow: returns the rows of this table
			/// whose ResolvedWorkOrderTemplateID names this row.
			/// </summary>
			public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateResolvedWorkOrderTemplateIDChildRows() {
				return (ResolvedWorkOrderTemplateRow[])Path.T.ResolvedWorkOrderTemplate.F.ResolvedWorkOrderTemplateID.GetChildRows(this);
			}

			[Invariant]
			public class FAccessor {
				/// <summary>
				/// The table is taken from the row once at construction, but this_table.F is still
				/// read on every access, so the table's current column references are used.
				/// </summary>
				private readonly ResolvedWorkOrderTemplateDataTable this_table;
				private readonly ResolvedWorkOrderTemplateRow this_row;
				public FAccessor(ResolvedWorkOrderTemplateRow this_row) {
					this_table = (ResolvedWorkOrderTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only, with no setter. The raw stored value and the target type go to the
				/// schema column's effective type, and the boxed result is unboxed to Guid, which
				/// throws NullReferenceException if the conversion returns null.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)(Schema.T.ResolvedWorkOrderTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				public System.Guid WorkOrderTemplateID {
					get {
						return (System.Guid)(Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid)));
					}
					set {
						// Writes store the value as given, with no conversion back through the
						// effective type, unlike the getter.
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}

				public System.Guid ResolvedWorkOrderTemplateID {
					get {
						return (System.Guid)(Schema.T.ResolvedWorkOrderTemplate.F.ResolvedWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.ResolvedWorkOrderTemplateID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.ResolvedWorkOrderTemplateID[this_row] = value;
					}
				}

				/// <summary>
				/// Duration is a non-nullable TimeSpan, so the unboxing cast throws if the
				/// converted value is null; Downtime below is the nullable counterpart.
				/// </summary>
				public System.TimeSpan Duration {
					get {
						return (System.TimeSpan)(Schema.T.ResolvedWorkOrderTemplate.F.Duration.EffectiveType.GenericAsNativeType(this_table.F.Duration[this_row], typeof(System.TimeSpan)));
					}
					set {
						this_table.F.Duration[this_row] = value;
					}
				}

				/// <summary>
				/// A string cast passes a null converted value through as null.
				/// </summary>
				public System.String Subject {
					get {
						return (System.String)(Schema.T.ResolvedWorkOrderTemplate.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(System.String)));
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}

				public System.String Description {
					get {
						return (System.String)(Schema.T.ResolvedWorkOrderTemplate.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(System.String)));
					}
					set {
						this_table.F.Description[this_row] = value;
					}
				}

				public System.String ClosingComment {
					get {
						return (System.String)(Schema.T.ResolvedWorkOrderTemplate.F.ClosingComment.EffectiveType.GenericAsNativeType(this_table.F.ClosingComment[this_row], typeof(System.String)));
					}
					set {
						this_table.F.ClosingComment[this_row] = value;
					}
				}

				/// <summary>
				/// Unboxing to Nullable&lt;Guid&gt; turns a null converted value into a Guid?
				/// without a value instead of throwing, which is how an absent reference reads
				/// back; the other nullable properties below behave the same way.
				/// </summary>
				public System.Nullable<System.Guid> WorkOrderExpenseModelID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderExpenseModelID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.WorkOrderExpenseModelID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> WorkCategoryID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.WorkCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkCategoryID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.WorkCategoryID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> AccessCodeID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.AccessCodeID.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.AccessCodeID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> ProjectID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.ProjectID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> WorkOrderPriorityID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.WorkOrderPriorityID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.WorkOrderPriorityID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> CloseCodeID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.ResolvedWorkOrderTemplate.F.CloseCodeID.EffectiveType.GenericAsNativeType(this_table.F.CloseCodeID[this_row], typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.CloseCodeID[this_row] = value;
					}
				}

				public System.Nullable<System.TimeSpan> Downtime {
					get {
						return (System.Nullable<System.TimeSpan>)(Schema.T.ResolvedWorkOrderTemplate.F.Downtime.EffectiveType.GenericAsNativeType(this_table.F.Downtime[this_row], typeof(System.Nullable<System.TimeSpan>)));
					}
					set {
						this_table.F.Downtime[this_row] = value;
					}
				}

				public System.Nullable<System.Boolean> SelectPrintFlag {
					get {
						return (System.Nullable<System.Boolean>)(Schema.T.ResolvedWorkOrderTemplate.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row], typeof(System.Nullable<System.Boolean>)));
					}
					set {
						this_table.F.SelectPrintFlag[this_row] = value;
					}
				}

				/// <summary>
				/// Like Duration, this is non-nullable, so a null converted value throws here
				/// rather than giving a default TimeSpan.
				/// </summary>
				public System.TimeSpan GenerateLeadTime {
					get {
						return (System.TimeSpan)(Schema.T.ResolvedWorkOrderTemplate.F.GenerateLeadTime.EffectiveType.GenericAsNativeType(this_table.F.GenerateLeadTime[this_row], typeof(System.TimeSpan)));
					}
					set {
						this_table.F.GenerateLeadTime[this_row] = value;
					}
				}
			}
		}
	}
}
