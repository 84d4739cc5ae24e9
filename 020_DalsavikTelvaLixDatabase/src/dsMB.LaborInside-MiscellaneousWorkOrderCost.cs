using System;
using System.ComponentModel;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
/// <summary>
/// Represents strongly named DataRow class.
/// </summary>
		public partial class LaborInsideRow : System.Data.DataRow {
			/// <summary>
			///Access column values by index using strongly named values.
			///This is provided as a method of Row instead of Table to facilitate 
			///concise code in an enlosing with StringStreamer
			///<example>
			///Rather than 
			///  t.Rows[n]["columnname"] OR
			///  t.Rows[n][MyNamespace.dsXxx.T.TXxx.F.ColumnName]
			///you can use
			///  t.Rows[n].F.ColumnName
			///and set values by
			///  t.Rows[n].F.ColumnName = X;
			///rather than 
			///  t.Rows[n]["columnname"] = X;
			///or
			///  t.Rows[n][t.F.ColumnName] = X;
			///</example>
			///</summary>
			public partial class FAccessor {
/// <summary>
/// Gets the Id field value.
/// </summary>
				public System.Guid Id {
					get {
						// The raw column value is converted through the schema's effective type
						// before the cast. Id has no setter, so the key is only ever set when the
						// row is created.
						return ((System.Guid)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
/// <summary>
/// Gets and sets the Code field value.
/// </summary>
				public string Code {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Code)).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string))));
					}
					set {
						// Writes go straight to the column with no conversion, unlike reads, which
						// pass through the schema type.
						this_table.F.Code[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the EmployeeID field value.
/// </summary>
				public System.Guid? EmployeeID {
					get {
						return ((System.Guid?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.EmployeeID)).EffectiveType.GenericAsNativeType(this_table.F.EmployeeID[this_row], typeof(System.Guid?))));
					}
					set {
						this_table.F.EmployeeID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the TradeID field value.
/// </summary>
				public System.Guid? TradeID {
					get {
						return ((System.Guid?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.TradeID)).EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Guid?))));
					}
					set {
						this_table.F.TradeID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Hidden field value.
/// </summary>
				public System.DateTime? Hidden {
					get {
						return ((System.DateTime?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Hidden)).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?))));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Desc field value.
/// </summary>
				public string Desc {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Desc)).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string))));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Comment field value.
/// </summary>
				public string Comment {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Comment)).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string))));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the CostCenterID field value.
/// </summary>
				public System.Guid CostCenterID {
					get {
						// CostCenterID is read as a non-nullable Guid. If the stored value
						// converts to null, unboxing it into Guid throws, so this must only be
						// read once the row has a cost center.
						return ((System.Guid)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.CostCenterID)).EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.CostCenterID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Cost field value.
/// </summary>
				public decimal? Cost {
					get {
						return ((decimal?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborInside.F.Cost)).EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal?))));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
			}
		}

		[Invariant]
		public class LaborOutsideDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal LaborOutsideDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// The columns must exist before the accessor is built, because FAccessor looks
				// each one up by name. A name that is missing gives a null field, not an
				// exception, because the "as"-free cast of a null lookup result stays null.
				Schema.InitColumns(this);
				// Any change to the column collection drops the cached accessor, so the next use
				// of F rebuilds it from the current columns. Without this, F would keep handing
				// out DataColumn objects that were removed or replaced.
				Columns.CollectionChanged += delegate { _F = null; };
			}
