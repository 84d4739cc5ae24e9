using System;
using System.ComponentModel;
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
		/// This lists costs associated with 'other work' performed 'inside' (as opposted to to 'outside contactors')
		/// using this code.
		/// </summary>
		[Invariant]
		public class OtherWorkInsideRow : System.Data.DataRow {
			[Invariant]
			public class FAccessor {
				public System.Guid Id {
					get {
						// @Nullability: needed for indexing in next statement
						System.Diagnostics.Debug.Assert(this_row.RowState!=System.Data.DataRowState.Added || ((Dalsavik.Libraries.DBILibrary.DBI_Table)this_table.Schema).CompareKey(this_row, this_row.Table.Rows.IndexOf(this_row))==0);
						// The key is never null for a stored row; the non-nullable cast throws if
						// it is.
						return (System.Guid)(Schema.T.OtherWorkInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)));
					}
				}
				public string Code {
					get {
						return (string)(Schema.T.OtherWorkInside.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string)));
					}
					set {
						this_table.F.Code[this_row]=value;
					}
				}
				public System.Nullable<System.Guid> EmployeeID {
					get {
						// EmployeeID and TradeID are nullable, and together they decide how labour
						// cost is found: the employee first, then the trade, then the line item's
						// employee.
						return (System.Nullable<System.Guid>)(Schema.T.OtherWorkInside.F.EmployeeID.EffectiveType.GenericAsNativeType(this_table.F.EmployeeID[this_row],typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.EmployeeID[this_row]=value;
					}
				}
				public System.Nullable<System.Guid> TradeID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.OtherWorkInside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row],typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.TradeID[this_row]=value;
					}
				}
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)(Schema.T.OtherWorkInside.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>)));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
				public string Desc {
					get {
						return (string)(Schema.T.OtherWorkInside.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(string)));
					}
					set {
						this_table.F.Desc[this_row]=value;
					}
				}
				public string Comment {
					get {
						return (string)(Schema.T.OtherWorkInside.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string)));
					}
					set {
						this_table.F.Comment[this_row]=value;
					}
				}
				/// <summary>
				/// The cost center which labour cost will be recorded for this work.
				/// </summary>
				public System.Guid CostCenterID {
					get {
						// Non-nullable on read: a row with no cost center throws here rather than
						// returning an empty Guid.
						return (System.Guid)(Schema.T.OtherWorkInside.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row],typeof(System.Guid)));
					}
					set {
						this_table.F.CostCenterID[this_row]=value;
					}
				}
				/// <summary>
				/// Cost to be included in work order costing (in addition to costing calculated from times and employee/trade rate),
				/// such as cost of miscellaneous items, materials etc.
				/// <BR/>Trailing 2 digits are assumed to be decimal fractions.
				/// </summary>
				public System.Nullable<decimal> Cost {
					get {
						// Null means no extra cost beyond the time-based labour cost.
						return (System.Nullable<decimal>)(Schema.T.OtherWorkInside.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row],typeof(System.Nullable<decimal>)));
					}
					set {
						this_table.F.Cost[this_row]=value;
					}
				}
				/* Constructor */
				public FAccessor(OtherWorkInsideRow this_row) {
					// The accessor needs the row's own typed table to reach its columns, so the
					// row must already be in an OtherWorkInsideDataTable.
					this_table=(OtherWorkInsideDataTable)this_row.Table;
					this.this_row=this_row;
				}
				private readonly OtherWorkInsideDataTable this_table;
				private readonly OtherWorkInsideRow this_row;
			}
			private FAccessor _F;
			public new FAccessor F {
				get {
					// The accessor is built on first use and kept, so repeated F calls on one row
					// share a single instance.
					if (_F==null) {
						_F=new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// Specifies the employee doing the work.  If null, the labour cost of this line plus its maintenance type will be
			/// zero, otherwise these are calculated from the employee rate, combined with the trade rates if TradeID is null.
			/// </summary>
			/// <value>The value may be null.</value>
			/*$
<member nullable="true">
	<summary>Specifies the employee doing the work.  If null, the labour cost of this line plus its maintenance type will be
	zero, otherwise these are calculated from the employee rate, combined with the trade rates if TradeID is null.</summary>
	<attributegroup name="EmployeeIDParentRow" ownertype="OtherWorkInsideRow">
	<attribute name="refersto" value="Employee.Table"/>
	</attributegroup>
</member>
			 */
			public EmployeeRow EmployeeIDParentRow {
				get {
					// Returns null when EmployeeID is null, since the line then has no employee.
					return (EmployeeRow)Path.T.OtherWorkInside.F.EmployeeID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Specifies the trade for calculating the labour cost, if not null and EmployeeID is null. If both are null, the trade will
			/// be taken from the employee associated with the line item this code is used by.
			/// </summary>
			/// <value>The value may be null.</value>
			/*$
<member nullable="true">
	<summary>Specifies the trade for calculating the labour cost, if not null and EmployeeID is null. If both are null, the trade will
	be taken from the employee associated with the line item this code is used by.</summary>
	<attributegroup name="TradeIDParentRow" ownertype="OtherWorkInsideRow">
	<attribute name="refersto" value="Trade.Table"/>
	</attributegroup>
</member>
			 */
			public TradeRow TradeIDParentRow {
				get {
					// Used only when EmployeeID is null; when both are null the trade comes from
					// the employee of the line item that uses this code.
					return (TradeRow)Path.T.OtherWorkInside.F.TradeID.GetParentRow(this);
				}
			}
			/// <summary>
			/// The cost center which labour cost will be recorded for this work.
			/// </summary>
			/*$
<member>
	<summary>The cost center which labour cost will be recorded for this work.</summary>
	<attributegroup name="CostCenterIDParentRow" ownertype="OtherWorkInsideRow">
	<attribute name="refersto" value="CostCenter.CostCenter"/>
	</attributegroup>
</member>
			 */
			public CostCenterRow CostCenterIDParentRow {
				get {
					return (CostCenterRow)Path.T.OtherWorkInside.F.CostCenterID.GetParentRow(this);
				}
			}
			/* Constructor - only used by underlying framework code */
			internal OtherWorkInsideRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Demand rows and demand template rows that use this code; both may be empty.
			/// </summary>
			public DemandOtherWorkInsideRow[] GetDemandOtherWorkInsideOtherWorkInsideIDChildRows() {
				return (DemandOtherWorkInsideRow[])Path.T.DemandOtherWorkInside.F.OtherWorkInsideID.GetChildRows(this);
			}
			public DemandOtherWorkInsideTemplateRow[] GetDemandOtherWorkInsideTemplateOtherWorkInsideIDChildRows() {
				return (DemandOtherWorkInsideTemplateRow[])Path.T.DemandOtherWorkInsideTemplate.F.OtherWorkInsideID.GetChildRows(this);
			}
		}
		/// <summary>
		/// This lists information for recording 'other work' costs to be incurred by work done by employees and included in
		/// work orders and costing.
		/// </summary>
		[Invariant]
		public class OtherWorkInsideDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal FAccessor F {
				get {
					// Column lookups by name are cached here; the constructor clears the cache
					// whenever the column set changes, so stale columns are not reused.
					if (_F==null) {
						_F=new FAccessor(this);
					}
					return _F;
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Throws for an index outside 0 to Count-1, as DataRowCollection does.
			/// </summary>
			public OtherWorkInsideRow this[int index] { 
				get {
					return (OtherWorkInsideRow)Rows[index];
				}
			}
			/// <summary>
			/// Adds a row built elsewhere; AddNewOtherWorkInsideRow creates the row together with
			/// its base rows instead.
			/// </summary>
			public void AddOtherWorkInsideRow(OtherWorkInsideRow row) {
				Rows.Add(row);
			}
			public OtherWorkInsideRow AddNewOtherWorkInsideRow() {
				// Needs the table to belong to a DBDataSet; the cast fails if the table is
				// standalone.
				return (OtherWorkInsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.OtherWorkInside);
			}
			protected override System.Data.DataTable CreateInstance() {
				// Copies of the table keep the same schema and server, so clones stay typed.
				return new OtherWorkInsideDataTable(Schema, Server);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Makes the table create typed rows instead of plain DataRows.
				return new OtherWorkInsideRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(OtherWorkInsideRow);
			}
			public void RemoveOtherWorkInsideRow(OtherWorkInsideRow row) {
				Rows.Remove(row);
			}
			/* Constructor used by underlying framework code only */
			internal OtherWorkInsideDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Columns must exist before the typed accessor looks them up by name.
				Schema.InitColumns(this);
				// Any added or removed column drops the cached accessor, so the next use rebuilds
				// it against the current columns.
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};
			}
			internal class FAccessor {
				/* Constructor */
				public FAccessor(OtherWorkInsideDataTable t) {
					// Each column is fetched by name; a missing column gives null here, and use of
					// it fails later.
					Id=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					EmployeeID=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EmployeeID"];
					TradeID=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TradeID"];
					Hidden=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					CostCenterID=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostCenterID"];
					Cost=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
				}
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id, Code, EmployeeID, TradeID, Hidden, Desc, Comment, CostCenterID, Cost;
			}
		}
	}
}
