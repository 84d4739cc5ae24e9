/*
 * Typed ADO.NET wrappers over schema-driven DBIDataTable tables of the dsMB data set, one table
 * class and one row class per schema table. A table's constructor has its schema create the
 * columns. A cached table-level FAccessor then resolves those column objects by name, and the
 * cache is dropped whenever the column set changes. Each row has its own FAccessor, which reads a
 * cell through the table's current column objects and converts it with the schema field's
 * EffectiveType to a CLR type, while setters store the value unconverted. Parent-row properties
 * follow dsMB.Path field paths, and new rows are created by the data set's DB object rather than
 * by NewRow.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.ComponentModel;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Layout;

	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class TradeRow : System.Data.DataRow {
			public partial class FAccessor {
				/// <summary>
				/// Casts the row's owning table to TradeDataTable once, so later reads can reach
				/// its named columns; a row from any other table type fails this cast.
				/// </summary>
				public FAccessor(dsMB.TradeRow this_row) {
					this.this_table = (dsMB.TradeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Reads the raw cell through the table's column accessor, then converts it
						// with the schema field's EffectiveType into a Guid; Id has no setter, so
						// it can't be written through this facade.
						return (System.Guid)Schema.T.Trade.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.Trade.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(System.String));
					}
					set {
						// Writes go straight into the cell with no conversion; conversion through
						// the schema type happens only on the read side.
						this_table.F.Code[this_row] = value;
					}
				}
				public System.DateTime? Hidden {
					get {
						// Nullable, so an absent value can come back from the conversion as null
						// rather than failing the cast.
						return (System.DateTime?)Schema.T.Trade.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.Trade.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.Trade.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		} //class TradeRow

		/// <summary>
		/// Typed table for ReceiptReport rows, which hold an id plus two nullable links, one to a
		/// receipt and one to an accounting transaction.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ReceiptReportDataTable : DBIDataTable {	//This record is a generated wrapper for the ReceiptReport static TableSchema object
			/// <summary>
			/// Cached column accessor; null means it must be rebuilt from the current Columns
			/// collection on next use.
			/// </summary>
			private FAccessor _F;
			#region Typed Data Table-Level 'Schema'
			internal ReceiptReportDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the change handler below is attached,
				// and _F is still null at this point, so nothing needs discarding yet.
				this.Schema.InitColumns(this);

				// Any column add or remove discards the cached accessor, so the next F read
				// resolves names again instead of handing out column objects that may no longer
				// belong to this table.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					// Lazy build: the name lookups run only on the first access after construction
					// or after a column change.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// ADO.NET calls this when cloning or copying the table; passing the same Schema
				// and Server keeps the new instance bound to the same table schema and server.
				return new ReceiptReportDataTable(Schema, Server);
			}

			#endregion
			#region Row Accessor
			/// <summary>
			/// Hidden from designers and property grids. Rows.Count includes rows still in the
			/// collection in the Deleted state.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}

			public ReceiptReportRow this[int index] {
				get {
					// Casts the stored row to the typed row; this holds because NewRowFromBuilder
					// only builds ReceiptReportRow instances. An out-of-range index throws from
					// the Rows collection.
					return ((ReceiptReportRow)(this.Rows[index]));
				}
			}

			public void AddReceiptReportRow(ReceiptReportRow row) {
				// The row must have been created for this table; ADO.NET rejects rows that belong
				// to another table or are already added.
				this.Rows.Add(row);
			}

			public ReceiptReportRow AddNewReceiptReportRow() {
				// Requires the table to sit in a DBDataSet, since the DataSet is cast to one; the
				// DB object, given the ReceiptReport schema table, builds the row and returns it
				// already added.
				return (ReceiptReportRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ReceiptReport);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// ADO.NET calls this from NewRow, so every row this table creates is a
				// ReceiptReportRow.
				return new ReceiptReportRow(builder);
			}

			protected override System.Type GetRowType() {
				// Reports the typed row class to ADO.NET so arrays and row creation use
				// ReceiptReportRow.
				return typeof(ReceiptReportRow);
			}
			public void RemoveReceiptReportRow(ReceiptReportRow row) {
				// Rows.Remove takes the row out of the collection outright instead of leaving it
				// in the Deleted state as row.Delete() would.
				this.Rows.Remove(row);
			}
			#endregion
			#region Compatibility Accessor
			/// <summary>
			/// Looks each column up by name once; the DataColumnCollection string indexer yields
			/// null for an unknown name, so a missing column leaves its field null rather than
			/// throwing here.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ReceiptID;
				public readonly DBIDataColumn AccountingTransactionID;
				public FAccessor(dsMB.ReceiptReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ReceiptID = (DBIDataColumn)t.Columns["ReceiptID"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
				}
			}
			#endregion
		} //class ReceiptReportDataTable

		[Dalsavik.Libraries.Translation.Invariant]
		public class ReceiptReportRow : DataRow {
			private FAccessor _F;
			///<summary>A facade to assist ADO.NET in its metadata queries</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Table-Specific RowBuilder Mechanics
			/// <summary>
			/// Only reachable through a DataRowBuilder, which ADO.NET supplies when the table's
			/// NewRowFromBuilder runs.
			/// </summary>
			internal ReceiptReportRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Access relationships and collections
			public ReceiptRow ReceiptIDParentRow {
				get {
					// Resolves the parent through the ReceiptID field path of the ReceiptReport
					// table and casts the result to ReceiptRow.
					return (ReceiptRow)dsMB.Path.T.ReceiptReport.F.ReceiptID.GetParentRow(this);
				}
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return (AccountingTransactionRow)dsMB.Path.T.ReceiptReport.F.AccountingTransactionID.GetParentRow(this);
				}
			}
			#endregion
			#region Metadata Support
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				/// <summary>
				/// Both references are fixed at construction, so this facade always works on the
				/// same row and table.
				/// </summary>
				readonly dsMB.ReceiptReportDataTable this_table;
				readonly dsMB.ReceiptReportRow this_row;
				public FAccessor(dsMB.ReceiptReportRow this_row) {
					this.this_table = (dsMB.ReceiptReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Read-only, like every Id property here; conversion goes through the
						// ReceiptReport Id field's EffectiveType.
						return (System.Guid)Schema.T.ReceiptReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid? ReceiptID {
					get {
						// Nullable Guid, so an unset receipt link can be represented; the getter
						// converts, while the setter stores the value as given.
						return (System.Guid?)Schema.T.ReceiptReport.F.ReceiptID.EffectiveType.GenericAsNativeType(this_table.F.ReceiptID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ReceiptID[this_row] = value;
					}
				}
				public System.Guid? AccountingTransactionID {
					get {
						return (System.Guid?)Schema.T.ReceiptReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
			}
			#endregion
		} //class ReceiptReportRow

		/// <summary>
		/// Typed table for ActiveRequestAgeHistogram rows: an open date and three integer counts
		/// per row, with no parent links.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ActiveRequestAgeHistogramDataTable : DBIDataTable {	//This record is a generated wrapper for the ActiveRequestAgeHistogram static TableSchema object
			private FAccessor _F;
			#region Typed Data Table-Level 'Schema'
			internal ActiveRequestAgeHistogramDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Schema builds the five columns named in the accessor below before the accessor
				// can be created.
				this.Schema.InitColumns(this);

				// Same invalidation as the other tables: a changed column set forces the name
				// lookups to run again.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ActiveRequestAgeHistogramDataTable(Schema, Server);
			}

			#endregion
			#region Row Accessor
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}

			public ActiveRequestAgeHistogramRow this[int index] {
				get {
					return ((ActiveRequestAgeHistogramRow)(this.Rows[index]));
				}
			}

			public void AddActiveRequestAgeHistogramRow(ActiveRequestAgeHistogramRow row) {
				this.Rows.Add(row);
			}

			public ActiveRequestAgeHistogramRow AddNewActiveRequestAgeHistogramRow() {
				// Same creation path as the other tables: the DB object receives the
				// ActiveRequestAgeHistogram schema table and the containing DBDataSet.
				return (ActiveRequestAgeHistogramRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ActiveRequestAgeHistogram);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActiveRequestAgeHistogramRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ActiveRequestAgeHistogramRow);
			}
			public void RemoveActiveRequestAgeHistogramRow(ActiveRequestAgeHistogramRow row) {
				this.Rows.Remove(row);
			}
			#endregion
			#region Compatibility Accessor
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				/// <summary>
				/// The three count columns are held as separate DBIDataColumn fields, each resolved
				/// by its exact column name.
				/// </summary>
				public readonly DBIDataColumn RequestOpenDate;
				public readonly DBIDataColumn UnconvertedCount;
				public readonly DBIDataColumn ConvertedAllCompleteCount;
				public readonly DBIDataColumn ConvertedSomeIncompleteCount;
				public FAccessor(dsMB.ActiveRequestAgeHistogramDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RequestOpenDate = (DBIDataColumn)t.Columns["RequestOpenDate"];
					UnconvertedCount = (DBIDataColumn)t.Columns["UnconvertedCount"];
					ConvertedAllCompleteCount = (DBIDataColumn)t.Columns["ConvertedAllCompleteCount"];
					ConvertedSomeIncompleteCount = (DBIDataColumn)t.Columns["ConvertedSomeIncompleteCount"];
				}
			}
			#endregion
		} //class ActiveRequestAgeHistogramDataTable

		[Dalsavik.Libraries.Translation.Invariant]
		public class ActiveRequestAgeHistogramRow : DataRow {
			private FAccessor _F;
			///<summary>A facade to assist ADO.NET in its metadata queries</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Table-Specific RowBuilder Mechanics
			internal ActiveRequestAgeHistogramRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Metadata Support
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly dsMB.ActiveRequestAgeHistogramDataTable this_table;
				readonly dsMB.ActiveRequestAgeHistogramRow this_row;
				public FAccessor(dsMB.ActiveRequestAgeHistogramRow this_row) {
					this.this_table = (dsMB.ActiveRequestAgeHistogramDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Conversion uses the ActiveRequestAgeHistogram schema's Id field type,
						// not a general Guid parse.
						return (System.Guid)Schema.T.ActiveRequestAgeHistogram.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.DateTime RequestOpenDate {
					get {
						// Declared non-nullable, so the cast unboxes straight to DateTime and only
						// a real value can pass through it.
						return (System.DateTime)Schema.T.ActiveRequestAgeHistogram.F.RequestOpenDate.EffectiveType.GenericAsNativeType(this_table.F.RequestOpenDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.RequestOpenDate[this_row] = value;
					}
				}
				public int UnconvertedCount {
					get {
						// Each count getter converts to int through its own field's EffectiveType;
						// the setters store whatever int is given, with no range check in this
						// code.
						return (int)Schema.T.ActiveRequestAgeHistogram.F.UnconvertedCount.EffectiveType.GenericAsNativeType(this_table.F.UnconvertedCount[this_row], typeof(int));
					}
					set {
						this_table.F.UnconvertedCount[this_row] = value;
					}
				}
				public int ConvertedAllCompleteCount {
					get {
						return (int)Schema.T.ActiveRequestAgeHistogram.F.ConvertedAllCompleteCount.EffectiveType.GenericAsNativeType(this_table.F.ConvertedAllCompleteCount[this_row], typeof(int));
					}
					set {
						this_table.F.ConvertedAllCompleteCount[this_row] = value;
					}
				}
				public int ConvertedSomeIncompleteCount {
					get {
						return (int)Schema.T.ActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount.EffectiveType.GenericAsNativeType(this_table.F.ConvertedSomeIncompleteCount[this_row], typeof(int));
					}
					set {
						this_table.F.ConvertedSomeIncompleteCount[this_row] = value;
					}
				}
			}
			#endregion
		} //class ActiveRequestAgeHistogramRow

		/// <summary>
		/// Typed table linking one request to one work order through two Guid columns.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class RequestedWorkOrderDataTable : DBIDataTable {	//This record is a generated wrapper for the RequestedWorkOrder static TableSchema object
			private FAccessor _F;
			#region Typed Data Table-Level 'Schema'
			internal RequestedWorkOrderDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns come from the RequestedWorkOrder schema; the accessor below expects Id,
				// RequestID and WorkOrderID among them.
				this.Schema.InitColumns(this);

				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new RequestedWorkOrderDataTable(Schema, Server);
			}

			#endregion
			#region Row Accessor
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}

			public RequestedWorkOrderRow this[int index] {
				get {
					return ((RequestedWorkOrderRow)(this.Rows[index]));
				}
			}

			public void AddRequestedWorkOrderRow(RequestedWorkOrderRow row) {
				this.Rows.Add(row);
			}

			public RequestedWorkOrderRow AddNewRequestedWorkOrderRow() {
				// Works only while the table belongs to a DBDataSet; the row comes back already
				// created by the DB object for the RequestedWorkOrder schema table.
				return (RequestedWorkOrderRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.RequestedWorkOrder);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new RequestedWorkOrderRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(RequestedWorkOrderRow);
			}
			public void RemoveRequestedWorkOrderRow(RequestedWorkOrderRow row) {
				this.Rows.Remove(row);
			}
			#endregion
			#region Compatibility Accessor
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RequestID;
				public readonly DBIDataColumn WorkOrderID;
				/// <summary>
				/// Resolves the three link columns by name when F is first read after construction
				/// or after a column change.
				/// </summary>
				public FAccessor(dsMB.RequestedWorkOrderDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RequestID = (DBIDataColumn)t.Columns["RequestID"];
					WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
				}
			}
			#endregion
		} //class RequestedWorkOrderDataTable

		[Dalsavik.Libraries.Translation.Invariant]
		public class RequestedWorkOrderRow : DataRow {
			private FAccessor _F;
			///<summary>A facade to assist ADO.NET in its metadata queries</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Table-Specific RowBuilder Mechanics
			internal RequestedWorkOrderRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Access relationships and collections
			public RequestRow RequestIDParentRow {
				get {
					// Parent request is found through the RequestID field path and cast to
					// RequestRow.
					return (RequestRow)dsMB.Path.T.RequestedWorkOrder.F.RequestID.GetParentRow(this);
				}
			}
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					// Parent work order is found through the WorkOrderID field path and cast to
					// WorkOrderRow.
					return (WorkOrderRow)dsMB.Path.T.RequestedWorkOrder.F.WorkOrderID.GetParentRow(this);
				}
			}
			#endregion
			#region Metadata Support
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly dsMB.RequestedWorkOrderDataTable this_table;
				readonly dsMB.RequestedWorkOrderRow this_row;
				public FAccessor(dsMB.RequestedWorkOrderRow this_row) {
					this.this_table = (dsMB.RequestedWorkOrderDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.RequestedWorkOrder.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Unlike the nullable links in the other tables, both links here are typed as
				/// plain Guid.
				/// </summary>
				public System.Guid RequestID {
					get {
						return (System.Guid)Schema.T.RequestedWorkOrder.F.RequestID.EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(System.Guid));
					}
					set {
						// Stores the Guid unconverted; reads convert back through the schema field
						// type.
						this_table.F.RequestID[this_row] = value;
					}
				}
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)Schema.T.RequestedWorkOrder.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
			}
			#endregion
		} //class RequestedWorkOrderRow

		/// <summary>
		/// Typed table for ActiveRequestor rows, each holding two nullable links, one to a contact
		/// and one to a requestor.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ActiveRequestorDataTable : DBIDataTable {	//This record is a generated wrapper for the ActiveRequestor static TableSchema object
			private FAccessor _F;
			#region Typed Data Table-Level 'Schema'
			internal ActiveRequestorDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Schema creates the columns, then the handler below keeps the cached accessor in
				// step with them.
				this.Schema.InitColumns(this);

				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ActiveRequestorDataTable(Schema, Server);
			}

			#endregion
			#region Row Accessor
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}

			public ActiveRequestorRow this[int index] {
				get {
					return ((ActiveRequestorRow)(this.Rows[index]));
				}
			}

			public void AddActiveRequestorRow(ActiveRequestorRow row) {
				this.Rows.Add(row);
			}

			public ActiveRequestorRow AddNewActiveRequestorRow() {
				return (ActiveRequestorRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ActiveRequestor);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActiveRequestorRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ActiveRequestorRow);
			}
			public void RemoveActiveRequestorRow(ActiveRequestorRow row) {
				this.Rows.Remove(row);
			}
			#endregion
			#region Compatibility Accessor
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				/// <summary>
				/// ContactID and RequestorID are resolved by name alongside Id; a name absent from
				/// the table leaves its field null.
				/// </summary>
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn RequestorID;
				public FAccessor(dsMB.ActiveRequestorDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ContactID = (DBIDataColumn)t.Columns["ContactID"];
					RequestorID = (DBIDataColumn)t.Columns["RequestorID"];
				}
			}
			#endregion
		} //class ActiveRequestorDataTable

		[Dalsavik.Libraries.Translation.Invariant]
		public class ActiveRequestorRow : DataRow {
			private FAccessor _F;
			///<summary>A facade to assist ADO.NET in its metadata queries</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			#region Table-Specific RowBuilder Mechanics
			internal ActiveRequestorRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			#endregion
			#region Access relationships and collections
			public ContactRow ContactIDParentRow {
				get {
					// Parent contact comes from the ContactID field path of the ActiveRequestor
					// table, cast to ContactRow.
					return (ContactRow)dsMB.Path.T.ActiveRequestor.F.ContactID.GetParentRow(this);
				}
			}
			public RequestorRow RequestorIDParentRow {
				get {
					// Parent requestor comes from the RequestorID field path, cast to
					// RequestorRow.
					return (RequestorRow)dsMB.Path.T.ActiveRequestor.F.RequestorID.GetParentRow(this);
				}
			}
			#endregion
			#region Metadata Support
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly dsMB.ActiveRequestorDataTable this_table;
				readonly dsMB.ActiveRequestorRow this_row;
				public FAccessor(dsMB.ActiveRequestorRow this_row) {
					this.this_table = (dsMB.ActiveRequestorDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.ActiveRequestor.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid? ContactID {
					get {
						// Nullable Guid conversion through the ContactID field's EffectiveType, so
						// an unset link can be represented.
						return (System.Guid?)Schema.T.ActiveRequestor.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				public System.Guid? RequestorID {
					get {
						return (System.Guid?)Schema.T.ActiveRequestor.F.RequestorID.EffectiveType.GenericAsNativeType(this_table.F.RequestorID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.RequestorID[this_row] = value;
					}
				}
			}
			#endregion
		} //class ActiveRequestorRow

		[Dalsavik.Libraries.Translation.Invariant]
		public partial class AssignedActiveRequestAgeHistogramDataTable : DBIDataTable {	//This record is a generated wrapper for the AssignedActiveRequestAgeHistogram static TableSchema object
			/// <summary>
			/// Cached column accessor for this table, rebuilt lazily and cleared on column changes
			/// like the others.
			/// </summary>
			private FAccessor _F;
			#region Typed Data Table-Level 'Schema'
			/// <summary>
			/// Same construction order as the other tables: schema columns first, then the change
			/// handler.
			/// </summary>
			internal AssignedActiveRequestAgeHistogramDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);

				// Discards the accessor on any column add or remove so stale column objects are
				// never reused.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Builds the accessor only on first use after construction or after a column change.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// Clones keep the AssignedActiveRequestAgeHistogram schema and server by passing
				// both through.
				return new AssignedActiveRequestAgeHistogramDataTable(Schema, Server);
			}

			#endregion
			#region Row Accessor
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return base.Rows.Count;
				}
			}

			public AssignedActiveRequestAgeHistogramRow this[int index] {
				get {
					return ((AssignedActiveRequestAgeHistogramRow)(this.Rows[index]));
				}
			}

			public void AddAssignedActiveRequestAgeHistogramRow(AssignedActiveRequestAgeHistogramRow row) {
				this.Rows.Add(row);
			}

			public AssignedActiveRequestAgeHistogramRow AddNewAssignedActiveRequestAgeHistogramRow() {
				// Needs the table inside a DBDataSet; the DB object creates the row for the
				// AssignedActiveRequestAgeHistogram schema table.
				return (AssignedActiveRequestAgeHistogramRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AssignedActiveRequestAgeHistogram);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Makes NewRow produce the typed row, which is what lets the indexer's cast
				// succeed.
				return new AssignedActiveRequestAgeHistogramRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(AssignedActiveRequestAgeHistogramRow);
			}
			public void RemoveAssignedActiveRequestAgeHistogramRow(AssignedActiveRequestAgeHistogramRow row) {
				// Removes the row from the collection outright instead of marking it Deleted.
				this.Rows.Remove(row);
			}
			#endregion
		} //class AssignedActiveRequestAgeHistogramDataTable

	} //class dsMB
}