/// <summary>Provides access to DataColumn objects for the corresponding columns using strongly typed properties rather than an explicit call for each column.</summary>
			internal FAccessor F {
				get {
					// Built on first use and rebuilt after any column change, as the constructor's
					// handler clears it.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// DataTable.Clone and Copy call this, so the copy must be the same typed class
				// built on the same schema and server. Otherwise the copy's rows would not be
				// LaborOutsideRow objects.
				return new LaborOutsideDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from property grids and designers; it only mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public LaborOutsideRow this[int index] {
				get {
					// An index outside 0 to Count - 1 throws from Rows, as for any
					// DataRowCollection.
					return ((LaborOutsideRow)(this.Rows[index]));
				}
			}
			public void AddLaborOutsideRow(LaborOutsideRow row) {
				this.Rows.Add(row);
			}
			public LaborOutsideRow AddNewLaborOutsideRow() {
				// Unlike AddLaborOutsideRow, this creates the row through the database layer
				// together with its base rows. The table must belong to a DBDataSet, or the cast
				// throws InvalidCastException; with no DataSet at all, DB is read from null and
				// throws.
				return ((LaborOutsideRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.LaborOutside)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates goes through here, which is what makes the casts to
				// LaborOutsideRow in the indexer and elsewhere hold.
				return new LaborOutsideRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(LaborOutsideRow);
			}
			public void RemoveLaborOutsideRow(LaborOutsideRow row) {
				this.Rows.Remove(row);
			}
/// <summary>
///A strong-named helper class
///</summary>
			internal class FAccessor {
                // public so that LINQ and the Record Selector can access them
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorID;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TradeID;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Cost;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderText;
				public FAccessor(LaborOutsideDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					VendorID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorID"];
					TradeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TradeID"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					Cost = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
					PurchaseOrderText = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderText"];
				}
			}
		}

/// <summary>
/// Represents strongly named DataRow class.
/// </summary>
		[Invariant]
		public class LaborOutsideRow : System.Data.DataRow {
			private FAccessor _F;

/// <summary>
/// Access column values by name using strongly named values. Convenient access as
/// <c>myrow.F.ColumnName</c> rather than 
///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName]</c>
/// </summary>
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal LaborOutsideRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public dsMB.VendorRow VendorIDParentRow {
				get {
					// The parent is found through the relation path on VendorID, not by a direct
					// key lookup.
					return ((VendorRow)(dsMB.Path.T.LaborOutside.F.VendorID.GetParentRow(this)));
				}
			}
			public dsMB.TradeRow TradeIDParentRow {
				get {
					return ((TradeRow)(dsMB.Path.T.LaborOutside.F.TradeID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Each child lookup returns the rows that refer to this row through their
			/// LaborOutsideID column. The result is an array, which may be empty.
			/// </summary>
			public dsMB.PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportLaborOutsideIDChildRows() {
				return ((PurchaseOrderTemplateReportRow[])(dsMB.Path.T.PurchaseOrderTemplateReport.F.LaborOutsideID.GetChildRows(this)));
			}
			public dsMB.ReceivingReportRow[] GetReceivingReportLaborOutsideIDChildRows() {
				return ((ReceivingReportRow[])(dsMB.Path.T.ReceivingReport.F.LaborOutsideID.GetChildRows(this)));
			}
			public dsMB.DemandLaborOutsideRow[] GetDemandLaborOutsideLaborOutsideIDChildRows() {
				return ((DemandLaborOutsideRow[])(dsMB.Path.T.DemandLaborOutside.F.LaborOutsideID.GetChildRows(this)));
			}
			public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportLaborOutsideIDChildRows() {
				return ((WorkOrderFormReportRow[])(dsMB.Path.T.WorkOrderFormReport.F.LaborOutsideID.GetChildRows(this)));
			}
			public dsMB.DemandLaborOutsideTemplateRow[] GetDemandLaborOutsideTemplateLaborOutsideIDChildRows() {
				return ((DemandLaborOutsideTemplateRow[])(dsMB.Path.T.DemandLaborOutsideTemplate.F.LaborOutsideID.GetChildRows(this)));
			}
			/// <summary>
			///Access column values by index using strongly named values.
			///This is provided as a method of Row instead of Table to facilitate 
			///concise code in an enlosing with StringStreamer
			///<example>
			///Rather than 
			///  t.Rows[n]["columnname"] OR
			///  t.Rows[n][MyNamespace.dsXxx.T.TXxx.F.ColumnName]
			///you can use
			///  t.Rows[n].F.ColumnName
			///and set values by
			///  t.Rows[n].F.ColumnName = X;
			///rather than 
			///  t.Rows[n]["columnname"] = X;
			///or
			///  t.Rows[n][t.F.ColumnName] = X;
			///</example>
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly LaborOutsideDataTable this_table;
				private readonly LaborOutsideRow this_row;
				/// <summary>
				/// Provides access to data values using strongly typed properties rather than an explicit call
				/// for each value. Convenient access to column values by name, e.g.
				/// <c>myrow.F.ColumnName</c> (for get)
				/// or
				/// <c>myrow.F.ColumnName = X;</c> (for set)
				/// rather than 
				///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName]=X</c> (for set)
				/// or
				///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName].GenericAsNativeType(typeof(name of .NET class for storage))</c> (for get)
				/// </summary>
				/// <param name="this_row">The row that is being accessed.</param>
				public FAccessor(LaborOutsideRow this_row) {
					// The row must already belong to a LaborOutsideDataTable, because the table's
					// column accessor is used for every read and write. A detached row whose Table
					// is another type makes this cast throw.
					this_table = ((LaborOutsideDataTable)(this_row.Table));
					this.this_row = this_row;
				}
/// <summary>
/// Gets the Id field value.
/// </summary>
				public System.Guid Id {
					get {
						// Id has no setter here, so the key is only ever set when the row is
						// created.
						return ((System.Guid)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
/// <summary>
/// Gets and sets the Code field value.
/// </summary>
				public string Code {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Code)).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string))));
					}
					set {
						// Writes go straight to the column with no conversion, unlike reads, which
						// pass through the schema type.
						this_table.F.Code[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the VendorID field value.
/// </summary>
				public System.Guid? VendorID {
					get {
						// A null result means no vendor is linked; VendorIDParentRow is then
						// expected to yield no parent row.
						return ((System.Guid?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.VendorID)).EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid?))));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the TradeID field value.
/// </summary>
				public System.Guid? TradeID {
					get {
						return ((System.Guid?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.TradeID)).EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Guid?))));
					}
					set {
						this_table.F.TradeID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Hidden field value.
/// </summary>
				public System.DateTime? Hidden {
					get {
						return ((System.DateTime?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Hidden)).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?))));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Desc field value.
