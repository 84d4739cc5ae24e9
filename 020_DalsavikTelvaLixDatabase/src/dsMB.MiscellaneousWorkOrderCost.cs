/*
 * Gives typed access to one miscellaneous cost code row. The nested FAccessor binds a row to its
 * owning table. Each getter fetches the raw column value through the table's column accessor and
 * converts it with the schema field's effective type into the CLR type named in the cast. Each
 * setter writes its value straight into the column. The row class also follows its cost center
 * foreign key to the parent row, and collects the rows of four other tables whose foreign key
 * refers to this code.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		/// <summary>
		/// Code table for Miscellaneous Cost Codes. Records each code and the total miscellaneous costs incurred by it.
		/// </summary>
		[Invariant]
		public partial class MiscellaneousWorkOrderCostRow : System.Data.DataRow {
			/// <summary>
			/// Holds no values itself: every read and write goes to the underlying DataRow, so
			/// changes show at once in the row and its table.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Read-only, because no setter is offered for the key.
				/// </summary>
				public System.Guid Id {
					// In debug builds, the assert checks that a newly added row's key compares
					// equal to the entry at the row's own index in the table before the value is
					// read.
					get {
						// @Nullability: needed for indexing in next statement
						System.Diagnostics.Debug.Assert(this_row.RowState!=System.Data.DataRowState.Added || ((Dalsavik.Libraries.DBILibrary.DBI_Table)this_table.Schema).CompareKey(this_row, this_row.Table.Rows.IndexOf(this_row))==0);
						return (System.Guid)(Schema.T.MiscellaneousWorkOrderCost.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)));
					}
				}
				public string Code {
					get {
						return (string)(Schema.T.MiscellaneousWorkOrderCost.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string)));
					}
					set {
						// The value is stored as given, and conversion happens only in the getter.
						this_table.F.Code[this_row]=value;
					}
				}
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)(Schema.T.MiscellaneousWorkOrderCost.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>)));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
				public string Desc {
					get {
						return (string)(Schema.T.MiscellaneousWorkOrderCost.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(string)));
					}
					set {
						this_table.F.Desc[this_row]=value;
					}
				}
				public string Comment {
					get {
						return (string)(Schema.T.MiscellaneousWorkOrderCost.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string)));
					}
					set {
						this_table.F.Comment[this_row]=value;
					}
				}
				/// <summary>
				/// The total miscellaneous costs incurred by this code.
				/// </summary>
				public System.Nullable<decimal> Cost {
					get {
						return (System.Nullable<decimal>)(Schema.T.MiscellaneousWorkOrderCost.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row],typeof(System.Nullable<decimal>)));
					}
					set {
						this_table.F.Cost[this_row]=value;
					}
				}
				/// <summary>
				/// The cost center for this code.
				/// </summary>
				public System.Guid CostCenterID {
					get {
						// Unlike the other Guid fields, the result is a non-nullable Guid, so a
						// null from the conversion would make this unboxing cast throw. The
						// parent-row documentation requires the column to be set.
						return (System.Guid)(Schema.T.MiscellaneousWorkOrderCost.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row],typeof(System.Guid)));
					}
					set {
						this_table.F.CostCenterID[this_row]=value;
					}
				}
				/* Constructor */
				public FAccessor(MiscellaneousWorkOrderCostRow this_row) {
					// The row's table must be a MiscellaneousWorkOrderCostDataTable, or this cast
					// throws InvalidCastException.
					this_table=(MiscellaneousWorkOrderCostDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Kept so each property reaches the table's column set through this_table.F.
				/// </summary>
				private readonly MiscellaneousWorkOrderCostDataTable this_table;
				private readonly MiscellaneousWorkOrderCostRow this_row;
			}
			/// <summary>
			/// The cost center for this code.  It must always not be null.
			/// An exception of type Dalsavik.Libraries.DBAccess.ConstraintException will be thrown if it is null during some database updates.
			/// </summary>
			/// <value>The value may not be null.</value>
			/*$
	<attributegroup name="CostCenterIDParentRow" ownertype="MiscellaneousWorkOrderCostRow">
	<attribute name="refersto" value="CostCenter.CostCenter"/>
	</attributegroup>
			 */
			public CostCenterRow CostCenterIDParentRow {
				get {
					// Resolves the CostCenter row that CostCenterID points to through the schema
					// path for that foreign key.
					return (CostCenterRow)Path.T.MiscellaneousWorkOrderCost.F.CostCenterID.GetParentRow(this);
				}
			}
			public DemandMiscellaneousWorkOrderCostRow[] GetDemandMiscellaneousWorkOrderCostMiscellaneousWorkOrderCostIDChildRows() {
				// Returns the demand rows whose MiscellaneousWorkOrderCostID refers to this row.
				// The other child-row methods follow the same path-based pattern for their own
				// tables.
				return (DemandMiscellaneousWorkOrderCostRow[])Path.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID.GetChildRows(this);
			}
			public WorkOrderMiscellaneousRow[] GetWorkOrderMiscellaneousMiscellaneousWorkOrderCostIDChildRows() {
				return (WorkOrderMiscellaneousRow[])Path.T.WorkOrderMiscellaneous.F.MiscellaneousWorkOrderCostID.GetChildRows(this);
			}
			public WorkOrderTemplateMiscellaneousRow[] GetWorkOrderTemplateMiscellaneousMiscellaneousWorkOrderCostIDChildRows() {
				return (WorkOrderTemplateMiscellaneousRow[])Path.T.WorkOrderTemplateMiscellaneous.F.MiscellaneousWorkOrderCostID.GetChildRows(this);
			}
			public DemandMiscellaneousWorkOrderCostTemplateRow[] GetDemandMiscellaneousWorkOrderCostTemplateMiscellaneousWorkOrderCostIDChildRows() {
				return (DemandMiscellaneousWorkOrderCostTemplateRow[])Path.T.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID.GetChildRows(this);
			}
		}
	}
}
