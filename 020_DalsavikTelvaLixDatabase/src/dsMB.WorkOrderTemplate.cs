/*
 * Supplies the field accessor for work order template rows and two lookups of rows in other tables
 * that refer to a template. Each getter takes the row's raw value through the table-level column
 * handle, converts it with the matching schema column's effective type and casts it to a native C#
 * type. That type is nullable where the column allows nulls. Setters write the value straight into
 * the column. Id and DemandCount have no setter here. The constructor casts the row's table, so
 * the row must belong to a WorkOrderTemplateDataTable.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	using System.Data;

	/// <summary>
	///Represents the strongly named DataSet class.
	///</summary>
	public partial class dsMB {
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class WorkOrderTemplateRow: DataRow {
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row.
			///</summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Both fields are captured at construction. A row's table does not change, so the
				/// accessor never needs refreshing.
				/// </summary>
				readonly WorkOrderTemplateDataTable this_table;
				readonly WorkOrderTemplateRow this_row;
				public FAccessor(WorkOrderTemplateRow this_row) {
					// Throws InvalidCastException if the row belongs to any other table type.
					this_table=(WorkOrderTemplateDataTable)this_row.Table;
					this.this_row=this_row;
				}
				public Guid Id {
					get {
						// Read-only, with no setter, so code using this accessor cannot change the
						// key.
						return (Guid)Schema.T.WorkOrderTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]/*M:T:Guid Nullable=False*/,typeof(Guid));
					}
				}
				public string Code {
					get {
						// The string columns here are marked non-nullable, so the converted value
						// is cast straight to string.
						return (string)Schema.T.WorkOrderTemplate.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						// Assigns the value directly to the column cell. No step mirrors the
						// getter's effective-type conversion, so the value must already suit the
						// column.
						this_table.F.Code[this_row]=value;
					}
				}
				public DateTime? Hidden {
					get {
						// Nullable DateTime: the getter yields either a date or null, depending on
						// what the column holds.
						return (DateTime?)Schema.T.WorkOrderTemplate.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row]/*M:T:System.DateTime Nullable=True*/,typeof(DateTime?));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
				public Guid? ContainingWorkOrderTemplateID {
					get {
						// Nullable Guid reference to another row, like every ...ID property below;
						// null means no row is referenced.
						return (Guid?)Schema.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.ContainingWorkOrderTemplateID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.ContainingWorkOrderTemplateID[this_row]=value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.WorkOrderTemplate.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						this_table.F.Desc[this_row]=value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.WorkOrderTemplate.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						this_table.F.Comment[this_row]=value;
					}
				}
				public string Subject {
					get {
						return (string)Schema.T.WorkOrderTemplate.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						this_table.F.Subject[this_row]=value;
					}
				}
				public string Description {
					get {
						return (string)Schema.T.WorkOrderTemplate.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						this_table.F.Description[this_row]=value;
					}
				}
				public string ClosingComment {
					get {
						return (string)Schema.T.WorkOrderTemplate.F.ClosingComment.EffectiveType.GenericAsNativeType(this_table.F.ClosingComment[this_row]/*M:T:System.String Nullable=False*/,typeof(string));
					}
					set {
						this_table.F.ClosingComment[this_row]=value;
					}
				}
				public Guid? WorkOrderExpenseModelID {
					get {
						// WorkOrderExpenseModelID through CloseCodeID all follow the same nullable
						// Guid pattern: convert, cast to Guid? and write back unchanged.
						return (Guid?)Schema.T.WorkOrderTemplate.F.WorkOrderExpenseModelID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.WorkOrderExpenseModelID[this_row]=value;
					}
				}
				public Guid? WorkCategoryID {
					get {
						return (Guid?)Schema.T.WorkOrderTemplate.F.WorkCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkCategoryID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.WorkCategoryID[this_row]=value;
					}
				}
				public Guid? AccessCodeID {
					get {
						return (Guid?)Schema.T.WorkOrderTemplate.F.AccessCodeID.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.AccessCodeID[this_row]=value;
					}
				}
				public Guid? ProjectID {
					get {
						return (Guid?)Schema.T.WorkOrderTemplate.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.ProjectID[this_row]=value;
					}
				}
				public Guid? WorkOrderPriorityID {
					get {
						return (Guid?)Schema.T.WorkOrderTemplate.F.WorkOrderPriorityID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.WorkOrderPriorityID[this_row]=value;
					}
				}
				public Guid? CloseCodeID {
					get {
						return (Guid?)Schema.T.WorkOrderTemplate.F.CloseCodeID.EffectiveType.GenericAsNativeType(this_table.F.CloseCodeID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.CloseCodeID[this_row]=value;
					}
				}
				public TimeSpan Duration {
					get {
						// Duration and GenerateLeadTime are non-nullable TimeSpan values, while
						// Downtime below may be null.
						return (TimeSpan)Schema.T.WorkOrderTemplate.F.Duration.EffectiveType.GenericAsNativeType(this_table.F.Duration[this_row]/*M:T:System.TimeSpan Nullable=False*/,typeof(TimeSpan));
					}
					set {
						this_table.F.Duration[this_row]=value;
					}
				}
				public TimeSpan GenerateLeadTime {
					get {
						return (TimeSpan)Schema.T.WorkOrderTemplate.F.GenerateLeadTime.EffectiveType.GenericAsNativeType(this_table.F.GenerateLeadTime[this_row]/*M:T:System.TimeSpan Nullable=False*/,typeof(TimeSpan));
					}
					set {
						this_table.F.GenerateLeadTime[this_row]=value;
					}
				}
				public TimeSpan? Downtime {
					get {
						return (TimeSpan?)Schema.T.WorkOrderTemplate.F.Downtime.EffectiveType.GenericAsNativeType(this_table.F.Downtime[this_row]/*M:T:System.TimeSpan Nullable=True*/,typeof(TimeSpan?));
					}
					set {
						this_table.F.Downtime[this_row]=value;
					}
				}
				public bool? SelectPrintFlag {
					get {
						// Three-state flag that can be true, false or null.
						return (bool?)Schema.T.WorkOrderTemplate.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row]/*M:T:System.Boolean Nullable=True*/,typeof(bool?));
					}
					set {
						this_table.F.SelectPrintFlag[this_row]=value;
					}
				}
				public int DemandCount {
					get {
						// Converted to int and read-only here, because no setter is offered.
						return (int)Schema.T.WorkOrderTemplate.F.DemandCount.EffectiveType.GenericAsNativeType(this_table.F.DemandCount[this_row]/*M:T:System.Int32 Nullable=False*/,typeof(int));
					}
				}
			}
			/// <summary>
			/// Returns the MaintenanceForecastReport rows whose WorkOrderTemplateID column points
			/// at this template, found through the relation column in Path.
			/// </summary>
			public MaintenanceForecastReportRow[] GetMaintenanceForecastReportWorkOrderTemplateIDChildRows() {
				return (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.WorkOrderTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Same lookup against ResolvedWorkOrderTemplate. Both methods cast the library's
			/// result array to the typed row array.
			/// </summary>
			public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateWorkOrderTemplateIDChildRows() {
				return (ResolvedWorkOrderTemplateRow[])Path.T.ResolvedWorkOrderTemplate.F.WorkOrderTemplateID.GetChildRows(this);
			}
		}
	}
}