/// </summary>
				public string Desc {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Desc)).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string))));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Comment field value.
/// </summary>
				public string Comment {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Comment)).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string))));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Cost field value.
/// </summary>
				public decimal? Cost {
					get {
						return ((decimal?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.Cost)).EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal?))));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the PurchaseOrderText field value.
/// </summary>
				public string PurchaseOrderText {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.LaborOutside.F.PurchaseOrderText)).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(string))));
					}
					set {
						this_table.F.PurchaseOrderText[this_row] = value;
					}
				}
			}
		}

		[Invariant]
		public class MiscellaneousDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal MiscellaneousDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// The columns must exist before the accessor is built, because FAccessor looks
				// each one up by name. A missing name leaves that field null.
				Schema.InitColumns(this);
				// Any change to the column collection drops the cached accessor, so the next use
				// of F rebuilds it from the current columns. Without this, F would keep handing
				// out stale DataColumn objects.
				Columns.CollectionChanged += delegate { _F = null; };
			}
/// <summary>Provides access to DataColumn objects for the corresponding columns using strongly typed properties rather than an explicit call for each column.</summary>
			internal FAccessor F {
				get {
					// Built on first use and rebuilt after any column change, as the constructor's
					// handler clears it.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// DataTable.Clone and Copy call this, so the copy must be the same typed class
				// built on the same schema and server.
				return new MiscellaneousDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from property grids and designers; it only mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public MiscellaneousRow this[int index] {
				get {
					return ((MiscellaneousRow)(this.Rows[index]));
				}
			}
			public void AddMiscellaneousRow(MiscellaneousRow row) {
				this.Rows.Add(row);
			}
			public MiscellaneousRow AddNewMiscellaneousRow() {
				// Unlike AddMiscellaneousRow, this creates the row through the database layer
				// together with its base rows. The table must belong to a DBDataSet, or the cast
				// fails.
				return ((MiscellaneousRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Miscellaneous)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates goes through here, which is what makes the casts to
				// MiscellaneousRow hold.
				return new MiscellaneousRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(MiscellaneousRow);
			}
			public void RemoveMiscellaneousRow(MiscellaneousRow row) {
				this.Rows.Remove(row);
			}
/// <summary>
///A strong-named helper class
///</summary>
			internal class FAccessor {
                // public so that LINQ and the Record Selector can access them
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderText;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterID;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Cost;
				public FAccessor(MiscellaneousDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					PurchaseOrderText = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderText"];
					CostCenterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostCenterID"];
					Cost = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
				}
			}
		}

/// <summary>
/// Represents strongly named DataRow class.
/// </summary>
		[Invariant]
		public class MiscellaneousRow : System.Data.DataRow {
			private FAccessor _F;

/// <summary>
/// Access column values by name using strongly named values. Convenient access as
/// <c>myrow.F.ColumnName</c> rather than 
///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName]</c>
/// </summary>
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal MiscellaneousRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// The parent is found through the relation path on CostCenterID.
			/// </summary>
			public dsMB.CostCenterRow CostCenterIDParentRow {
				get {
					return ((CostCenterRow)(dsMB.Path.T.Miscellaneous.F.CostCenterID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Each child lookup returns the rows that refer to this row through their
			/// MiscellaneousID column. The result is an array, which may be empty.
			/// </summary>
			public dsMB.PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportMiscellaneousIDChildRows() {
				return ((PurchaseOrderTemplateReportRow[])(dsMB.Path.T.PurchaseOrderTemplateReport.F.MiscellaneousID.GetChildRows(this)));
			}
			public dsMB.POLineMiscellaneousTemplateRow[] GetPOLineMiscellaneousTemplateMiscellaneousIDChildRows() {
				return ((POLineMiscellaneousTemplateRow[])(dsMB.Path.T.POLineMiscellaneousTemplate.F.MiscellaneousID.GetChildRows(this)));
			}
			public dsMB.POLineMiscellaneousRow[] GetPOLineMiscellaneousMiscellaneousIDChildRows() {
				return ((POLineMiscellaneousRow[])(dsMB.Path.T.POLineMiscellaneous.F.MiscellaneousID.GetChildRows(this)));
			}
			public dsMB.ReceivingReportRow[] GetReceivingReportMiscellaneousIDChildRows() {
				return ((ReceivingReportRow[])(dsMB.Path.T.ReceivingReport.F.MiscellaneousID.GetChildRows(this)));
			}
			/// <summary>
			///Access column values by index using strongly named values.
			///This is provided as a method of Row instead of Table to facilitate 
			///concise code in an enlosing with StringStreamer
			///<example>
			///Rather than 
			///  t.Rows[n]["columnname"] OR
			///  t.Rows[n][MyNamespace.dsXxx.T.TXxx.F.ColumnName]
			///you can use
			///  t.Rows[n].F.ColumnName
			///and set values by
			///  t.Rows[n].F.ColumnName = X;
			///rather than 
			///  t.Rows[n]["columnname"] = X;
			///or
			///  t.Rows[n][t.F.ColumnName] = X;
			///</example>
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly MiscellaneousDataTable this_table;
				private readonly MiscellaneousRow this_row;
				/// <summary>
				/// Provides access to data values using strongly typed properties rather than an explicit call
				/// for each value. Convenient access to column values by name, e.g.
				/// <c>myrow.F.ColumnName</c> (for get)
				/// or
				/// <c>myrow.F.ColumnName = X;</c> (for set)
				/// rather than 
				///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName]=X</c> (for set)
				/// or
				///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName].GenericAsNativeType(typeof(name of .NET class for storage))</c> (for get)
				/// </summary>
				/// <param name="this_row">The row that is being accessed.</param>
				public FAccessor(MiscellaneousRow this_row) {
					// The row must already belong to a MiscellaneousDataTable, because the table's
					// column accessor is used for every read and write.
					this_table = ((MiscellaneousDataTable)(this_row.Table));
					this.this_row = this_row;
				}
/// <summary>
/// Gets the Id field value.
/// </summary>
				public System.Guid Id {
					get {
						// Id has no setter here, so the key is only ever set when the row is
						// created.
						return ((System.Guid)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
/// <summary>
/// Gets and sets the Code field value.
/// </summary>
				public string Code {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Code)).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string))));
					}
					set {
						// Writes go straight to the column with no conversion, unlike reads, which
						// pass through the schema type.
						this_table.F.Code[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Hidden field value.
/// </summary>
				public System.DateTime? Hidden {
					get {
						return ((System.DateTime?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Hidden)).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?))));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Desc field value.
/// </summary>
				public string Desc {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Desc)).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string))));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Comment field value.
