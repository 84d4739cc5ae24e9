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
		/// This lists costs associated with 'other work' performed by outside contractors work done outside of normal
		/// 'inside' language (as opposed to 'inside' the company)tradespeople.
		/// </summary>
		[Invariant]
		public class OtherWorkOutsideRow : System.Data.DataRow {
			[Invariant]
			public class FAccessor {
				public System.Guid Id {
					get {
						// @Nullability: needed for indexing in next statement
						System.Diagnostics.Debug.Assert(this_row.RowState!=System.Data.DataRowState.Added || ((Dalsavik.Libraries.DBILibrary.DBI_Table)this_table.Schema).CompareKey(this_row, this_row.Table.Rows.IndexOf(this_row))==0);
						return (System.Guid)(Schema.T.OtherWorkOutside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)));
					}
				}
				public string Code {
					get {
						return (string)(Schema.T.OtherWorkOutside.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string)));
					}
					set {
						this_table.F.Code[this_row]=value;
					}
				}
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)(Schema.T.OtherWorkOutside.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>)));
					}
					set {
						this_table.F.Hidden[this_row]=value;
					}
				}
				public string Desc {
					get {
						return (string)(Schema.T.OtherWorkOutside.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(string)));
					}
					set {
						this_table.F.Desc[this_row]=value;
					}
				}
				public string Comment {
					get {
						return (string)(Schema.T.OtherWorkOutside.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string)));
					}
					set {
						this_table.F.Comment[this_row]=value;
					}
				}
				public System.Nullable<System.Guid> VendorID {
					get {
						// Nullable: a contractor line need not name a vendor.
						return (System.Nullable<System.Guid>)(Schema.T.OtherWorkOutside.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row],typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.VendorID[this_row]=value;
					}
				}
				public System.Nullable<System.Guid> TradeID {
					get {
						return (System.Nullable<System.Guid>)(Schema.T.OtherWorkOutside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row],typeof(System.Nullable<System.Guid>)));
					}
					set {
						this_table.F.TradeID[this_row]=value;
					}
				}
				/// <summary>
				/// Free text carried onto purchase orders that use this code.
				/// </summary>
				public string PurchaseOrderText {
					get {
						return (string)(Schema.T.OtherWorkOutside.F.PurchaseOrderText.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row],typeof(string)));
					}
					set {
						this_table.F.PurchaseOrderText[this_row]=value;
					}
				}
				/// <summary>
				/// Cost to be included in purchase orders and work order costing (in addition to costing calculated from times and trade rate),
				/// such as cost of miscellaneous items, materials etc.
				/// <BR/>Trailing 2 digits are assumed to be decimal fractions.
				/// </summary>
				public System.Nullable<decimal> Cost {
					get {
						// Null means no fixed cost beyond the trade-based cost.
						return (System.Nullable<decimal>)(Schema.T.OtherWorkOutside.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row],typeof(System.Nullable<decimal>)));
					}
					set {
						this_table.F.Cost[this_row]=value;
					}
				}
				/* Constructor */
				public FAccessor(OtherWorkOutsideRow this_row) {
					// Throws if the row is not in an OtherWorkOutsideDataTable.
					this_table=(OtherWorkOutsideDataTable)this_row.Table;
					this.this_row=this_row;
				}
				private readonly OtherWorkOutsideDataTable this_table;
				private readonly OtherWorkOutsideRow this_row;
			}
			private FAccessor _F;
			public new FAccessor F {
				get {
					// Lazily created and reused for the life of the row.
					if (_F==null) {
						_F=new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// References the Vendor the Miscellaneous Item was bought from.
			/// </summary>
			/// <value>The value may be null.</value>
			/*$
<member nullable="true">
	<summary>References the Vendor the Miscellaneous Item was bought from.</summary>
	<attributegroup name="VendorIDParentRow" ownertype="OtherWorkOutsideRow">
	<attribute name="refersto" value="Vendor.Vendor"/>
	</attributegroup>
</member>
			 */
			public VendorRow VendorIDParentRow {
				get {
					// Null when VendorID is null or the vendor row is not loaded.
					return (VendorRow)Path.T.OtherWorkOutside.F.VendorID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Specifies the trade for calculating the cost, if not null.
			/// </summary>
			/// <value>The value may be null.</value>
			/*$
<member nullable="true">
	<summary>Specifies the trade for calculating the cost, if not null.</summary>
	<attributegroup name="TradeIDParentRow" ownertype="OtherWorkOutsideRow">
	<attribute name="refersto" value="Trade.Table"/>
	</attributegroup>
</member>
			 */
			public TradeRow TradeIDParentRow {
				get {
					// Null when TradeID is null; the cost then does not come from a trade rate.
					return (TradeRow)Path.T.OtherWorkOutside.F.TradeID.GetParentRow(this);
				}
			}
			/* Constructor - only used by underlying framework code */
			internal OtherWorkOutsideRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Report, receiving and demand rows that point at this code through
			/// OtherWorkOutsideID.
			/// </summary>
			public PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportOtherWorkOutsideIDChildRows() {
				return (PurchaseOrderTemplateReportRow[])Path.T.PurchaseOrderTemplateReport.F.OtherWorkOutsideID.GetChildRows(this);
			}
			public ReceivingReportRow[] GetReceivingReportOtherWorkOutsideIDChildRows() {
				return (ReceivingReportRow[])Path.T.ReceivingReport.F.OtherWorkOutsideID.GetChildRows(this);
			}
			public DemandOtherWorkOutsideRow[] GetDemandOtherWorkOutsideOtherWorkOutsideIDChildRows() {
				return (DemandOtherWorkOutsideRow[])Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.GetChildRows(this);
			}
			public DemandOtherWorkOutsideTemplateRow[] GetDemandOtherWorkOutsideTemplateOtherWorkOutsideIDChildRows() {
				return (DemandOtherWorkOutsideTemplateRow[])Path.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.GetChildRows(this);
			}
		}
		/// <summary>
		/// This lists information for recording 'other work' costs to be incurred by work done by contractors and included in
		/// work orders and costing.
		/// </summary>
		[Invariant]
		public class OtherWorkOutsideDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal FAccessor F {
				get {
					// The cache is cleared on column changes, so it is rebuilt against the current
					// columns.
					if (_F==null) {
						_F=new FAccessor(this);
					}
					return _F;
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public OtherWorkOutsideRow this[int index] { 
				get {
					return (OtherWorkOutsideRow)Rows[index];
				}
			}
			public void AddOtherWorkOutsideRow(OtherWorkOutsideRow row) {
				Rows.Add(row);
			}
			public OtherWorkOutsideRow AddNewOtherWorkOutsideRow() {
				// The new row is created with its base rows, so the table must sit inside a
				// DBDataSet.
				return (OtherWorkOutsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.OtherWorkOutside);
			}
			protected override System.Data.DataTable CreateInstance() {
				return new OtherWorkOutsideDataTable(Schema, Server);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new OtherWorkOutsideRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(OtherWorkOutsideRow);
			}
			public void RemoveOtherWorkOutsideRow(OtherWorkOutsideRow row) {
				Rows.Remove(row);
			}
			/* Constructor used by underlying framework code only */
			internal OtherWorkOutsideDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clears the cached column accessor whenever the column collection changes.
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};
			}
			internal class FAccessor {
				/* Constructor */
				public FAccessor(OtherWorkOutsideDataTable t) {
					// Looked up by name; this fails later if InitColumns did not add the column.
					Id=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					VendorID=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorID"];
					TradeID=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TradeID"];
					PurchaseOrderText=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderText"];
					Cost=(Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
				}
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id, Code, Hidden, Desc, Comment, VendorID, TradeID, PurchaseOrderText, Cost;
			}
		}
	}
}
