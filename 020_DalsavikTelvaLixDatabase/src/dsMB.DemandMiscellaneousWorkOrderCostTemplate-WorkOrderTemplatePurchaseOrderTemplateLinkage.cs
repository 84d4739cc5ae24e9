/*
 * Typed wrappers over the DBIDataTable and DataRow base classes for several tables. Each table
 * resolves its DBIDataColumn objects by name once, in a table-level FAccessor that is discarded
 * whenever the table's column collection changes. Each row gets its own FAccessor, which reads and
 * writes fields through those column handles. Reads convert the stored value to a CLR type through
 * the schema column's EffectiveType, while writes hand the value straight to the column.
 * Relationship properties follow foreign-key columns through Path.T to a parent row or to an array
 * of child rows. Schema.InitColumns must create the columns before the first F access, because
 * every accessor finds its columns by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Database {
	#region Report Query Declarations
	public partial class dsMB : XAFDataSet {
		#region Table  Row  and  DataTable  Definitions
		#region Operator  DemandMiscellaneousWorkOrderCostTemplate
		/// <summary>
		/// Class for handling a reference to a specified row in a <see cref="DemandMiscellaneousWorkOrderCostTemplateRow"/>, for accessing fields of that <see cref="DemandMiscellaneousWorkOrderCostTemplateRow"/> and for following relationships of that <see cref="DemandMiscellaneousWorkOrderCostTemplateRow"/> to othertables. 
		/// </summary>
		public partial class DemandMiscellaneousWorkOrderCostTemplateRow : DataRow {
			public partial class FAccessor {
				#region column accessors
				/// <summary>
				/// Takes the raw value from the table's column handle and converts it to Guid
				/// through the schema column's EffectiveType. The result is unboxed with a Guid
				/// cast, so a conversion that yields null throws instead of returning Guid.Empty.
				/// </summary>
				public System.Guid MiscellaneousWorkOrderCostID {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID).EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousWorkOrderCostID[this_row], typeof(System.Guid));
					}
					set {
						// The setter hands the Guid to the column unchanged; only the getter goes
						// through EffectiveType.
						this_table.F.MiscellaneousWorkOrderCostID[this_row] = value;
					}
				}
				#endregion
			}
		}
		#endregion
		#region Operator  WorkOrderTemplateReport
		/// <summary>
		/// Class for handling references to a table with Rows of type <see cref="WorkOrderTemplateReportRow"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateReportDataTable : DBIDataTable {
			#region Table Schema compatible accessors
			/// <summary>
			/// Cached column handles for this table. The field is null until F is first read, and
			/// the Columns handler in the constructor sets it back to null.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// InitColumns runs first so that columns exist by name before any FAccessor is built.
			/// The handler then drops the cache on every change to Columns, so a column added later
			/// is resolved on the next F access rather than missed by an old accessor.
			/// </summary>
			internal WorkOrderTemplateReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Builds the FAccessor on first access and reuses it until Columns changes. For
			/// example, after a column is added, the handler sets _F to null and the next read here
			/// looks up all seven columns again.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// DataTable calls CreateInstance when it needs an empty table of the same class, as
			/// Clone does. Passing Schema and Server binds the new table to the same table schema
			/// and server, and its constructor runs InitColumns again.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateReportDataTable(Schema, Server);
			}
			/// <summary>
			/// Browsable(false) hides Count from designers and property grids; the value is just
			/// Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Typed indexer over Rows. With three rows, index 2 returns the last one and index 3
			/// throws from the underlying row collection.
			/// </summary>
			public WorkOrderTemplateReportRow this[int index] {
				get {
					return (WorkOrderTemplateReportRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a row that already exists. DataRowCollection rejects a row that belongs to
			/// another table, so the row must have been created by this table.
			/// </summary>
			public void AddWorkOrderTemplateReportRow(WorkOrderTemplateReportRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Unlike the Add method above, this asks the data set's DB object to create the row,
			/// passing the DBDataSet and this table's schema. The table must therefore sit in a
			/// DBDataSet, and the returned row must be a WorkOrderTemplateReportRow, or a cast
			/// throws.
			/// </summary>
			public WorkOrderTemplateReportRow AddNewWorkOrderTemplateReportRow() {
				return (WorkOrderTemplateReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateReport);
			}

			/// <summary>
			/// DataTable calls this whenever it creates a row, so every row in this table is a
			/// WorkOrderTemplateReportRow. The indexer and the row-level FAccessor cast rely on
			/// that.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateReportRow(builder);
			}
			/// <summary>
			/// Reports the typed row class to the DataTable base, matching what NewRowFromBuilder
			/// creates.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(WorkOrderTemplateReportRow);
			}

			/// <summary>
			/// Rows.Remove takes the row out of the collection at once rather than marking it
			/// Deleted. The removal therefore does not appear among the table's pending changes.
			/// </summary>
			public void RemoveWorkOrderTemplateReportRow(WorkOrderTemplateReportRow row) {
				Rows.Remove(row);
			}
			#region Table and Column Metadata client accessors
			/// <summary>
			/// Column handles looked up by name in the table's Columns. DataColumnCollection
			/// returns null for an unknown name, so a missing column leaves its field null here and
			/// fails later, at first use.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Resource;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Labor;
				public readonly DBIDataColumn UOM;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public FAccessor(WorkOrderTemplateReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Resource = (DBIDataColumn)t.Columns["Resource"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					Labor = (DBIDataColumn)t.Columns["Labor"];
					UOM = (DBIDataColumn)t.Columns["UOM"];
					WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
				}
			}
			#endregion
		}
		#endregion
		#region Operator  WorkOrderTemplateReport
		/// <summary>
		/// Class for handling a reference to a specified row in a <see cref="WorkOrderTemplateReportRow"/>, for accessing fields of that <see cref="WorkOrderTemplateReportRow"/> and for following relationships of that <see cref="WorkOrderTemplateReportRow"/> to othertables. 
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateReportRow : DataRow {
			#region Table Schema compatible accessors
			/// <summary>
			/// Per-row accessor cache, created on first F access and kept for the life of the row.
			/// It needs no reset on column changes because it goes through the table's F on every
			/// read and write.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			internal WorkOrderTemplateReportRow(DataRowBuilder rb) : base(rb) {
			}
			#region Relationship Accessors (child)

			public dsMB.WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
					// Follows the WorkOrderTemplateID column through the Path.T relationship to
					// the owning WorkOrderTemplateRow; the cast requires that row class.
					return (dsMB.WorkOrderTemplateRow)(Path.T.WorkOrderTemplateReport.F.WorkOrderTemplateID.GetParentRow(this));
				}
			}
			#endregion

			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captured once in the constructor. The cast of this_row.Table requires the row to
				/// have been built by a WorkOrderTemplateReportDataTable, which NewRowFromBuilder
				/// ensures.
				/// </summary>
				private readonly WorkOrderTemplateReportDataTable this_table;
				private readonly WorkOrderTemplateReportRow this_row;
				public FAccessor(WorkOrderTemplateReportRow this_row) {
					this_table = (WorkOrderTemplateReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				#region column accessors
				/// <summary>
				/// Id has only a getter, so this accessor cannot change a row's key. Its
				/// non-nullable Guid cast means the conversion must yield a value.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// The nullable cast lets a null conversion result come back as null, unlike the
				/// Guid properties. The type passed to GenericAsNativeType always matches the cast,
				/// so conversion and unboxing agree.
				/// </summary>
				public System.SByte? Resource {
					get {
						return (System.SByte?)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.Resource).EffectiveType.GenericAsNativeType(this_table.F.Resource[this_row], typeof(System.SByte?));
					}
					set {
						// Writes go straight to the column without EffectiveType; the next read
						// converts the value back to SByte?.
						this_table.F.Resource[this_row] = value;
					}
				}
				public string Code {
					get {
						return (string)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public System.Int32? Quantity {
					get {
						return (System.Int32?)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Int32?));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public System.TimeSpan? Labor {
					get {
						return (System.TimeSpan?)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.Labor).EffectiveType.GenericAsNativeType(this_table.F.Labor[this_row], typeof(System.TimeSpan?));
					}
					set {
						this_table.F.Labor[this_row] = value;
					}
				}
				public string UOM {
					get {
						return (string)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.UOM).EffectiveType.GenericAsNativeType(this_table.F.UOM[this_row], typeof(string));
					}
					set {
						this_table.F.UOM[this_row] = value;
					}
				}
				/// <summary>
				/// WorkOrderTemplateID can be set here, unlike Id, and it is the column that
				/// WorkOrderTemplateIDParentRow follows.
				/// </summary>
				public System.Guid WorkOrderTemplateID {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplateReport.F.WorkOrderTemplateID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}
				#endregion
			}
		}
		#endregion

		#region Operator  WorkOrderTemplatePurchaseOrderTemplate
		/// <summary>
		/// Class for handling references to a table with Rows of type <see cref="WorkOrderTemplatePurchaseOrderTemplateRow"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplatePurchaseOrderTemplateDataTable : DBIDataTable {
			#region Table Schema compatible accessors
			/// <summary>
			/// Cached column handles for this table, rebuilt on demand after any change to Columns.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Same order as the other tables: InitColumns creates the columns, then the handler
			/// drops the cached FAccessor whenever Columns changes.
			/// </summary>
			internal WorkOrderTemplatePurchaseOrderTemplateDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// On first access, resolves the Id, WorkOrderTemplateID and PurchaseOrderTemplateID
			/// columns by name, then reuses them until the column set changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// The clone shares this table's Schema and Server, so it builds the same columns again
			/// through its own constructor.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplatePurchaseOrderTemplateDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderTemplatePurchaseOrderTemplateRow this[int index] {
				get {
					return (WorkOrderTemplatePurchaseOrderTemplateRow)Rows[index];
				}
			}

			public void AddWorkOrderTemplatePurchaseOrderTemplateRow(WorkOrderTemplatePurchaseOrderTemplateRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Returns the row that AddNewRowAndBases creates for this table's schema, cast to the
			/// typed row. The call fails if DataSet is not a DBDataSet or the new row is of another
			/// class.
			/// </summary>
			public WorkOrderTemplatePurchaseOrderTemplateRow AddNewWorkOrderTemplatePurchaseOrderTemplateRow() {
				return (WorkOrderTemplatePurchaseOrderTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplatePurchaseOrderTemplateRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderTemplatePurchaseOrderTemplateRow);
			}

			public void RemoveWorkOrderTemplatePurchaseOrderTemplateRow(WorkOrderTemplatePurchaseOrderTemplateRow row) {
				// The row leaves the collection immediately instead of being marked Deleted, so it
				// does not show up as a pending delete.
				Rows.Remove(row);
			}
			#region Table and Column Metadata client accessors
			/// <summary>
			/// Three column handles. The two ID columns are the ones the row class's two parent-row
			/// properties follow.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn PurchaseOrderTemplateID;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
					PurchaseOrderTemplateID = (DBIDataColumn)t.Columns["PurchaseOrderTemplateID"];
				}
			}
			#endregion
		}
		#endregion
		#region Operator  WorkOrderTemplatePurchaseOrderTemplate
		/// <summary>
		/// Class for handling a reference to a specified row in a <see cref="WorkOrderTemplatePurchaseOrderTemplateRow"/>, for accessing fields of that <see cref="WorkOrderTemplatePurchaseOrderTemplateRow"/> and for following relationships of that <see cref="WorkOrderTemplatePurchaseOrderTemplateRow"/> to othertables. 
		/// </summary>
		[Invariant]
		public class WorkOrderTemplatePurchaseOrderTemplateRow : DataRow {
			#region Table Schema compatible accessors
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			internal WorkOrderTemplatePurchaseOrderTemplateRow(DataRowBuilder rb) : base(rb) {
			}
			#region Relationship Accessors (child)

			/// <summary>
			/// A row of this table links one WorkOrderTemplateRow, reached here, with one
			/// PurchaseOrderTemplateRow, reached by the next property. Each lookup goes through its
			/// own Guid column.
			/// </summary>
			public dsMB.WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
					return (dsMB.WorkOrderTemplateRow)(Path.T.WorkOrderTemplatePurchaseOrderTemplate.F.WorkOrderTemplateID.GetParentRow(this));
				}
			}
			public dsMB.PurchaseOrderTemplateRow PurchaseOrderTemplateIDParentRow {
				get {
					return (dsMB.PurchaseOrderTemplateRow)(Path.T.WorkOrderTemplatePurchaseOrderTemplate.F.PurchaseOrderTemplateID.GetParentRow(this));
				}
			}
			#endregion
			#region Relationship Accessors (parent)
			/// <summary>
			/// Returns the linkage rows whose WorkOrderTemplatePurchaseOrderTemplateID refers to
			/// this row. The array cast succeeds only if the returned array's runtime element type
			/// is WorkOrderTemplatePurchaseOrderTemplateLinkageRow or derives from it; otherwise it
			/// throws InvalidCastException.
			/// </summary>
			public WorkOrderTemplatePurchaseOrderTemplateLinkageRow[] GetWorkOrderTemplatePurchaseOrderTemplateLinkageWorkOrderTemplatePurchaseOrderTemplateIDChildRows() {
				return (WorkOrderTemplatePurchaseOrderTemplateLinkageRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.WorkOrderTemplatePurchaseOrderTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Same lookup as above against the view table's
			/// WorkOrderTemplatePurchaseOrderTemplateID column, with the same array-cast
			/// requirement.
			/// </summary>
			public WorkOrderTemplatePurchaseOrderTemplateViewRow[] GetWorkOrderTemplatePurchaseOrderTemplateViewWorkOrderTemplatePurchaseOrderTemplateIDChildRows() {
				return (WorkOrderTemplatePurchaseOrderTemplateViewRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplatePurchaseOrderTemplateID.GetChildRows(this);
			}
			#endregion

			[Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplatePurchaseOrderTemplateDataTable this_table;
				private readonly WorkOrderTemplatePurchaseOrderTemplateRow this_row;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateRow this_row) {
					// The row's Table must be a WorkOrderTemplatePurchaseOrderTemplateDataTable
					// for this cast; every row built by that table's NewRowFromBuilder is one.
					this_table = (WorkOrderTemplatePurchaseOrderTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}
				#region column accessors
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// Both foreign-key properties are non-nullable Guids, so reading either one
				/// requires the conversion to produce a value.
				/// </summary>
				public System.Guid WorkOrderTemplateID {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.WorkOrderTemplateID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid PurchaseOrderTemplateID {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.PurchaseOrderTemplateID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PurchaseOrderTemplateID[this_row] = value;
					}
				}
				#endregion
			}
		}
		#endregion

		#region Operator  WorkOrderTemplateWithContainers
		/// <summary>
		/// Class for handling references to a table with Rows of type <see cref="WorkOrderTemplateWithContainersRow"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateWithContainersDataTable : DBIDataTable {
			#region Table Schema compatible accessors
			/// <summary>
			/// Column cache for this table, cleared by the Columns handler and rebuilt lazily by F.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Columns are created before the handler is attached, and the handler only clears _F;
			/// the next F read does the lookup again.
			/// </summary>
			internal WorkOrderTemplateWithContainersDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// Gives Clone a table of the same class with the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateWithContainersDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public WorkOrderTemplateWithContainersRow this[int index] {
				get {
					return (WorkOrderTemplateWithContainersRow)Rows[index];
				}
			}

			public void AddWorkOrderTemplateWithContainersRow(WorkOrderTemplateWithContainersRow row) {
				Rows.Add(row);
			}

			public WorkOrderTemplateWithContainersRow AddNewWorkOrderTemplateWithContainersRow() {
				// Creates the row through the data set's DB object for this table's schema rather
				// than through the base NewRow.
				return (WorkOrderTemplateWithContainersRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateWithContainers);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateWithContainersRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderTemplateWithContainersRow);
			}

			public void RemoveWorkOrderTemplateWithContainersRow(WorkOrderTemplateWithContainersRow row) {
				Rows.Remove(row);
			}
			#region Table and Column Metadata client accessors
			/// <summary>
			/// Four column handles, two of which, BaseWorkOrderTemplateID and WorkOrderTemplateID,
			/// point at WorkOrderTemplate rows.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn IsPrimary;
				public readonly DBIDataColumn BaseWorkOrderTemplateID;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public FAccessor(WorkOrderTemplateWithContainersDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
					BaseWorkOrderTemplateID = (DBIDataColumn)t.Columns["BaseWorkOrderTemplateID"];
					WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
				}
			}
			#endregion
		}
		#endregion
		#region Operator  WorkOrderTemplateWithContainers
		/// <summary>
		/// Class for handling a reference to a specified row in a <see cref="WorkOrderTemplateWithContainersRow"/>, for accessing fields of that <see cref="WorkOrderTemplateWithContainersRow"/> and for following relationships of that <see cref="WorkOrderTemplateWithContainersRow"/> to othertables. 
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateWithContainersRow : DataRow {
			#region Table Schema compatible accessors
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			internal WorkOrderTemplateWithContainersRow(DataRowBuilder rb) : base(rb) {
			}
			#region Relationship Accessors (child)

			/// <summary>
			/// Follows BaseWorkOrderTemplateID. Together with the next property, one row can reach
			/// two different WorkOrderTemplateRow parents, or the same one twice when both IDs are
			/// equal.
			/// </summary>
			public dsMB.WorkOrderTemplateRow BaseWorkOrderTemplateIDParentRow {
				get {
					return (dsMB.WorkOrderTemplateRow)(Path.T.WorkOrderTemplateWithContainers.F.BaseWorkOrderTemplateID.GetParentRow(this));
				}
			}
			public dsMB.WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
					return (dsMB.WorkOrderTemplateRow)(Path.T.WorkOrderTemplateWithContainers.F.WorkOrderTemplateID.GetParentRow(this));
				}
			}
			#endregion

			[Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplateWithContainersDataTable this_table;
				private readonly WorkOrderTemplateWithContainersRow this_row;
				public FAccessor(WorkOrderTemplateWithContainersRow this_row) {
					// The table is taken from the row at construction time. Column handles are
					// still read through this_table.F on each call, so later column changes are
					// picked up.
					this_table = (WorkOrderTemplateWithContainersDataTable)this_row.Table;
					this.this_row = this_row;
				}
				#region column accessors
				public System.Guid Id {
					get {
						return (System.Guid)((TypedObject)dsMB.Schema.T.WorkOrderTemplateWithContainers.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// IsPrimary is a non-nullable Boolean, so its conversion must produce true or
				/// false; a null result would throw in the unboxing cast.
				/// </summary>
				public System.Boolean IsPrimary {
					get {
						return (System.Boolean)((TypedObject)dsMB.Schema.T.WorkOrderTemplateWithContainers.F.IsPrimary).EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(System.Boolean));
					}
					set {
						this_table.F.IsPrimary[this_row] = value;
					}
				}
				/// <summary>
				/// Both template IDs on this table are Guid?, so either may read as null. The
				/// setters accept null because the property types are nullable.
				/// </summary>
				public System.Guid? BaseWorkOrderTemplateID {
					get {
						return (System.Guid?)((TypedObject)dsMB.Schema.T.WorkOrderTemplateWithContainers.F.BaseWorkOrderTemplateID).EffectiveType.GenericAsNativeType(this_table.F.BaseWorkOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.BaseWorkOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? WorkOrderTemplateID {
					get {
						return (System.Guid?)((TypedObject)dsMB.Schema.T.WorkOrderTemplateWithContainers.F.WorkOrderTemplateID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}
				#endregion
			}
		}
		#endregion

		#region Operator  WorkOrderTemplatePurchaseOrderTemplateLinkage
		/// <summary>
		/// Class for handling references to a table with Rows of type <see cref="WorkOrderTemplatePurchaseOrderTemplateLinkageRow"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable : DBIDataTable {
			#region Table Schema compatible accessors
			/// <summary>
			/// Column cache for the linkage table, reset to null whenever Columns changes.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// InitColumns must run before any F access, since the FAccessor finds all six columns
			/// by name.
			/// </summary>
			internal WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Resolves the six linkage columns once and reuses them until the column collection
			/// changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// A cloned linkage table gets the same schema and server and runs InitColumns again.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts each row back to the linkage row class; this holds because NewRowFromBuilder
			/// creates only that class.
			/// </summary>
			public WorkOrderTemplatePurchaseOrderTemplateLinkageRow this[int index] {
				get {
					return (WorkOrderTemplatePurchaseOrderTemplateLinkageRow)Rows[index];
				}
			}

			public void AddWorkOrderTemplatePurchaseOrderTemplateLinkageRow(WorkOrderTemplatePurchaseOrderTemplateLinkageRow row) {
				Rows.Add(row);
			}

			public WorkOrderTemplatePurchaseOrderTemplateLinkageRow AddNewWorkOrderTemplatePurchaseOrderTemplateLinkageRow() {
				// The linkage row is created by AddNewRowAndBases from the data set's DB object,
				// not by NewRow, and is cast to the typed row.
				return (WorkOrderTemplatePurchaseOrderTemplateLinkageRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplatePurchaseOrderTemplateLinkageRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(WorkOrderTemplatePurchaseOrderTemplateLinkageRow);
			}

			public void RemoveWorkOrderTemplatePurchaseOrderTemplateLinkageRow(WorkOrderTemplatePurchaseOrderTemplateLinkageRow row) {
				// Removes the row outright instead of marking it Deleted.
				Rows.Remove(row);
			}
			#region Table and Column Metadata client accessors
			/// <summary>
			/// Six column handles. WorkOrderTemplatePurchaseOrderTemplateID is the column that
			/// WorkOrderTemplatePurchaseOrderTemplateRow follows through Path.T to find these rows
			/// as its children.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn TableEnum;
				public readonly DBIDataColumn LinkedWorkOrderTemplateID;
				public readonly DBIDataColumn LinkedPurchaseOrderTemplateID;
				public readonly DBIDataColumn WorkOrderTemplatePurchaseOrderTemplateID;
				public readonly DBIDataColumn POLineTemplateID;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					LinkedWorkOrderTemplateID = (DBIDataColumn)t.Columns["LinkedWorkOrderTemplateID"];
					LinkedPurchaseOrderTemplateID = (DBIDataColumn)t.Columns["LinkedPurchaseOrderTemplateID"];
					WorkOrderTemplatePurchaseOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplatePurchaseOrderTemplateID"];
					POLineTemplateID = (DBIDataColumn)t.Columns["POLineTemplateID"];
				}
			}
			#endregion
		}
		#endregion
		#region Operator  WorkOrderTemplatePurchaseOrderTemplateLinkage
		/// <summary>
		/// Class for handling a reference to a specified row in a <see cref="WorkOrderTemplatePurchaseOrderTemplateLinkageRow"/>, for accessing fields of that <see cref="WorkOrderTemplatePurchaseOrderTemplateLinkageRow"/> and for following relationships of that <see cref="WorkOrderTemplatePurchaseOrderTemplateLinkageRow"/> to othertables. 
		/// </summary>
		[Invariant]
		public partial class WorkOrderTemplatePurchaseOrderTemplateLinkageRow : DataRow {
			#region Table Schema compatible accessors
			/// <summary>
			/// Cached per-row accessor, with the same lazy role that _F has in the other row
			/// classes.
			/// </summary>
			private FAccessor _F;
			#endregion
		}
		#endregion
		#endregion
	}
}
#endregion