/// </summary>
				public string Comment {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Comment)).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string))));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the PurchaseOrderText field value.
/// </summary>
				public string PurchaseOrderText {
					get {
						return ((string)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.PurchaseOrderText)).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(string))));
					}
					set {
						this_table.F.PurchaseOrderText[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the CostCenterID field value.
/// </summary>
				public System.Guid CostCenterID {
					get {
						// CostCenterID is read as a non-nullable Guid. If the stored value
						// converts to null, unboxing it into Guid throws, so this must only be
						// read once the row has a cost center.
						return ((System.Guid)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.CostCenterID)).EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.CostCenterID[this_row] = value;
					}
				}
/// <summary>
/// Gets and sets the Cost field value.
/// </summary>
				public decimal? Cost {
					get {
						return ((decimal?)(((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)(dsMB.Schema.T.Miscellaneous.F.Cost)).EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(decimal?))));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
			}
		}

		[Invariant]
		public class MiscellaneousWorkOrderCostDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal MiscellaneousWorkOrderCostDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// The columns must exist before the accessor is built, because FAccessor looks
				// each one up by name. A missing name leaves that field null.
				Schema.InitColumns(this);
				// Any change to the column collection drops the cached accessor, so the next use
				// of F rebuilds it from the current columns. Without this, F would keep handing
				// out stale DataColumn objects.
				Columns.CollectionChanged += delegate { _F = null; };
			}
/// <summary>Provides access to DataColumn objects for the corresponding columns using strongly typed properties rather than an explicit call for each column.</summary>
			internal FAccessor F {
				get {
					// Built on first use and rebuilt after any column change, as the constructor's
					// handler clears it.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// DataTable.Clone and Copy call this, so the copy must be the same typed class
				// built on the same schema and server.
				return new MiscellaneousWorkOrderCostDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from property grids and designers; it only mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public MiscellaneousWorkOrderCostRow this[int index] {
				get {
					return ((MiscellaneousWorkOrderCostRow)(this.Rows[index]));
				}
			}
			public void AddMiscellaneousWorkOrderCostRow(MiscellaneousWorkOrderCostRow row) {
				this.Rows.Add(row);
			}
			public MiscellaneousWorkOrderCostRow AddNewMiscellaneousWorkOrderCostRow() {
				// Unlike AddMiscellaneousWorkOrderCostRow, this creates the row through the
				// database layer together with its base rows. The table must belong to a
				// DBDataSet, or the cast fails.
				return ((MiscellaneousWorkOrderCostRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.MiscellaneousWorkOrderCost)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates goes through here, which is what makes the casts to
				// MiscellaneousWorkOrderCostRow hold.
				return new MiscellaneousWorkOrderCostRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(MiscellaneousWorkOrderCostRow);
			}
			public void RemoveMiscellaneousWorkOrderCostRow(MiscellaneousWorkOrderCostRow row) {
				this.Rows.Remove(row);
			}
/// <summary>
///A strong-named helper class
///</summary>
			internal class FAccessor {
                // public so that LINQ and the Record Selector can access them
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Cost;
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterID;
				public FAccessor(MiscellaneousWorkOrderCostDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					Cost = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Cost"];
					CostCenterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostCenterID"];
				}
			}
		}

/// <summary>
/// Represents strongly named DataRow class.
/// </summary>
		[Invariant]
		public partial class MiscellaneousWorkOrderCostRow : System.Data.DataRow {
			private FAccessor _F;

/// <summary>
/// Access column values by name using strongly named values. Convenient access as
/// <c>myrow.F.ColumnName</c> rather than 
///  <c>myrow[dsMB.Schema.T.XxXxx.F.ColumnName]</c>
/// </summary>
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
			internal MiscellaneousWorkOrderCostRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
		}
	}
}
